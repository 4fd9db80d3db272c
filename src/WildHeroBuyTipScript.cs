/*
 * Shows a buy popup for one hero. Open fills the quality icon, background, art and cost from the
 * tank data, tints the cost by whether the player's piece total covers it, and plays the open
 * animation. OnBuyHeroBtnClick checks the live piece total again and either opens a get-more
 * message box or sends a shop purchase request. OnCloseClick hides the popup.
 */
using UnityEngine;

public class WildHeroBuyTipScript : MonoBehaviour
{

    public UISprite mSpriteQuilty;
    public UITextureInfo mTextureBg;
    public UITextureInfo mTextureInfo;
    public UISprite mSpriteBuyBtn;
    public UILabel mLabelCost;
    public GameObject mRoot;
    public Animator mAnimator;

    /// <summary>
    /// Set only by Open when the tank lookup succeeds; otherwise it keeps its previous value,
    /// starting at 0.
    /// </summary>
    private int mTankID;

    public void Open(int iHeroID)
    {
        Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (pActor != null)
        {
            PlayInfoData pPlayerInfo = pActor.GetPlayInfoData();
            if (pPlayerInfo != null)
            {
                FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iHeroID);
                if(tankItem != null)
				{
                    mTankID = iHeroID;
                    // The same quality value picks both the icon sprite and the background texture
                    // name.
                    mSpriteQuilty.spriteName = LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)tankItem.mQuilty, CardTag_Type.CardTag_Type_Tank);
                    mTextureBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityColor((WildRoleDetailScript.enTypeHeroCardQuality)tankItem.mQuilty));
                    mTextureInfo.SetDisplay(tankItem.mUIArtName);
                    mLabelCost.text = tankItem.mBuyChips.ToString();

                    // Compares the player's shared piece total, not a per-hero chip count; a
                    // shortfall shows the cost in red, and the buy button stays white either way.
                    if (pPlayerInfo.mPieces < tankItem.mBuyChips)
                    {
                        mLabelCost.color = new Color(244.0f / 255.0f, 45.0f / 255.0f, 45.0f / 255.0f);
                        mSpriteBuyBtn.color = new Color(1.0f, 1.0f, 1.0f);
                    }
                    else
                    {
                        mLabelCost.color = new Color(1.0f, 1.0f, 1.0f);
                        mSpriteBuyBtn.color = new Color(1.0f, 1.0f, 1.0f);
                    }
				}
            }
        }

        // The popup opens and animates even when the actor, the player data or the tank lookup
        // fails.
        gameObject.SetActive(true);
        if (mAnimator != null)
        {
            mAnimator.Play("OpenWindow");
        }
    }

    public void OnBuyHeroBtnClick()
    {
        // Finds the shop entry by tank ID and the tank item type, and rechecks pieces at click
        // time, so a balance that changed after Open is honoured.
        FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItemByItemID(mTankID, enShopItemType.enShopItemType_TANK);
        if (shopItem != null)
        {
            FenbeNex.TankItem tankInfo = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mTankID);
			if(tankInfo != null)
			{
                Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
				if(pActor != null)
				{
                    PlayInfoData pPlayerInfo = pActor.GetPlayInfoData();
					if(pPlayerInfo != null)
					{
                        if (pPlayerInfo.mPieces < tankInfo.mBuyChips)
                        {
                            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(enMessageGetMoreType.enType_Piece);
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
    }

    public void OnCloseClick()
    {
        SampleTipsSgl.Hidden();
        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        mSpriteQuilty = null;
        mTextureBg = null;
        mTextureInfo = null;
        mSpriteBuyBtn = null;
        mLabelCost = null;
        mAnimator = null;
        mRoot = null;
    }
}
