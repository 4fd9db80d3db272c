/*
 * Loops a pointing-finger hint that acts out a drag from one object to another, chained entirely
 * through NGUI tween finished callbacks. Start hides the finger, border and shadow widgets and
 * enters stage one. Each stage restarts its own tweens and hands control to the next stage through
 * the finished callback of one of them: finger fades and slides in, border pulses with the second
 * hand sprite, the whole hint travels to the target, then everything fades out and stage one runs
 * again. Nothing in this class stops the cycle, and all stages share the three references found in
 * Start.
 */
using UnityEngine;

public class UIFingerAnimation : MonoBehaviour 
{
	private GameObject mFingerObj;
	private GameObject mBorderObj;
	private GameObject mShadowObj;
	
	public GameObject mTargetObj;
	public GameObject mStartObj;

	private void Start() 
	{

		Animator animator = this.GetComponent<Animator>();
		if( null != animator )
		{
			animator.Play("FingerPoint");
		}

		// Find searches the whole scene for active objects with these exact names, so one object
		// of each name must exist and be active when Start runs; a missing one leaves a null field
		// and the GetComponent calls below throw.
		mFingerObj = GameObject.Find("Finger");
		mBorderObj = GameObject.Find("Border");
		mShadowObj = GameObject.Find("Shadow");

		UIWidget tmpUIWidget = mFingerObj.GetComponent<UIWidget>();
		if( null != tmpUIWidget )
		{
			tmpUIWidget.alpha = 0f;
		}

		tmpUIWidget = mBorderObj.GetComponent<UIWidget>();
		if( null != tmpUIWidget )
		{
			tmpUIWidget.alpha = 0f;
		}

		tmpUIWidget = mShadowObj.GetComponent<UIWidget>();
		if( null != tmpUIWidget )
		{
			tmpUIWidget.alpha = 0f;
		}
		// Starts the first cycle right away with the start and target assigned in the Inspector.
		OnTestClick();
	}

	public void OnTestClick()
	{
		SetStartAndTarget( mStartObj, mTargetObj );
	}

	/// <summary>
	/// Replaces both endpoints and restarts from stage one; stage three reads mTargetObj when it
	/// runs, so the new target is used on the next move.
	/// </summary>
	public void SetStartAndTarget( GameObject start, GameObject target )
	{
		mTargetObj = target;
		mStartObj = start;
		MoveCardToTarget();
	}

	/// <summary>
	/// Stage one: snaps this object to the start object's world position, then fades the finger in
	/// from 0 to 1 while it slides from 30 units below its local origin up to the origin; the end
	/// of the slide starts stage two.
	/// </summary>
	public void MoveCardToTarget()
	{
		this.transform.position = mStartObj.transform.position;

		TweenAlpha tmpTweenAlpha = mFingerObj.GetComponent<TweenAlpha>();
		if( null != tmpTweenAlpha )
		{
			tmpTweenAlpha.from = 0.0f;
			tmpTweenAlpha.to = 1.0f;
			tmpTweenAlpha.ResetToBeginning();
			tmpTweenAlpha.PlayForward();
		}

		TweenPosition tmpTweenPosition = mFingerObj.GetComponent<TweenPosition>();
		if( null != tmpTweenPosition )
		{
			tmpTweenPosition.from = new Vector3(0f, -30f, 0f);
			tmpTweenPosition.to = new Vector3(0f, 0f, 0f);
			tmpTweenPosition.ResetToBeginning();
			tmpTweenPosition.PlayForward();
			// SetOnFinished replaces whatever callback this tween held; stage four clears it so
			// its slide-out on this same tween does not start stage two again.
			tmpTweenPosition.SetOnFinished(MoveCardToTarget2);
		}
	}

	/// <summary>
	/// Stage two: swaps the finger sprite, pulses the border from scale 1 to 1.1 and fades border
	/// and shadow in; the end of the border pulse starts stage three.
	/// </summary>
	public void MoveCardToTarget2()
	{
		UISprite tmpUISprite = mFingerObj.GetComponent<UISprite>();
		if( null != tmpUISprite )
		{
			tmpUISprite.spriteName = "gestures_hand2";
		}

		// Stage three shrinks this parent to 0.5, so its scale must be put back to 1 here or the
		// border would appear at half size from the second cycle on.
		mBorderObj.transform.parent.localScale = new Vector3(1f, 1f, 1f);

		TweenScale tmpTweenScale = mBorderObj.GetComponent<TweenScale>();
		if( null != tmpTweenScale )
		{
			tmpTweenScale.from = new Vector3(1f, 1f, 1f);
			tmpTweenScale.to = new Vector3(1.1f, 1.1f, 1.1f);
			tmpTweenScale.ResetToBeginning();
			tmpTweenScale.PlayForward();
			tmpTweenScale.SetOnFinished(MoveCardToTarget3);
		}

		TweenAlpha tmpTweenAlpha = mBorderObj.GetComponent<TweenAlpha>();
		if( null != tmpTweenAlpha )
		{
			tmpTweenAlpha.from = 0.0f;
			tmpTweenAlpha.to = 1.0f;
			tmpTweenAlpha.ResetToBeginning();
			tmpTweenAlpha.PlayForward();
			// Cleared so this fade-in does not call stage 1 again.
			tmpTweenAlpha.onFinished.Clear();
		}

		tmpTweenAlpha = mShadowObj.GetComponent<TweenAlpha>();
		if( null != tmpTweenAlpha )
		{
			tmpTweenAlpha.from = 0.0f;
			tmpTweenAlpha.to = 1.0f;
			tmpTweenAlpha.ResetToBeginning();
			tmpTweenAlpha.PlayForward();
		}
	}

