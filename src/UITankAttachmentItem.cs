/*
 * Holds the data of one shop entry and drives a shop cell that shows a tank skin or shell.
 * SetDisplay reads the player's TankSystem to pick the button text and whether the button is
 * usable, and OnBtnClick checks the same state again on click. An item not yet owned goes through
 * a money check to a purchase box or a not-enough-money message, and an owned but unworn item
 * sends a select request. The purchase box answers through HandleBuyCallBack, which sends the buy
 * request for mShopID, and a tap on the picture goes to the delegate given to SetDisplay.
 */
using UnityEngine;

/// <summary>
/// Plain data for one shop entry; the cell below reads mID, mShopID, mMoney, mEnShopType and
/// mEnMonetaryUnit.
/// </summary>
public class ShopItemInfo
{
    public int mID;
    public string mName;
    public int mCount;
    public int mOwnCount;
    public string mTextureIcon;
    public enTextureType mType;
    public bool mEditeSelected;
    /// <summary>
    /// Zero is shown as out of print; a nonzero value is the ID sent with the buy request.
    /// </summary>
    public int mShopID; // ShopID;
    public string mDes;  // 描述
    /// <summary>
    /// Price as text. Null hides the cost sprite and the description object, and OnBtnClick parses
    /// it with int.Parse, so it must hold a whole number for a purchasable item.
    /// </summary>
    public string mMoney; // 钱
    public string mProID; 
    public int mRealQuantity;  // 商品实际数量
    public float mAmount;  // 商品金额

    public int mTimeLimitDay; // 限定天数 

    public int mReductionNum; // 打折数
    public enShopTagType mShopTagType;
    public enShopItemType mEnShopType;
    /// <summary>
    /// Defaults to gold, which picks the currency sprite and which not-enough-money message
    /// appears.
    /// </summary>
    public enMonetaryUnitType mEnMonetaryUnit = enMonetaryUnitType.enMonetaryUnitType_Gold;
}


public class UITankAttachmentItem : MonoBehaviour 
{

    public UILabel mLabelTankName;
    public UILabel mLabelTankCost;
    public UISprite mSpriteTankCost;
    public GameObject mDesObj;
    public UITextureInfo mTextureTank;
    public UILabel mLabelBuyDes;
    public UISprite mSpriteBuyBtn;
    public BoxCollider mBuyCollider;

    public delegate void OnTankAttachMentItemClick(GameObject obj);
    /// <summary>
    /// Set by SetDisplay and called by OnTextureClick with this cell's GameObject.
    /// </summary>
    public OnTankAttachMentItemClick mOnTankAttachMentItemClick = null;

    /// <summary>
    /// Kept from SetDisplay and read by OnBtnClick and HandleBuyCallBack, so SetDisplay must run
    /// before the button is used.
    /// </summary>
    public ShopItemInfo mShopItemInfo = null;

