/*
 * Drives the home screen's top bar and mode entrances. Start registers handlers on the global
 * event manager, and each handler reads the current Actor's PlayInfoData and subsystems to refresh
 * currency labels, the level and experience bar, the season icon, red dots, tutorial guides and
 * medal progress toward the first chest. RefreshLockStatus turns global table entries into unlock
 * flags and requirement numbers kept in private fields. HandleMainTapClickEx later reads those
 * fields to either open a mode or show a tip naming the requirement, so until a lock refresh has
 * run every gated entrance answers with its tip. OnDestroy stops pending Invoke calls, removes
 * every handler Start added and clears the serialized references.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using GSProto;

/// <summary>
/// Derives from LMMonoSignleton&lt;MainTapScript&gt;, the same base this script uses to reach every
/// manager through GetInstance, so other code can reach this component the same way.
/// </summary>
public class MainTapScript 
    : LMMonoSignleton<MainTapScript>
{
    /// <summary>
    /// 主界面按钮入口
    /// </summary>
    public MainTapItemScript[] mMainTapItem;

    /// <summary>
    /// 等级文本
    /// </summary>
    public UILabel mPlayerLabelLevel;

    /// <summary>
    /// Shows "current/needed" experience, or "max" once current experience reaches the requirement
    /// of the current level.
    /// </summary>
    public UILabel mPlayerLevelDesUILabel;

    /// <summary>
    /// Experience bar whose x scale is the experience fraction: 30 of 120 gives 0.25, and it is 1
    /// at max.
    /// </summary>
    public UISprite mPlayerLevelUISprite;

    /// <summary>
    /// This label and the next three are not written directly on refresh; their values go through a
    /// WildNumAnimationScript on the same object, and a label without one is left unchanged.
    /// </summary>
    public UILabel mLabelGold;

    public UILabel mLabelDiamond;

    /// <summary>
    /// Receives PlayInfoData.mIron.
    /// </summary>
    public UILabel mLabelSteel;

    /// <summary>
    /// Receives PlayInfoData.mSource.
    /// </summary>
    public UILabel mLabelEnergy;

    /// <summary>
    /// 天梯战奖杯数量
    /// </summary>
    public UILabel mCupNum;

    /// <summary>
    /// Medal count label. BoxItemAnimation parses its text as a float every frame, so it must only
    /// ever hold plain numeric text.
    /// </summary>
    public UILabel mWinpointNum;

    /// <summary>
    /// 玩家头像
    /// </summary>
    public UITextureInfo mTextureInfo;

    /// <summary>
    /// Read by fixed index 0 to 6, so it needs at least seven entries. Entries 0 and 3 follow the
    /// battle level unlock, 1 and 4 the edit level unlock, and 2, 5 and 6 the commander tank
    /// unlock. Entries 0, 1 and 2 are also the start points of the medal fly animation.
    /// </summary>
    public UISprite[] mEntranceBg;

    /// <summary>
    /// Chat red dot. It is shown when the chat event reports new messages, or when a captain or
    /// vice captain has pending team applications.
    /// </summary>
    public GameObject mRedObj;

    /// <summary>
    /// Shown and hidden in turn by the HideEffect loop.
    /// </summary>
    public GameObject[] EffectObj;

    public GameObject mMailRedObj;

    /// <summary>
    /// 战车人物红点
    /// </summary>
    public GameObject mHeroRedObj;

    /// <summary>
    /// 玩家头像的红点
    /// </summary>
    public GameObject mHeadRedObj;

    /// <summary>
    /// Follows bIsRed of achievement events whose item type is 2.
    /// </summary>
    public GameObject mLevelLineRedObj;

    /// <summary>
    /// Progress toward the first chest's iMedalToOpen, always clamped to the range 0 to 1.
    /// </summary>
    public UIProgressBar mBoxItemProgress;

    /// <summary>
    /// 距离免费宝箱 [ 倒计时 ]时间显示。
    /// </summary>
    public UILabel mLabelTimeDsc;

    /// <summary>
    /// Text is formatted with the commander tank requirement on every lock refresh.
    /// </summary>
    public UILabel mLabelTankCount;

    /// <summary>
    /// Text is formatted with the edit unlock level on every lock refresh.
    /// </summary>
    public UILabel mLabelTankLevel;

    private int mDscTime = 0;

    /// 指挥官
    public GameObject[] mCommanderObj;

    /// <summary>
    /// Pair where entry 0 is the unlocked look and entry 1 the locked look; the unlocked look needs
    /// both the level and the tank count requirement.
    /// </summary>
    public GameObject[] mChampionshipObj;

    /// <summary>
    /// Same pair layout as mChampionshipObj, switched only by the battle level requirement.
    /// </summary>
    public GameObject[] mBattleObj;

    /// <summary>
    /// Active only while the commander mode is unlocked, and entrance 5 is hidden in its place.
    /// </summary>
    public GameObject mCrane;

    public GameObject mGoldIconObj;

    public GameObject mDiamondIconObj;

    /// <summary>
    /// Receives the season points on each currency refresh.
    /// </summary>
    public WildSeasonLevelScript mSeasonLevel;

    /// <summary>
    /// Indexed by the numeric value of an enGuide, so it needs an entry for every guide value that
    /// can reach the head of the guide list.
    /// </summary>
    public GameObject[] mGuideObjs;

    /// <summary>
    /// Chat bubble that plays "GuideStart". Clicking it through OnGuideChatClick hides it and
    /// reveals the matching guide object.
    /// </summary>
    public Animator mGuideChatAnimtor;

    public UILabel mGuideChatLabel;

    /// <summary>
    /// 免费宝箱剩余时间[单位：秒]
    /// </summary>
    private int iFreeChestLeftTime = 0;

    /// 解锁指挥官 条件达成
    private bool bTankCountOk;

    /// <summary>
    /// True once the player level reaches KEY_EDIT_UNLOCK_LEVEL; it gates both the Map and the
    /// Championship entrances.
    /// </summary>
    private bool bPlayerLevelOk;

    /// 解锁编辑关 条件达成
    private bool bPlayerTankCountOk;

    /// 解锁对战 条件达成
    private bool bPlayerBattleLevelOk;

    /// 解锁[对决模式]需要的玩家等级_表格配置 
    private int mOpenLevel;

    /// 解锁[对战]需要的玩家等级_表格配置
    private int mBattleOpenLevel;

    /// 解锁[编辑关]需要的玩家等级_表格配置
    private int mOpenTankCount;





    // ----------------------------------------------
    // 初始化

    public enType_HomeTap mEnType = enType_HomeTap.enType_HomeTap_Battle;

    /// <summary>
    /// Sprite name comes from the season point level item that matches the player's season points.
    /// </summary>
    public UISprite mSeasonLevelSprite;

    /// <summary>
    /// Copy of the commander tank requirement, kept from the last lock refresh.
    /// </summary>
    private int mOpenCount;

    /// <summary>
    /// Phase of the HideEffect loop: true means the next call shows the effects.
    /// </summary>
    bool isShowEffact = true;

    /// <summary>
    /// Start subscribes the handlers before it sends the asset query below, so a reply raised as
    /// one of these events finds its handler already in place.
    /// </summary>
    void Start()
    {
        Debug.Log("MainTap Start");
        
        // Each subscription is preceded by removing the same handler, so an event never ends up
        // registered twice for it. OnDestroy removes this same set of fifteen.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleCurrencyRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleCurrencyRefreshEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, HandleChatRedEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, HandleChatRedEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_HEADITEM_SELECT, HandleActorSelectHeadEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_HEADITEM_SELECT, HandleActorSelectHeadEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_JOIN_ROOM, HandleJoinRoomEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_JOIN_ROOM, HandleJoinRoomEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, HandleCreateRoomEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, HandleCreateRoomEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_HERO_REDPOINT, HandleHeroNoticeEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_HERO_REDPOINT, HandleHeroNoticeEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAINTAP_CHANGE, HandleMainTapChangeEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAINTAP_CHANGE, HandleMainTapChangeEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAINTAP_SHOPTOBOTTOM, HandleMainTapChangeShopBottomEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAINTAP_SHOPTOBOTTOM, HandleMainTapChangeShopBottomEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, HandleMailNoticeEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, HandleMailNoticeEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_GETUSERINFO, HandleDateRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_GETUSERINFO, HandleDateRefreshEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_ASSETS, HandleQueryAssetsEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_ASSETS, HandleQueryAssetsEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyShopFinishEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyShopFinishEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandlePleryInfoRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandlePleryInfoRefreshEvent);

        // With no actor yet, no asset query is sent and the tank check is skipped.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            TankSystem TankSystem = actor.GetSubSystem<TankSystem>();
            if (TankSystem != null)
            {
                TankSystem.SendQueryAssetsRequest();
                TankSystem.GetTankIsCanUp();
            }
        }


        // 不需要转阿拉伯字符
        mPlayerLabelLevel.mForceNoArabic = true;
        // The currency labels join the level label in keeping non-Arabic digits.
        mLabelGold.mForceNoArabic = true;
        mLabelDiamond.mForceNoArabic = true;
        mLabelSteel.mForceNoArabic = true;
        mLabelEnergy.mForceNoArabic = true;



        // init runs last, after listeners and label settings are in place, because it opens the
        // home page and may show prompts.
        init();
    }
    /// <summary>
    /// 初始化
    /// 1.主界面按钮入口的回调。
    /// </summary>
    public void init()
    {
        // 点击主界面按钮的回调
        for (int i = 0; i < mMainTapItem.Length; i++)
            mMainTapItem[i].Init(HandleMainTapClick);

        // The home page opens only after every tab item has been given HandleMainTapClick as its
        // click callback.
        LMMonoSignleton<HomePageScript>.GetInstance().Open();

		
        //刷新
		LMMonoSignleton<LoginManager>.GetInstance().SetLive();

        // Ends start-up by showing either the rename prompt or the announcement.
        HintMessage();
    }

    /// <summary>
    /// Checks the saved nickname once per UIRootCacheManager flag. A name longer than six
    /// characters whose first six are "PLAYER", for example "PLAYER1234", opens the rename box. Any
    /// name over six characters sets the flag and returns without the announcement. A name of six
    /// characters or fewer, "PLAYER" included, goes to the announcement and leaves the flag unset,
    /// so the check repeats on a later call.
    /// </summary>
    private void HintMessage()
    {
        if (!LMMonoSignleton<UIRootCacheManager>.GetInstance().IsCheakName)
        {
            string nikName = PlayerPrefs.GetString(LocalConstKey.NickName, string.Empty);
            // An empty or missing saved name has length 0 and falls through to the announcement.
            if (nikName.Length > 6)
            {
                nikName = nikName.Substring(0, 6);
                Debug.Log("name" + nikName);
                if (nikName == "PLAYER")
                {
                    LMMonoSignleton<UIReNameMessageBoxSgl>.GetInstance().Open(false);
                }
                LMMonoSignleton<UIRootCacheManager>.GetInstance().IsCheakName = true;
                return;
            }
            else
            {
                // 去公告了
                LMMonoSignleton<LoginManager>.GetInstance().SetAnnouncement();
            }
        }
        else
        {
            // 去公告了
            LMMonoSignleton<LoginManager>.GetInstance().SetAnnouncement();
        }
    }

    /// <summary>
    /// 单机游戏
    /// </summary>
    public void OnClickInitialskill()
    {
        // 判断能否开启指挥官模式
        if (TankCountOk(4))
        {
            // Plays the battle sound and then loads the commander map. Unlike the Commander tab,
            // this path counts owned tanks afresh instead of reading the cached bTankCountOk.
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_BATTLE);

            LMMonoSignleton<LoginManager>.GetInstance().LoadDiyMapScene(eMapMode.eBMD_Commander);
        }
        else
        {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_23), null, 3);
        }
    }
    // 获得，指定战车位上拿到的解锁属性
    private bool TankCountOk(int iCurColumnID)
    {
        // Counts the tanks whose mIsGet is set in the full Type_Card_None list and compares the
        // count with the integer parsed from mValue1 of KEY_COMMANDER_UNLOCK_TANK. For example,
        // three owned tanks against a value of "4" gives false.
        int Count = 0;
        // 获取所有战车
        List<TankItemInfo> TankItemInfoList = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().GetTankItemInfoList(Type_Card.Type_Card_None);
        for (int i = 0; i < TankItemInfoList.Count; i++)
        {
            // 如果有解锁
            if (TankItemInfoList[i].mIsGet)
            {
                Count++;
            }
        }

        // int.Parse throws a FormatException if mValue1 is not integer text.
        if (Count >= int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_COMMANDER_UNLOCK_TANK).mValue1))
        {
            return true;
        }
        return false;
    }
    public GameObject GetGoldObj()
    {
        return mGoldIconObj;
    }
    public GameObject GetDiamondObj()
    {
        return mDiamondIconObj;
    }
    /// <summary>
    /// Seconds left on the free chest, as last copied from PlayInfoData by a currency refresh or an
    /// asset query; it is 0 before either has run.
    /// </summary>
    public int GetFreeChestLeftTime()
    {
        return iFreeChestLeftTime;
    }

    // 系统设置
    public void OnSettingClick()
    {
        LMMonoSignleton<WildSettingSgl>.GetInstance().Open();
    }

    /// <summary>
    /// 玩家信息(头像)
    /// </summary>
    public void OnPlayerInfoClick()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.LogError(" Actor is null ！！！ ");
        }
        // Opens the profile view for the local player's own UUID.
        LMMonoSignleton<WildActorSgl>.GetInstance().Open(actor.GetPlayInfoData().mUUID);
    }

    // 商店钻石购买 1
    public void OnShopClick()
    {
        // Takes the same path as the shop tab button, so the shop opens on its default chest
        // section.
        HandleMainTapClick(enType_HomeTap.enType_HomeTap_Shop);
    }

    // 商店钻石购买 2
    public void OnGetMoreGoldClick()
    {
        // Routed through EVENT_MAINTAP_SHOPTOBOTTOM so that HandleMainTapChangeShopBottomEvent
        // passes the gold section on to HandleMainTapClickEx. Only enShopType is filled in here.
        EventArgs_MainTap_ChangeEnType bottomargs = new EventArgs_MainTap_ChangeEnType();
        bottomargs.enShopType = enMessageGetMoreType.enType_Gold;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAINTAP_SHOPTOBOTTOM, bottomargs);
    }

    // 商店钻石购买 3
    public void OnGetMoreDiomondClick()
    {
        // Same route as OnGetMoreGoldClick, with the diamond section.
        EventArgs_MainTap_ChangeEnType bottomargs = new EventArgs_MainTap_ChangeEnType();
        bottomargs.enShopType = enMessageGetMoreType.enType_Diamond;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAINTAP_SHOPTOBOTTOM, bottomargs);
    }




    // ------------------------------------
    // 事件

    /// <summary>
    /// 点击主界面按钮之二
    /// </summary>
    public void HandleMainTapChangeEvent(int iEventID, object args)
    {
        // args must be an EventArgs_MainTap_ChangeEnType; any other type makes this cast throw.
        EventArgs_MainTap_ChangeEnType enTypeArgs = (EventArgs_MainTap_ChangeEnType)args;

        
        HandleMainTapClick(enTypeArgs.enType);
    }

    /// <summary>
    /// 点击主界面按钮之二
    /// </summary>
    public void HandleMainTapChangeShopBottomEvent(int iEventID, object args)
    {
        EventArgs_MainTap_ChangeEnType enTypeArgs = (EventArgs_MainTap_ChangeEnType)args;


        // Unlike HandleMainTapChangeEvent, this handler forwards the shop section as well, so the
        // shop opens on that section.
        HandleMainTapClickEx(enTypeArgs.enType, enTypeArgs.enShopType);
    }
   
    public void RefeshMainMenu(enType_HomeTap enType)
    {
        mEnType = enType_HomeTap.enType_HomeTap_Null;
        HandleMainTapClick(enType);
    }


    /// <summary>
    /// 点击主界面按钮
    /// </summary>
    public void HandleMainTapClick(enType_HomeTap enType)
    {
        // Plain tab clicks always open the shop on the chest section.
        HandleMainTapClickEx(enType, enMessageGetMoreType.enType_Chest);
    }

    /// <summary>
    /// Resets the UI root cache, records the requested tab and dispatches on it. Gated modes read
    /// the flags and requirement numbers cached by the last RefreshLockStatus. A locked mode shows
    /// a tip made of a localized prefix followed by the formatted requirement.
    /// </summary>
    public void HandleMainTapClickEx(enType_HomeTap enType, enMessageGetMoreType enShopType = enMessageGetMoreType.enType_Chest)
    {
        // Runs on every switch, including locked attempts and the default case.
        LMMonoSignleton<UIRootCacheManager>.GetInstance().Initlize();

        // Assigned before any lock check, so mEnType holds the requested tab even when that mode
        // turns out to be locked.
        mEnType = enType;
        switch (enType)
        {
            // 商店
            case enType_HomeTap.enType_HomeTap_Shop:
                LMMonoSignleton<WildShopSgl>.GetInstance().Open(enShopType);
                break;

            // 战车
            case enType_HomeTap.enType_HomeTap_Role:
                LMMonoSignleton<WildRoleSgl>.GetInstance().Open();
                break;

            // 对战
            case enType_HomeTap.enType_HomeTap_Battle:

                
                if (bPlayerBattleLevelOk)
                {
                    LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_BATTLE);

                    LMMonoSignleton<WildBattleSgl>.GetInstance().Open();
                }
                else
                {
                    // For example, with mBattleOpenLevel at 5 the tip is the waiting-time prefix
                    // followed by KEY_MODE_UNLOCK_DESC formatted with 5.
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EXCEPT_WAITINGTIME_JUESHA) + string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MODE_UNLOCK_DESC), mBattleOpenLevel), null, 3);
                }
                break;

            // 团队
            case enType_HomeTap.enType_HomeTap_Social:
                LMMonoSignleton<WildSocialSgl>.GetInstance().Open();
                break;

            // 活动
            case enType_HomeTap.enType_HomeTap_New:
                LMMonoSignleton<WildActivitySgl>.GetInstance().Open();
                break;

            // 道具「指挥官」-> 战术
            // UI上 ——> 「竞速」
            case enType_HomeTap.enType_HomeTap_Commander:
                // The table value is parsed here only for the tip text; whether the mode opens
                // depends on the cached bTankCountOk.
                int TankCount = int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_COMMANDER_UNLOCK_TANK).mValue1);
                if (bTankCountOk)
                {
                    LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_BATTLE);

                    LMMonoSignleton<LoginManager>.GetInstance().LoadDiyMapScene(eMapMode.eBMD_Commander);
                }
                else
                {
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EXCEPT_WAITINGTIME_TUANZHAN) + string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD40), TankCount), null, 3);
                }
                break;

            // 道具「编辑」 -> 关卡
            // UI上 ————> 【挑战】
            case enType_HomeTap.enType_HomeTap_Map:
                // Needs only the level requirement, and loads the same eMM_DiyChampionship scene
                // mode as the Championship tab.
                if (bPlayerLevelOk)
                {
                    LMMonoSignleton<LoginManager>.GetInstance().LoadDiyMapScene(eMapMode.eMM_DiyChampionship);
                }
                else
                {
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EXCEPT_WAITINGTIME_JUESHA) + string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MODE_UNLOCK_DESC), mOpenLevel), null, 3);
                }
                break;

            // 道具「冠军」 -> 关卡（对决模式）
            // UI上 ————> 【对战】
            case enType_HomeTap.enType_HomeTap_Championship:
                // Checks the level first and the tank count second, so a player missing both sees
                // the level tip.
                if (bPlayerLevelOk)
                {
                    // 关卡制作
                    if (bPlayerTankCountOk)
                    {
                        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_BATTLE);

                        LMMonoSignleton<LoginManager>.GetInstance().LoadDiyMapScene(eMapMode.eMM_DiyChampionship);
                    }
                    else
                    {
                        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EXCEPT_WAITINGTIME_TUANZHAN) + string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD40), mOpenTankCount), null, 3);
                    }
                }
                else
                {
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EXCEPT_WAITINGTIME_JUESHA) + string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MODE_UNLOCK_DESC), mOpenLevel), null, 3);
                }
                break;
            // 主菜单
            default:
                // Covers the remaining values, Null included; for these only the cache reset and
                // the mEnType assignment take effect.
                break;
        }
    }

    /// <summary>
    /// 赛季排位
    /// </summary>
    public void OnSeasonViewClick()
    {
        LMMonoSignleton<WildSeasonRewardViewSgl>.GetInstance().Open();
    }

    /// <summary>
    /// Self-rescheduling toggle. It sets every EffectObj to the current phase, waits 2 seconds
    /// after showing and 5 seconds after hiding, then flips the phase, so the effects are visible
    /// for 2 seconds out of every 7. RefreshLockStatus starts it, and CancelInvoke in OnDestroy
    /// stops it.
    /// </summary>
    private void HideEffect()
    {
        foreach (GameObject obj in EffectObj)
        {
            obj.SetActive(isShowEffact);
        }

        if (isShowEffact)
        {
            // Invoke and IsInvoking find the method by its name string, so renaming HideEffect
            // means changing these strings as well.
            Invoke("HideEffect", 2);
        }
        else 
        {
            Invoke("HideEffect", 5);
        }
        isShowEffact = !isShowEffact;
    }

    /// <summary>
    /// Hides every guide object, then looks at the first pending guide. Its text key is 1263 plus
    /// the guide's enum value, so a value of 3 reads key 1266. Non-empty text is shown in the chat
    /// bubble; empty text skips the bubble and reveals the guide object at once.
    /// </summary>
    public void DoGuide()
    {
        for (int i = 0; i < mGuideObjs.Length; i++)
        {
            mGuideObjs[i].SetActive(false);
        }

        if (LMMonoSignleton<GuideManager>.GetInstance().mGuideList.Count > 0)
        {
            string strShow = LMMonoSignleton<LocManager>.GetInstance().GetText(1263 + (int)LMMonoSignleton<GuideManager>.GetInstance().mGuideList[0]);
            if (strShow != string.Empty)
            {
                mGuideChatAnimtor.gameObject.SetActive(true);
                mGuideChatLabel.text = strShow;
                mGuideChatAnimtor.Play("GuideStart");
            }
            else
            {
                OnGuideChatClick();
            }
        }
    }

    /// <summary>
    /// Hides the bubble, then activates the guide object whose index equals the numeric value of
    /// the first pending guide. Nothing is activated if the list has emptied since DoGuide ran.
    /// </summary>
    public void OnGuideChatClick()
    {
        mGuideChatAnimtor.gameObject.SetActive(false);

        if (LMMonoSignleton<GuideManager>.GetInstance().mGuideList.Count > 0)
        {
            mGuideObjs[(int)LMMonoSignleton<GuideManager>.GetInstance().mGuideList[0]].SetActive(true);
        }
    }

    /// <summary>
    /// 1.玩家信息刷新的回调。
    /// </summary>
    private void HandleCurrencyRefreshEvent(int iEventID, object args)
    {
        // Reloads the top bar from PlayInfoData: the four currencies through their number
        // animations, the free chest time, the portrait, the level and experience bar, and the
        // season display. Levels above 8 clear every guide. The cup count is set last, whenever an
        // actor exists.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            PlayInfoData info = actor.GetPlayInfoData();
            if (info != null)
            {
                WildNumAnimationScript animaiton = mLabelGold.GetComponent<WildNumAnimationScript>();
                if (animaiton != null)
                    animaiton.SetCurNum(info.mGold);

                animaiton = mLabelDiamond.GetComponent<WildNumAnimationScript>();
                if (animaiton != null)
                    animaiton.SetCurNum(info.mDiamond);

                animaiton = mLabelSteel.GetComponent<WildNumAnimationScript>();
                if (animaiton != null)
                    animaiton.SetCurNum(info.mIron);

                animaiton = mLabelEnergy.GetComponent<WildNumAnimationScript>();
                if (animaiton != null)
                    animaiton.SetCurNum(info.mSource);
          
                iFreeChestLeftTime = info.mFreeChestTime;

                // A portrait ID of 0 means none has been chosen, so head icon 1 is shown instead.
                if (info.mPortraitID == 0)
                {
                    mTextureInfo.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(1), true);
                }
                else
                {
                    mTextureInfo.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(info.mPortraitID), true);
                }
                // The level is floored at 1, so a 0 or negative value still shows and looks up
                // level 1.
                int iCurPlayerLevel = 1;
                if (info.mPlayerLevel > iCurPlayerLevel)
                {
                    iCurPlayerLevel = info.mPlayerLevel;
                }

                // 8级后玩家没法再做引导
                if (iCurPlayerLevel > 8)
                {
                    LMMonoSignleton<GuideManager>.GetInstance().ReMoveAllGuide();
                }

                mPlayerLabelLevel.text = iCurPlayerLevel.ToString();

                // Experience is floored at 0 before it is compared and divided.
                int iCurPlayerExp = 0;
                if (info.mCurPlayerExp > iCurPlayerExp)
                {
                    iCurPlayerExp = info.mCurPlayerExp;
                }
                // With no ExpItem for this level, the label and bar keep whatever they showed
                // before.
                FenbeNex.ExpItem PlayerExpItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetExpItem(iCurPlayerLevel);
                if (PlayerExpItem != null)
                {
                    // Experience of 120 against a requirement of 120 shows "max" with a full bar;
                    // 30 against 120 shows "30/120" with the bar at 0.25. A requirement of 0
                    // always takes the "max" branch, so the division below never sees 0.
                    if (iCurPlayerExp >= PlayerExpItem.mPlayerExp)
                    {
                        mPlayerLevelDesUILabel.text = "max";
                        mPlayerLevelUISprite.transform.localScale = new Vector3(1, 1, 1);
                    }
                    else
                    {
                        mPlayerLevelDesUILabel.text = iCurPlayerExp + "/" + PlayerExpItem.mPlayerExp;
                        mPlayerLevelUISprite.transform.localScale = new Vector3((float)iCurPlayerExp / PlayerExpItem.mPlayerExp, 1, 1);
                    }                    
                }

                //天梯战等级
                mSeasonLevel.SetDisplay(info.mSeasonPoints);


                //新赛季奖杯奖励
                int index = LMMonoSignleton<PlayerFactory>.GetInstance().GetPlayerSeasonPointLevelByNum(info.mSeasonPoints);
                // The level index found from the season points selects the icon. The item must
                // exist, because its mSeasonIcon is read without a null check.
                FenbeNex.SeasonPointlevelItem NewWardItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetSeasonPointLevelItemByLevel(index);              

               mSeasonLevelSprite.spriteName = NewWardItem.mSeasonIcon;
            }

            // This sits outside the info null check and fetches PlayInfoData again to update the
            // cup count.
            mCupNum.text = actor.GetPlayInfoData().mCapNum.ToString(); 

        } 
    }

    /// <summary>
    /// Recomputes the owned tank count and the player level, compares them with four table values,
    /// and stores the resulting flags and requirements for HandleMainTapClickEx. It then switches
    /// the locked and unlocked visuals, tints the entrances, adds or removes guides, and starts the
    /// effect loop. For example, 4 owned tanks against a commander value of 4 unlocks Commander,
    /// and level 3 against an edit level of 5 keeps Map and Championship locked.
    /// </summary>
    private void RefreshLockStatus(int iEventID = 0, object args = null)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            int iCount = getTankCount();
            // Non-null args are cast to EventArgs_AddTankEvent. The announced tank counts as owned
            // if the list lacks it or does not yet mark it as got, so 3 owned tanks plus a new one
            // gives 4.
            if (args != null)
            {
                EventArgs_AddTankEvent addargs = (EventArgs_AddTankEvent)args;
                TankSystem system = actor.GetSubSystem<TankSystem>();
                if (system != null)
                {
                    TankItemInfo item = system.GetTankItemInfo(addargs.mTankID);
                    if (item != null)
                    {
                        if (!item.mIsGet)
                        {
                            iCount += 1;
                        }
                    }
                    else
                    {
                        iCount += 1;
                    }
                }
            }

            // All four requirements are parsed from the tables on every call, so a table change
            // shows up at the next refresh.
            int OpenCount = int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_COMMANDER_UNLOCK_TANK).mValue1);
            int iCurPlayerLevel = 1;
            if (actor.GetPlayInfoData().mPlayerLevel > iCurPlayerLevel)
            {
                iCurPlayerLevel = actor.GetPlayInfoData().mPlayerLevel;
            }

            int mTankOpenCount = int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_EDIT_UNLOCK_TANK).mValue1);
            int mTankOpenLevel = int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_EDIT_UNLOCK_LEVEL).mValue1);
            int mBattleOpenLevel = int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_BATTLE_UNLOCK_LEVEL).mValue1);

            mLabelTankCount.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD40), OpenCount);
            mLabelTankLevel.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_RULE6), mTankOpenLevel);

            // Each comparison uses greater-than-or-equal, so meeting a requirement exactly unlocks
            // the mode.
            bTankCountOk = iCount >= OpenCount;
            bPlayerLevelOk = iCurPlayerLevel >= mTankOpenLevel;
            bPlayerBattleLevelOk = iCurPlayerLevel >= mBattleOpenLevel;
            bPlayerTankCountOk = iCount >= mTankOpenCount;

            mOpenCount = OpenCount;
            mOpenLevel = mTankOpenLevel;
            mOpenTankCount = mTankOpenCount;
            this.mBattleOpenLevel = mBattleOpenLevel;

            mCommanderObj[0].SetActive(bTankCountOk);
            mCommanderObj[1].SetActive(!bTankCountOk);

            // Championship shows as unlocked only when both the tank count and the level
            // requirement are met.
            if (bPlayerTankCountOk && bPlayerLevelOk)
            {
                mChampionshipObj[0].SetActive(true);
                mChampionshipObj[1].SetActive(false);
            }
            else
            {
                mChampionshipObj[0].SetActive(false);
                mChampionshipObj[1].SetActive(true);
            }

            mBattleObj[0].SetActive(bPlayerBattleLevelOk);
            mBattleObj[1].SetActive(!bPlayerBattleLevelOk);

            mCupNum.text = actor.GetPlayInfoData().mCapNum.ToString(); 

            // Once the edit tank count is met, the battle and second level-line guides are
            // removed, and each defense guide is added when IsGuideFinish returns true for it.
            if (bPlayerTankCountOk)
            {
                LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattle, true);
                LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideSecondLevelLine, true);
                if(LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideBattleDefense))
                {
                    LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideBattleDefense);
                }
                if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideBattleDefenseTower))
                {
                    LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideBattleDefenseTower);
                }
                if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideBattleDefenseUpgrade))
                {
                    LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideBattleDefenseUpgrade);
                }
                
            }
            // Once the commander tank count is met, each commander guide is added when
            // IsGuideFinish returns true for it.
            if (bTankCountOk)
            {
                if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideBattleCommander))
                {
                    LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideBattleCommander);
                }
                if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideBattleCommanderTower))
                {
                    LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideBattleCommanderTower);
                }
                if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideBattleCommanderUpgrade))
                {
                    LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideBattleCommanderUpgrade);
                }
            }

            // When the level requirement is met, entrances 1 and 4 go back to white, and the
            // effect loop starts only if no HideEffect call is already pending, so repeated
            // refreshes do not stack timers.
            if (bPlayerLevelOk)
            {
                mEntranceBg[1].color = Color.white;
                mEntranceBg[4].color = Color.white;
                if (!this.IsInvoking("HideEffect"))
                {
                    HideEffect();
                }
            }
            else
            {
                // Locked entrances are dimmed to a grey of 0.8 on each channel.
                mEntranceBg[1].color = new Color(0.8f, 0.8f, 0.8f);
                mEntranceBg[4].color = new Color(0.8f, 0.8f, 0.8f);
            }


            if (bTankCountOk)
            {
                mEntranceBg[2].color = Color.white;
                mEntranceBg[5].color = Color.white;
                mEntranceBg[6].color = Color.white;
                
                // When Commander is unlocked, entrance 5 is hidden and the crane is shown in its
                // place.
                mEntranceBg[5].gameObject.SetActive(false);
                mCrane.gameObject.SetActive(true);
            }
            else
            {
                mCrane.gameObject.SetActive(false);
                mEntranceBg[2].color = new Color(0.8f, 0.8f, 0.8f);
                mEntranceBg[5].color = new Color(0.8f, 0.8f, 0.8f);
                mEntranceBg[6].color = new Color(0.8f, 0.8f, 0.8f);
                
            }

            if (bPlayerBattleLevelOk)
            {
                mEntranceBg[0].color = Color.white;
                mEntranceBg[3].color = Color.white;
                
            }
            else
            {
                mEntranceBg[0].color = new Color(0.8f, 0.8f, 0.8f);
                mEntranceBg[3].color = new Color(0.8f, 0.8f, 0.8f);
            }
        }

    }

    /// <summary>
    /// When PlayerSystem holds a cached win source and a positive cached gain, the count shown
    /// before the gain is animated up to the full medal count. The medals fly from the entrance
    /// that matches the source, and the source is cleared so this runs once. Otherwise, when no fly
    /// animation object exists, the label and bar snap to the final medal count. Nothing happens
    /// without an actor, a PlayerSystem, the number animation or at least one chest.
    /// </summary>
    private void RefreshWinpoint()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            PlayerSystem system = actor.GetSubSystem<PlayerSystem>();
            if (system != null)
            {
                WildNumAnimationScript animaiton = mWinpointNum.GetComponent<WildNumAnimationScript>();

                if (animaiton != null)
                {
                    PlayInfoData playerinfo = actor.GetPlayInfoData();
                    if (playerinfo != null && playerinfo.mChestList.Count > 0)
                    {
                        List<ChestItem> chestItemList = playerinfo.mChestList;
                        if (system.mCacheWinpointSource != RoomGameRule.enRoomGameRule_None && system.mCacheWinpointNum > 0)
                        {   
                            // With 25 medals and a cached gain of 5, the count before the gain is
                            // 20. Against a requirement of 30 the bar starts at about 0.67 and the
                            // progress coroutine is started, because 20 is below 30.
                            int iWinpoint = playerinfo.mMedalCount - system.mCacheWinpointNum;
                            
                            // Uses the first chest's requirement.
                            mBoxItemProgress.value = Mathf.Clamp01((float)iWinpoint / chestItemList[0].iMedalToOpen);
                            animaiton.SetCurNum(iWinpoint);
                            
                            if (iWinpoint < chestItemList[0].iMedalToOpen)
                            {
                                StartCoroutine(BoxItemAnimation(iWinpoint, playerinfo.mMedalCount, chestItemList[0].iMedalToOpen));
                            }

                            Transform loc;
                            switch (system.mCacheWinpointSource)
                            {
                                case RoomGameRule.enRoomGameRule_DIYChampionship:
                                    loc = mEntranceBg[1].transform;
                                    break;
                                case RoomGameRule.enRoomGameRule_Commander:
                                    loc = mEntranceBg[2].transform;
                                    break;
                                default:
                                    loc = mEntranceBg[0].transform;
                                    break;
                            }
                            // The source is cleared before the animation opens, so the next
                            // refresh cannot replay it. While the animation object exists, the
                            // else branch below leaves the label alone as well.
                            system.mCacheWinpointSource = RoomGameRule.enRoomGameRule_None;
                            // The entrance chosen above is the start point of the fly animation
                            // and mWinpointNum is its target.
                            LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Winpoint, 10,loc , mWinpointNum.transform, null, 150, 50);

                            animaiton.SetNum(playerinfo.mMedalCount, enSound.KEY_GET_MEDAL);
                        }
                        else if (LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().GetPrefaObj() == null)
                        {
                            StopCoroutine("BoxItemAnimation");

                            animaiton.SetCurNum(playerinfo.mMedalCount);
                            mWinpointNum.text = playerinfo.mMedalCount.ToString();
                            // The progress here is based on the full medal count, clamped to 1
                            // once the requirement is reached.
                            mBoxItemProgress.value = Mathf.Clamp01((float)playerinfo.mMedalCount / chestItemList[0].iMedalToOpen);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 8. 赛季更新刷新的回调。
    /// 7. 赛季状态刷新的回调。
    /// 6. 系统时间刷新的回调。
    /// 4. 主页与赛季状态的回调。
    /// </summary>
    private void HandleDateRefreshEvent(int iEventID = 0, object args = null)
    {
        // Shared refresh for user info, asset query and shop purchase events. The args go straight
        // to RefreshLockStatus, so they must be null or an EventArgs_AddTankEvent.
        RefreshLockStatus(iEventID, args);
        RefreshWinpoint();
    }

    /// <summary>
    /// Waits one second, then each frame reads the medal label and moves the bar to that value over
    /// the requirement, until the label reaches mMedalCount. The loop depends on the number
    /// animation counting the label up to that total. The box-ready sound plays if the final total
    /// reaches the requirement.
    /// </summary>
    IEnumerator BoxItemAnimation(int iStartCount, int mMedalCount, int iMedalToOpen)
    {
        yield return new WaitForSeconds(1f);

        // float.Parse throws if the label holds anything other than numeric text.
        float startcount = float.Parse(mWinpointNum.text);
        while (startcount < mMedalCount)
        {
            // The bar uses the value read on the previous frame, so it trails the label by one
            // frame.
            mBoxItemProgress.value = Mathf.Clamp01(startcount / iMedalToOpen);
            startcount = float.Parse(mWinpointNum.text);
            yield return null;
        }
        if (mMedalCount >= iMedalToOpen)
        {
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_BOX_READY);
        }
    }

    /// <summary>
    /// 9. 资产查询返回的回调。
    /// </summary>
    private void HandleQueryAssetsEvent(int iEventID, object args)
    {
        // Copies the free chest time. If a chest exists and the medals already reach the next
        // sequence chest's requirement, it swaps the second oil guide for the open-box guide. It
        // then runs the full date refresh with no args.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            PlayInfoData info = actor.GetPlayInfoData();
            if (info != null)
            {
                iFreeChestLeftTime = info.mFreeChestTime;

                // The Count check comes first, so GetSequenceChest is only called when the chest
                // list is not empty.
                if (info.mChestList.Count > 0 && info.mMedalCount >= info.GetSequenceChest().iMedalToOpen)
                {
                    if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideSecondBattleOil))
                    {
                        LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideSecondBattleOil, true);
                    }
                    if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideOpenBox))
                    {
                        LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideOpenBox);
                    }
                }
            }
        }
        // Runs even when no actor exists; both refresh steps check for the actor themselves.
        HandleDateRefreshEvent(0, null);
    }

    private void HandleBuyShopFinishEvent(int iEventID, object args)
    {
        HandleDateRefreshEvent(0, null);
    }

    private void HandlePleryInfoRefreshEvent(int iEventID, object args)
    {
        // A player info refresh only recomputes the locks; the medal display is left as it is.
        RefreshLockStatus(0, null);
    }



    /// <summary>
    /// Keeps only the rule infos whose iId has a GameEntryItem in PlayerFactory, then collects
    /// every game entry item into a second list.
    /// </summary>
    private void HandleBattleRefreshEvent(int iEventID, object args)
    {
        EventArgs_BattleColumnEvent bargs = (EventArgs_BattleColumnEvent)args;

        List<GSProto.RuleInfo> RuleInfos = new List<GSProto.RuleInfo>();
        for (int i = 0; i < bargs.data.szRuleInfo.Count; i++)
        {
            FenbeNex.GameEntryItem item = LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(bargs.data.szRuleInfo[i].iId);
            if (item != null)
            {
                RuleInfos.Add(bargs.data.szRuleInfo[i]);
            }
        }

        List<FenbeNex.GameEntryItem> ItemList = new List<FenbeNex.GameEntryItem>();
        ItemList.AddRange(LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList());
        
    }
    /// <summary>
    /// Counts the tanks whose mIsGet is set in the Type_Card_None list, the same count TankCountOk
    /// makes, and returns 0 when there is no actor.
    /// </summary>
    private int getTankCount()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            TankSystem system = actor.GetSubSystem<TankSystem>();
            List<TankItemInfo> TankItemInfoList = system.mUseAllItemInfoList;
            int iCount = 0;
            for (int i = 0; i < system.GetTankItemInfoList(Type_Card.Type_Card_None).Count; i++)
            {
                if (system.GetTankItemInfoList(Type_Card.Type_Card_None)[i].mIsGet)
                {
                    iCount++;
                }
            }
            return iCount;
        }
        return 0;
    }

    // 选择玩家头像
    private void HandleActorSelectHeadEvent(int iEventID, object args)
    {
        // ID 0 shows head icon 1. The chosen ID is also written into the local PlayInfoData, so
        // later currency refreshes keep showing this portrait.
        EventArgs_PlayerHeadSelect mArgs = (EventArgs_PlayerHeadSelect)args;
        if (mArgs.iHeadIconID == 0)
        {
            mTextureInfo.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(1), true);
        }
        else
        {
            mTextureInfo.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(mArgs.iHeadIconID), true);
        }

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            PlayInfoData info = actor.GetPlayInfoData();
            if (info != null)
            {
                info.mPortraitID = mArgs.iHeadIconID;
            }
        }
    }

    // 战车人物
    private void HandleHeroNoticeEvent(int iEventID, object args)
    {
        // The hero red dot follows mArgs.b, and GuideTankUpgrade is added only while b is true and
        // IsGuideFinish returns true for it. Nothing happens if the dot object is null.
        EventArgs_Hero_RedNotice mArgs = (EventArgs_Hero_RedNotice)args;
        if (mHeroRedObj != null)
        {
            if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideTankUpgrade) && mArgs.b)
            {
                LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideTankUpgrade);
            }

            mHeroRedObj.SetActive(mArgs.b);
        }
    }

    /// <summary>
    /// 10. 玩家切换.监听加入房间事件.
    /// </summary>
    private void HandleJoinRoomEvent(int iEventID, object args)
    {
        // A reply without CMD_JOIN_ROOM_SC is ignored. Otherwise the room ID is stored on
        // LoginManager before the battle UI opens with the full reply.
        EventArgs_RoomInfo eventargs = (EventArgs_RoomInfo)args;
        GSProto.CMD_JOIN_ROOM_SC JoinRoomSC = eventargs.mJoinRoomSC;
        if (JoinRoomSC != null)
        {
            LMMonoSignleton<LoginManager>.GetInstance().mRoomID = JoinRoomSC.roomInfo.iRoomID;
            LMMonoSignleton<UIWildOnBattleSgl>.GetInstance().Open(JoinRoomSC);
        }
    }

    private void HandleCreateRoomEvent(int iEventID, object args)
    {
    }

    // 聊天红点修改
    private void HandleChatRedEvent(int iEventID, object args)
    {
        // Null args leave the dot unchanged. Team membership is judged by a non-empty
        // mFightTeamUUID, and only a captain or vice captain also shows the dot for pending team
        // applications.
        if (args != null)
        {
            EventArgs_ChatRed eventargs = (EventArgs_ChatRed)args;
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            PlayInfoData info = actor.GetPlayInfoData();
            bool bArg = false;
            if (info.mFightTeamUUID != string.Empty)
            {
                if (info.mFightMemberRight == TeamMemberRight.en_Right_Captain || info.mFightMemberRight == TeamMemberRight.en_Right_ViceCaptain)
                {
                    FightTeamSystem system = actor.GetSubSystem<FightTeamSystem>();
                    bArg = system.bIsApplyRed;
                }
            }

            if (eventargs.bIsAddRedNum || bArg)
            {
                mRedObj.SetActive(true);
            }
            else
            {
                mRedObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 邮箱红点通知
    /// </summary>
    private void HandleMailNoticeEvent(int iEventID, object args)
    {
        EventArgs_Mail_RedNotice mArgs = (EventArgs_Mail_RedNotice)args;

        // The mail notice drives the head red dot, mHeadRedObj.
        mHeadRedObj.SetActive(mArgs.b);
    }


    private void HandleAchievementRedEvent(int iEventID, object args)
    {
        // Only achievement item type 2 is handled; every other type is ignored. For type 2, the
        // second level-line guide is first removed through TempReMove. A red notice can then add
        // the level-line guide, which also needs experience above 0, or else the second level-line
        // guide. The oil and battle guides follow, each when IsGuideFinish returns true for it.
        EventArgs_AchievementeRed mArgs = (EventArgs_AchievementeRed)args;

        int mType = 2;
        if (mArgs.data.iAchievementItemType == mType)
        {
            LMMonoSignleton<GuideManager>.GetInstance().TempReMove(enGuide.GuideSecondLevelLine);

            if (mArgs.data.bIsRed)
            {
                if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideLevelLine))
                {
                    Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                    if (actor != null)
                    {
                        PlayInfoData playerinfo = actor.GetPlayInfoData();
                        if (playerinfo != null)
                        {
                            if (playerinfo.mCurPlayerExp > 0)
                            {
                                LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideLevelLine);
                            }
                            
                        }
                    }
                }
                else if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideSecondLevelLine))
                {
                    LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideSecondLevelLine);
                }
            }
            if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideBattleOil))
            {
                LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideBattleOil);
            }
            if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideSecondBattleOil))
            {
                LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideSecondBattleOil);
            }
            if (LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideBattle))
            {
                LMMonoSignleton<GuideManager>.GetInstance().AddGuide(enGuide.GuideBattle);
            }
            // DoGuide runs after all additions, so the bubble shows the head of the updated guide
            // list before the red dot is set.
            DoGuide();
            mLevelLineRedObj.SetActive(mArgs.data.bIsRed);
        }
        else
        {
        }
    }

    /// <summary>
    /// 等级按钮
    /// </summary>
    public void OnLevelLineClick()
    {
        LMMonoSignleton<WildLevelLineSgl>.GetInstance().Open();
    }

    void OnDestroy()
    {
        // Stops any pending HideEffect call, so the loop cannot call into a destroyed object.
        CancelInvoke();

        // Removes every handler Start subscribed. Removal is skipped when GetInstanceWithoutCreate
        // returns null.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleCurrencyRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, HandleChatRedEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_HEADITEM_SELECT, HandleActorSelectHeadEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_JOIN_ROOM, HandleJoinRoomEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, HandleCreateRoomEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_HERO_REDPOINT, HandleHeroNoticeEvent);

            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAINTAP_CHANGE, HandleMainTapChangeEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAINTAP_SHOPTOBOTTOM, HandleMainTapChangeShopBottomEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, HandleMailNoticeEvent);

            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);

            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_GETUSERINFO, HandleDateRefreshEvent);

            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_ASSETS, HandleQueryAssetsEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyShopFinishEvent);

            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandlePleryInfoRefreshEvent);
        }

        // References are cleared only after the handlers are removed. The array entries are
        // emptied before the arrays themselves are set to null.
        for (int i = 0; i < mMainTapItem.Length; i++)
        {
            mMainTapItem[i] = null;
        }
        EffectObj = null;
        mMainTapItem = null;
        mPlayerLabelLevel = null;
        mLabelGold = null;
        mLabelDiamond = null;
        mRedObj = null;
        mTextureInfo = null;
        mMailRedObj = null;
        mGoldIconObj = null;
        mDiamondIconObj = null;
        mSeasonLevel = null;
        mHeroRedObj = null;
        mLabelEnergy = null;
        mLabelSteel = null;
        mLabelTimeDsc = null;
        mLabelTankCount = null;
        mLabelTankLevel = null;
        mCommanderObj = null;
        mChampionshipObj = null;
        mSeasonLevelSprite = null;
        mCrane = null;
        for (int i = 0; i < mGuideObjs.Length; i++)
        {
            mGuideObjs[i] = null;
        }
        mGuideObjs = null;
        mEntranceBg = null;
        mBattleObj = null;
        mGuideChatAnimtor = null;
        mWinpointNum = null;
        mGuideChatLabel = null;
        mBoxItemProgress = null;
    }
}
