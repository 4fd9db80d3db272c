/*
 * Shows one hero-chip offer for a tank (portrait, name, quality frame, chips held and chips
 * added), either as a shop purchase or as a direct grant. Open registers for the global close
 * event and then fills the panel through SetDisplay. SetDisplay stores the shop ID, the current
 * chip count and the amount added, which ConfirmBuy reuses. ConfirmBuy sends the buy request once,
 * then plays the chip animation and the counter rise. Every close path goes through
 * WildBuyChipMessageSgl.Hidden, whose teardown reaches OnDestroy here and drops the event handler.
 */
using FenbeNex;
using UnityEngine;
public class WildBuyChipMessageScript : MonoBehaviour
{
    public UILabel mLabelBuyHeroRightBtn;
    public UITextureInfo mBuyHeroMessageTextureInfo;
    public UILabel mLabelHeroChipValue;
    public UILabel mLabelName;
    public UILabel mLabelCount;
    public UILabel mLabeltitle;
    public UISprite mSpriteUnit;
    public Transform mChipTransform;

    public GameObject[] mbtn;

    //品质框
    public UITextureInfo mTextureInfoBg;          

    /// <summary>
    /// Shop entry to buy; SetDisplay sets it and ConfirmBuy reads it.
    /// </summary>
    private int mShopID;
    /// <summary>
    /// Chip count before this offer, where the counter animation starts; left unchanged when the
    /// tank has no saved data.
    /// </summary>
    private int mChipValue;
    /// <summary>
    /// Chips the offer adds: the shop item's count in purchase mode, iCost otherwise.
    /// </summary>
    private int mAdd;
    /// <summary>
    /// The first ConfirmBuy sets this and nothing in this class clears it, so a repeated tap sends
    /// no second request.
    /// </summary>
    bool bIsColse;

