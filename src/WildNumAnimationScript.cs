/*
 * Animates a number label counting from a start value to an end value. PlayAnimation sets a step
 * and drives NumAnimation every 0.1 seconds. Each tick adds the step, updates the text, pulses the
 * label scale, nudges an optional icon and plays a sound, until the end is reached. SetNum
 * animates only increases and shows lower values at once; SetCurNum sets a value with no
 * animation. Each entry point calls InitAnimationIfNot first, so the label and tween are ready
 * whichever runs first.
 */
using UnityEngine;

public class WildNumAnimationScript : MonoBehaviour 
{
	public TweenPosition mIconTweenPosition;
	
	private UILabel mLabelWildNum;
	private TweenScale mTweenScale;
	private enSound mSound;

	private bool 	mNumSet;
	private float 	mCurNum;
	private float 	mEndNum;

	/// <summary>
	/// Total length of a count in seconds; the per-tick step is sized so about ten 0.1-second ticks
	/// span it.
	/// </summary>
	private float 	mTime = 1f;
	private Vector3 mFrom = new Vector3(0f, 0f, 0f);
	private Vector3 mTo = new Vector3(0f,0f,0f);

	private float 	mNumIncStep = 1f;	
	private bool    mIsIntegerAnimation = true; //是否按整数显示
	
	void InitAnimationIfNot()
	{
		if (mLabelWildNum == null ) 
		{
			mLabelWildNum = GetComponent<UILabel>();
			if (mIconTweenPosition != null) 
			{
				mFrom = mIconTweenPosition.transform.localPosition;
			}
			// On each tick the icon moves 10 units up from its starting position.
			mTo = mFrom +  new Vector3 (0f, 10f, 0f);
		}

		if(mTweenScale == null)
		{
			mTweenScale = mLabelWildNum.gameObject.AddMissingComponent<TweenScale>();
		}
	}
	
	void Start()
	{
		InitAnimationIfNot ();
	}
	
	//数字动画
	void NumAnimation()
	{
		InitAnimationIfNot ();
		
		// Steps only while still short of the end in the step's direction; a zero step goes
		// straight to the finishing branch.
		if((mNumIncStep>0 && mCurNum < mEndNum) || (mNumIncStep<0 && mCurNum>mEndNum))
		{
			mCurNum += mNumIncStep;
			// Clamps at zero so a downward count never shows a negative value.
			mCurNum = mCurNum>0?mCurNum:0;
			if (mIsIntegerAnimation) 
			{
				mLabelWildNum.text = ((int)(mCurNum)).ToString();
			}
			else
			{
				mLabelWildNum.text = (mCurNum).ToString("0.##");
			}
			

			if (mTweenScale != null) 
			{
				mTweenScale.from = new Vector3(1f, 1f, 1f);
				mTweenScale.to   = new Vector3(1.2f, 1.2f, 1.2f);
				mTweenScale.duration = 0.2f;
				mTweenScale.ResetToBeginning();
				mTweenScale.PlayForward();
			}

			if(mIconTweenPosition!=null)
			{
				mIconTweenPosition.from = mFrom;
				mIconTweenPosition.to = mTo;
				mIconTweenPosition.duration = 0.2f;   
				mIconTweenPosition.ResetToBeginning();
				mIconTweenPosition.PlayForward();
			}

			LMAudioSgl.GetInstance().PlayUISoundEffect(mSound, null);
		}
		else
		{
			// Snaps to the exact end value, since float steps can pass it, and settles the label
			// scale back at 1.
			mLabelWildNum.text = mEndNum.ToString ();
			mLabelWildNum.transform.localScale = new Vector3(1f, 1f, 1f);
			mTweenScale.from = new Vector3(1f, 1f, 1f);
			mTweenScale.to   = new Vector3(1f, 1f, 1f);
			mTweenScale.duration = 0.2f;
			mTweenScale.ResetToBeginning();
			mTweenScale.PlayForward();

			// A zero step keeps any later tick in this finishing branch.
			mNumIncStep = 0.0f;
			CancelInvoke();
		}
	}
	
	/// <summary>
	/// 设置数值 重置位置 不做动画
	/// </summary>
	public void SetCurNum(int iCurNum)
	{
		InitAnimationIfNot ();
		CancelInvoke ();
		
		if (mLabelWildNum == null) 
		{
			mLabelWildNum = GetComponent<UILabel> ();
		}
		if (mLabelWildNum != null) 
		{
			mLabelWildNum.text = iCurNum.ToString ();
		}
		
		mCurNum = iCurNum;
	}
	
	public void SetNum(float iNum, enSound sound= enSound.KEY_COIN, bool bMuteFirst = false)
	{
		InitAnimationIfNot ();                                                                                                                                                                                      
		
		// With bMuteFirst, only the first SetNum call shows the value at once without counting;
		// later calls go through the comparison below.
		if (!mNumSet) 
		{
			mNumSet = true;
			if(bMuteFirst)
			{
				mCurNum = iNum;
				mLabelWildNum.text = mCurNum.ToString ();
				return;
			}
		}
		
		// Only increases animate, after a one-second delay; equal or lower values are shown
		// immediately.
		if (iNum > mCurNum) 
		{
			PlayAnimation(mCurNum, iNum, 1f,sound);
		}
		else
		{
			CancelInvoke ();
			mCurNum = iNum;
			mLabelWildNum.text = mCurNum.ToString ();
		}
	}
	
	public void PlayAnimation(float iStartNum, float iEndNum, float delayTime = 0, enSound sound= enSound.KEY_COIN, bool bIntegerAnimation = true)
	{
		InitAnimationIfNot ();		
		CancelInvoke ();
		
		mIsIntegerAnimation = bIntegerAnimation;
		
		mCurNum = iStartNum;
		if (mLabelWildNum != null) 
		{
			mLabelWildNum.text = mCurNum.ToString ();
		}

		float numTmp = iEndNum - iStartNum;
		float invokeRepeatingTime = 0.1f;
		// Example: from 0 to 50 with mTime 1, the step is 0.1*50/1 = 5. The label reads 5, 10 … 50
		// over ten ticks, then the next tick snaps to 50 and stops.
		mNumIncStep = 0.1f*numTmp / mTime;
		mEndNum = iEndNum;
		mSound = sound;
		// The first tick waits delayTime seconds; SetNum passes 1.
		InvokeRepeating ("NumAnimation", delayTime, invokeRepeatingTime);
	}
	
	void OnDestroy() 
	{
		CancelInvoke ();
		mLabelWildNum   = null;
		mTweenScale     = null;
		mIconTweenPosition = null;
    }
}
