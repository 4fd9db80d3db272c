/*
 * Drives the upgrade panel for one of a tank's three properties: health, common attack or super
 * skill. SetDisplay fills the name, description and property rows through WildSkillPropertyScript,
 * and shows the current and next level. It then reads the gold and chip cost for the current level
 * and quality, decides whether the player can pay, and shows the panel. OnBuyUpSkill uses the hero
 * ID, property type, affordability flag and shortage type left by the latest SetDisplay, so
 * SetDisplay must run first. When the property-up event arrives, the subscribed handler shows a
 * tip and hides the panel.
 */
using UnityEngine;
using System;

/// <summary>
/// 技能提升面面板
/// </summary>
public class WildUpSkillTipsScript : MonoBehaviour
{
    /// <summary> 提升名称 </summary>
    public UILabel mUpSkillName;
    /// <summary> 当前技能等级 </summary>
    public UILabel mCurSkillLevel;
    /// <summary>技能描述 </summary>
    public UILabel mSkillDes;
    /// <summary> 提升后等级 </summary>
    public UILabel mNextSkillLevel;
    /// <summary> 提升消耗金币数量 </summary>
    public UILabel mUpCostNum;
    /// <summary> 提升消耗碎片数量 </summary>
    public UILabel mUpCostNum2;
    /// <summary>提升内容显示 </summary>
    public WildSkillPropertyScript[] mUpSkillObjs;
    /// <summary> 下一级描述 </summary>
    public GameObject mUpSkillDes;
    /// <summary> 提升按钮 </summary>
    public GameObject mBtnUpObj;
    /// <summary> 满级显示 </summary>
    public UILabel mBtnMaxLevel;
    /// <summary> 按钮精灵 </summary>
    public UISprite mSpriteBtn;
    /// <summary> 按钮中的文本说明 </summary>
    public UILabel mBtnUpDes;
    /// <summary> 技能展示类目 </summary>
    public GameObject mUpSkillShowObj;
    /// <summary> 提升按钮区域 </summary>
    public GameObject mUpSKillBtnObj;
    /// <summary> 类型指示箭头 </summary>
    public GameObject[] mArrowsObj;
    /// <summary> 根目录 </summary>
    public GameObject mRoot;

    /// <summary> 是否有足够的资源来提升 </summary>
    private bool bIsBuy;
    /// <summary> 当前标志 </summary>
    private int mHeroId;
    /// <summary>
    /// Message box type opened when the upgrade cannot be paid. The gold check runs last, so gold
    /// wins when both resources are short.
    /// </summary>
    private enMessageGetMoreType mTipsInfo = enMessageGetMoreType.enType_Diamond;
    /// <summary>
    /// Property type from the latest SetDisplay; it is also sent as the property ID in the upgrade
    /// request.
    /// </summary>
    private enWildSkillPropUp mEnType=enWildSkillPropUp.en_PropId_Health;