    public void SetDisplay(ShopItemInfo shopItemInfo, GameObject center, OnTankAttachMentItemClick onClick)
    {
        // A null entry leaves the cell untouched, including the old click delegate.
        if (shopItemInfo != null)
        {
            // Stored before the actor checks, so the click delegate is replaced even when the
            // early returns below skip the rest of the display.
            mOnTankAttachMentItemClick = onClick;

            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null)
            {
                return;
            }

            TankSystem tankSys = actor.GetSubSystem<TankSystem>();
            if (tankSys == null)
            {
                return;
            }

            CenterOnScaleScript centerOnScale = GetComponent<CenterOnScaleScript>();
            if (centerOnScale != null)
            {
                // center is only dereferenced when the cell has a CenterOnScaleScript.
                centerOnScale.mCenterPosition = center.transform;
            }

            mShopItemInfo = shopItemInfo;
            // Hides the currency sprite and the description object; no branch in this method sets
            // them active again.
            if(shopItemInfo.mMoney == null)
            {
                mSpriteTankCost.gameObject.SetActive(false);
                mDesObj.gameObject.SetActive(false);
            }

            // Skins and shells follow the same pattern: localized name, picture, price and
            // currency sprite, then button text and state from the attachment's state. Any other
            // shop type leaves the cell's labels as they were.
            if (shopItemInfo.mEnShopType == enShopItemType.enShopItemType_SKIN)
            {
                FenbeNex.TankSkinItem skinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(mShopItemInfo.mID);
                // An unknown skin ID leaves name, picture and button unchanged.
                if (skinItem != null)
                {
                    mLabelTankName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(skinItem.mNameLocID);
                    mTextureTank.SetDisplay(skinItem.mUIArtName, true, null);
                    mLabelTankCost.text = shopItemInfo.mMoney;
                    mSpriteTankCost.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(shopItemInfo.mEnMonetaryUnit);

                    // Worn: the button reads as already worn, its sprite is tinted black and its
                    // collider is turned off, so it cannot be tapped.
                    if (tankSys.GetTankSkinState(shopItemInfo.mID) == enTankAttachmentState.enTankAttachmentState_Wear)
                    {
                        mLabelBuyDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MYTANK_HAS_WEAR_TANK);

                        mSpriteBuyBtn.color = new Color(0f, 0f, 0f);
                        mBuyCollider.enabled = false;
                    }
                    else if (tankSys.GetTankSkinState(shopItemInfo.mID) == enTankAttachmentState.enTankAttachmentState_NoGet)
                    {
                        // Not owned: a nonzero mShopID makes the button a buy button with a white,
                        // untinted sprite and an active collider, while zero shows out of print
                        // and disables it. For example, mShopID 12 gives a usable buy button and
                        // mShopID 0 a dark, disabled one.
                        if (shopItemInfo.mShopID != 0)
                        {
                            mLabelBuyDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_BUY_BTN);
                            mSpriteBuyBtn.color = new Color(1f, 1f, 1f);
                            mBuyCollider.enabled = true;
                        }
                        else
                        {
                            mLabelBuyDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_ITEM_OUTOFPRINT);
                            mSpriteBuyBtn.color = new Color(0f, 0f, 0f);
                            mBuyCollider.enabled = false;
                        }
                    }
                    else if (tankSys.GetTankSkinState(shopItemInfo.mID) == enTankAttachmentState.enTankAttachmentState_NoTank)
                    {

                        mLabelBuyDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPSKIN_NEEDGETTANK);
                        mSpriteBuyBtn.color = new Color(0f, 0f, 0f);
                        mBuyCollider.enabled = false;
                    }
                    else if (tankSys.GetTankSkinState(shopItemInfo.mID) == enTankAttachmentState.enTankAttachmentState_NoWear)
                    {
                        mLabelBuyDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MYTANK_HAS_NOWEAR_TANK);
                        mSpriteBuyBtn.color = new Color(1f, 1f, 1f);
                        mBuyCollider.enabled = true;
                    }
                }
            }
            else if (shopItemInfo.mEnShopType == enShopItemType.enShopItemType_SHELL)
            {
                FenbeNex.TankShellItem shellItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankShellItemByID(mShopItemInfo.mID);
                if (shellItem != null)
                {
                    mLabelTankName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(shellItem.mNameLocID);
                    mTextureTank.SetDisplay(shellItem.mUIArtName, true, null);
                    mLabelTankCost.text = shopItemInfo.mMoney;
                    mSpriteTankCost.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(shopItemInfo.mEnMonetaryUnit);

                    if (tankSys.GetTankShellState(shopItemInfo.mID) == enTankAttachmentState.enTankAttachmentState_Wear)
                    {
                        mLabelBuyDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MYTANK_HAS_WEAR_TANK);
                        mSpriteBuyBtn.color = new Color(0f, 0f, 0f);
                        mBuyCollider.enabled = false;
                    }
                    else if (tankSys.GetTankShellState(shopItemInfo.mID) == enTankAttachmentState.enTankAttachmentState_NoGet)
                    {
                        if (shopItemInfo.mShopID != 0)
                        {
                            mLabelBuyDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_BUY_BTN);
                            mSpriteBuyBtn.color = new Color(1f, 1f, 1f);
                            mBuyCollider.enabled = true;
                        }
                        else
                        {
                            mLabelBuyDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_ITEM_OUTOFPRINT);
                            mSpriteBuyBtn.color = new Color(0f, 0f, 0f);
                            mBuyCollider.enabled = false;
                        }
                    }
                    else if (tankSys.GetTankShellState(shopItemInfo.mID) == enTankAttachmentState.enTankAttachmentState_NoTank)
                    {
                        mLabelBuyDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPSKIN_NEEDGETTANK);
                        mSpriteBuyBtn.color = new Color(0f, 0f, 0f);
                        mBuyCollider.enabled = false;
                    }
                    else if (tankSys.GetTankShellState(shopItemInfo.mID) == enTankAttachmentState.enTankAttachmentState_NoWear)
                    {                       
                        mLabelBuyDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MYTANK_HAS_NOWEAR_TANK);
                        mSpriteBuyBtn.color = new Color(1f, 1f, 1f);
                        mBuyCollider.enabled = true;
                    }
                }
            }
        }
    }

    public void OnBtnClick()
    {
        // Reads the attachment state again at click time, so a click on an item in the worn or
        // tank-less state does nothing.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            return;
        }

        TankSystem tankSys = actor.GetSubSystem<TankSystem>();
        if (tankSys == null)
        {
            return;
        }

        if (mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_SKIN)
        {
            if (tankSys.GetTankSkinState(mShopItemInfo.mID) == enTankAttachmentState.enTankAttachmentState_NoGet)
            {
                // CheckMoney gets the price parsed from mMoney; for example, mMoney "300" in gold
                // checks for 300 gold.
                if (LMMonoSignleton<GameManager>.GetInstance().CheckMoney(mShopItemInfo.mEnMonetaryUnit, int.Parse(mShopItemInfo.mMoney)))
                {
                    // The skin is looked up again to fill the purchase box with its picture and
                    // name, plus a description made of its property lines followed by its
                    // localized description text.
                    FenbeNex.TankSkinItem skinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(mShopItemInfo.mID);

                    MessageBoxData boxData = new MessageBoxData();
                    boxData.mMessageBoxType = enMessageBoxType.enType_OK;
                    boxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPBUYITEM_SKIN_TITLE);
                    boxData.mTankTexture = skinItem.mUIArtName;
                    boxData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(skinItem.mNameLocID);
                    // mTankProperty is split on '#' into alternating property IDs and values for
                    // GetPropertyDes.
                    boxData.mDes = GetPropertyDes(skinItem.mTankProperty.Split('#')) + LMMonoSignleton<LocManager>.GetInstance().GetText(skinItem.mDesLocID);
                    boxData.mEnMonetaryUnitType = mShopItemInfo.mEnMonetaryUnit;
                    boxData.mCost = int.Parse(mShopItemInfo.mMoney);
                    // The purchase box reports the player's choice to HandleBuyCallBack; nothing
                    // is bought until that callback gets YES.
                    LMMonoSignleton<UITankAttachmentBuyBoxSgl>.GetInstance().Open(boxData, HandleBuyCallBack);
                }
                else
                {
                    // Not enough money: cocoa beans open a message box whose answer goes to
                    // HandleNoBuyMessageBox, gold shows a short tip, and any other currency shows
                    // nothing.
                    if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_CocoaBeans)
                    {
                        MessageBoxData boxData = new MessageBoxData();
                        boxData.mMessageBoxType = enMessageBoxType.enType_OK;
                        boxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOCOCOABEANS);
                        boxData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                        boxData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_GETMORECOCOABEANS);
                        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(boxData, HandleNoBuyMessageBox, enMessageGetMoreType.enType_Diamond);
                    }
                    else if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_Gold)
                    {
                        string strText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUY_NOGOLDTIP);
                        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strText); 
                    }
                }
            }
            else if (tankSys.GetTankSkinState(mShopItemInfo.mID) == enTankAttachmentState.enTankAttachmentState_NoWear)
            {
                // Owned but not worn: wearing the skin keeps the tank's current shell, so the
                // request sends the skin ID with tankItemInfo.iCurShell.
                FenbeNex.TankSkinItem skinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(mShopItemInfo.mID);
                TankItemInfo tankItemInfo = tankSys.GetTankItemInfo(skinItem.mTankID);
                tankSys.SendSelectTankSkinAndShellRequest(skinItem.mTankID, skinItem.mID, tankItemInfo.iCurShell);
            }
        }
        else if (mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_SHELL)
        {
            // Shell purchases follow the skin path, using the shell title key and shell data.
            if (tankSys.GetTankShellState(mShopItemInfo.mID) == enTankAttachmentState.enTankAttachmentState_NoGet)
            {
                if (LMMonoSignleton<GameManager>.GetInstance().CheckMoney(mShopItemInfo.mEnMonetaryUnit, int.Parse(mShopItemInfo.mMoney)))
                {
                    FenbeNex.TankShellItem shellItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankShellItemByID(mShopItemInfo.mID);

                    MessageBoxData boxData = new MessageBoxData();
                    boxData.mMessageBoxType = enMessageBoxType.enType_OK;
                    boxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPBUYITEM_SHELL_TITLE);
                    boxData.mTankTexture = shellItem.mUIArtName;
                    boxData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(shellItem.mNameLocID);
                    boxData.mDes = GetPropertyDes(shellItem.mTankProperty.Split('#')) + LMMonoSignleton<LocManager>.GetInstance().GetText(shellItem.mDesLocID);
                    boxData.mEnMonetaryUnitType = mShopItemInfo.mEnMonetaryUnit;
                    boxData.mCost = int.Parse(mShopItemInfo.mMoney);
                    LMMonoSignleton<UITankAttachmentBuyBoxSgl>.GetInstance().Open(boxData, HandleBuyCallBack);
                }
                else
                {

                    if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_CocoaBeans)
                    {
                        MessageBoxData boxData = new MessageBoxData();
                        boxData.mMessageBoxType = enMessageBoxType.enType_OK;
                        boxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOCOCOABEANS);
                        boxData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                        boxData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_GETMORECOCOABEANS);
                        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(boxData, HandleNoBuyMessageBox, enMessageGetMoreType.enType_Diamond);
                    }
                    else if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_Gold)
                    {
                        string strText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUY_NOGOLDTIP);
                        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strText);
                    }
                }

            }
            else if (tankSys.GetTankShellState(mShopItemInfo.mID) == enTankAttachmentState.enTankAttachmentState_NoWear)
            {
                // Wearing a shell keeps the tank's current skin, the mirror of the skin case.
                FenbeNex.TankShellItem shellItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankShellItemByID(mShopItemInfo.mID);
                TankItemInfo tankItemInfo = tankSys.GetTankItemInfo(shellItem.mTankID);
                tankSys.SendSelectTankSkinAndShellRequest(shellItem.mTankID, tankItemInfo.iCurSkin, shellItem.mID);
            }
        }
    }

    public void HandleBuyCallBack(enClickType type)
    {
        // The purchase box is popped first, so it closes on every answer, not only YES.
        UITankAttachmentBuyBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null)
            {
                return;
            }

            ShopSystem shopSys = actor.GetSubSystem<ShopSystem>();
            if (shopSys == null)
            {
                return;
            }

            // Buys by mShopID, not by mID; the second argument is always 0 here.
            shopSys.SendBuyShopItemRequest(mShopItemInfo.mShopID, 0);
        }

    }

    private void HandleNoBuyMessageBox(enClickType type)
    {
        // Closes the message box on every answer; only YES opens the UIPlayerShareSgl window.
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            LMMonoSignleton<UIPlayerShareSgl>.GetInstance().Open();
        }
    }

    public void OnTextureClick()
    {
        if (mOnTankAttachMentItemClick != null)
        {
            mOnTankAttachMentItemClick(gameObject);
        }
    }

    /// <summary>
    /// Builds one line per property from an array of alternating ID and value strings. At each odd
    /// index i the ID is strPropertys[i - 1] and the value is strPropertys[i], so a trailing
    /// unpaired ID is ignored. FIXED values are shown as given, and PERCENT values are multiplied
    /// by 100 and shown with a percent sign; an unknown ID or another number type adds nothing. For
    /// example, "3#50#7#0.25" with 3 FIXED and 7 PERCENT gives a "+50" line and a "+25%" line, each
    /// after its localized property name and ending in a newline; an empty array gives an empty
    /// string.
    /// </summary>
    private string GetPropertyDes(string[] strPropertys)
    {
        string strText = string.Empty;
        for (int i = 0; i < strPropertys.Length; ++i)
        {
            if ((i % 2) == 1)
            {
                PropNumType propNumType = PropNumType.FIXED;
                FenbeNex.PropertyItem propertyItem = LMMonoSignleton<RuneFactory>.GetInstance().GetPropertyItemByID(int.Parse(strPropertys[i - 1]));
                if (propertyItem != null)
                {
                    propNumType = (PropNumType)propertyItem.mNumType;
                    if (propertyItem.mNumType == (int)PropNumType.FIXED)
                    {
                        strText += LMMonoSignleton<LocManager>.GetInstance().GetText(propertyItem.mName) + "+" + strPropertys[i] + "\n";
                    }
                    else if (propertyItem.mNumType == (int)PropNumType.PERCENT)
                    {
                        strText += LMMonoSignleton<LocManager>.GetInstance().GetText(propertyItem.mName) + "+" + float.Parse(strPropertys[i]) * 100 + "%" + "\n";
                    }
                }
            }
        }

        return strText;
    }

    /// <summary>
    /// Drops references to the widgets, the entry and the click delegate when the cell is
    /// destroyed.
    /// </summary>
    void OnDestroy()
    {
        mLabelTankName = null;
        mLabelTankCost = null;
        mSpriteTankCost = null;
        mDesObj = null;
        mTextureTank = null;
        mLabelBuyDes = null;
        mSpriteBuyBtn = null;
        mBuyCollider = null;

        mShopItemInfo = null;
        mOnTankAttachMentItemClick = null;
    }
}
