/*
 * Shows a gesture tutorial panel that switches between two animator states, each with its own
 * localized captions and guide line. SetDisplay picks the button layout from the login manager's
 * guide flags, fills the labels and plays the named state. The left and right buttons step a
 * wrapping index through strGuideAnimationName and call SetDisplay again. While the guide is
 * running but not finished, the navigation and close buttons stay hidden and a tap prompt appears
 * two seconds later through Invoke. Closing goes through the singleton's PopHidden.
 */
using UnityEngine;
using GSProto;
using FenbeNex;

public class UIGuide : MonoBehaviour 
{
    public UILabel mButtonOKLabel;
    public UILabel mLeftLabel;
    public UILabel mRightLabel;
    public UILabel mTitleLabel;
    public GameObject mLeftObj;
    public GameObject mRightLine;
    public GameObject mRightLine1;

    public GameObject mLeftBtn;
    public GameObject mRightBtn;
    public GameObject mCloseBtn;
    public GameObject mGuideClickObj;       // 战斗中引导左右滑拨点击事件引导

    public Animator mAnimator;
    /// <summary>
    /// Each entry must match a name SetDisplay checks and an animator state, and the arrow buttons
    /// index this array in order.
    /// </summary>
    private string[] strGuideAnimationName = { "animation" ,"animation2" };
    private int iPlayGuideIndex;    
    private void OnDestroy() 
    {
        mButtonOKLabel = null;
        mLeftLabel = null;
        mRightLabel = null;
        mTitleLabel = null;
        mAnimator = null;
        mLeftObj = null;
        mRightLine = null;
        mRightLine1 = null;
        mLeftBtn = null;
        mRightBtn = null;
        mCloseBtn = null;
        mGuideClickObj = null;
    }

	void Start () 
    {
	    
	}

	/// <summary>
	/// Also activates the panel; a name other than the two checked below still plays on the
	/// animator but leaves labels, left object and lines as they were.
	/// </summary>
	public void SetDisplay(string strAnimationName)
    {

        bool bIsGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
        bool bIsGuideFin = LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin;

        if( bIsGuide && !bIsGuideFin )
        {
            OnBattleGuidePlay();
        }
        else
        {
            mLeftBtn.SetActive( true );
            mRightBtn.SetActive( true );
            mCloseBtn.SetActive( true );
            mGuideClickObj.SetActive( false );
        }
        gameObject.SetActive( true );

        if( null != mTitleLabel )
        {
            mTitleLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GUESTURE);
        }
        if (null != mButtonOKLabel)
        {
            mButtonOKLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SETTINGS_OK);     // 引导操作界面的确定按钮
        }
        
        // 引导按钮操作
        if( strAnimationName.Equals( "animation" ) )
        {
            mLeftObj.SetActive( true );
            mRightLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RIGHT_FIRE);
            mRightLabel.gameObject.SetActive( true );
            mLeftLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEFT_MOVE);
            mLeftLabel.gameObject.SetActive( true );

            mRightLine.SetActive( true );
            mRightLine1.SetActive( false );
        }
        else if( strAnimationName.Equals( "animation2" ) )
        {
            mLeftObj.SetActive( false );
            mRightLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GUIDE_SKILL_DES);
            mRightLabel.gameObject.SetActive( true );
            mLeftLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEFT_MOVE);
            mLeftLabel.gameObject.SetActive( true );

            mRightLine.SetActive( false );
            mRightLine1.SetActive( true );
        }

        // 引导图片操作动画
        mAnimator.Play( strAnimationName );
    }

	public void OnClickEvent()
    {
		UIGuideSgl.PopHidden();
    }

    // 战斗中提示指引的显示
    public void OnBattleGuidePlay()
    {
        mLeftBtn.SetActive(false);
        mRightBtn.SetActive(false);
        mCloseBtn.SetActive(false);
        mGuideClickObj.SetActive( false );

        // Invoke looks the method up by name, so renaming GuideClickObjShow silently stops the
        // prompt; a second call within two seconds queues a second invoke.
        Invoke( "GuideClickObjShow", 2 );           // 2秒之后显示提示点击的图片
    }

    /// <summary>
    /// Wraps at the start: from index 0 it jumps to the last entry, so with two names the left
    /// button alternates 0, 1, 0.
    /// </summary>
    public void OnLeftGuideBtnClick()
    {
        if( iPlayGuideIndex > 0 )
        {
            iPlayGuideIndex --;
        }
        else
        {
            iPlayGuideIndex = strGuideAnimationName.Length - 1;
        }
        SetDisplay( strGuideAnimationName[ iPlayGuideIndex ] );
    }

    /// <summary>
    /// Wraps at the end: past the last entry it returns to 0.
    /// </summary>
    public void OnRightGuideBtnClick()
    {
        if (iPlayGuideIndex < strGuideAnimationName.Length - 1)
        {
            iPlayGuideIndex++;
        }
        else
        {
            iPlayGuideIndex = 0;
        }
        SetDisplay(strGuideAnimationName[iPlayGuideIndex]);
    }

    private void GuideClickObjShow()
    {
        mGuideClickObj.SetActive( true );           // 2秒之后显示提示点击的图片
    }

}