	/// <summary>
	/// Stage three: shrinks the border's parent from 1 to 0.5 while tweening this object from where
	/// it stands to the target; arriving starts stage four.
	/// </summary>
	public void MoveCardToTarget3()
	{
		TweenScale tmpTweenScale = mBorderObj.transform.parent.GetComponent<TweenScale>();
		if( null != tmpTweenScale )
		{
			tmpTweenScale.from = new Vector3(1f, 1f, 1f);
			tmpTweenScale.to = new Vector3(0.5f, 0.5f, 0.5f);
			tmpTweenScale.ResetToBeginning();
			tmpTweenScale.PlayForward();
		}

		TweenPosition tmpTweenPosition = this.GetComponent<TweenPosition>();
		if( null != tmpTweenPosition )
		{
			tmpTweenPosition.from = this.transform.localPosition;
			tmpTweenPosition.to = mTargetObj.transform.localPosition;
			tmpTweenPosition.ResetToBeginning();
			tmpTweenPosition.PlayForward();
			tmpTweenPosition.SetOnFinished(MoveCardToTarget4);
		}
	}

	/// <summary>
	/// Stage four: restores the first finger sprite and runs every fade the other way (finger 1 to
	/// 0 while sliding back down 30 units, border and shadow 1 to 0); the end of the border
	/// fade-out calls stage one and closes the loop.
	/// </summary>
	public void MoveCardToTarget4()
	{
		UISprite tmpUISprite = mFingerObj.GetComponent<UISprite>();
		if( null != tmpUISprite )
		{
			tmpUISprite.spriteName = "gestures_hand";
		}

		TweenAlpha tmpTweenAlpha = mFingerObj.GetComponent<TweenAlpha>();
		if( null != tmpTweenAlpha )
		{
			tmpTweenAlpha.from = 1.0f;
			tmpTweenAlpha.to = 0.0f;
			tmpTweenAlpha.ResetToBeginning();
			tmpTweenAlpha.PlayForward();
		}

		TweenPosition tmpTweenPosition = mFingerObj.GetComponent<TweenPosition>();
		if( null != tmpTweenPosition )
		{
			tmpTweenPosition.from = new Vector3(0f, 0f, 0f);
			tmpTweenPosition.to = new Vector3(0f, -30f, 0f);
			tmpTweenPosition.ResetToBeginning();
			tmpTweenPosition.PlayForward();
			tmpTweenPosition.onFinished.Clear();
		}

		TweenAlpha tmpTweenAlpha2 = mBorderObj.GetComponent<TweenAlpha>();
		if( null != tmpTweenAlpha2 )
		{
			tmpTweenAlpha2.from = 1.0f;
			tmpTweenAlpha2.to = 0.0f;
			tmpTweenAlpha2.ResetToBeginning();
			tmpTweenAlpha2.PlayForward();
			tmpTweenAlpha2.SetOnFinished(MoveCardToTarget);
		}

		TweenAlpha tmpTweenAlpha3 = mShadowObj.GetComponent<TweenAlpha>();
		if( null != tmpTweenAlpha3 )
		{
			tmpTweenAlpha3.from = 1.0f;
			tmpTweenAlpha3.to = 0.0f;
			tmpTweenAlpha3.ResetToBeginning();
			tmpTweenAlpha3.PlayForward();
		}

		TweenScale tmpTweenScale = mBorderObj.GetComponent<TweenScale>();
		if( null != tmpTweenScale )
		{
			tmpTweenScale.from = new Vector3(1f, 1f, 1f);
			tmpTweenScale.to = new Vector3(1.1f, 1.1f, 1.1f);
			tmpTweenScale.ResetToBeginning();
			tmpTweenScale.PlayForward();
			// Without this clear, the callback set in stage two would start stage three again in
			// the middle of the fade-out.
			tmpTweenScale.onFinished.Clear();
		}
	}

	void OnDestroy()
	{
		mFingerObj = null;
		mBorderObj = null;
		mShadowObj = null;
		mTargetObj = null;
	}
}
