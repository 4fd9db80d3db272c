/*
 * Fills a Unity detail panel for one tank card from its TankItemInfo and from the TankItem and
 * TankSkinItem tables held by TankFactory, then reacts to the player's taps and to global events.
 * Open stores the energy-point flag and the navigation callback, runs SetDisplay, then
 * OnTap1Click. SetDisplay is the central refresh: the handlers for property upgrades, purchases,
 * attachment changes and new tanks all end by calling it again, after reloading the TankItemInfo
 * from the actor's TankSystem where they need to. Upgrades and skin purchases go out as requests
 * through TankSystem or ShopSystem, and the panel redraws only when the matching event comes back.
 * Start subscribes these handlers and OnDestroy removes them.
 */
using FenbeNex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WildRoleDetailScript : MonoBehaviour
{
    /// <summary>
    /// SetPropertyName writes indices 0 to 5, so the inspector array needs at least six labels.
    /// </summary>
    public UILabel[] mLabelPropertyDes;
    public UILabel mLabelAttackName;
    public UILabel mLabelSuperName;
    public UITextureInfo mTextureBg;
    /// <summary>
    /// Skin grid, filled by SetDisplay with the tank's skin list and OnSkinClick as its click
    /// callback.
    /// </summary>
    public UISelectGrid mRoot;
    public UILabel mLabelHeroName;
    public UILabel mLabelHeroDes;
    /// <summary>
    /// Skill1 to Skill3 show the health, attack and super damage totals, Skill4 the quality name,
    /// Skill5 the speed and Skill6 the range.
    /// </summary>
    public UILabel mLabelSkill1Property;
    public UILabel mLabelSkill2Property;
    public UILabel mLabelSkill3Property;
    public UILabel mLabelSkill4Property;
    public UILabel mLabelSkill5Property;
    public UILabel mLabelSkill6Property;
    /// <summary>
    /// Per-level increments for health, attack and super. SetDisplay shows them only when the next
    /// upgrade is affordable, and HandlePropLvRefreshEvent animates them down to zero.
    /// </summary>
    public UILabel mLabelPropertyAdd1;
    public UILabel mLabelPropertyAdd2;
    public UILabel mLabelPropertyAdd3;
    public UILabel mLabelAttactTitle;
    public UILabel mLabelAttectInfo;
    /// <summary>
    /// Tip panel for a single property, opened by OnSkill1Onclick, OnSkill2Onclick and
    /// OnSkill3Onclick.
    /// </summary>
    public WildUpSkillTipsScript mTips;
    public UILabel mLabelBuyBtn;
    public UISprite mSpriteBuyBtn;
    /// <summary>
    /// Hidden once a purchase finishes or a tank is added.
    /// </summary>
    public WildBuyHeroBtnScript mWildBuyHeroBtnScript;
    public GameObject mBuyHeroBtnObj;
    public GameObject mBuyHeroSkinObj;
    public GameObject m3DAfterRoot;
    public UILabel mLabelSkinCost;
    public GameObject mBtnSelectBtn;
    public UILabel mLabelGold;
    public UILabel mLabelUpMaterial;
    public UILabel mLabelUnLock;
    public GameObject mSkinSelectObj;
    public GameObject mRoleUnLockEffectObj;
    public GameObject mCupObj;
    public UIProgressBar mCupBar;
    public UILabel mLabelCapNum;
    public GameObject mAttactTypeInfoObj;
    public GameObject mArmorInfoObj;
    public GameObject mUpgradeBtn;
    public GameObject mSuperInfoObj;
    public GameObject mAttactInfoObj;
    /// <summary>
    /// When energy points are shown, SetDisplay hides entries 0 and 1, so the array needs at least
    /// two elements.
    /// </summary>
    public GameObject[] mSelectButtonObj;
    /// <summary>
    /// Popups that setGameObjHideState toggles as a group. bShowInfo runs parallel to this array,
    /// index for index.
    /// </summary>
    public GameObject[] mInfoObj;
    public UISprite mSpriteUpLevelArrow;
    public UIProgressBar mUpLevelChipsBar;
    public UILabel mLabelChips;
    public UILabel mLabelUpNeedGold;
    public UILabel mLabelAttactTypeInfo;
    public UILabel mLabelArmorInfo;
    public UILabel mLabelSuperInfo;
    public UILabel mLabelAttactTypeValue;
    public UILabel mLabelArmorValue;
    public UILabel mLabelSuperTitle;
    public UILabel mLabelAttactTypeTitle;
    public UILabel mLabelArmorTitle;
    public UISprite mSpriteAttactType;
    public UISprite mSpriteArmor;
    public GameObject mGuideArrowObj;
    public GameObject mShowmEnergyObj;
    public UILabel mLabelEnergyNum;

    /// <summary>
    /// Called with false for the left arrow or true for the right arrow, plus the current tank id.
    /// </summary>
    public ChangeSelectCard mChangeSelectCard;

    // 隐藏新皮肤功能
    public static bool ENABLE_SKIN = false;

    /// <summary>
    /// The tank on display. Every click handler reads it, so Open or SetDisplay must run before any
    /// tap. For owned tanks it is swapped for TankSystem's copy.
    /// </summary>
    private TankItemInfo mHeroItemInfo;
    /// <summary>
    /// Records the tab last chosen through OnTap1Click or OnTap2Click.
    /// </summary>
    private WildRoleDetailScript.enTypeWildRoleDetailTap mEnType;
    private float mHealth;
    private float mAttack;
    private float mSuper;
    /// <summary>
    /// Level progress scaled from 0 to 1. With a configured maximum of 10 the divisor is 9, so
    /// level 4 gives 3/9, about 0.33.
    /// </summary>
    private float mCurHealthLv;
    private float mCurAttackLv;
    private float mCurSuperLv;
    /// <summary>
    /// Price of the unowned skin last clicked, taken from the third '#' field of its shop cost.
    /// OnBuySkinClick compares it against the player's currency.
    /// </summary>
    private float mSkinCost;
    private bool bIsFirst = true;
    /// <summary>
    /// Stays -1 until an unowned skin is clicked. OnBuySkinClick looks up the shop item by this id.
    /// </summary>
    private int iBuySkinID = -1;
    /// <summary>
    /// Which "get more" message OnBuyUpSkill opens when an upgrade is not possible. SetDisplay sets
    /// it to pieces or gold and otherwise leaves the previous value.
    /// </summary>
    private enMessageGetMoreType mTipsInfo = enMessageGetMoreType.enType_Diamond;
    private bool bShowAttactTypeInfo;
    private bool bShowArmorInfo;
    private bool bShowSuperInfo;
    private bool bShowAttactInfo;
    /// <summary>
    /// Visibility flags for the mInfoObj entries. Start sizes the array to mInfoObj.Length.
    /// </summary>
    private bool[] bShowInfo;
    private bool mShowmEnergyPoint;
    /// <summary>
    /// True only when the last SetDisplay found enough chips and enough gold for the next level. It
    /// decides whether OnBuyUpSkill sends a request or shows a tip.
    /// </summary>
    private bool bIsUpProperty;

    public enum enTypeWildRoleDetailTap
    {
        enTypeWildRoleDetailTap1,
        enTypeWildRoleDetailTap2,
        enTypeWildRoleDetailTap3,
    }

    /// <summary>
    /// Values 1 to 4 match the mQuilty cases that SetDisplay handles for the quality label and
    /// background.
    /// </summary>
    public enum enTypeHeroCardQuality
    {
        HeroCardQuality_Green = 1,
        HeroCardQuality_Blue,
        HeroCardQuality_Purple,
        HeroCardQuality_Orange,
    }

    private void Start()
    {
        //强化
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_HERO_PROPERTY_UP, new EventNotify(HandlePropLvRefreshEvent));
		//货币变化事件
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, new EventNotify(HandleCurrencyRefreshEvent));

        //角色购买成功
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, new EventNotify(HandleBuyItemFinishEvent));
        // 替换配件
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_TANK_ATTACHMENT_WEARFINISH, new EventNotify(HandleWearAttachmentFinishEvent));
        // 获得酷车
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_ADD_MYTANK, new EventNotify(HandleAddTankEvent));

        // Must be created here, before any info toggle runs. setGameObjHideState indexes it with
        // the same indices as mInfoObj.
        bShowInfo = new bool[mInfoObj.Length];
        // Set on the gold and chip labels so they keep plain digits.
        mLabelGold.mForceNoArabic = true;
        mLabelUpMaterial.mForceNoArabic = true;

        // Raised only after the subscriptions above, so this instance's currency handler is
        // already registered when the event goes out.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, null);
    }

    /// <summary>
    /// The flag and callback are stored before SetDisplay because SetDisplay reads
    /// mShowmEnergyPoint. OnTap1Click comes after because it reads mHeroItemInfo.mIsGet.
    /// </summary>
    public void Open(TankItemInfo heroItemInfo, ChangeSelectCard changeSelecct, bool isShowmEnergyPoint = false)
    {
        this.mShowmEnergyPoint = isShowmEnergyPoint;
        this.mChangeSelectCard = changeSelecct;
        SetDisplay(heroItemInfo);
        OnTap1Click();
        bIsFirst = false;
    }

    public void SetDisplay(TankItemInfo heroItemInfo)
    {
        // Stored before the actor check, so click handlers still have a tank to read even when the
        // method returns early.
        mHeroItemInfo = heroItemInfo;
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            return;
        }

        TankSystem ts = actor.GetSubSystem<TankSystem>();
        // Owned tanks are replaced with TankSystem's record, so levels, chips and skins are
        // current. Unowned tanks keep the info passed in.
        if (heroItemInfo.mIsGet)
        {
            mHeroItemInfo = ts.GetTankItemInfo(heroItemInfo.mTankID);
        }
        if (mHeroItemInfo != null)
        {
            mLabelUpMaterial.text = heroItemInfo.iHeroChip.ToString();

            PlayInfoData playInfoData = actor.GetPlayInfoData();
            if (playInfoData == null)
            {
                return;
            }

            // Every refresh starts with the increment labels hidden. Only the affordable-upgrade
            // branch further down shows them again.
            mLabelPropertyAdd1.gameObject.SetActive(false);
            mLabelPropertyAdd2.gameObject.SetActive(false);
            mLabelPropertyAdd3.gameObject.SetActive(false);
            TankItem wildRoleItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mHeroItemInfo.mTankID);
            if (wildRoleItem != null)
            {
                // 播放战车选择语句
                string firstVoice = wildRoleItem.mSfxStart;
                // Falls back to the first start clip when no second clip is configured.
                string secondFirstVoice = (wildRoleItem.mSfxStart2 != string.Empty ? wildRoleItem.mSfxStart2 : wildRoleItem.mSfxStart);


                string randomSound = (UnityEngine.Random.Range(0, 0) < 1.0f ? firstVoice : secondFirstVoice);
                if (randomSound != string.Empty)
                {
                    LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(randomSound);
                }
                // Only qualities 1 to 4 set a name and color. Any other value leaves the label as
                // the previous display left it.
                switch (wildRoleItem.mQuilty)
                {
                case 1:
                    mLabelSkill4Property.text = LMMonoSignleton<GameTool>.GetInstance().GetQualityName(enTypeHeroCardQuality.HeroCardQuality_Green);
                    mLabelSkill4Property.color = new UnityEngine.Color(35 / 255f, 210 / 255f, 44 / 255f);
                    break;
                case 2:
                    mLabelSkill4Property.text = LMMonoSignleton<GameTool>.GetInstance().GetQualityName(enTypeHeroCardQuality.HeroCardQuality_Blue);
                    mLabelSkill4Property.color = new UnityEngine.Color(19 / 255f, 150 / 255f, 251 / 255f);
                    break;
                case 3:
                    mLabelSkill4Property.text = LMMonoSignleton<GameTool>.GetInstance().GetQualityName(enTypeHeroCardQuality.HeroCardQuality_Purple);
                    mLabelSkill4Property.color = new UnityEngine.Color(217 / 255f, 46 / 255f, 232 / 255f);
                    break;
                case 4:
                    mLabelSkill4Property.text = LMMonoSignleton<GameTool>.GetInstance().GetQualityName(enTypeHeroCardQuality.HeroCardQuality_Orange);
                    mLabelSkill4Property.color = new UnityEngine.Color(243 / 255f, 143 / 255f, 25 / 255f);
                    break;
                }
                // Displayed speed is scaled by 20, so a table speed of 3 shows as "60".
                mLabelSkill5Property.text = (wildRoleItem.mSpeed * 20).ToString();
                // mADType holds '#'-separated description ids: the first is the attack type, the
                // second the armor. Each id goes through int.Parse, which throws on an empty or
                // non-numeric field.
                string[] res = wildRoleItem.mADType.Split('#');
                if (res.Length > 0)
                {
                    int adTypeId = int.Parse(res[0]);
                    AttackDefensiveDescriptionTableItem tableItem = LMMonoSignleton<TankFactory>.GetInstance().GetAttackDefensiveByADID(adTypeId);
                    if (tableItem != null)
                    {
                        mLabelAttactTypeInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tableItem.mDesLocID);
                        mLabelAttactTypeValue.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tableItem.mNameLocID);
                        mLabelAttactTypeTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tableItem.mNameLocID);
                        mSpriteAttactType.spriteName = tableItem.mADIcon;
                    }

                    if (res.Length > 1)
                    {
                        int adTypeId2 = int.Parse(res[1]);
                        AttackDefensiveDescriptionTableItem tableItem2 = LMMonoSignleton<TankFactory>.GetInstance().GetAttackDefensiveByADID(adTypeId2);
                        if (tableItem2 != null)
                        {
                            mLabelArmorInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tableItem2.mDesLocID);
                            mLabelArmorValue.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tableItem2.mNameLocID);
                            mLabelArmorTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tableItem2.mNameLocID);
                            mSpriteArmor.spriteName = tableItem2.mADIcon;
                        }
                    }
                }

                // The background texture follows quality. Any other value keeps the previous
                // texture.
                if (wildRoleItem.mQuilty == 2)
                {
                    mTextureBg.SetDisplay("hero_bg_blue", true, null);
                }
                else if (wildRoleItem.mQuilty == 1)
                {
                    mTextureBg.SetDisplay("hero_bg_green", true, null);
                }
                else if (wildRoleItem.mQuilty == 4)
                {
                    mTextureBg.SetDisplay("hero_bg_orange", true, null);
                }
                else if (wildRoleItem.mQuilty == 3)
                {
                    mTextureBg.SetDisplay("hero_bg_purple", true, null);
                }
            }
            // Finds the position of the current skin in the tank's skin list. If it is not there,
            // index 0 is kept and the grid selects the first entry.
            List<TankSkinItem> list = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinListByTankID(mHeroItemInfo.mTankID);
            int selectedIndex = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].mID == mHeroItemInfo.iCurSkin)
                {
                    selectedIndex = i;
                    break;
                }
            }
            mRoot.SetDisplay(list, selectedIndex, OnSkinClick, null);
            // Base values from the current skin. For owned tanks the health, attack and super
            // labels are overwritten below with level bonuses added.
            TankSkinItem heroSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(mHeroItemInfo.iCurSkin);
            mLabelSkill1Property.text = heroSkinItem.mWildHp.ToString();
            // Parsing and reprinting normalises the table string, for example "12.50" becomes
            // "12.5".
            mLabelSkill2Property.text = float.Parse(heroSkinItem.mAttack).ToString();
            // The "0.##" format keeps at most two decimals, so 3.456 shows as "3.46".
            mLabelSkill3Property.text = (float.Parse(heroSkinItem.mSuperDamage)).ToString("0.##");
            mLabelSkill6Property.text = heroSkinItem.mRange.ToString();
            // mSkillName and mSkillDes each hold '#'-separated localisation ids: index 0 for the
            // normal attack, index 1 for the super.
            string[] skillres = heroSkinItem.mSkillName.Split('#');
            if (skillres.Length > 0)
            {
                mLabelAttactTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(skillres[0]));
            }
            if (skillres.Length > 1)
            {
                mLabelSuperTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(skillres[1]));
            }
            skillres = heroSkinItem.mSkillDes.Split('#');
            if (skillres.Length > 0)
            {
                mLabelAttectInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(skillres[0]));
            }
            if (skillres.Length > 1)
            {
                mLabelSuperInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(skillres[1]));
            }

            SetPropertyName(heroSkinItem);

            // The level suffix on the name stays empty unless the owned branch below fills it.
            int nameIndex = 0;
            string extra = string.Empty;
            if (heroSkinItem != null)
            {
                if (heroItemInfo.mIsGet)
                {
                    mBtnSelectBtn.SetActive(ENABLE_SKIN);

                    // Stores 1 in PlayerPrefs under the tank id as a string, each time an owned
                    // tank is displayed.
                    PlayerPrefs.SetInt(wildRoleItem.mID.ToString(), 1);
                    mLabelUnLock.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_HERO_DETAIL_SKIN_SELECT);
                    string[] upProperty;
                    // Each total is the base value plus the first (level - 1) increments. With
                    // base hp 100, increments "10#20#30" and iHealthLv 3, indices 0 and 1 are
                    // added, giving 130. Level 1 adds nothing.
                    upProperty = heroSkinItem.mHpUpProperty.Split('#');
                    string[] attackUpProperty = heroSkinItem.mAttackUpProperty.Split('#');
                    string[] superUpProperty = heroSkinItem.mSuperUpProperty.Split('#');
                    int a = heroSkinItem.mWildHp;
                    for (int i = 0; i < upProperty.Length; i++)
                    {
                        if (i < mHeroItemInfo.iHealthLv - 1)
                        {
                            a += int.Parse(upProperty[i]);
                        }
                    }
                    mLabelSkill1Property.text = a.ToString();
                    int b = int.Parse(heroSkinItem.mAttack);
                    for (int i = 0; i < attackUpProperty.Length; i++)
                    {
                        if (i < mHeroItemInfo.iCommonAttackLv - 1)
                        {
                            b += int.Parse(attackUpProperty[i]);
                        }
                    }
                    mLabelSkill2Property.text = b.ToString();
                    // The super damage total is summed as float, in the same way as health and
                    // attack.
                    float c = float.Parse(heroSkinItem.mSuperDamage);
                    for (int i = 0; i < superUpProperty.Length; i++)
                    {
                        if (i < mHeroItemInfo.iSuperSkillLv - 1)
                        {
                            c = c + float.Parse(superUpProperty[i]);
                        }
                    }
                    mLabelSkill3Property.text = c.ToString("0.##");
                    mLabelCapNum.text = heroItemInfo.iCapNum.ToString();

                    // Arrow sprite 6 marks a tank that can level up, sprite 5 one that cannot.
                    bool isCanSkillUP = heroItemInfo.IsCanSkillUp();
                    if (isCanSkillUP)
                    {
                        mSpriteUpLevelArrow.spriteName = "hero_ic_upgrande6";
                    }
                    else
                    {
                        mSpriteUpLevelArrow.spriteName = "hero_ic_upgrande5";
                    }

                    // The maximum level is a global config string parsed as int. Only iHealthLv is
                    // compared with it to hide the upgrade button.
                    int MaxPropLevel = int.Parse(LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_CARD_MAX_PROPLEVEL));
                    if (MaxPropLevel == heroItemInfo.iHealthLv)
                    {
                        mUpgradeBtn.SetActive(false);
                    }
                    else
                    {
                        // The cost row is looked up by current health level and quality. If no row
                        // is found, the button is still shown but the chip bar and labels are not
                        // refreshed.
                        PropLvUpItem propopLvUpItem = LMMonoSignleton<TankFactory>.GetInstance().GetPropLvUpItemByLevel(heroItemInfo.iHealthLv, heroItemInfo.iCurQuilty);
                        if (propopLvUpItem != null)
                        {
                            string[] costArr = null;
                            // mUpLevelCost is "gold#chips". For "500#20" with 10 chips, the bar is
                            // 0.5, the chip label reads "10/20" and the gold label "500".
                            costArr = propopLvUpItem.mUpLevelCost.Split('#');
                            mUpLevelChipsBar.value = heroItemInfo.iHeroChip / float.Parse(costArr[1]);
                            mLabelChips.text = heroItemInfo.iHeroChip + "/" + float.Parse(costArr[1]);
                            mLabelUpNeedGold.text = costArr[0];
                            bIsUpProperty = true;
                            // Chips are checked before gold. When both are short, the tip is the
                            // piece message and the gold label keeps its previous color.
                            if (heroItemInfo.iHeroChip < int.Parse(costArr[1]))
                            {
                                bIsUpProperty = false;
                                mTipsInfo = enMessageGetMoreType.enType_Piece;
                            }
                            else if (actor.GetGold() < int.Parse(costArr[0]))
                            {
                                // Red marks missing gold. The else branch resets the label to
                                // white when the player can afford it.
                                mLabelUpNeedGold.color = new UnityEngine.Color(1.0f, 0f, 0f);
                                bIsUpProperty = false;
                                mTipsInfo = enMessageGetMoreType.enType_Gold;
                            }
                            else
                            {
                                mLabelUpNeedGold.color = new UnityEngine.Color(1.0f, 1.0f, 1.0f);
                            }
                            // Depends on a child named "SpriteBtn" under mUpgradeBtn.
                            // Transform.Find returns null when the child is missing.
                            UISprite sprite = mUpgradeBtn.transform.Find("SpriteBtn").GetComponent<UISprite>();
                            if (sprite != null)
                            {
                                if (bIsUpProperty)
                                {
                                    sprite.color = new UnityEngine.Color(1.0f, 1.0f, 1.0f);
                                }
                                else
                                {
                                    // Grey marks an upgrade that cannot be afforded now, white one
                                    // that can.
                                    sprite.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f);
                                }
                            }
                            if (bIsUpProperty)
                            {
                                // The next increment sits at index (level - 1), the first index
                                // the totals loop above skipped. At level 3 with "10#20#30" the
                                // label shows "30".
                                upProperty = heroSkinItem.mHpUpProperty.Split('#');
                                if (heroItemInfo.iHealthLv - 1 < upProperty.Length)
                                {
                                    mLabelPropertyAdd1.text = upProperty[heroItemInfo.iHealthLv - 1];
                                }

                                upProperty = heroSkinItem.mAttackUpProperty.Split('#');
                                if (heroItemInfo.iCommonAttackLv - 1 < upProperty.Length)
                                {
                                    mLabelPropertyAdd2.text = upProperty[heroItemInfo.iCommonAttackLv - 1];
                                }

                                upProperty = heroSkinItem.mSuperUpProperty.Split('#');
                                if (heroItemInfo.iSuperSkillLv - 1 < upProperty.Length)
                                {
                                    mLabelPropertyAdd3.text = upProperty[heroItemInfo.iSuperSkillLv - 1];
                                }

                                mLabelPropertyAdd1.gameObject.SetActive(true);
                                mLabelPropertyAdd2.gameObject.SetActive(true);
                                mLabelPropertyAdd3.gameObject.SetActive(true);
                                //Guide
                                if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideTankUpgrade) && mGuideArrowObj != null)
                                {
                                    mGuideArrowObj.SetActive(true);
                                }

                            }
                        }
                        mUpgradeBtn.SetActive(true);
                    }
                    // The cup object shows only for owned tanks and never in energy-point mode.
                    mCupObj.SetActive(!this.mShowmEnergyPoint);
                    // Only the health level drives the suffix. Level 3 appends " (" plus the
                    // localized level text with 3 substituted plus ")".
                    nameIndex = heroItemInfo.iHealthLv;
                    if (nameIndex > 0)
                    {
                        extra = " (" + string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_HERO_LEVEL_DES), nameIndex) + ")";
                    }
                }
                else
                {
                    // Unowned tanks show the chip price. The text turns red when the player's
                    // pieces fall short and white otherwise.
                    if (playInfoData.mPieces < wildRoleItem.mBuyChips)
                    {
                        mLabelBuyBtn.text = wildRoleItem.mBuyChips.ToString();
                        mLabelBuyBtn.color = new UnityEngine.Color(244 / 255f, 45 / 255f, 45 / 255f);
                        mSpriteBuyBtn.color = new UnityEngine.Color(1f, 1f, 1f);
                    }
                    else
                    {
                        mLabelBuyBtn.text = wildRoleItem.mBuyChips.ToString();
                        mLabelBuyBtn.color = new UnityEngine.Color(1f, 1f, 1f);
                        mSpriteBuyBtn.color = new UnityEngine.Color(1f, 1f, 1f);
                    }
                    mUpgradeBtn.SetActive(false);
                    mCupObj.SetActive(false);
                }
                // Energy-point mode shows the tank's energy value and hides the first two
                // selection buttons.
                if (mShowmEnergyPoint)
                {
                    mLabelEnergyNum.text = mHeroItemInfo.mEnergyPoint.ToString();

                    mSelectButtonObj[0].SetActive(false);
                    mSelectButtonObj[1].SetActive(false);
                }
                mShowmEnergyObj.SetActive(mShowmEnergyPoint);

                mLabelHeroName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(heroSkinItem.mNameLocID) + extra;
				mLabelHeroDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(heroSkinItem.mDesLocID);
			}
            int cupLv = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelByCupNum(mHeroItemInfo.iCapNum);
            CuplevelItem cupItem = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelItemByLevel(cupLv);
            CuplevelItem cupItemNext = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelItemByLevel(cupLv + 1);

            // One is subtracted from the maximum so that level 1 maps to 0 and the maximum level
            // maps to 1.
            int i_MaxPropLevel = int.Parse(LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_CARD_MAX_PROPLEVEL)) - 1;
            mCurHealthLv = (mHeroItemInfo.iHealthLv - 1) / (float)i_MaxPropLevel;
            mCurAttackLv = (mHeroItemInfo.iCommonAttackLv - 1) / (float)i_MaxPropLevel;
            mCurSuperLv = (mHeroItemInfo.iSuperSkillLv - 1) / (float)i_MaxPropLevel;
            // The skin purchase panel is hidden on every refresh. OnSkinClick shows it again for
            // an unowned skin.
            if (mBuyHeroSkinObj != null)
            {
                mBuyHeroSkinObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Slots 0, 3, 4 and 5 take fixed localisation ids. Slots 1 and 2 and the two skill names come
    /// from the skin row, which needs at least two '#' parts in mSkillName or indexing throws.
    /// </summary>
    public void SetPropertyName(TankSkinItem heroSkinItem)
    {
        mLabelPropertyDes[0].text = LMMonoSignleton<LocManager>.GetInstance().GetText(1553);
        if (heroSkinItem != null)
        {
            string[] skillres = heroSkinItem.mSkillName.Split('#');
            mLabelAttackName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(skillres[0]));
            mLabelSuperName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(skillres[1]));
            string[] propertyres = heroSkinItem.mActtackDamageName.Split('#');
            mLabelPropertyDes[1].text = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(propertyres[0]));
            propertyres = heroSkinItem.mSuperDamageName.Split('#');
            mLabelPropertyDes[2].text = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(propertyres[0]));
        }
        mLabelPropertyDes[3].text = LMMonoSignleton<LocManager>.GetInstance().GetText(2210);
        mLabelPropertyDes[4].text = LMMonoSignleton<LocManager>.GetInstance().GetText(2211);
        mLabelPropertyDes[5].text = LMMonoSignleton<LocManager>.GetInstance().GetText(2212);
    }

    /// <summary>
    /// Opens the tip panel for health. The next two handlers do the same for attack and super.
    /// </summary>
    public void OnSkill1Onclick()
    {
        mTips.SetDisplay(mHeroItemInfo, enWildSkillPropUp.en_PropId_Health);
    }

    public void OnSkill2Onclick()
    {
        mTips.SetDisplay(mHeroItemInfo, enWildSkillPropUp.en_PropId_Attack);
    }

    public void OnSkill3Onclick()
    {
        mTips.SetDisplay(mHeroItemInfo, enWildSkillPropUp.en_PropId_Super);
    }

    /// <summary>
    /// The skin tab. The buy button shows only for unowned tanks and is given the current info and
    /// the 3D root every time the tab opens.
    /// </summary>
    public void OnTap1Click()
    {
        mEnType = enTypeWildRoleDetailTap.enTypeWildRoleDetailTap1;
        SetTapButton();
        mSkinSelectObj.SetActive(true);
        mBuyHeroBtnObj.SetActive(!mHeroItemInfo.mIsGet);
        WildBuyHeroBtnScript btn = mBuyHeroBtnObj.GetComponent<WildBuyHeroBtnScript>();
        if (btn != null)
        {
            btn.SetDisplay(mHeroItemInfo, m3DAfterRoot);
        }
    }

    /// <summary>
    /// For unowned tanks this only hides the level arrow and returns, so the tab and skin panel
    /// stay as they were.
    /// </summary>
    public void OnTap2Click()
    {
        if (!mHeroItemInfo.mIsGet)
        {
            mSpriteUpLevelArrow.gameObject.SetActive(false);
            return;
        }

        mEnType = enTypeWildRoleDetailTap.enTypeWildRoleDetailTap2;

        SetTapButton();
        mSkinSelectObj.SetActive(false);

    }

    /// <summary>
    /// Flips the target popup and hides every other one. Tapping the same popup twice opens then
    /// closes it, and tapping A then B hides A and shows B. A target not in mInfoObj hides them
    /// all. Depends on Start having created bShowInfo.
    /// </summary>
    private void setGameObjHideState(GameObject mNoHideGameObj)
    {
        for (int i = 0; i < mInfoObj.Length; ++i)
        {
            if (mInfoObj[i] != mNoHideGameObj)
            {
                mInfoObj[i].SetActive(false);
                bShowInfo[i] = false;
            }
            else
            {
                bShowInfo[i] = !bShowInfo[i];
                mInfoObj[i].SetActive(bShowInfo[i]);
            }
        }
    }

    /// <summary>
    /// Each of the four Set...Show handlers toggles its own popup through setGameObjHideState.
    /// </summary>
    public void SetAttactTypeInfoShow()
    {
        setGameObjHideState(mAttactTypeInfoObj);
    }

    public void SetArmorInfoShow()
    {
        setGameObjHideState(mArmorInfoObj);
    }

    public void SetSuperInfoShow()
    {
        setGameObjHideState(mSuperInfoObj);
    }

    public void SetAttactInfoShow()
    {
        setGameObjHideState(mAttactInfoObj);
    }

    public void OnTap3Click()
    {
    }

    private void SetTapButton()
    {
    }

    /// <summary>
    /// Does nothing when no callback was passed to Open. Otherwise it passes false for left along
    /// with the current tank id.
    /// </summary>
    public void OnLeftArrowClick()
    {
        if (mChangeSelectCard != null)
        {
            mChangeSelectCard(false, mHeroItemInfo.mTankID);
        }
    }

    public void OnRightArrowClick()
    {
        if (mChangeSelectCard != null)
        {
            mChangeSelectCard(true, mHeroItemInfo.mTankID);
        }
    }

    /// <summary>
    /// Raises the card news icon event before hiding the panel.
    /// </summary>
    public void OnBackClick()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_CARD_NEWS_ICON, null);

        WildRoleDetailSgl.PopHidden();
    }

    /// <summary>
    /// The grid index points into the same list that SetDisplay built from GetTankSkinListByTankID.
    /// The suffix here sums all three levels minus 2, so levels 2, 3 and 1 give 4. Unowned tanks
    /// get no suffix.
    /// </summary>
    public void OnSkinClick(int iSkinIndex)
    {
        List<TankSkinItem> skinList = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinListByTankID(mHeroItemInfo.mTankID);
        TankSkinItem skinItem = skinList[iSkinIndex];
        if (skinItem != null)
        {
            int nameIndex = mHeroItemInfo.iSuperSkillLv + mHeroItemInfo.iHealthLv + mHeroItemInfo.iCommonAttackLv - 2;
            string extra = nameIndex > 0 ? " (" + string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_HERO_LEVEL_DES), nameIndex) + ")" : string.Empty;
            if (!mHeroItemInfo.mIsGet)
            {
                mBuyHeroSkinObj.SetActive(false);
                mBtnSelectBtn.SetActive(false);
                extra = string.Empty;
            }
            else
            {
                // Clicking an owned skin sends the selection request at once, keeping the current
                // shell.
                bool isGet = mHeroItemInfo.mSkinList.Contains(skinItem.mID);
                mBuyHeroSkinObj.SetActive(!isGet);
                mBtnSelectBtn.SetActive(ENABLE_SKIN && isGet);
                if (isGet)
                {
                    mLabelUnLock.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_HERO_DETAIL_SKIN_SELECT);
                    Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                    if (actor != null)
                    {
                        TankSystem ts = actor.GetSubSystem<TankSystem>();
                        if (ts != null)
                        {
                            ts.SendSelectTankSkinAndShellRequest(mHeroItemInfo.mTankID, skinItem.mID, mHeroItemInfo.iCurShell);
                        }
                    }
                }
                else
                {
                    mLabelUnLock.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_HERO_BTN_UNLOCK);
                    // For an unowned skin, the id and price are remembered for OnBuySkinClick. The
                    // price is the third field of the '#'-separated shop cost.
                    iBuySkinID = skinItem.mID;
                    ShopItem sItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItemByItemID(iBuySkinID, enShopItemType.enShopItemType_SKIN);
                    if (sItem != null)
                    {
                        string[] cost = sItem.mShopCost.Split('#');
                        mLabelSkinCost.text = cost[2];
                        mSkinCost = int.Parse(cost[2]);
                    }
                }
            }
            mLabelHeroName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(skinItem.mNameLocID) + extra;
            mLabelHeroDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(skinItem.mDesLocID);
        }
    }

    /// <summary>
    /// The second '#' field of the shop cost picks the currency. Gold and gems are checked against
    /// mSkinCost and open a "get more" box when short. Any other type is sent without a check. The
    /// result arrives through HandleBuyItemFinishEvent.
    /// </summary>
    public void OnBuySkinClick()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            PlayInfoData playInfoData = actor.GetPlayInfoData();
            ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItemByItemID(iBuySkinID, enShopItemType.enShopItemType_SKIN);
            string[] priceArr = shopItem.mShopCost.Split('#');
            enMonetaryUnitType monetaryType = (enMonetaryUnitType)int.Parse(priceArr[1]);
            if (monetaryType == enMonetaryUnitType.enMonetaryUnitType_Gold)
            {
                if (playInfoData.mGold < mSkinCost)
                {
                    LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(enMessageGetMoreType.enType_Gold);
                    return;
                }
            }
            else if (monetaryType == enMonetaryUnitType.enMonetaryUnitType_GEM)
            {
                if (playInfoData.mDiamond < mSkinCost)
                {
                    LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(enMessageGetMoreType.enType_Diamond);
                    return;
                }
            }

            ShopSystem ss = actor.GetSubSystem<ShopSystem>();
            if (ss != null)
            {
                ss.SendBuyShopItemRequest(shopItem.mID);
            }
        }
    }

    /// <summary>
    /// Acts on the affordability SetDisplay last computed. The upgrade result comes back through
    /// HandlePropLvRefreshEvent.
    /// </summary>
    public void OnBuyUpSkill()
    {
        if (bIsUpProperty)
        {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor != null)
            {
                TankSystem ts = actor.GetSubSystem<TankSystem>();
                if (ts != null)
                {
                    ts.SendPropUpgradeRequest(mHeroItemInfo.mTankID, 4);
                }
            }
        }
        else
        {
            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(mTipsInfo);
        }
    }

    /// <summary>
    /// Runs by name through Invoke after an upgrade. It re-enables the upgrade button's collider
    /// disabled there and redraws from TankSystem's current record.
    /// </summary>
    private void RefreshRoleDetail()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            TankSystem ts = actor.GetSubSystem<TankSystem>();
            if (ts != null)
            {
                TankItemInfo tii = ts.GetTankItemInfo(mHeroItemInfo.mTankID);
                if (tii != null)
                {
                    mUpgradeBtn.GetComponent<BoxCollider>().enabled = true;
                    SetDisplay(tii);
                }
            }
        }
    }

    /// <summary>
    /// All three increments are read at index (iOldLv - 1). Current label texts are parsed as start
    /// values: with hp label "130", old level 3 and "10#20#30", health animates from 130 to 160,
    /// while the increment labels count down from their increment to 0.
    /// </summary>
    private void HandlePropLvRefreshEvent(int iEventID, object args)
    {
        EventArgs_PropLvUpEvent eventArgs = (EventArgs_PropLvUpEvent)args;
        LMMonoSignleton<SampleTipsSgl>.GetInstance().OpenGoodNews(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_HERO_TIPS1), m3DAfterRoot, 3.0f);
        TankSkinItem skinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(mHeroItemInfo.iCurSkin);
        if (skinItem != null)
        {
            string[] upProperty;

            upProperty = skinItem.mHpUpProperty.Split('#');
            float a = float.Parse(upProperty[eventArgs.data.iOldLv - 1]);

            upProperty = skinItem.mAttackUpProperty.Split('#');
            float b = float.Parse(upProperty[eventArgs.data.iOldLv - 1]);

            upProperty = skinItem.mSuperUpProperty.Split('#');
            float c = float.Parse(upProperty[eventArgs.data.iOldLv - 1]);
            float old1 = float.Parse(mLabelSkill1Property.text);
            float old2 = float.Parse(mLabelSkill2Property.text);
            float old3 = float.Parse(mLabelSkill3Property.text);
            mLabelSkill1Property.GetComponent<WildNumAnimationScript>().PlayAnimation(old1, old1 + a, 0, enSound.KEY_PROP);
            mLabelSkill2Property.GetComponent<WildNumAnimationScript>().PlayAnimation(old2, old2 + b, 0, enSound.KEY_PROP);
            mLabelSkill3Property.GetComponent<WildNumAnimationScript>().PlayAnimation(old3, old3 + c, 0, enSound.KEY_PROP);

            mLabelPropertyAdd1.GetComponent<WildNumAnimationScript>().PlayAnimation(a, 0, 0, enSound.KEY_PROP);
            mLabelPropertyAdd2.GetComponent<WildNumAnimationScript>().PlayAnimation(b, 0, 0, enSound.KEY_PROP);
            mLabelPropertyAdd3.GetComponent<WildNumAnimationScript>().PlayAnimation(c, 0, 0, enSound.KEY_PROP);

            //Guide
            if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideTankUpgrade) && mGuideArrowObj != null)
            {
                LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideTankUpgrade);
                mGuideArrowObj.SetActive(false);
            }
            // Disabling the collider blocks further upgrade taps until RefreshRoleDetail turns it
            // back on.
            mUpgradeBtn.GetComponent<BoxCollider>().enabled = false;

            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_LV_UP2);
            // The string must match the method name RefreshRoleDetail exactly. The delay is 1.2
            // seconds.
            this.Invoke("RefreshRoleDetail", 1.2f);
        }

        // Turned off and then on, so the effect object is re-activated even when it was already
        // active.
        if (mRoleUnLockEffectObj != null)
        {
            mRoleUnLockEffectObj.SetActive(false);
            mRoleUnLockEffectObj.SetActive(true);
        }
    }

    /// <summary>
    /// Refreshes the gold label from the actor's current PlayInfoData.
    /// </summary>
    private void HandleCurrencyRefreshEvent(int iEventID, object args)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            PlayInfoData playInfoData = actor.GetPlayInfoData();
            if (playInfoData != null)
            {
                mLabelGold.text = playInfoData.mGold.ToString();
                int level = 1;
                if (playInfoData.mPlayerLevel > level)
                {
                    level = playInfoData.mPlayerLevel;
                }
            }
        }
    }

    /// <summary>
    /// Reloads the tank from TankSystem, then redraws only if the shop id from the event resolves
    /// to a known item. The buy button is hidden either way.
    /// </summary>
    private void HandleBuyItemFinishEvent(int iEventID, object args)
    {
        EventArgs_Buy_ShopItem_Finish eventArgs = (EventArgs_Buy_ShopItem_Finish)args;
        LMMonoSignleton<SampleTipsSgl>.GetInstance().OpenGoodNews(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_20), m3DAfterRoot, 3.0f);
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            TankSystem ts = actor.GetSubSystem<TankSystem>();
            if (ts != null)
            {
                mHeroItemInfo = ts.GetTankItemInfo(mHeroItemInfo.mTankID);
            }
        }

        //购买物品显示
        ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(eventArgs.mShopID);
        if (shopItem != null)
        {
            SetDisplay(mHeroItemInfo);
        }
        mWildBuyHeroBtnScript.gameObject.SetActive(false);
        if (mRoleUnLockEffectObj != null)
        {
            mRoleUnLockEffectObj.SetActive(false);
            mRoleUnLockEffectObj.SetActive(true);
        }
    }

    /// <summary>
    /// Redraws with the stored info. For an owned tank, SetDisplay reloads the record from
    /// TankSystem.
    /// </summary>
    private void HandleWearAttachmentFinishEvent(int iEventID, object args)
    {
        SetDisplay(mHeroItemInfo);
    }

    /// <summary>
    /// Switches the display to the tank id carried by the event, not necessarily the tank shown
    /// before.
    /// </summary>
    private void HandleAddTankEvent(int iEventID, object args)
    {
        EventArgs_AddTankEvent eventArgs = (EventArgs_AddTankEvent)args;
        mWildBuyHeroBtnScript.gameObject.SetActive(false);

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            TankSystem ts = actor.GetSubSystem<TankSystem>();
            if (ts != null)
            {
                mHeroItemInfo = ts.GetTankItemInfo(eventArgs.mTankID);
            }
        }
        SetDisplay(mHeroItemInfo);
    }

    /// <summary>
    /// Unsubscribes only when the manager instance already exists, then drops the scene references
    /// held by this component.
    /// </summary>
    private void OnDestroy()
    {
        if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_HERO_PROPERTY_UP, new EventNotify(HandlePropLvRefreshEvent));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, new EventNotify(HandleBuyItemFinishEvent));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_TANK_ATTACHMENT_WEARFINISH, new EventNotify(HandleWearAttachmentFinishEvent));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_ADD_MYTANK, new EventNotify(HandleAddTankEvent));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, new EventNotify(HandleCurrencyRefreshEvent));
        }
        mGuideArrowObj = null;
        mLabelHeroName = null;
        mLabelHeroDes = null;
        mHeroItemInfo = null;
        mTips = null;
        mTextureBg = null;
        mRoot = null;
        mBuyHeroBtnObj = null;
        mLabelBuyBtn = null;
        mSpriteBuyBtn = null;
        mWildBuyHeroBtnScript = null;
        mBuyHeroSkinObj = null;
        m3DAfterRoot = null;
        mLabelSkinCost = null;
        for (int i = 0; i < mLabelPropertyDes.Length; ++i)
        {
            mLabelPropertyDes[i] = null;
        }
        mLabelPropertyDes = null;
        mLabelAttackName = null;
        mLabelSuperName = null;
        mAttactTypeInfoObj = null;
        mArmorInfoObj = null;
        mSpriteUpLevelArrow = null;
        mBtnSelectBtn = null;
        mLabelEnergyNum = null;
        mLabelSkill1Property = null;
        mLabelSkill2Property = null;
        mLabelSkill3Property = null;
        mLabelUnLock = null;
        mSkinSelectObj = null;
        mRoleUnLockEffectObj = null;
        mSuperInfoObj = null;
        mUpLevelChipsBar = null;
        mLabelChips = null;
        mLabelUpNeedGold = null;
        mUpgradeBtn = null;
        mLabelAttactTypeInfo = null;
        mLabelArmorInfo = null;
        mLabelSuperInfo = null;
        mLabelPropertyAdd1 = null;
        mLabelPropertyAdd2 = null;
        mLabelPropertyAdd3 = null;
        mLabelArmorValue = null;
        mLabelSuperTitle = null;
        mLabelAttactTypeTitle = null;
        mLabelArmorTitle = null;
        mSpriteAttactType = null;
        mSpriteArmor = null;
        mAttactInfoObj = null;
        mInfoObj = null;
        mLabelAttactTitle = null;
        mLabelAttectInfo = null;
        mChangeSelectCard = null;
        mLabelAttactTypeValue = null;
        mShowmEnergyObj = null;
        mSelectButtonObj = null;
    }
}
