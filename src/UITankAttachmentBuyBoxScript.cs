/*
 * Fills a tank attachment purchase box from a MessageBoxData and reports the middle button to the
 * stored callback. Open calls Refresh and then plays the opening animation. Refresh copies the
 * title, texture, name, description, currency sprite and cost, and reuses the title as the buy
 * button text. OnCloseEvent closes through UITankAttachmentBuyBoxSgl.PopHidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITankAttachmentBuyBoxScript : MonoBehaviour
{
    public UILabel mLabelBuyBtn;
    public UITextureInfo mTextureInfo;

    public UILabel mLabelTitle;
    public UILabel mName;
    public UILabel mContextDes;
    public UISprite mSpriteCost;
    public UILabel mMoney;
    public Animator mAnimator;
    public UILabel mHasCount;

    private MessageBoxData mMessageBoxData;

    private OnEventCallBack onEventCallBack;

    void OnDestroy()
    {
        mLabelBuyBtn = null;
        mTextureInfo = null;
        mLabelTitle = null;
        mName = null;
        mContextDes = null;
        mSpriteCost = null;
        mMoney = null;
        mAnimator = null;
        mHasCount = null;
        mMessageBoxData = null;
        onEventCallBack = null;
    }

    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        Refresh(messageBoxData, callback);

        if (mAnimator!=null)
        {
            mAnimator.Play("OpenWindow", -1);
        }

    }

    /// <summary>
    /// Needs a non-null MessageBoxData; the stored data and callback are what OnMidBtnEvent reads
    /// later.
    /// </summary>
    public void Refresh(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        mMessageBoxData = messageBoxData;
        onEventCallBack = callback;

        mLabelTitle.text = messageBoxData.mTitle;
        mTextureInfo.SetDisplay(messageBoxData.mTankTexture, true, null);
        mName.text = messageBoxData.mContent;
        mContextDes.text = messageBoxData.mDes;
        mSpriteCost.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(mMessageBoxData.mEnMonetaryUnitType);
        mMoney.text = messageBoxData.mCost.ToString();

        mLabelBuyBtn.text = messageBoxData.mTitle;
    }

    /// <summary>
    /// OK boxes send YES and CANCEL boxes send NO, each only when a callback is set; other types do
    /// nothing.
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

    public void OnCloseEvent()
    {
        UITankAttachmentBuyBoxSgl.PopHidden();
    }
}
