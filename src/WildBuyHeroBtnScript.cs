/*
 * Drives a buy-with-chips button for one hero. SetDisplay shows the chip cost, a chip progress bar
 * and a count, and enables the button only when the hero's chips cover the cost. It also caches
 * the hero ID, chip count and item info. OnBuyHeroBtnClick uses that cached count to either open a
 * get-more message box or send a shop purchase request, so SetDisplay must run first.
 */
using UnityEngine;

public class WildBuyHeroBtnScript : MonoBehaviour {

    public UIButton mBtnUnlock;
    public UILabel mLabelCost;
    public UILabel mLabelUnlockHero;
    public UIProgressBar mBarChips;
    public UILabel mLabelChips;
    public GameObject mRoot;

    private int mHeroID;
    private int mHeroChips;
    private TankItemInfo mTankItemInfo;

    public void SetDisplay(TankItemInfo heroItemInfo, GameObject root)
    {
        mRoot = root;
        mHeroID = heroItemInfo.mTankID;
        mTankItemInfo = heroItemInfo;

        if (mLabelUnlockHero != null)
        {
            mLabelUnlockHero.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_HERO_BUY_DES);
        }

        // Without an actor the method returns here, after the ID and info are stored but before
        // the cost, bar and cached chip count are set.
        Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(pActor == null)
		{
            return;
		}
        PlayInfoData pPlayerInfo = pActor.GetPlayInfoData();
        if (pPlayerInfo != null)
        {
            #region 属性显示
            FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(heroItemInfo.mTankID);
            if (tankItem != null)
            {
                if (mLabelCost != null)
                {
                    mLabelCost.text = tankItem.mBuyChips.ToString();
                    // The hero is affordable when its chips are at least the cost; the button's
                    // enabled state is only updated when the cost label is assigned.
                    bool isEnough = heroItemInfo.iHeroChip >= tankItem.mBuyChips;
                    mLabelCost.color = isEnough ? new Color(1.0f, 1.0f, 1.0f) : new Color(244.0f / 255.0f, 0.0f / 255.0f, 0.0f / 255.0f);
                    if (mBtnUnlock != null)
                    {
                        mBtnUnlock.enabled = isEnough;
                    }
                }

                mHeroChips = heroItemInfo.iHeroChip;
                if (mBarChips != null)
                {
                    // Float division: 30 chips against a cost of 60 gives 0.5 and the label reads
                    // "30/60"; a cost of 0 gives Infinity, or NaN with 0 chips, rather than an
                    // exception.
                    mBarChips.value = heroItemInfo.iHeroChip / (tankItem.mBuyChips * 1.0f);
                }

                if (mLabelChips != null)
                {
                    mLabelChips.text = heroItemInfo.iHeroChip + "/" + tankItem.mBuyChips;
                }
            }
            #endregion
        }
    }

    public void OnBuyHeroBtnClick()
    {
        FenbeNex.TankItem tankInfo = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mHeroID);
        if (tankInfo != null)
        {
			// The shop item comes from the tank's own buy-shop ID; any failed lookup or missing
			// actor makes the click do nothing.
			FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(tankInfo.mBuyHeroShopID);
            if (shopItem != null)
            {
                Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
				if(pActor != null)
				{
                    // Compares the chip count cached at the last SetDisplay, not a fresh value. A
                    // shortfall opens the get-more box matching the card tag, and other tags show
                    // nothing.
                    if (mHeroChips < tankInfo.mBuyChips)
                    {
						if(this.mTankItemInfo != null)
						{
							if(this.mTankItemInfo.mTag == Type_Card.Type_Card_Tank)
							{
                                LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(enMessageGetMoreType.enType_Piece);
							}
							else if(this.mTankItemInfo.mTag == Type_Card.Type_Card_Skill)
							{
                                LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(enMessageGetMoreType.enType_SkillPiece);
							}
						}

                        return;
                    }
                    ShopSystem shopSystem = pActor.GetSubSystem<ShopSystem>();
					if(shopSystem != null)
					{
                        shopSystem.SendBuyShopItemRequest(shopItem.mID, 0);
					}
				}
            }
        }
    }

    void OnDestroy()
    {
        mBtnUnlock = null;
        mLabelUnlockHero = null;
        mLabelCost = null;
        mBarChips = null;
        mLabelChips = null;
        mRoot = null;
        mTankItemInfo = null;
    }
}
