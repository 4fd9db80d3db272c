/*
 * Shows one shop entry in a list and handles its buy and detail clicks; the entry can be a tank,
 * skin, shell, equipment (rune), vault exchange or top-up item. SetDisPlay stores the ShopItemInfo
 * in mShopItemInfo and then sets the labels, sprites, tag badge and buy-button state according to
 * the item type and ownership state. OnBuyClick and OnShopItemDetail read that stored entry, so
 * SetDisPlay has to run first. A buy either opens the item-source box, when the shop item has a
 * source description, or checks money and opens a confirm box whose callback,
 * HandleBuyTankMessageBox, sends the purchase request. A shortfall shows a prompt that depends on
 * the currency. GetPropertyDes turns '#'-separated property pairs into the description text shown
 * in those confirm boxes.
 */
using UnityEngine;

/// <summary>
/// The public widget fields are used without null checks in almost every branch. Only mLabelName
/// and mTextureInfo are checked, at the top of SetDisPlay, so the other widgets must be assigned
/// before SetDisPlay or a click handler runs. OnDestroy clears every field and then calls the base
/// class's OnDestroy.
/// </summary>
public class UITankShopTankItemScript : LMBaseCellScript
{
    /// <summary>
    /// Every item-type branch of SetDisPlay hides this sprite, and nothing in this class shows it
    /// again.
    /// </summary>
    public UISprite mSpriteNameIcon;
    public UILabel mLabelName;
    /// <summary>
    /// Receives the item's icon texture. For equipment, its transform is also given a uniform scale
    /// read from global config.
    /// </summary>
    public UITextureInfo mTextureInfo;
    public UISprite mSpriteMoneyIcon;
    public UILabel mLabelMoneyLabel;
    /// <summary>
    /// Its enabled flag is set per branch of SetDisPlay. It is turned off for owned tanks, skins
    /// and shells, and for attachments whose tank is not owned and that have no source text. It is
    /// turned on wherever a buy or source lookup is offered.
    /// </summary>
    public BoxCollider mBuyBoxCollider;
    public UISprite mBuySpriteBtn;
    public UILabel mBuyLabelBtn;
    /// <summary>
    /// Shows the localized source description when the shop item's mSrcDes is nonzero. For top-up
    /// items it holds the price prefixed with "￥".
    /// </summary>
    public UILabel mLabelSrcDes;
    public UISprite mShopTagBg;
    public UILabel mLabelShopTag;
    /// <summary>
    /// For shells, it shows the localized name of the owning tank's default skin. For equipment, it
    /// shows a formatted count taken from RuneSystem.RuneCountByID.
    /// </summary>
    public UILabel mLabelOtherName;
    int mIndex;
    /// <summary>
    /// The entry from the last SetDisPlay call that got past the actor and TankSystem checks. The
    /// click handlers and the purchase callback read it, so the shop ID sent to the server is the
    /// one stored when the confirm box is answered.
    /// </summary>
    ShopItemInfo mShopItemInfo;
    /// <summary>
    /// Returns before touching mShopItemInfo or any widget when there is no actor or no TankSystem,
    /// so the cell keeps its previous entry. A null info gets stored and then no widgets are
    /// changed. Widgets that one branch hides or disables are set again by the other branches, but
    /// not every branch sets every widget, so some values can remain from an earlier entry.
    /// </summary>
    public void SetDisPlay(ShopItemInfo info)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            return;
        }
        TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
        if (tankSystem == null)
        {
            return;
        }        
        // Stored before the null check, so passing null clears the entry that the click handlers
        // use.
        mShopItemInfo = info;
        if (mShopItemInfo != null)
        {
            // Name and texture are set for every type first; the vault and top-up branches below
            // then overwrite the name with mDes.
            if(mLabelName != null)
                mLabelName.text = mShopItemInfo.mName;
            if (mTextureInfo != null)
                mTextureInfo.SetDisplay(mShopItemInfo.mTextureIcon);
            {
                if (mShopItemInfo.mShopTagType == enShopTagType.enShopTagType_None)
                {
                    mShopTagBg.gameObject.SetActive(false);
                }
                else if (mShopItemInfo.mShopTagType == enShopTagType.enShopTagType_New)
                {
                    mShopTagBg.spriteName = "diban_sc1";
                    mLabelShopTag.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPITEM_TAG_NEW);
                    mShopTagBg.gameObject.SetActive(true);
                }
                else if (mShopItemInfo.mShopTagType == enShopTagType.enShopTagType_Reduction)
                {
                    mShopTagBg.spriteName = "diban_sc2";
                    // The Chinese UI shows the reduction divided by ten with one decimal, and
                    // other languages get the raw number. For example, an mReductionNum of 85
                    // gives "8.5" in the Chinese format string and 85 elsewhere.
                    enLocalization localization = LMMonoSignleton<LocManager>.GetInstance().GetLanguage();
                    if (localization == enLocalization.KEY_CN)
                    {
                        string strFlag = (info.mReductionNum / 10.0f).ToString("F1");
                        mLabelShopTag.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPITEM_TAG_PREFERENTIAL), strFlag);
                    }
                    else
                    {
                        mLabelShopTag.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPITEM_TAG_PREFERENTIAL), info.mReductionNum);
                    }
                    mShopTagBg.gameObject.SetActive(true);
                }
                else if (mShopItemInfo.mShopTagType == enShopTagType.enShopTagType_TimeLimit)
                {
                    mShopTagBg.spriteName = "diban_sc2";
                    // The day count goes straight into the localized format string, with no
                    // scaling.
                    mLabelShopTag.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPITEM_TAG_DAY), info.mTimeLimitDay);
                    mShopTagBg.gameObject.SetActive(true);
                }
            }
            // For tanks, ownership means GetSameTankCount is above zero. An owned tank gets a
            // disabled button with the "diban_23" sprite and the owned text, and it shows either
            // the source text or the price. An unowned tank gets an enabled button, labelled
            // either with the get-description text or with the buy text and price.
            if (info.mEnShopType == enShopItemType.enShopItemType_TANK)
            {
                mSpriteNameIcon.gameObject.SetActive(false);
                if (tankSystem.GetSameTankCount(info.mID) > 0)
                {
                    // The shop table is looked up by mShopID. A nonzero mSrcDes selects
                    // source-description mode, which OnBuyClick tests the same way, so the label
                    // shown and the click result match.
                    FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
                    if (srcShopItem != null && srcShopItem.mSrcDes != 0)
                    {
                        // Owned with a source text: the money icon is hidden and the source
                        // description replaces the price.
                        mSpriteMoneyIcon.gameObject.SetActive(false);
                        mBuyBoxCollider.enabled = false;
                        mBuySpriteBtn.spriteName = "diban_23";
                        mLabelSrcDes.gameObject.SetActive(true);
                        mLabelSrcDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(srcShopItem.mSrcDes);
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MYTANK_HAS_ONOWN_TANK);

                    }
                    else
                    {
                        // Owned without a source text: the price and currency sprite stay visible,
                        // but the button is disabled and shows the owned text.
                        mSpriteMoneyIcon.gameObject.SetActive(true);
                        mSpriteMoneyIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(info.mEnMonetaryUnit);
                        mBuyBoxCollider.enabled = false;
                        mBuySpriteBtn.spriteName = "diban_23";
                        mLabelMoneyLabel.text = info.mMoney;
                        mLabelSrcDes.gameObject.SetActive(false);
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MYTANK_HAS_ONOWN_TANK);
                    }
                }
                else
                {
                    // Not owned. In the source-text branch the button sprite is not assigned, so
                    // it keeps the sprite set by whatever was shown before.
                    FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
                    if (srcShopItem != null && srcShopItem.mSrcDes != 0)
                    {
                        mBuyBoxCollider.enabled = true;
                        mSpriteMoneyIcon.gameObject.SetActive(false);
                        mLabelSrcDes.gameObject.SetActive(true);
                        mLabelSrcDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(srcShopItem.mSrcDes);
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_GETDES);
                    }
                    else
                    {
                        mBuyBoxCollider.enabled = true;
                        // This activates the icon's GameObject, so an icon hidden by an earlier
                        // call with SetActive(false) is shown again here.
                        mSpriteMoneyIcon.gameObject.SetActive(true);
                        mBuySpriteBtn.spriteName = "anniu_2";
                        mLabelSrcDes.gameObject.SetActive(false);
                        mSpriteMoneyIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(info.mEnMonetaryUnit);
                        mLabelMoneyLabel.text = info.mMoney;
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_BUY_BTN);
                    }
                }
            }
            else if (info.mEnShopType == enShopItemType.enShopItemType_VAULT)
            {
                mSpriteNameIcon.gameObject.SetActive(false);
                mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_BUY_BTN);
                mLabelMoneyLabel.text = info.mMoney;
                mSpriteMoneyIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(info.mEnMonetaryUnit);
                mLabelSrcDes.text = info.mDes;
                mLabelSrcDes.gameObject.SetActive(false);
                mLabelName.text = info.mDes;
            }
            else if (info.mEnShopType == enShopItemType.enShopItemType_TOPUP)
            {
                mSpriteNameIcon.gameObject.SetActive(false);
                mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_BUY_BTN);
                mSpriteMoneyIcon.gameObject.SetActive(false);
                mLabelSrcDes.text = "￥" + info.mMoney;
                mLabelName.text = info.mDes;
            }
            else if (info.mEnShopType == enShopItemType.enShopItemType_SKIN)
            {
                mSpriteNameIcon.gameObject.SetActive(false);
                if(tankSystem.GetTankSkinState(info.mID) == enTankAttachmentState.enTankAttachmentState_Own
                    || tankSystem.GetTankSkinState(info.mID) == enTankAttachmentState.enTankAttachmentState_Wear)
                {
                    // The owned-skin handling matches owned tanks: a disabled button with the
                    // owned text, and either the source text or the price.
                    FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
                    if (srcShopItem != null && srcShopItem.mSrcDes != 0)
                    {
                        mSpriteMoneyIcon.gameObject.SetActive(false);
                        mBuyBoxCollider.enabled = false;
                        mBuySpriteBtn.spriteName = "diban_23";
                        mLabelSrcDes.gameObject.SetActive(true);
                        mLabelSrcDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(srcShopItem.mSrcDes);
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MYTANK_HAS_ONOWN_TANK);
                    }
                    else
                    {
                        mSpriteMoneyIcon.gameObject.SetActive(true);
                        mSpriteMoneyIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(info.mEnMonetaryUnit);
                        mBuyBoxCollider.enabled = false;
                        mBuySpriteBtn.spriteName = "diban_23";
                        mLabelMoneyLabel.text = info.mMoney;
                        mLabelSrcDes.gameObject.SetActive(false);
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MYTANK_HAS_ONOWN_TANK);
                    }
                }
                else if (tankSystem.GetTankSkinState(info.mID) == enTankAttachmentState.enTankAttachmentState_NoGet)
                {
                    // A skin not yet obtained is handled like an unowned tank: the button is
                    // enabled, and the source-text case hides the money icon without setting the
                    // button sprite.
                    FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
                    if (srcShopItem != null && srcShopItem.mSrcDes != 0)
                    {
                        mBuyBoxCollider.enabled = true;
                        mSpriteMoneyIcon.gameObject.SetActive(false);
                        mLabelSrcDes.gameObject.SetActive(true);
                        mLabelSrcDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(srcShopItem.mSrcDes);
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_GETDES);
                    }
                    else
                    {
                        mBuyBoxCollider.enabled = true;
                        mSpriteMoneyIcon.gameObject.SetActive(true);
                        mBuySpriteBtn.spriteName = "anniu_2";
                        mLabelSrcDes.gameObject.SetActive(false);
                        mSpriteMoneyIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(info.mEnMonetaryUnit);
                        mLabelMoneyLabel.text = info.mMoney;
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_BUY_BTN);
                    }
                }
                else if(tankSystem.GetTankSkinState(info.mID) == enTankAttachmentState.enTankAttachmentState_NoTank)
                {
                    // When the tank is missing and there is a source text, the button stays
                    // enabled so the source box can open. Without a source text, the button is
                    // disabled and labelled with the need-tank text.
                    FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
                    if (srcShopItem != null && srcShopItem.mSrcDes != 0)
                    {
                        mBuyBoxCollider.enabled = true;
                        mSpriteMoneyIcon.gameObject.SetActive(false);
                        mLabelSrcDes.gameObject.SetActive(true);
                        mLabelSrcDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(srcShopItem.mSrcDes);
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_GETDES);
                    }
                    else
                    {
                        mBuyBoxCollider.enabled = false;
                        mSpriteMoneyIcon.gameObject.SetActive(true);
                        mBuySpriteBtn.spriteName = "diban_23";
                        mLabelSrcDes.gameObject.SetActive(false);
                        mSpriteMoneyIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(info.mEnMonetaryUnit);
                        mLabelMoneyLabel.text = info.mMoney;
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPSKIN_NEEDGETTANK);
                    }
                }
            }
            else if (info.mEnShopType == enShopItemType.enShopItemType_SHELL)
            {
                mSpriteNameIcon.gameObject.SetActive(false);
                
                // Resolves shell, then owning tank, then that tank's default skin, to fill
                // mLabelOtherName with the skin's name. If any lookup returns null, the label
                // keeps its earlier text.
                FenbeNex.TankShellItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankShellItemByID(info.mID);
                if (tankSkinItem != null)
                {
                    FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(tankSkinItem.mTankID);
                    if (tankItem != null)
                    {
                        FenbeNex.TankSkinItem tankItemSkin = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(tankItem.mTankDefaultSkinID);
                        if (tankItemSkin != null)
                        {
                            mLabelOtherName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tankItemSkin.mNameLocID);
                        }
                    }
                }
                // The label is shown even when that lookup chain failed.
                mLabelOtherName.gameObject.SetActive(true);

                // Shells use the same three-state handling as skins, with GetTankShellState in
                // place of GetTankSkinState.
                if (tankSystem.GetTankShellState(info.mID) == enTankAttachmentState.enTankAttachmentState_Own
                    || tankSystem.GetTankShellState(info.mID) == enTankAttachmentState.enTankAttachmentState_Wear)
                {
                    FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
                    if (srcShopItem != null && srcShopItem.mSrcDes != 0)
                    {
                        mSpriteMoneyIcon.gameObject.SetActive(false);
                        mBuyBoxCollider.enabled = false;
                        mBuySpriteBtn.spriteName = "diban_23";
                        mLabelSrcDes.gameObject.SetActive(true);
                        mLabelSrcDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(srcShopItem.mSrcDes);
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MYTANK_HAS_ONOWN_TANK);
                    }
                    else
                    {
                        mSpriteMoneyIcon.gameObject.SetActive(true);
                        mSpriteMoneyIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(info.mEnMonetaryUnit);
                        mBuyBoxCollider.enabled = false;
                        mBuySpriteBtn.spriteName = "diban_23";
                        mLabelMoneyLabel.text = info.mMoney;
                        mLabelSrcDes.gameObject.SetActive(false);
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MYTANK_HAS_ONOWN_TANK);
                    }
                }
                else if (tankSystem.GetTankShellState(info.mID) == enTankAttachmentState.enTankAttachmentState_NoGet)
                {
                    FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
                    if (srcShopItem != null && srcShopItem.mSrcDes != 0)
                    {
                        mBuyBoxCollider.enabled = true;
                        mSpriteMoneyIcon.gameObject.SetActive(false);
                        mLabelSrcDes.gameObject.SetActive(true);
                        mLabelSrcDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(srcShopItem.mSrcDes);
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_GETDES);
                    }
                    else
                    {
                        mBuyBoxCollider.enabled = true;
                        mSpriteMoneyIcon.gameObject.SetActive(true);
                        mBuySpriteBtn.spriteName = "anniu_2";
                        mLabelSrcDes.gameObject.SetActive(false);
                        mSpriteMoneyIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(info.mEnMonetaryUnit);
                        mLabelMoneyLabel.text = info.mMoney;
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_BUY_BTN);
                    }
                }
                else if (tankSystem.GetTankShellState(info.mID) == enTankAttachmentState.enTankAttachmentState_NoTank)
                {
                    FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
                    if (srcShopItem != null && srcShopItem.mSrcDes != 0)
                    {
                        mBuyBoxCollider.enabled = true;
                        mSpriteMoneyIcon.gameObject.SetActive(false);
                        mLabelSrcDes.gameObject.SetActive(true);
                        mLabelSrcDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(srcShopItem.mSrcDes);
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_GETDES);
                    }
                    else
                    {
                        mBuyBoxCollider.enabled = false;
                        mSpriteMoneyIcon.gameObject.SetActive(true);
                        mBuySpriteBtn.spriteName = "diban_23";
                        mLabelSrcDes.gameObject.SetActive(false);
                        mSpriteMoneyIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(info.mEnMonetaryUnit);
                        mLabelMoneyLabel.text = info.mMoney;
                        mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPSKIN_NEEDGETTANK);
                    }
                }                
            }
            else if (info.mEnShopType == enShopItemType.enShopItemType_EQUIP)
            {
                // The global config string is parsed as a float and used for all three axes. For
                // example, "0.8" gives a scale of (0.8, 0.8, 0.8). The scale is applied before the
                // RuneSystem check, so it takes effect even if the method then returns.
                float fx = float.Parse(LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_SHOP_ICON_SCALE5));
                this.mTextureInfo.transform.localScale = new Vector3(fx, fx, fx);
                RuneSystem runeSystem = actor.GetSubSystem<RuneSystem>();
                if (runeSystem == null)
                {
                    return;
                }
                // Equipment has no owned state here. The button is always enabled, offering either
                // the source lookup or a purchase.
                mSpriteNameIcon.gameObject.SetActive(false);
                mLabelOtherName.gameObject.SetActive(true);
                FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
                if (srcShopItem != null)
                {
                    // The count comes from the shop item's mItemID, while the lookups in
                    // OnBuyClick use info.mID.
                    mLabelOtherName.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNETIPS_COUNT), runeSystem.RuneCountByID(srcShopItem.mItemID));
                }
                if (srcShopItem != null && srcShopItem.mSrcDes != 0)
                {
                    mBuyBoxCollider.enabled = true;
                    mSpriteMoneyIcon.gameObject.SetActive(false);
                    mLabelSrcDes.gameObject.SetActive(true);
                    mLabelSrcDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(srcShopItem.mSrcDes);
                    mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_GETDES);
                }
                else
                {
                    mBuyBoxCollider.enabled = true;
                    mSpriteMoneyIcon.gameObject.SetActive(true);
                    mBuySpriteBtn.spriteName = "anniu_2";
                    mLabelSrcDes.gameObject.SetActive(false);
                    mSpriteMoneyIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(info.mEnMonetaryUnit);
                    mLabelMoneyLabel.text = info.mMoney;
                    mBuyLabelBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_BUY_BTN);
                }
            }
        }
    }

    /// <summary>
    /// Dispatches on the stored entry's shop type. For tanks, skins, shells and equipment, a
    /// nonzero mSrcDes opens the item-source box and returns. Otherwise, mMoney is parsed with
    /// int.Parse, so it must be integer text, and passed to CheckMoney. On success a confirm box is
    /// opened with HandleBuyTankMessageBox as its callback. On failure a prompt is chosen by
    /// currency.
    /// </summary>
    public void OnBuyClick()
    {
        // The source check runs before any money check, so an item with a source text never
        // reaches the purchase path from this button.
        if (mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_TANK)
        {
            FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
            if (srcShopItem != null && srcShopItem.mSrcDes != 0)
            {
                LMMonoSignleton<UIItemSrcBoxSgl>.GetInstance().Open(mShopItemInfo.mShopID);
                return;
            }
            if (LMMonoSignleton<GameManager>.GetInstance().CheckMoney(mShopItemInfo.mEnMonetaryUnit, int.Parse(mShopItemInfo.mMoney)))
            {
                // The tank confirm uses UIBuyTankMessageBoxSgl, with the tank texture, name, cost
                // and currency.
                MessageBoxData tmpMessageData = new MessageBoxData();
                tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUYTANKMESSAGE_TITLE);
                tmpMessageData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUYTANKMESSAGE_OK);
                tmpMessageData.mTankTexture = mShopItemInfo.mTextureIcon;
                tmpMessageData.mContent = mShopItemInfo.mName;
                tmpMessageData.mCost = int.Parse(mShopItemInfo.mMoney);
                tmpMessageData.mEnMonetaryUnitType = mShopItemInfo.mEnMonetaryUnit;

                LMMonoSignleton<UIBuyTankMessageBoxSgl>.GetInstance().Open(tmpMessageData, HandleBuyTankMessageBox);
            }
            else
            {
                // Cocoa-bean shortfall opens a message box whose YES leads to the share screen
                // through HandleNoBuyMessageBox. Gold shows a three-second warning tip. Gems open
                // a box whose YES opens the top-up tab through HandleBuyDiamond. Any other
                // currency gets no response.
                if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_CocoaBeans)
                {
                    MessageBoxData tmpMessageData = new MessageBoxData();
                    tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                    tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOCOCOABEANS);
                    tmpMessageData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                    tmpMessageData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_GETMORECOCOABEANS);
                    LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpMessageData, HandleNoBuyMessageBox, enMessageGetMoreType.enType_Diamond);
                }
                else if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_Gold)
                {
                    string content = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUY_NOGOLDTIP);
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(content, null, 3.0f, TipsType.Warn);
                }
                else if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_GEM)
                {
                    MessageBoxData tmpMessageData = new MessageBoxData();
                    tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                    tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NODIAMIND);
                    tmpMessageData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                    tmpMessageData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_GETMOREDIAMIND);
                    LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpMessageData, HandleBuyDiamond, enMessageGetMoreType.enType_Diamond);
                }
            }
        }
        else if (mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_SKIN)
        {
            FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
            if (srcShopItem != null && srcShopItem.mSrcDes != 0)
            {
                LMMonoSignleton<UIItemSrcBoxSgl>.GetInstance().Open(mShopItemInfo.mShopID);
                return;
            }
            if (LMMonoSignleton<GameManager>.GetInstance().CheckMoney(mShopItemInfo.mEnMonetaryUnit, int.Parse(mShopItemInfo.mMoney)))
            {
                MessageBoxData tmpMessageData = new MessageBoxData();
                tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPBUYITEM_SKIN_TITLE);
                tmpMessageData.mTankTexture = mShopItemInfo.mTextureIcon;
                tmpMessageData.mContent = mShopItemInfo.mName;

                // The skin's description is its property lines, built from mTankProperty split on
                // '#', followed by its localized description text. If the skin is not found, mDes
                // is left unset.
                FenbeNex.TankSkinItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(mShopItemInfo.mID);
                if (tankSkinItem != null)
                {
                    tmpMessageData.mDes = GetPropertyDes(tankSkinItem.mTankProperty.Split(new char[] { '#' }))
                        + LMMonoSignleton<LocManager>.GetInstance().GetText(tankSkinItem.mDesLocID);
                }
                tmpMessageData.mCost = int.Parse(mShopItemInfo.mMoney);
                tmpMessageData.mEnMonetaryUnitType = mShopItemInfo.mEnMonetaryUnit;

                // Skins, shells and equipment share the attachment confirm box, and all three
                // report back to HandleBuyTankMessageBox.
                LMMonoSignleton<UITankAttachmentBuyBoxSgl>.GetInstance().Open(tmpMessageData, HandleBuyTankMessageBox);
            }
            else
            {
                if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_CocoaBeans)
                {
                    // Only the skin path reads disable_share from the login data. A non-empty
                    // value is parsed as an integer, and anything above zero suppresses the
                    // cocoa-bean prompt, so the click then does nothing. For example, "1"
                    // suppresses the prompt, while "0", null or empty shows it.
                    bool bDisable_Share = false;
                    string Disable_Share = LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData.disable_share;
                    if (Disable_Share != null && Disable_Share.Length > 0)
                    {
                        bDisable_Share = int.Parse(Disable_Share) > 0;
                    }
                    if (!bDisable_Share)
                    {
                        MessageBoxData tmpMessageData = new MessageBoxData();
                        tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                        tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOCOCOABEANS);
                        tmpMessageData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                        tmpMessageData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_GETMORECOCOABEANS);
                        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpMessageData, HandleNoBuyMessageBox, enMessageGetMoreType.enType_Diamond);
                    }
                }
                else if(mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_Gold)
                {
                    string content = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUY_NOGOLDTIP);
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(content, null, 3.0f, TipsType.Warn);
                }
                else if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_GEM)
                {
                    MessageBoxData tmpMessageData = new MessageBoxData();
                    tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                    tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NODIAMIND);
                    tmpMessageData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                    tmpMessageData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_GETMOREDIAMIND);
                    LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpMessageData, HandleBuyDiamond, enMessageGetMoreType.enType_Diamond);
                }
            }
        }
        else if (mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_SHELL)
        {
            FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
            if (srcShopItem != null && srcShopItem.mSrcDes != 0)
            {
                LMMonoSignleton<UIItemSrcBoxSgl>.GetInstance().Open(mShopItemInfo.mShopID);
                return;
            }
            if (LMMonoSignleton<GameManager>.GetInstance().CheckMoney(mShopItemInfo.mEnMonetaryUnit, int.Parse(mShopItemInfo.mMoney)))
            {
                MessageBoxData tmpMessageData = new MessageBoxData();
                tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPBUYITEM_SHELL_TITLE);
                tmpMessageData.mTankTexture = mShopItemInfo.mTextureIcon;
                tmpMessageData.mContent = mShopItemInfo.mName;

                // Shells build their description the same way as skins, from the shell record's
                // mTankProperty and mDesLocID.
                FenbeNex.TankShellItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankShellItemByID(mShopItemInfo.mID);
                if (tankSkinItem != null)
                {
                    tmpMessageData.mDes = GetPropertyDes(tankSkinItem.mTankProperty.Split(new char[] { '#' }))
                        + LMMonoSignleton<LocManager>.GetInstance().GetText(tankSkinItem.mDesLocID);
                }
                tmpMessageData.mCost = int.Parse(mShopItemInfo.mMoney);
                tmpMessageData.mEnMonetaryUnitType = mShopItemInfo.mEnMonetaryUnit;

                LMMonoSignleton<UITankAttachmentBuyBoxSgl>.GetInstance().Open(tmpMessageData, HandleBuyTankMessageBox);
            }
            else
            {
                if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_CocoaBeans)
                {
                    MessageBoxData tmpMessageData = new MessageBoxData();
                    tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                    tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOCOCOABEANS);
                    tmpMessageData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                    tmpMessageData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_GETMORECOCOABEANS);
                    LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpMessageData, HandleNoBuyMessageBox, enMessageGetMoreType.enType_Diamond);
                }
                else if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_Gold)
                {
                    string content = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUY_NOGOLDTIP);
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(content, null, 3.0f, TipsType.Warn);
                }
                else if(mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_GEM)
                {
                    MessageBoxData tmpMessageData = new MessageBoxData();
                    tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                    tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NODIAMIND);
                    tmpMessageData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                    tmpMessageData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_GETMOREDIAMIND);
                    LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpMessageData, HandleBuyDiamond, enMessageGetMoreType.enType_Diamond);
                }
            }
        }
        else if (mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_VAULT)
        {
            // The vault bypasses CheckMoney and the confirm box. It compares the actor's diamond
            // count with the parsed price and sends a diamond-to-gold exchange request at once.
            // For example, 50 diamonds against an mMoney of "60" shows the no-diamond tip instead.
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor != null)
            {
                int nCount = actor.GetDiamond();
                if (nCount >= int.Parse(mShopItemInfo.mMoney))
                {
                    ShopSystem shopSystem = actor.GetSubSystem<ShopSystem>();
                    // With no ShopSystem the request is not sent, and no message is shown.
                    if (shopSystem != null)
                        shopSystem.SendElementChangeItemRequest(mShopItemInfo.mShopID, GSProto.enExchangeCommand.enExchange_DiamondToGold);
                }
                else
                {
                    string content = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NODIAMIND);
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(content, null, 3.0f, TipsType.Warn);
                }
            }
        }
        else if (mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_TOPUP)
        {
                    
        }
        else if (mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_EQUIP)
        {
            // Equipment follows the same source-check and confirm flow, but its description holds
            // only rune property lines, with no localized description text.
            FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
            if (srcShopItem != null && srcShopItem.mSrcDes != 0)
            {
                LMMonoSignleton<UIItemSrcBoxSgl>.GetInstance().Open(mShopItemInfo.mShopID);
                return;
            }
            if (LMMonoSignleton<GameManager>.GetInstance().CheckMoney(mShopItemInfo.mEnMonetaryUnit, int.Parse(mShopItemInfo.mMoney)))
            {
                MessageBoxData tmpMessageData = new MessageBoxData();
                tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPBUYITEM_EQUIP_TITLE);
                tmpMessageData.mTankTexture = mShopItemInfo.mTextureIcon;
                tmpMessageData.mContent = mShopItemInfo.mName;

                FenbeNex.RuneItem runeItem = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(mShopItemInfo.mID);
                if (runeItem != null)
                {
                    tmpMessageData.mDes = GetPropertyDes(runeItem.mProperty.Split(new char[] { '#' }));
                }
                tmpMessageData.mCost = int.Parse(mShopItemInfo.mMoney);
                tmpMessageData.mEnMonetaryUnitType = mShopItemInfo.mEnMonetaryUnit;

                LMMonoSignleton<UITankAttachmentBuyBoxSgl>.GetInstance().Open(tmpMessageData, HandleBuyTankMessageBox);
            }
            else
            {
                if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_CocoaBeans)
                {
                    MessageBoxData tmpMessageData = new MessageBoxData();
                    tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                    tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOCOCOABEANS);
                    tmpMessageData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                    tmpMessageData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_GETMORECOCOABEANS);
                    LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpMessageData, HandleNoBuyMessageBox, enMessageGetMoreType.enType_Diamond);
                }
                else if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_Gold)
                {
                    string content = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUY_NOGOLDTIP);
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(content, null, 3.0f, TipsType.Warn);
                }
                else if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_GEM)
                {
                    // For equipment, a gem shortfall shows a short tip rather than the top-up
                    // message box used for tanks, skins and shells.
                    string content = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NO_GEM);
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(content, null, 3.0f, TipsType.Warn);
                }
            }
        }
    }

    /// <summary>
    /// Opens a detail view for the stored entry. A tank opens UIBuyTankSgl with its own ID. A skin
    /// or shell is first resolved to its tank ID, and the view opens with an AdditionData that
    /// names the item type and item ID. Equipment runs the same source-check and purchase
    /// confirmation as OnBuyClick, with cocoa-bean and gold shortfall prompts. Vault and top-up
    /// entries get no detail response.
    /// </summary>
    public void OnShopItemDetail()
    {
        if (mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_TANK)
        {
            LMMonoSignleton<UIBuyTankSgl>.GetInstance().Open(mShopItemInfo.mID, enSrcShop.enSrcShop_Shop);
        }
        else if (mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_SKIN)
        {
            // If the skin record is missing, nothing opens.
            FenbeNex.TankSkinItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(mShopItemInfo.mID);
            if (tankSkinItem != null)
            {
                AdditionData additionData = new AdditionData();
                additionData.shopItem = enShopItemType.enShopItemType_SKIN;
                additionData.iID = mShopItemInfo.mID;
                LMMonoSignleton<UIBuyTankSgl>.GetInstance().Open(tankSkinItem.mTankID, enSrcShop.enSrcShop_Shop, false, additionData);
            }
        }
        else if (mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_SHELL)
        {
            // Shells resolve their tank through the shell table. As with skins, nothing opens when
            // the record is missing.
            FenbeNex.TankShellItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankShellItemByID(mShopItemInfo.mID);
            if (tankSkinItem != null)
            {
                AdditionData additionData = new AdditionData();
                additionData.shopItem = enShopItemType.enShopItemType_SHELL;
                additionData.iID = mShopItemInfo.mID;
                LMMonoSignleton<UIBuyTankSgl>.GetInstance().Open(tankSkinItem.mTankID, enSrcShop.enSrcShop_Shop, false, additionData);
            }
        }
        else if (mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_EQUIP)
        {
            // This repeats the equipment branch of OnBuyClick, so the detail action on equipment
            // leads straight into buying.
            FenbeNex.ShopItem srcShopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopItemInfo.mShopID);
            if (srcShopItem != null && srcShopItem.mSrcDes != 0)
            {
                LMMonoSignleton<UIItemSrcBoxSgl>.GetInstance().Open(mShopItemInfo.mShopID);
                return;
            }
            if (LMMonoSignleton<GameManager>.GetInstance().CheckMoney(mShopItemInfo.mEnMonetaryUnit, int.Parse(mShopItemInfo.mMoney)))
            {
                MessageBoxData tmpMessageData = new MessageBoxData();
                tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOPBUYITEM_EQUIP_TITLE);
                tmpMessageData.mTankTexture = mShopItemInfo.mTextureIcon;
                tmpMessageData.mContent = mShopItemInfo.mName;

                FenbeNex.RuneItem runeItem = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(mShopItemInfo.mID);
                if (runeItem != null)
                {
                    tmpMessageData.mDes = GetPropertyDes(runeItem.mProperty.Split(new char[] { '#' }));
                }
                tmpMessageData.mCost = int.Parse(mShopItemInfo.mMoney);
                tmpMessageData.mEnMonetaryUnitType = mShopItemInfo.mEnMonetaryUnit;

                LMMonoSignleton<UITankAttachmentBuyBoxSgl>.GetInstance().Open(tmpMessageData, HandleBuyTankMessageBox);
            }
            else
            {
                if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_CocoaBeans)
                {
                    MessageBoxData tmpMessageData = new MessageBoxData();
                    tmpMessageData.mMessageBoxType = enMessageBoxType.enType_OK;
                    tmpMessageData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOCOCOABEANS);
                    tmpMessageData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                    tmpMessageData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_GETMORECOCOABEANS);
                    LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(tmpMessageData, HandleNoBuyMessageBox, enMessageGetMoreType.enType_Diamond);
                }
                else if (mShopItemInfo.mEnMonetaryUnit == enMonetaryUnitType.enMonetaryUnitType_Gold)
                {
                    string content = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUY_NOGOLDTIP);
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(content, null, 3.0f, TipsType.Warn);
                }
            }
        }
    }

    /// <summary>
    /// The array alternates property ID and value: even indices are IDs and odd indices are values.
    /// Each pair is handled at its odd index, which reads the ID at i - 1. Type 1 appends
    /// "Name+value" unchanged, and type 2 multiplies the value by 100 and adds "%". Each line ends
    /// with "\n". For example, ["3","120"] with type 1 gives "Name+120\n", and ["4","0.5"] with
    /// type 2 gives "Name+50%\n". Unknown IDs, other types and a trailing unpaired ID add nothing,
    /// and an empty array returns an empty string.
    /// </summary>
    string GetPropertyDes(string[] strPropertys)
    {
        string str = string.Empty;
        for (int i = 0; i < strPropertys.Length; i++)
        {
            if (i % 2 > 0)
            {
                PropNumType numType = PropNumType.FIXED;
                // Property IDs are parsed with int.Parse, so every even-indexed entry must be
                // integer text.
                FenbeNex.PropertyItem propertyItem = LMMonoSignleton<RuneFactory>.GetInstance().GetPropertyItemByID(int.Parse(strPropertys[i - 1]));
                if (propertyItem != null)
                {
                    numType = (PropNumType)propertyItem.mNumType;
                    if (propertyItem.mNumType == 1)
                    {
                        str += LMMonoSignleton<LocManager>.GetInstance().GetText(propertyItem.mName) + "+" + strPropertys[i] + "\n";
                    }
                    else if (propertyItem.mNumType == 2)
                    {
                        str += LMMonoSignleton<LocManager>.GetInstance().GetText(propertyItem.mName) + "+" + float.Parse(strPropertys[i]) * 100 + "%" + "\n";
                    }
                }
            }
        }
        return str;
    }

    /// <summary>
    /// Hides the message box before acting on the click, then opens the share screen only when the
    /// player chose YES.
    /// </summary>
    void HandleNoBuyMessageBox(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            LMMonoSignleton<UIPlayerShareSgl>.GetInstance().Open();
        }
    }

    /// <summary>
    /// After hiding the box, a YES opens the shop on its top-up tab.
    /// </summary>
    void HandleBuyDiamond(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            LMMonoSignleton<UITankShopSgl>.GetInstance().Open(enShopTab.enShopTab_Topup);
        }
    }

    /// <summary>
    /// Serves as the callback for both the tank confirm box and the attachment confirm box. It
    /// hides both, so one callback works whichever box opened. On YES it sends a buy request with
    /// the stored entry's shop ID and 0 as the second argument.
    /// </summary>
    void HandleBuyTankMessageBox(enClickType type)
    {
        UITankAttachmentBuyBoxSgl.PopHidden();
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            return;
        }
        ShopSystem shopSystem = actor.GetSubSystem<ShopSystem>();
        if (shopSystem == null)
        {
            return;
        }
        
        // The tank confirm box is hidden only after the actor and ShopSystem checks have passed.
        UIBuyTankMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            shopSystem.SendBuyShopItemRequest(mShopItemInfo.mShopID, 0);
        }
    }

    /// <summary>
    /// Clears the widget and entry references and then calls the base class's OnDestroy last.
    /// </summary>
    void OnDestroy()
    {
        mSpriteNameIcon = null;
        mLabelName = null;
        mTextureInfo = null;
        mSpriteMoneyIcon = null;
        mLabelMoneyLabel = null;
        mBuyBoxCollider = null;
        mBuySpriteBtn = null;
        mBuyLabelBtn = null;
        mShopItemInfo = null;
        mLabelSrcDes = null;
        mShopTagBg = null;
        mLabelShopTag = null;
        mLabelOtherName = null;
        base.OnDestroy();
    }
}
