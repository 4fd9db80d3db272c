/*
 * Shows one skin slot for a tank: whether the skin exists, its shop price, whether it is owned and
 * whether it is the one in use. SetDisplay reads the actor's TankSystem and the skin and shop
 * tables and sets the starting state. OnSelectClick and UnSelectClick then move that state among
 * normal, selected and using and swap the background sprite.
 */
using UnityEngine;
using FenbeNex;

public class WildHeroSkinItemScript : MonoBehaviour 
{
    public UILabel mLabelCostNum;
    public UISprite mSpriteCost;
    public GameObject mUseObj;
    public UISprite mSkinItemBg;
    public GameObject mSkinContainerObj;
    public GameObject mNoSkinContainerObj;

    public int iHeroSkinID;

    /// <summary>
    /// Click state. SetDisplay sets it to Using or Normal, OnSelectClick advances it and
    /// UnSelectClick resets it.
    /// </summary>
    private enTypeSkinItemState mEnType = enTypeSkinItemState.enTypeSkinItemState_Normal;

    enum enTypeSkinItemState
    {
        enTypeSkinItemState_Normal,
        enTypeSkinItemState_Select,
        enTypeSkinItemState_Using,
    }

	void Start () 
    {

	}
	
	/// <summary>
	/// iHeroSkinID is stored before the actor checks, so it changes even when the method returns
	/// early without updating any widget.
	/// </summary>
	public void SetDisplay(int iSkinID, int iHeroID ) 
    {
        iHeroSkinID = iSkinID;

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

        FenbeNex.TankSkinItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(iSkinID);
        if (tankSkinItem != null)
        {
            FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItemByItemID(iSkinID, enShopItemType.enShopItemType_SKIN);
            if (shopItem != null)
            {
                // The price is the third '#'-separated field of the shop cost, so the string needs
                // at least three fields. For example, a cost of x#y#120 shows 120.
                string[] shopArray = shopItem.mShopCost.Split('#');
                mLabelCostNum.text = shopArray[2];
            }

            TankItemInfo itemInfo = tankSystem.GetTankItemInfo(iHeroID);
            if (itemInfo != null)
            {
                // The skin the tank currently wears starts in the Using state.
                if (itemInfo.iCurSkin == iSkinID)
                {
                    //using
                    mSkinItemBg.spriteName = "btn_normal1";
                    mUseObj.SetActive(true);
                    this.mEnType = enTypeSkinItemState.enTypeSkinItemState_Using;
                }
                else
                {
                    //normal
                    mSkinItemBg.spriteName = "btn_normal10";
                    mUseObj.SetActive(false);
                    this.mEnType = enTypeSkinItemState.enTypeSkinItemState_Normal;
                }

                bool isAlreadyUnlock = false;
                // A skin found in the tank's skin list is owned, so its price and price icon are
                // hidden.
                for (int i = 0; i < itemInfo.mSkinList.Count; i++)
                {
                    if (itemInfo.mSkinList[i] == iSkinID)
                    {
                        isAlreadyUnlock = true;
                        break;
                    }
                }
                if (isAlreadyUnlock == true)
                {
                    mLabelCostNum.gameObject.SetActive(false);
                    this.mSpriteCost.gameObject.SetActive(false);
                }
                else
                {
                    mLabelCostNum.gameObject.SetActive(true);
                    this.mSpriteCost.gameObject.SetActive(true);
                }
            }

            // The skin container shows whenever the skin exists, even when the tank has no info.
            mSkinContainerObj.SetActive(true);
            mNoSkinContainerObj.SetActive(false);
        }
        else
        {
            mSkinContainerObj.SetActive(false);
            mNoSkinContainerObj.SetActive(true);
        }
	}

    public void OnSelectClick()
    {
        // From Normal, one click selects and a second click makes it Using; further clicks leave
        // Using unchanged. Every path sets the btn_normal1 background.
        if (mEnType == enTypeSkinItemState.enTypeSkinItemState_Select)
        {
            mSkinItemBg.spriteName = "btn_normal1";
            mEnType = enTypeSkinItemState.enTypeSkinItemState_Using;
        }
        else if (mEnType == enTypeSkinItemState.enTypeSkinItemState_Using)
        {
            mSkinItemBg.spriteName = "btn_normal1";
        }
        else
        {
            mEnType = enTypeSkinItemState.enTypeSkinItemState_Select;
            mSkinItemBg.spriteName = "btn_normal1";
        }
    }

    public void UnSelectClick()
    {
        // Resets to Normal from any state, including Using.
        this.mEnType = enTypeSkinItemState.enTypeSkinItemState_Normal;
        mSkinItemBg.spriteName = "btn_normal10";
    }

    void OnDestroy()
    {
        mLabelCostNum = null;
        mSpriteCost = null;
        mUseObj = null;
        mSkinContainerObj = null;
        mNoSkinContainerObj = null;
        mSkinItemBg = null;
    }

}
