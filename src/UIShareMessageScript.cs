/*
 * Text input dialog for the share message. Open fills the input with the given text, stores the
 * callback, sets the localized labels and plays the opening animation. Editing enables the reset
 * button only while the text differs from the default, and reset restores the default. Confirm
 * rejects text found by ReservedWordsManager, or else trims it to mInputNum and returns it with
 * enType_YES. Closing goes through the singleton's PopHidden.
 */
using UnityEngine;



public class UIShareMessageScript : MonoBehaviour
{
    /// <summary>
    /// Limit passed to SubInputString on submit and on confirm.
    /// </summary>
    public int mInputNum = 100;         //可输入文字个数
    public UILabel mTitle;
    public UIInput mInput;
    public UILabel mLabelLeftBtn;
    public UILabel mLabelRightBtn;
    public UISprite mSpriteLeftBtn;
    public UISprite mSpriteRightBtn;
    public BoxCollider mColliderLeftBtn;
    public BoxCollider mColliderRightBtn;
    OnInputEventCallBack onEventCallBack;          //输入事件回调
    public Animator mAnimator;
    public void Open(OnInputEventCallBack callback, string strDes)
    {
        mInput.value = strDes;
        onEventCallBack = callback;
        SetDisPlay();
        if (mAnimator != null)
            mAnimator.Play("OpenWindow",-1);
    }

    public void SetDisPlay()
    {
        mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_INPUTTITLE);
        mInput.defaultText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_DEFAULTSHAREDES);
        mLabelLeftBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_LEFTBTNDES);
        mLabelRightBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_RIGHTBTNDES);
    }

    /// <summary>
    /// Comparing with the default text means an unchanged message cannot be reset; any other text
    /// enables the reset button.
    /// </summary>
    public void ChangeInputValue()
    {
        string str = mInput.value;
        string defaultStr = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_DEFAULTSHAREDES);
        if (str == defaultStr)
        {
            SetLeftBtn(false);
        }
        else
        {
            SetLeftBtn(true);
        }
    }

    public void OnSubmitClick()
    {
        string str = mInput.value;
        mInput.value = LMMonoSignleton<GameTool>.GetInstance().SubInputString(str, mInputNum);
    }

    public void SetLeftBtn(bool bIsClick)
    {
        // Enabled shows the sprite white with its collider active; disabled shows it black with
        // its collider off, so it takes no clicks.
        if (bIsClick)
        {
            mSpriteLeftBtn.color = new Color(1.0f, 1.0f, 1.0f);
            mColliderLeftBtn.enabled = true;
        }
        else
        {
            mSpriteLeftBtn.color = new Color(0.0f, 0.0f, 0.0f);
            mColliderLeftBtn.enabled = false;
        }
    }

    public void OnLeftBtnClick()
    {
        mInput.value = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_DEFAULTSHAREDES);
    }

    public void OnRightBtnClick()
    {
        string str = mInput.value;
        // Text matched by HasKey shows a 3-second warning and returns without calling back; a null
        // value skips the check.
        if (str != null)
        {
            if (LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(str))
            {
                string des = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_DESSAVE);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(des, null, 3.0f, TipsType.Warn);
                return;
            }
        }
        // Trims again here so the callback gets text cut to mInputNum even when OnSubmitClick did
        // not run.
        str = LMMonoSignleton<GameTool>.GetInstance().SubInputString(mInput.value, mInputNum);
        if (onEventCallBack != null)
        {
            onEventCallBack(enClickType.enType_YES, str);
        }
    }


    public void OnClickEvent()
    {
        UIShareMessageSgl.PopHidden();
    }

    public void OnDestroy()
    {
        mTitle = null;
        mInput = null;
        mLabelLeftBtn = null;
        mLabelRightBtn = null;
        mSpriteLeftBtn = null;
        mSpriteRightBtn = null;
        mColliderLeftBtn = null;
        mColliderRightBtn = null;
        onEventCallBack = null;
        mAnimator = null;
    }
}