    /// <summary>
    /// The subscription made here is removed in OnDestroy.
    /// </summary>
    void Start()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_HERO_PROPERTY_UP, HandlePropLvRefreshEvent);

    }

    public void SetDisplay(TankItemInfo heroItemInfo,enWildSkillPropUp enType)
    {
        mEnType = enType;
        mHeroId = heroItemInfo.mTankID;

        if (heroItemInfo != null)
        {
            // Unowned tanks hide the upgrade button area and the next-level label, so only current
            // values show.
            if (heroItemInfo.mIsGet == true)
            {
                mUpSKillBtnObj.SetActive(true); mNextSkillLevel.gameObject.SetActive(true);
            }
            else
            {
                mUpSKillBtnObj.SetActive(false); mNextSkillLevel.gameObject.SetActive(false);
            }

            // Arrow slots 0, 1 and 2 mark health, attack and super; an unknown type leaves them as
            // they were.
            if (mEnType == enWildSkillPropUp.en_PropId_Health)
            {
                mArrowsObj[0].SetActive(true); mArrowsObj[1].SetActive(false); mArrowsObj[2].SetActive(false);
            }
            else if (mEnType == enWildSkillPropUp.en_PropId_Attack)
            {
                mArrowsObj[0].SetActive(false); mArrowsObj[1].SetActive(true); mArrowsObj[2].SetActive(false);
            }
            else if (mEnType == enWildSkillPropUp.en_PropId_Super)
            {
                mArrowsObj[0].SetActive(false); mArrowsObj[1].SetActive(false); mArrowsObj[2].SetActive(true);
            }
            
            FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(heroItemInfo.mTankID);
            // Returning here skips the activation at the end, so the panel keeps its previous
            // visibility.
            if (tankItem == null)
            
                return;

            // Stays 0 if the type matches no branch, and that 0 then feeds the max-level check and
            // the cost lookup.
            int iCurLevel=0;
            if (mEnType == enWildSkillPropUp.en_PropId_Health)
            {
                mUpSkillName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TREATMENT_NAME);
                mSkillDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TREATMENT_DES);

                FenbeNex.TankSkinItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(heroItemInfo.iCurSkin);
                // Health uses the skin's wild HP as its base, with the health level and HP
                // increment string, always in the single row at slot 2.
                mUpSkillObjs[2].SetDisplay(tankSkinItem.mWildHp, heroItemInfo.iHealthLv, tankSkinItem.mHpUpProperty, 1553, enTypeSkillProp.enTypeSkillProp_Health);

                mUpSkillObjs[0].gameObject.SetActive(false);
                mUpSkillObjs[1].gameObject.SetActive(false);
                mUpSkillObjs[2].gameObject.SetActive(true);
                mCurSkillLevel.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROLEDETAIL_LEVEL), heroItemInfo.iHealthLv.ToString());
                iCurLevel = heroItemInfo.iHealthLv;
            }
            else if (mEnType == enWildSkillPropUp.en_PropId_Attack)
            {
                FenbeNex.TankSkinItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(heroItemInfo.iCurSkin);
                // Names and descriptions are '#'-separated lists: attack reads entry 0 and super
                // reads entry 1.
                string[] strName = tankSkinItem.mSkillName.Split('#');
                string[] strDes = tankSkinItem.mSkillDes.Split('#');
                mUpSkillName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(strName[0])); 
                mSkillDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(strDes[0]));

                string[] strDamageName=tankSkinItem.mActtackDamageName.Split('#');
                string[] strAttack = tankSkinItem.mAttack.Split('#');

                // One damage name fills only slot 2. Two fill slots 0 and 1 with the matching
                // attack values, and the second row gets the health icon. Both rows share the same
                // level and increment string, and any other count leaves the rows as they were.
                if (strDamageName.Length == 1)
                {
                    
                        mUpSkillObjs[2].SetDisplay(int.Parse(strAttack[0]), heroItemInfo.iCommonAttackLv, tankSkinItem.mAttackUpProperty, int.Parse(strDamageName[0]), enTypeSkillProp.enTypeSkillProp_Damage);
                        mUpSkillObjs[0].gameObject.SetActive(false);
                        mUpSkillObjs[1].gameObject.SetActive(false);
                        mUpSkillObjs[2].gameObject.SetActive(true);
                   
                }
                else if (strDamageName.Length == 2)
                {
                    mUpSkillObjs[0].SetDisplay(int.Parse(strAttack[0]), heroItemInfo.iCommonAttackLv, tankSkinItem.mAttackUpProperty, int.Parse(strDamageName[0]), enTypeSkillProp.enTypeSkillProp_Damage);
                    mUpSkillObjs[1].SetDisplay(int.Parse(strAttack[1]), heroItemInfo.iCommonAttackLv, tankSkinItem.mAttackUpProperty, int.Parse(strDamageName[1]), enTypeSkillProp.enTypeSkillProp_Health);
                    mUpSkillObjs[0].gameObject.SetActive(true);
                    mUpSkillObjs[1].gameObject.SetActive(true);
                    mUpSkillObjs[2].gameObject.SetActive(false);
                }
                mCurSkillLevel.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROLEDETAIL_LEVEL), heroItemInfo.iCommonAttackLv.ToString());
                iCurLevel = heroItemInfo.iCommonAttackLv;
            }
            else if (mEnType == enWildSkillPropUp.en_PropId_Super)
            {
                FenbeNex.TankSkinItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(heroItemInfo.iCurSkin);
                string[] strName = tankSkinItem.mSkillName.Split('#');
                string[] strDes = tankSkinItem.mSkillDes.Split('#');
                mUpSkillName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(strName[1]));
                mSkillDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(strDes[1]));

                string[] strDamageName = tankSkinItem.mSuperDamageName.Split('#');
                string[] strAttack = tankSkinItem.mSuperDamage.Split('#');

                // Same row layout as the attack branch, using the super damage names, values and
                // increments.
                if (strDamageName.Length == 1)
                {
                   
                        mUpSkillObjs[2].SetDisplay(int.Parse(strAttack[0]), heroItemInfo.iSuperSkillLv, tankSkinItem.mSuperUpProperty, int.Parse(strDamageName[0]), enTypeSkillProp.enTypeSkillProp_Damage);
                        mUpSkillObjs[0].gameObject.SetActive(false);
                        mUpSkillObjs[1].gameObject.SetActive(false);
                        mUpSkillObjs[2].gameObject.SetActive(true);
                   
                }
                else if (strDamageName.Length == 2)
                {
                    mUpSkillObjs[0].SetDisplay(int.Parse(strAttack[0]), heroItemInfo.iSuperSkillLv, tankSkinItem.mSuperUpProperty, int.Parse(strDamageName[0]), enTypeSkillProp.enTypeSkillProp_Damage);
                    mUpSkillObjs[1].SetDisplay(int.Parse(strAttack[1]), heroItemInfo.iSuperSkillLv, tankSkinItem.mSuperUpProperty, int.Parse(strDamageName[1]), enTypeSkillProp.enTypeSkillProp_Health);
                    mUpSkillObjs[0].gameObject.SetActive(true);
                    mUpSkillObjs[1].gameObject.SetActive(true);
                    mUpSkillObjs[2].gameObject.SetActive(false);
                }
                mCurSkillLevel.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROLEDETAIL_LEVEL), heroItemInfo.iSuperSkillLv.ToString());
                iCurLevel = heroItemInfo.iSuperSkillLv;
            }

            // The maximum level is parsed from a global config string on each call.
            int iMaxLevel = int.Parse(LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_CARD_MAX_PROPLEVEL));
            // At max level, the next-level description, current level and upgrade button are
            // hidden, and the max-level label is shown.
            if (iCurLevel == iMaxLevel)
            {
                mUpSkillDes.SetActive(false);

                mCurSkillLevel.gameObject.SetActive(false);
                mNextSkillLevel.text = string.Empty;

                mBtnUpObj.SetActive(false);
                mBtnMaxLevel.gameObject.SetActive(true);
            }
            else
            {
                // Shows the next level through the same format text, e.g. level 3 shows 4.
                mNextSkillLevel.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROLEDETAIL_LEVEL), (iCurLevel + 1).ToString());
                Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (actor != null)
                {
                    // The cost row is chosen by current level and quality. Each cost string is
                    // "gold#chips", e.g. "500#10" puts 500 in mUpCostNum and 10 in mUpCostNum2.
                    FenbeNex.PropLvUpItem propLvUpItem = LMMonoSignleton<TankFactory>.GetInstance().GetPropLvUpItemByLevel(iCurLevel, heroItemInfo.iCurQuilty);
                    string[] strArray=null;
                    if(mEnType == enWildSkillPropUp.en_PropId_Health)
                    {
                        strArray  = propLvUpItem.mUpTreatmentCost.Split('#');
                    }
                    else if(mEnType == enWildSkillPropUp.en_PropId_Attack)
                    {
                        strArray = propLvUpItem.mUpAttackCost.Split('#');
                    }
                    else if(mEnType == enWildSkillPropUp.en_PropId_Super)
                    {
                        strArray = propLvUpItem.mUpBigRecruitCost.Split('#');
                    }
                    mUpCostNum.text = strArray[0];
                    mUpCostNum2.text = strArray[1];

                    // Colours and bIsBuy are reset before the checks because the panel is reused.
                    // With no actor, these keep the previous call's values.
                    mBtnUpDes.color = new Color(1f, 1f, 1f);
                    mSpriteBtn.color = new Color(1f, 1f, 1f);
                    bIsBuy = true;
                    // Short on chips, e.g. 5 held against 10 needed, turns the chip cost red,
                    // greys the button and clears bIsBuy.
                    if (heroItemInfo.iHeroChip < int.Parse(strArray[1]))
                    {
                        mUpCostNum2.color = new Color(0.95686275f, 0.1764706f, 0.1764706f);
                        mBtnUpDes.color = new Color(0.5647059f, 0.5647059f, 0.5647059f);
                        mSpriteBtn.color = new Color(0.78431374f, 0.78431374f, 0.78431374f);
                        bIsBuy = false;
                        mTipsInfo = enMessageGetMoreType.enType_Piece;
                    }
                    else
                    {
                        mUpCostNum2.color = new Color(1f, 1f, 1f);
                    }

                    // Gold is checked after chips, so with both short mTipsInfo ends as gold.
                    if (actor.GetGold() < int.Parse(strArray[0]))
                    {
                        mUpCostNum.color = new Color(0.95686275f, 0.1764706f, 0.1764706f);
                        mBtnUpDes.color = new Color(0.5647059f, 0.5647059f, 0.5647059f);
                        mSpriteBtn.color = new Color(0.78431374f, 0.78431374f, 0.78431374f);
                        bIsBuy = false;
                        mTipsInfo = enMessageGetMoreType.enType_Gold;
                    }
                    else
                    {
                        mUpCostNum.color = new Color(1f, 1f, 1f);
                    }
                }

                mUpSkillDes.SetActive(true);

                mCurSkillLevel.gameObject.SetActive(true);

                mBtnUpObj.SetActive(true);
                mBtnMaxLevel.gameObject.SetActive(false);
            }
           
        }

        // Also reached on null data, in which case the panel shows with its previous contents.
        this.gameObject.SetActive(true);
    }

    public void OnCloseClick()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Either sends the upgrade or, when SetDisplay found a shortage, opens the message box for
    /// that resource.
    /// </summary>
    public void OnBuyUpSkill()
    {
        if (bIsBuy == true)
        {
            // The request uses mHeroId and the numeric mEnType from the last SetDisplay.
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor != null)
            {
                TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
                if (tankSystem != null)
                {
                    //向服务器发送消息
                    tankSystem.SendPropUpgradeRequest(mHeroId, (int)mEnType);
                }
            }
        }
        else
        {
            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(mTipsInfo);
        }
    }

    private void HandlePropLvRefreshEvent(int iEventID, object args)
    {
        // Shows the tip anchored at mRoot for 3 seconds, then hides this panel; the panel is not
        // redrawn here.
        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_HERO_TIPS1),mRoot, 3f, TipsType.Warn);
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// Re-reads the tank info for mHeroId from the tank system and redraws with the current
    /// property type. Nothing happens if the actor, tank system or tank info is missing.
    /// </summary>
    private void RefreshTips()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
            if (tankSystem != null)
            {
                TankItemInfo tankItemInfo = tankSystem.GetTankItemInfo(mHeroId);
                if (tankItemInfo != null)
                {
                    SetDisplay(tankItemInfo, mEnType);
                }

            }
        }
    }

    void OnDisable()
    {
        // Hiding the panel also hides any sample tip.
        SampleTipsSgl.Hidden();
    }

    void OnDestroy()
    {
        // Stops any Invoke calls still pending on this component.
        this.CancelInvoke();
        // Skips unsubscribing when no event manager instance exists, without creating one.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_HERO_PROPERTY_UP, HandlePropLvRefreshEvent);
        }

        mUpSkillName = null;
        mCurSkillLevel = null;
        mSkillDes = null;
        mNextSkillLevel = null;
        mUpCostNum = null;
        for (int i = 0; i < mUpSkillObjs.Length; i++)
        {
            mUpSkillObjs[i] = null;
        }
        mUpSkillObjs = null;
        mUpSkillDes = null;
        mBtnUpObj = null;
        mBtnMaxLevel = null;
        mSpriteBtn = null;
        mBtnUpDes = null;
        for (int i = 0; i < mArrowsObj.Length;i++ )
        {
            mArrowsObj[i] = null;
        }
        mArrowsObj = null;
        mUpSkillShowObj = null;
        mUpSKillBtnObj = null;
        mRoot = null;
        mUpCostNum2 = null;
    }

}
