/*
 * Fills one grid cell holding two hero slots from two TankItemInfo entries. It reports which slot
 * was tapped through the inherited onCellSelect callback, along with the cell's row and column.
 * Each slot gets a quality border, head art and an attack-type badge found under the border by
 * child name, then is drawn at full colour when owned or dimmed when not. The slot object is
 * renamed to the tank ID, and the click handlers pass that object on, so a receiver can read the
 * ID from its name. A null second entry hides slot two.
 */
using UnityEngine;

public class WildHeroGroupItemScript : LMBaseCellScript
{
    public UITextureInfo mTextureHead1;
    public UITextureInfo mTextureBg1;

    public UITextureInfo mTextureHead2;
    public UITextureInfo mTextureBg2;

    public GameObject mHeroObj1;
    public GameObject mHeroObj2;

    /// <summary>
    /// Hero ID
    /// </summary>
    private int mHeroID;

    /// <summary>
    /// Badge sprites are found under the border textures during SetDisplay and stay null until a
    /// tank lookup succeeds.
    /// </summary>
    private UISprite mADTypeBG1;
    private UISprite mADTypeBG2;
    public void SetDisplay(TankItemInfo tankItemInfo1, TankItemInfo tankItemInfo2)
    {
        #region 显示第1个Hero
        // A null first entry leaves slot one showing whatever an earlier call drew; unlike slot
        // two, it is never hidden here.
        if (tankItemInfo1 != null)
        {
            mTextureBg1.SetDisplay(GetQuiltyBorderString(tankItemInfo1.iCurQuilty));

            FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(tankItemInfo1.mTankID);
			if(tankItem != null)
			{
                mTextureHead1.SetDisplay(tankItem.mUIArtName);

                // The badge is the UISprite on a child named "Attribute" under the border, and its
                // icon is on a grandchild named "AttributeIcon".
                mADTypeBG1 = mTextureBg1.transform.Find("Attribute").GetComponent<UISprite>();
                // Only normal-type tanks show the badge, with a small sprite chosen by tank ID;
                // every other type hides it.
                if (tankItem.mNPCType == (int)FenbeNex.TankItem.enTankType.enTankType_Normal)
                {
                    if (mADTypeBG1 != null)
                    {
                        mADTypeBG1.gameObject.SetActive(true);
                        UISprite IconSprite = mADTypeBG1.transform.Find("AttributeIcon").GetComponent<UISprite>();
                        string ADTypeName = LMMonoSignleton<TankFactory>.GetInstance().GetADTypeSmallSpriteName(tankItemInfo1.mTankID);
                        IconSprite.spriteName = ADTypeName;
                    }
                }
                else
                {
                    if (mADTypeBG1 != null)
                    {
                        mADTypeBG1.gameObject.SetActive(false);
                    }

                }
			}


            if (tankItemInfo1.mIsGet)
            {
                mTextureBg1.mTexture.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                mTextureHead1.mTexture.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                // If the tank lookup failed, the badge reference comes from an earlier call, or is
                // null and the badge is left as it is.
                if (mADTypeBG1 != null)
                    mADTypeBG1.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
            else
            {
                // Unowned heroes are dimmed to 140/255, about 55% grey, on head, border and badge;
                // the owned branch resets all three to opaque white so an earlier dimming does not
                // persist.
                mTextureHead1.mTexture.color = new Color(140.0f / 255.0f, 140.0f / 255f, 140.0f / 255.0f);
                mTextureBg1.mTexture.color = new Color(140.0f / 255.0f, 140.0f / 255f, 140.0f / 255.0f);
                if (mADTypeBG1 != null)
                    mADTypeBG1.color = new Color(140.0f / 255.0f, 140.0f / 255f, 140.0f / 255.0f);

            }

            // This name, the tank ID, is what the selection callback receives with mHeroObj1.
            mHeroObj1.name = tankItemInfo1.mTankID.ToString();
        }
        #endregion

        #region 显示第2个Hero
        if (tankItemInfo2 != null)
        {
            mTextureBg2.SetDisplay(GetQuiltyBorderString(tankItemInfo2.iCurQuilty));
            FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(tankItemInfo2.mTankID);
			if(tankItem != null)
			{
                mTextureHead2.SetDisplay(tankItem.mUIArtName);

                mADTypeBG2 = mTextureBg2.transform.Find("Attribute").GetComponent<UISprite>();
                if (tankItem.mNPCType == (int)FenbeNex.TankItem.enTankType.enTankType_Normal)
                {
                    if (mADTypeBG2 != null)
                    {
                        mADTypeBG2.gameObject.SetActive(true);
                        UISprite IconSprite = mADTypeBG2.transform.Find("AttributeIcon").GetComponent<UISprite>();
                        string ADTypeName = LMMonoSignleton<TankFactory>.GetInstance().GetADTypeSmallSpriteName(tankItemInfo2.mTankID);
                        IconSprite.spriteName = ADTypeName;
                    }

                }
                else
                {
                    if (mADTypeBG2 != null)
                    {
                        mADTypeBG2.gameObject.SetActive(false);
                    }
                }
			}
			

            if (tankItemInfo2.mIsGet)
            {
                mTextureBg2.mTexture.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                mTextureHead2.mTexture.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                if (mADTypeBG2 != null)
                    mADTypeBG2.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
            else
            {
                mTextureBg2.mTexture.color = new Color(140.0f / 255.0f, 140.0f / 255f, 140.0f / 255.0f);
                mTextureHead2.mTexture.color = new Color(140.0f / 255.0f, 140.0f / 255f, 140.0f / 255.0f);
                if (mADTypeBG2 != null)
                    mADTypeBG2.color = new Color(140.0f / 255.0f, 140.0f / 255f, 140.0f / 255.0f);
            }

            mHeroObj2.name = tankItemInfo2.mTankID.ToString();
            mHeroObj2.gameObject.SetActive(true);
        }
        else
        {
            mHeroObj2.gameObject.SetActive(false);
        }
        #endregion
    }

    /// <summary>
    /// Both handlers pass the same row and column, so the slot object is the only thing telling the
    /// two apart; nothing is sent when no callback is set.
    /// </summary>
    public void OnHero1Click()
    {
        if (onCellSelect != null)
        {
            onCellSelect(mRow, mCol, mHeroObj1);
        }
    }

    public void OnHero2Click()
    {
        if (onCellSelect != null)
        {
            onCellSelect(mRow, mCol, mHeroObj2);
        }
    }

    private string GetQuiltyBorderString(int iQuilty)
    {
        // Any value outside the four cases falls back to the green border.
        string strBorder = "btn_hero_green";
        switch ((WildRoleDetailScript.enTypeHeroCardQuality)iQuilty)
        {
            case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Green:
                strBorder = "btn_hero_green";
                break;

            case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Blue:
                strBorder = "btn_hero_blue";
                break;

            case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Purple:
                strBorder = "btn_hero_purple";
                break;

            case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Orange:
                strBorder = "btn_hero_orange";
                break;
        }

        return strBorder;
    }

    void OnDestroy()
    {
        // Runs the inherited cell cleanup before clearing this cell's references.
        base.OnDestroy();
        mTextureBg1 = null;
        mTextureHead1 = null;
        mTextureHead2 = null;
        mTextureBg2 = null;
        mHeroObj1 = null;
        mHeroObj2 = null;
    }


}
