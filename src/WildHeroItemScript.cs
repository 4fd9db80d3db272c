/*
 * Fills one card cell for a tank or skill card from a TankItemInfo. SetDisPlay first sets the skin
 * art and name, the attribute icon, and quality-coloured borders shared by the locked and unlocked
 * views. It then splits on mIsGet. Owned cards show level, upgrade progress, arrows and the
 * new-card marker in the unlocked view. Unowned cards show chip collection progress in the locked
 * view. Several widgets are set more than once, so the last assignment in the sequence decides
 * what is shown. Refresh replays the stored info with default flags, and RefreshNewIcon drives the
 * new-card marker from PlayerPrefs.
 */
using UnityEngine;
using FenbeNex;

public class WildHeroItemScript : LMBaseCellScript
{
    public UITextureInfo mTextureBorder;
    public UISprite mSpriteBgLight;
    public UISprite mUnLockSpriteBgLight;
    public UITextureInfo mUnLockTextureBorder;
    public UILabel mLabelName;
    public UILabel mLabelAddAttributeNum;
    public UILabel mLabelCapNum;
    public UILabel mLabelLevelNum;
    public UIProgressBar mProgressBar;
    public UITextureInfo mTextureInfo1;
    public UITextureInfo mTextureInfo2;
    public GameObject mArrowObj;
    public GameObject mArrowObj2;
    /// <summary>
    /// Card kind copied from the info. It picks tank or skill border art, the mask sprite and the
    /// art offset, and decides whether the attribute badge shows.
    /// </summary>
    public Type_Card mTag;
    public UILabel mLabelCost;
    public GameObject mConsumeObj;
    public GameObject mUnLockObj;
    public GameObject mLockObj;
    public UILabel mConsumeLabel;
    public UIProgressBar mProgressChipValue;
    /// <summary>
    /// Last info passed to SetDisPlay. Refresh and ShowmConsumeObj read it, so SetDisPlay must have
    /// run first.
    /// </summary>
    public TankItemInfo mHeroItemInfo;
    public GameObject mOnBattleHitObj;
    public UISprite LevelMask;
    public UISprite mAttributeIcon;
    /// <summary>
    /// Tank ID of the card last shown; every non-null SetDisPlay sets it.
    /// </summary>
    public int iHeroID;
    /// <summary>
    /// Set to true in the locked branch once collected chips reach the buy cost. Nothing in this
    /// file sets it back to false, so a reused cell keeps true.
    /// </summary>
    public bool bIsBuy;
    /// <summary>
    /// Does nothing when heroItemInfo is null. IsFromRole keeps the upgrade arrow, cup count and
    /// progress bar visible and enables the new-card marker. Without it, those are hidden (when
    /// mArrowObj is assigned) and the marker is off. IsShowArrow only matters for owned cards that
    /// can skill up, where it drives mArrowObj2.
    /// </summary>
    public void SetDisPlay(TankItemInfo heroItemInfo, bool IsFromRole = false, bool IsShowArrow = false)
    {
        if (heroItemInfo != null)
        {
            // Art and name come from the current skin first; the owned branch below replaces both
            // with the base tank's values.
            FenbeNex.TankSkinItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(heroItemInfo.iCurSkin);
            if (tankSkinItem != null)
            {
                mTextureInfo1.SetDisplay(tankSkinItem.mUIArtName);
                if (mLabelName != null)
                {
                    mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tankSkinItem.mNameLocID);
                }
            }
            iHeroID = heroItemInfo.mTankID;
            mTag = heroItemInfo.mTag;
            mHeroItemInfo = heroItemInfo;

            if( mAttributeIcon != null )
            {
                mAttributeIcon.spriteName = LMMonoSignleton<TankFactory>.GetInstance().GetADTypeSmallSpriteName(heroItemInfo.mTankID);
                // The icon's parent holder is shown only for tank cards, so skill cards hide the
                // whole attribute badge.
                mAttributeIcon.transform.parent.gameObject.SetActive(mTag == Type_Card.Type_Card_Tank);
            }

            FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(heroItemInfo.mTankID);
            if (tankItem != null)
            {
                string bgLightName = string.Empty;
                // Border art needs both border widgets. If either is missing, no border is set
                // here and bgLightName keeps its empty value.
                if (mTextureBorder != null 
                    && mUnLockTextureBorder != null)
                {
                    // Quality 1 to 4 maps to green, blue, purple and orange; any other value
                    // leaves the borders as they were. Tank cards use the btn_hero art with one
                    // border Vector4 and other cards use the btn_skill art with a larger one. The
                    // same values go to the locked and unlocked borders.
                    switch (tankItem.mQuilty)
                    {
                        case 1:
                            {
                                if (mTag == Type_Card.Type_Card_Tank)
                                {
                                    mTextureBorder.SetDisplay("btn_hero_green");
                                    mUnLockTextureBorder.SetDisplay("btn_hero_green");
                                    mTextureBorder.mTexture.border = new Vector4(12.8f, 13, 12.8f, 13);
                                    mUnLockTextureBorder.mTexture.border = new Vector4(12.8f, 13, 12.8f, 13);
                                }
                                else
                                {
                                    mTextureBorder.SetDisplay("btn_skill_green");
                                    mUnLockTextureBorder.SetDisplay("btn_skill_green");
                                    mTextureBorder.mTexture.border = new Vector4(67, 30, 67, 30);
                                    mUnLockTextureBorder.mTexture.border = new Vector4(67, 30, 67, 30);
                                }
                                bgLightName = "btn_hero_light1";
                            }
                            break;
                        case 2:
                            {
                                if (mTag == Type_Card.Type_Card_Tank)
                                {
                                    mTextureBorder.SetDisplay("btn_hero_blue");
                                    mUnLockTextureBorder.SetDisplay("btn_hero_blue");
                                    mTextureBorder.mTexture.border = new Vector4(12.8f, 13, 12.8f, 13);
                                    mUnLockTextureBorder.mTexture.border = new Vector4(12.8f, 13, 12.8f, 13);
                                }
                                else
                                {
                                    mTextureBorder.SetDisplay("btn_skill_blue");
                                    mUnLockTextureBorder.SetDisplay("btn_skill_blue");
                                    mTextureBorder.mTexture.border = new Vector4(67, 30, 67, 30);
                                    mUnLockTextureBorder.mTexture.border = new Vector4(67, 30, 67, 30);
                                }	

                                bgLightName = "btn_hero_light2";
                            }
                            break;
                        case 3:
                            {
                                if (mTag == Type_Card.Type_Card_Tank)
                                {
                                    mTextureBorder.SetDisplay("btn_hero_purple");
                                    mUnLockTextureBorder.SetDisplay("btn_hero_purple");
                                    mTextureBorder.mTexture.border = new Vector4(12.8f, 13, 12.8f, 13);
                                    mUnLockTextureBorder.mTexture.border = new Vector4(12.8f, 13, 12.8f, 13);
                                }
                                else
                                {
                                    mTextureBorder.SetDisplay("btn_skill_purple");
                                    mUnLockTextureBorder.SetDisplay("btn_skill_purple");
                                    mTextureBorder.mTexture.border = new Vector4(67, 30, 67, 30);
                                    mUnLockTextureBorder.mTexture.border = new Vector4(67, 30, 67, 30);
                                }	
                                bgLightName = "btn_hero_light3";
                            }
                            break;
                        case 4:
                            {
                                if (mTag == Type_Card.Type_Card_Tank)
                                {
                                    mTextureBorder.SetDisplay("btn_hero_orange");
                                    mUnLockTextureBorder.SetDisplay("btn_hero_orange");
                                    mTextureBorder.mTexture.border = new Vector4(12.8f, 13, 12.8f, 13);
                                    mUnLockTextureBorder.mTexture.border = new Vector4(12.8f, 13, 12.8f, 13);
                                }
                                else
                                {
                                    mTextureBorder.SetDisplay("btn_skill_orange");
                                    mUnLockTextureBorder.SetDisplay("btn_skill_orange");
                                    mTextureBorder.mTexture.border = new Vector4(67, 30, 67, 30);
                                    mUnLockTextureBorder.mTexture.border = new Vector4(67, 30, 67, 30);
                                }	
                                bgLightName = "btn_hero_light4";
                            }
                            break;
                    }
                }

                // When a light sprite is assigned, both light sprites get bg_btn_selected,
                // replacing the quality-based light name chosen above. Without mSpriteBgLight that
                // name is not applied at all.
                if (mSpriteBgLight != null)
                {
                    bgLightName = "bg_btn_selected";
                    mSpriteBgLight.spriteName = bgLightName;
                    mUnLockSpriteBgLight.spriteName = bgLightName;
                }
                // Skill cards get a different mask and have their art raised by 10 units; tank
                // cards keep their art position here.
                if (LevelMask)
                {
                    if (mTag == Type_Card.Type_Card_Tank)
                    {
                        LevelMask.spriteName = "bg_mask";
                    }
                    else
                    {
                        LevelMask.spriteName = "btn_skill_mask3";
                        mTextureInfo1.transform.localPosition = new Vector3(0, 10, 0);
                    }
                }
            }

            // Owned card: the unlocked view is filled and shown, and the locked one is hidden.
            if (heroItemInfo.mIsGet == true)
            {
                FenbeNex.TankItem heroItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(heroItemInfo.mTankID);
                if (heroItem != null)
                {
                    if (mLabelName != null)
                    {
                        mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(heroItem.mNameLocID);
                    }
                    // Replaces the quality border set by the switch with GameTool's icon for this
                    // quality, passing the tank card tag even for skill cards.
                    if (mUnLockTextureBorder != null)
                    {
                        mUnLockTextureBorder.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon(
                            (WildRoleDetailScript.enTypeHeroCardQuality)(heroItem.mQuilty),
                            CardTag_Type.CardTag_Type_Tank));
                    }
                }

                // The health level is what both the attribute label and the level label show.
                int iCupLevel = 0;
                iCupLevel = heroItemInfo.iHealthLv;
                if (mLabelAddAttributeNum != null)
                {
                    mLabelAddAttributeNum.text = (iCupLevel).ToString();
                }
                if (mLabelCapNum != null)
                {
                    // UpskillInfo is read as a pair of numeric strings, current and required. A
                    // required count of 0 shows only the current value; otherwise both appear,
                    // e.g. ["3","10"] gives 3/10.
                    string[] mCapNum = heroItemInfo.UpskillInfo();
                    if (int.Parse(heroItemInfo.UpskillInfo()[1]) == 0)
                    {
                        mLabelCapNum.text = mCapNum[0];
                    }
                    else
                    {
                        mLabelCapNum.text = mCapNum[0] + "/" + mCapNum[1];
                    }
                }
                if (mLabelLevelNum != null)
                {
                    mLabelLevelNum.text = (iCupLevel).ToString();
                }

                int iCurLevel = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelByCupNum(heroItemInfo.iCapNum);

                FenbeNex.CuplevelItem curCupLevelItem = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelItemByLevel(iCurLevel);
                FenbeNex.CuplevelItem nextCupLevelItem = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelItemByLevel(iCurLevel + 1);
                if (mProgressBar != null)
                {
                    // The bar is full when an upgrade is ready or when the required count is 0,
                    // which also keeps the division from using zero. Otherwise it is the ratio,
                    // e.g. 3 of 10 gives 0.3.
                    if (heroItemInfo.IsCanSkillUp() == true)
                    {
                        mProgressBar.value = 1f - 0f;
                    }
                    else
                    if (int.Parse(heroItemInfo.UpskillInfo()[1]) == 0)
                    {
                        mProgressBar.value = 1f;
                    }
                    else
                    {
                        mProgressBar.value = int.Parse(heroItemInfo.UpskillInfo()[0]) / (float)int.Parse(heroItemInfo.UpskillInfo()[1]);
                    }
                }

                // Replaces the skin art set earlier with the base tank's art.
                mTextureInfo1.SetDisplay(heroItem.mUIArtName);

                if (mConsumeLabel != null)
                {
                    mConsumeLabel.text = mHeroItemInfo.mEnergyPoint.ToString();
                }

                mUnLockObj.SetActive(true);
                if (mLockObj != null)
                {
                    mLockObj.SetActive(false);
                }

                // Arrow and bar are exclusive: the arrow shows when an upgrade is possible, and
                // the bar shows otherwise.
                if (mArrowObj != null)
                {
                    bool isCanSkillUp = heroItemInfo.IsCanSkillUp();
                    mArrowObj.SetActive(isCanSkillUp);
                    mProgressBar.gameObject.SetActive(!isCanSkillUp);
                }
                // mArrowObj2 is changed only when an upgrade is possible; otherwise it keeps its
                // previous state.
                if (heroItemInfo.IsCanSkillUp() == true
                    && mArrowObj2 != null)
                {
                    mArrowObj2.SetActive(IsShowArrow);
                }
                // Outside the role screen the arrow, cup label and bar are hidden and the name is
                // shown, overriding the choices above. This runs only when mArrowObj is assigned.
                if (!IsFromRole)
                {
                    if (mArrowObj != null)
                    {
                        mArrowObj.SetActive(false);
                        mLabelCapNum.gameObject.SetActive(false);
                        mProgressBar.gameObject.SetActive(false);
                        mLabelName.gameObject.SetActive(true);
                    }
                }
                // Passing null hides the new-card marker outside the role screen.
                RefreshNewIcon(IsFromRole == false ? null : heroItem);
            }
            else
            {
                // Unowned card. Without an actor or its play data the method stops here. The
                // widgets from the earlier steps stay as set, and the locked and unlocked objects
                // keep whatever state they had.
                Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (actor == null)
                    return;

                PlayInfoData playInfoData = actor.GetPlayInfoData();
                if (playInfoData == null)
                    return;

                FenbeNex.TankItem heroItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(heroItemInfo.mTankID);
                if (heroItem != null)
                {
                    if (mLabelCost != null)
                    {
                        // Below the buy cost the chip bar is shown and the arrow hidden. At or
                        // above it, the card is marked buyable, the bar hidden and the arrow
                        // shown. The label colour is white in both cases.
                        if (heroItemInfo.iHeroChip < heroItem.mBuyChips)
                        {
                            mLabelCost.color = new Color(1, 1, 1);
                            mProgressChipValue.gameObject.SetActive(true);
                            mArrowObj.SetActive(false);
                        }
                        else
                        {
                            bIsBuy = true;
                            mLabelCost.color = new Color(1, 1, 1);
                            mProgressChipValue.gameObject.SetActive(false);
                            mArrowObj.SetActive(true);
                        }

                        // For 15 of 30 chips the label reads 15/30 and the bar is 0.5.
                        mLabelCost.text = heroItemInfo.iHeroChip + "/" + heroItem.mBuyChips;
                        mProgressChipValue.value = heroItemInfo.iHeroChip / (float)heroItem.mBuyChips; 
                    }
                }

                // The locked view uses its own art widget. Like the unlocked art, it is raised by
                // 10 units for skill cards.
                if (mTextureInfo2 != null)
                {
                    mTextureInfo2.SetDisplay(heroItem.mUIArtName);
                    if (mTag == Type_Card.Type_Card_Skill)
                    {
                        mTextureInfo2.transform.localPosition = new Vector3(0, 10, 0);
                    }
                }

                mUnLockObj.SetActive(false);
                if (mLockObj != null)
                {
                    mLockObj.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Redraws from the stored info with IsFromRole and IsShowArrow at their false defaults, so
    /// role-screen visibility is not kept.
    /// </summary>
    public void Refresh()
    {
        SetDisPlay(mHeroItemInfo);
    }

    /// <summary>
    /// 设置新增英雄标记
    /// </summary>
    public void RefreshNewIcon(FenbeNex.TankItem heroItem = null)
    {
        // The marker stays hidden when no tank item is given.
        if (mOnBattleHitObj != null)
        {
            if (heroItem == null)
            {
                mOnBattleHitObj.SetActive(false);
            }
            else
            {
                // PlayerPrefs is keyed by the tank item's ID as a string. The marker shows while
                // that key is missing or 0, and hides once any other integer is stored there.
                mOnBattleHitObj.SetActive(PlayerPrefs.GetInt(heroItem.mID.ToString(), 0) == 0 ? true : false);
            }
        }
    }

    //显示单卡消耗能量值
    public void ShowmConsumeObj(bool isShow = false)
    {
        // Both widgets are needed. The label text is refreshed from the stored info each time
        // before the toggle.
        if(mConsumeLabel != null && mConsumeObj != null)
        {
             mConsumeLabel.text = mHeroItemInfo.mEnergyPoint.ToString ();
             mConsumeObj.SetActive(isShow);
        }
    }

    /// <summary>
    /// Drops references to the UI widgets when the object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        mProgressBar = null;
        mTextureBorder = null;

        mLabelName = null;
        mLabelAddAttributeNum = null;
        mLabelCapNum = null;
        mLabelLevelNum = null;

        mTextureInfo1 = null;
        mTextureInfo2 = null;

        mLabelCost = null;
        mArrowObj = null;

        mUnLockObj = null;
        mLockObj = null;
        mUnLockTextureBorder = null;
        mProgressChipValue = null;
        mSpriteBgLight = null;
        mConsumeLabel = null;
        mConsumeObj = null;
        mArrowObj2 = null;
        mUnLockSpriteBgLight = null;
        mOnBattleHitObj = null;
        mAttributeIcon = null;
    }
}
