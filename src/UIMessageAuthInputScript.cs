/*
 * Renders the authorization input box. Refresh puts the message content into a UIInput field, sets
 * a tip icon sprite and picks a two-button or one-button layout. The click handlers report a
 * result through the stored OnEventCallBack. Here the left button reports YES and the right
 * reports NO. The close button destroys any UIMessageBoxSgl instance rather than invoking the
 * callback.
 */
using UnityEngine;

public class UIMessageAuthInputScript : MonoBehaviour
{

    public delegate void OnEventInputCallBack(enClickType enType, string strInput);

    /// <summary>
    /// Slot 0 is the left button, 1 the middle and 2 the right; Refresh indexes all three slots.
    /// </summary>
    public GameObject[] mBtnArray;
    public UILabel[] mBtnLabelArray;
    public UISprite[] mBtnSpriteArray;

    /// <summary>
    /// mContent is a UIInput, and Refresh writes the data's mContent into its value, so the field
    /// starts with that text.
    /// </summary>
    public UIInput mContent;
    public UILabel mTitle;
    public GameObject mCloseBtnObj;
    public UISprite mTipIcon;
    public Animator mAnimator;

    private MessageBoxData mMessageBoxData;
    private OnEventCallBack onEventCallBack;

    /// <summary>
    /// Clears every array slot and reference on destroy; each array's Length is read, so the arrays
    /// must have been assigned.
    /// </summary>
    void OnDestroy()
    {
        for (int i = 0; i < mBtnArray.Length; ++i)
        {
            mBtnArray[i] = null;
        }
        mBtnArray = null;
        for (int i = 0; i < mBtnLabelArray.Length; ++i)
        {
            mBtnLabelArray[i] = null;
        }
        mBtnLabelArray = null;
        for (int i = 0; i < mBtnSpriteArray.Length; ++i)
        {
            mBtnSpriteArray[i] = null;
        }
        mBtnSpriteArray = null;
        mContent = null;
        mTitle = null;
        mTipIcon = null;
        mCloseBtnObj = null;
        mAnimator = null;
    }

    /// <summary>
    /// Refresh runs before OpenWindow plays (layer -1 means the first state with that name); this
    /// is reached only when UIMessageAuthInput first creates the box.
    /// </summary>
    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        Refresh(messageBoxData, callback);
        if(mAnimator!=null)
            mAnimator.Play ("OpenWindow", -1);
    }

    /// <summary>
    /// Overwrites the stored data and callback on each call, so a later Refresh redirects all
    /// clicks to the new callback.
    /// </summary>
    public void Refresh(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        if (mCloseBtnObj != null)
            mCloseBtnObj.SetActive(messageBoxData.mShowClose);

        mMessageBoxData = messageBoxData;
        onEventCallBack = callback;
        mTitle.text = mMessageBoxData.mTitle;
        mContent.value = mMessageBoxData.mContent;
        // The tip icon's sprite name is taken as given from mTipIcon.
        mTipIcon.spriteName = mMessageBoxData.mTipIcon;

        // enType_None takes the two-button layout like OK_CANCEL; unlisted types leave the buttons
        // as the previous Refresh set them.
        if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK_CANCEL || mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_None)
        {
            mBtnArray[0].SetActive(true);
            mBtnArray[1].SetActive(false);
            mBtnArray[2].SetActive(true);
            mBtnLabelArray[0].text = mMessageBoxData.mLeftBtnDes;
            mBtnSpriteArray[0].spriteName = "anniu_1";
            mBtnLabelArray[2].text = mMessageBoxData.mRightBtnDes;
            mBtnSpriteArray[2].spriteName = "anniu_2";
        }
        else if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK ||
                 mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_CANCEL)
        {
            mBtnArray[0].SetActive(false);
            mBtnArray[1].SetActive(true);
            mBtnArray[2].SetActive(false);
            mBtnLabelArray[1].text = mMessageBoxData.mMidBtnDes;
            // CANCEL gives the middle button anniu_1 and OK gives it anniu_2.
            if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_CANCEL)
            {
                mBtnSpriteArray[1].spriteName = "anniu_1";
            }
            else if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK)
            {
                mBtnSpriteArray[1].spriteName = "anniu_2";
            }
        }
    }

    /// <summary>
    /// Left reports YES and right reports NO, so a caller here must read the click types this way
    /// round.
    /// </summary>
    public void OnLeftBtnEvent()
    {
        if (onEventCallBack != null)
        {
            onEventCallBack(enClickType.enType_YES);
        }
    }
    public void OnRightBtnEvent()
    {
        if (onEventCallBack != null)
        {
            onEventCallBack(enClickType.enType_NO);
        }
    }

    /// <summary>
    /// The middle button follows the type: OK gives YES, CANCEL gives NO, and the two-button types
    /// are ignored.
    /// </summary>
    public void OnMidBtnEvent()
    {
        if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK)
        {
            if (onEventCallBack != null)
            {
                onEventCallBack(enClickType.enType_YES);
            }
        }
        else if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_CANCEL)
        {
            if (onEventCallBack != null)
            {
                onEventCallBack(enClickType.enType_NO);
            }
        }
    }

    /// <summary>
    /// Looks up the UIMessageBoxSgl singleton, not UIMessageAuthInput, and destroys its GameObject
    /// if one exists; no callback runs and no entry is popped.
    /// </summary>
    public void OnCloseEvent()
    {
        UIMessageBoxSgl instance = LMMonoSignleton<UIMessageBoxSgl>.GetInstanceWithoutCreate();
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }
    }

}