    public void Open(int iHeroID, int iCost, int iShopID ,string mTitleName)
    {
        // Removing before adding keeps a single registration when the reused panel is opened
        // again.
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_HEROCHIP_UI_CLOSE, HandleCloseEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_HEROCHIP_UI_CLOSE, HandleCloseEvent);
        SetDisplay(iHeroID, iCost, iShopID, mTitleName);

    }

    public void SetDisplay(int iHeroID, int iCost, int iShopID, string mTitleName)
    {
        // With no actor nothing is refreshed, and the fields keep their values from an earlier
        // call.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            this.mShopID = iShopID;

            // The button label shows iCost in both modes below.
            mLabelBuyHeroRightBtn.text = iCost.ToString();
            this.mLabeltitle.text = mTitleName;
            var tankSys = actor.GetSubSystem<TankSystem>();
            var ioTankData = tankSys.GetTankItemInfo(iHeroID);
            var tankitem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iHeroID);
            if (tankitem != null)
            {
                //品质框
                this.mTextureInfoBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)tankitem.mQuilty,CardTag_Type.CardTag_Type_Tank), true);

                // The Attribute child of the quality frame holds the attack/defense badge, shown
                // only for tanks whose mNPCType is 0.
                GameObject attribute = this.mTextureInfoBg.transform.Find("Attribute").gameObject;
                //攻击,防守
                if (tankitem.mNPCType == 0)
                {
                    if (attribute != null)
                    {
                        attribute.SetActive(true);

                        UISprite spritelogoAD = attribute.transform.Find("AttributeIcon").GetComponent<UISprite>();
                        string sprittleStr = LMMonoSignleton<TankFactory>.GetInstance().GetADTypeSmallSpriteName(tankitem.mID);
                        spritelogoAD.spriteName = sprittleStr;

                    }
                }
                else
                {
                    if(attribute != null)
                    {
                        attribute.SetActive(false);
                    }
         
                }

                this.mBuyHeroMessageTextureInfo.SetDisplay(tankitem.mUIArtName, true);
                this.mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tankitem.mNameLocID);
            }

            if (ioTankData != null)
            {
                this.mLabelHeroChipValue.text = ioTankData.iHeroChip.ToString();
                mChipValue = ioTankData.iHeroChip;
            }

            // A positive shop ID means a purchase, so buttons 0 and 1 show and 2 hides. Otherwise
            // the chips are granted directly: the buttons are reversed and the fly animation and
            // counter start at once. mbtn needs at least three entries.
            if (iShopID > 0)
            {

                var shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mShopID);
                if (shopItem != null)
                {
                    mAdd = shopItem.mCount;
                    this.mLabelCount.text = "x " + shopItem.mCount;

                    // For a cost of the form "a#b", strs[1] is "b", which is parsed as an int and
                    // cast to the currency. Only gold and gem change the unit sprite; any other
                    // value leaves the earlier one.
                    string[] strs = shopItem.mShopCost.Split('#');
                    enMonetaryUnitType type = (enMonetaryUnitType)int.Parse(strs[1]);
                    if (type == enMonetaryUnitType.enMonetaryUnitType_Gold)
                    {
                        this.mSpriteUnit.spriteName = "ic_coins4";
                    }
                    else if (type == enMonetaryUnitType.enMonetaryUnitType_GEM)
                    {
                        this.mSpriteUnit.spriteName = "ic_gems4";
                    }
                }

                mbtn[0].SetActive(true);
                mbtn[1].SetActive(true);
                mbtn[2].SetActive(false);
            }
            else
            {
                mAdd = iCost;
                this.mLabelCount.text = "x " + iCost;
                mbtn[0].SetActive(false);
                mbtn[1].SetActive(false);
                mbtn[2].SetActive(true);

                // No callback is passed, so this animation does not close the panel.
                LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Chip, 10,
                    mBuyHeroMessageTextureInfo.transform, mChipTransform, null, 150f, 50f);

                // Example: with 30 chips held and mAdd 5, the label runs from 30 to 35.
                WildNumAnimationScript wildNum = mLabelHeroChipValue.GetComponent<WildNumAnimationScript>();
                if (wildNum != null)
                {
                    wildNum.SetCurNum(mChipValue);
                    wildNum.SetNum(mChipValue + mAdd, enSound.KEY_CHIP);
                }
            }
        }

    }
    /// <summary>
    /// Purchase path; the close guard lets only the first tap through.
    /// </summary>
    public void ConfirmBuy()
    {
        if (!bIsColse)
        {
            bIsColse = true;
        }
        else
        {
            return;
        }

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            var shopSys = actor.GetSubSystem<ShopSystem>();
            if (shopSys != null)
            {
                // Sent without waiting for a reply, so the animation below starts right away.
                shopSys.SendBuyShopItemRequest(mShopID);
            }
        }

        // OnCloseClick is handed to the animation as its callback, unlike the grant path in
        // SetDisplay.
        LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Chip, 10,
           mBuyHeroMessageTextureInfo.transform, mChipTransform, OnCloseClick, 150f, 50f);

        WildNumAnimationScript wildNum = mLabelHeroChipValue.GetComponent<WildNumAnimationScript>();
        if (wildNum != null)
        {
            wildNum.SetCurNum(mChipValue);
            // Same counter rise as the grant path, but with the coin sound key.
            wildNum.SetNum(mChipValue + mAdd, enSound.KEY_COIN);
        }
    }

    /// <summary>
    /// Any raise of the close event shuts the panel the same way as the close button.
    /// </summary>
    void HandleCloseEvent(int iEventID, object args)
    {
        OnCloseClick();
    }
    public void OnCloseClick()
    {
        WildBuyChipMessageSgl.Hidden();
    }

    void OnDestroy()
    {
        // Stops the global manager from calling into a destroyed panel.
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_HEROCHIP_UI_CLOSE, HandleCloseEvent);

        mChipTransform = null;
        mLabelBuyHeroRightBtn = null;
        mBuyHeroMessageTextureInfo = null;
        mLabelHeroChipValue = null;
        mSpriteUnit = null;
        mTextureInfoBg = null;
        mLabelName = null;
        mLabelCount = null;
    }
}
