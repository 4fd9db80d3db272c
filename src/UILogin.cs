/*
 * Drives the home screen that is shown after login or after a battle. Start first subscribes about
 * forty handlers to GlobalEventManager in InitEvent, then RealStart either sends the first-entry
 * queries (SendRequest) or restores the display after a battle (BackFromBattle), and both paths
 * end with the same refresh steps. Most handlers cast the event's args object to one EventArgs
 * type, then either open a singleton window or toggle one red-point GameObject. State is shared
 * through singletons such as GameManager and LoginManager, through the actor's subsystems, and
 * through PlayerPrefs, where HandleSegmentEvent writes the "UserUUID" key that several other
 * methods read. OnDestroy removes the same handler list that InitEvent adds and then clears the
 * serialized references, so the two lists must change together.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Collections.Generic;
using GSProto;
using UnityEngine.UI;

public partial class UILogin : LMMonoSignleton<UILogin> {
    /// <summary>
    /// Optional zone widget. RealStart calls Setdisplay on it only when it is assigned.
    /// </summary>
    public LMZoneStatus mZoneStatus;
    /// <summary>
    /// Currency/property bar. It is redrawn once in RealStart and again on every
    /// EVENT_UI_STACK_CHANGE, and both calls check it for null first.
    /// </summary>
    public UIProperty mUIProperty;
    /// <summary>
    /// Head/actor panel. HandleSegmentEvent only builds and stores HomeActorInfo, guide step and
    /// invitation data while this is assigned, so leaving it null also skips those PlayInfoData
    /// updates.
    /// </summary>
    public UIActorInfo mUIActorInfo;

    /// <summary>
    /// Red points found by their mType. ShowRedPointNotice reads every entry without a null check,
    /// and OnDestroy reads Length, so the array and all its entries must be assigned. The Menu
    /// entry acts as the summary point for TV, Competition, DayTask and Setting.
    /// </summary>
    public UIRedPointNotice[] mUIRedPointNoticeArray;

    public GameObject m3DTankRoot;
    public GameObject mStartGameButtonObj;

    /// <summary>
    /// Battle loading panel. OpenBattleLoading only shows it while its GameObject is inactive.
    /// </summary>
    public UILoading mLoading;

    /// <summary>
    /// Social red point. HandleRedNoticeEvent sets it without a null check, so it must be assigned.
    /// </summary>
    public GameObject mRedNotice;

    public GameObject mMailRedNotice;

    /// <summary>
    /// Fight-team apply red point. Its activeSelf is also passed to UIFightTeamDetailSgl as a flag
    /// when that window is opened from this screen.
    /// </summary>
    public GameObject mFightTeamRedNotice;

    /// <summary>
    /// Chat red point, on when PlayerSystem reports either chat or system red. Start checks it for
    /// null but HandleChatRedEvent does not.
    /// </summary>
    public GameObject mChatRedNotice;

    /// <summary>
    /// Seven-day login button. HandleSevenDayQueryEvent shows or hides it from the reply's
    /// bHaveBtn.
    /// </summary>
    public GameObject mSevenDayLoginBtnObj;

    public GameObject mPlayerInfoRedObj;
    public GameObject mSevenLoginRedObj;
    public GameObject mDayTaskRedObj;
    /// <summary>
    /// Guide click hint. HandleGuideCheck can turn it on and HandleCurstateFinish turns it off.
    /// </summary>
    public GameObject mGuideClickObj;
    public GameObject mSignInRedPoint;
    public GameObject mRuneRedPoint;
    /// <summary>
    /// Camera blur component, switched on and off by HandleMainCameraBlurEvent together with the
    /// static RapidBlurEffect values.
    /// </summary>
    public RapidBlurEffect mRapidBlurEffect;

    GameObject mTankObj;

    /// <summary>
    /// Teardown. It stops pending invokes, removes every event subscription and drops all scene
    /// references so a later UILogin instance starts clean.
    /// </summary>
    void OnDestroy() {

        // Stops the repeating ConnectTick started by OpenReLogin and any pending
        // WildRoleUnLockShow from HandleAddTankEvent, so neither runs on a destroyed object.
        CancelInvoke();
        // Uses GetInstanceWithoutCreate and skips all removal when it returns null, so teardown
        // never asks for a manager through GetInstance. This list mirrors InitEvent entry by
        // entry, and a handler added there must also be removed here.
        if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null) {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CHANGEZONE_EVENT, HandleChangeZoneEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_SEGMENT_EVENT, HandleSegmentEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CREATEBATTLE, HandleCreateBattleEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_ONBATTLE, HandleOnBattleEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_OPENPASSAORLDINPUT, HandlePasswordInputEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OPEN, HandleOpenRoomEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_LINK_PARAM, HandleLinkParamEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_TEAM_QUEUE, HandleTeamQueueEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_TEAMQUEUE, HandleQuitTeamQueueEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ONEPKONE_QUEUE, HandleONEPKONEQueueEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_ONEPKONEQUEUE, HandleQuitONEPKONEQueueEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_MISC_QUEUE, HandleMISCQueueEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_MISCQUEUE, HandleQuitMISCQueueEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_OPEN_SHOP, HandleOpenShopEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_OPEN_TANKUPGRADE, HandleOpenTankUpgradeEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CHECK_ZONESETTING, HandleCheckZoneSettingEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_OPEN_WELFARE, HandleOpenWelfareEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_WELFARE, HandleRefeshWelfareEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_ASSETS, HandleQueryAssetsEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_AD_CHANGED, HandleAdChangeEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_TEAMINVITATION, HandleTeamJoinEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_NOTICE_TEAMINVITATION, HandleFightTeamGroupJoinEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_SEASONFINISH, HandleSeasonFinishEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_SELECTTANKCHANGE, HandleTankChangeEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REDNOTICE, HandleRedNoticeEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_U9SDK_MYINFO_EVENT, HandleU9SDKMyInfoEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, HandleMailNoticeEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAIL_OPEN, HandleOpenMailEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_STACK_CHANGE, HandleUIStackChangeEvent);
            
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_OPEN, HandleChampionshipOpenEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYREDPOINT, HandleFightTeamApplyRedEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_DETAIL, HandleChampionshipDetailEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_RESULT, HandleChampionshipResult);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, HandleChatRedEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_INVITATION_ANSWER, HandleFightTeamInvitationAnswerEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_ONBATTLE, HandleChampionshipOnBattle);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_HOMEUI, HandleRefreshHomeUIEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_INVITE, HandleChampionshipInviteEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_SEVENDAY_QUERY_REWARD, HandleSevenDayQueryEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_DAYTASK_REDPOINT, HandleDayTaskRedPoint);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_SIGNIN_REDPOINT, HandleSignInRedPoint);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_CURSTATE_FINISH, HandleCurstateFinish);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_RUNE_REDPOINT, HandleRuneRedPoint);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_LOGIN_GUIDE_OPEN, HandleGuideCheck);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_LOGIN_OUT, HandleLoginOut);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_ADD_MYTANK, HandleAddTankEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_MAIN_CAMERA_BLUR, HandleMainCameraBlurEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFocusRefreshEvent);
        }
        // The references are cleared only after every handler is removed, so no event can reach a
        // handler that would read a field already set to null.
        mZoneStatus = null;
        mUIActorInfo = null;
        mUIProperty = null;
        m3DTankRoot = null;
        mStartGameButtonObj = null;
        mLoading = null;

        // Each slot is cleared before the array itself. The loop reads Length, so the array must
        // still be assigned when the object is destroyed.
        for(int i = 0; i < mUIRedPointNoticeArray.Length; ++i) {
            mUIRedPointNoticeArray[i] = null;
        }

        mUIRedPointNoticeArray = null;

        mRedNotice = null;
        mMailRedNotice = null;

        mTankObj = null;
        mChatRedNotice = null;
        mPlayerInfoRedObj = null;
        mSevenDayLoginBtnObj = null;
        mSevenLoginRedObj = null;
        mDayTaskRedObj = null;
        mGuideClickObj = null;
        mSignInRedPoint = null;
        mRuneRedPoint = null;
        mRapidBlurEffect = null;
        mFightTeamRedNotice = null;
    }

    // Use this for initialization
    void Start () {
        // Subscribing comes before RealStart, so all handlers are registered before any request
        // goes out.
        Debug.Log("UILogin Init Start");
        InitEvent();
        Debug.Log("UILogin Init End");
        Debug.Log("UILogin Real Start");
        RealStart();
        Debug.Log("UILogin Real End");

        // Sets the chat red point from the flags PlayerSystem already holds instead of waiting for
        // the next EVENT_UI_CHAT_RED. Without an actor or PlayerSystem it returns and leaves the
        // point as it is.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null) {
            Debug.Log("UILogin actor is null");
            return;
        }
        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null) {
            Debug.Log("playerSys is null");
            return;
        }

        if (mChatRedNotice != null)
        {
            mChatRedNotice.SetActive(playerSys.bChatRed || playerSys.bSystemRed);
        }

    }

    /// <summary>
    /// Registers each handler under its GlobalEventDef id through GetInstance. OnDestroy undoes the
    /// list in the same order, and the two must stay in step.
    /// </summary>
    void InitEvent() {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CHANGEZONE_EVENT, HandleChangeZoneEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_SEGMENT_EVENT, HandleSegmentEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CREATEBATTLE, HandleCreateBattleEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_ONBATTLE, HandleOnBattleEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_OPENPASSAORLDINPUT, HandlePasswordInputEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OPEN, HandleOpenRoomEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_LINK_PARAM, HandleLinkParamEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_TEAM_QUEUE, HandleTeamQueueEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_TEAMQUEUE, HandleQuitTeamQueueEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ONEPKONE_QUEUE, HandleONEPKONEQueueEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_ONEPKONEQUEUE, HandleQuitONEPKONEQueueEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_MISC_QUEUE, HandleMISCQueueEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_MISCQUEUE, HandleQuitMISCQueueEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_OPEN_SHOP, HandleOpenShopEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_OPEN_TANKUPGRADE, HandleOpenTankUpgradeEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CHECK_ZONESETTING, HandleCheckZoneSettingEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_OPEN_WELFARE, HandleOpenWelfareEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_WELFARE, HandleRefeshWelfareEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_ASSETS, HandleQueryAssetsEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_AD_CHANGED, HandleAdChangeEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_TEAMINVITATION, HandleTeamJoinEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_NOTICE_TEAMINVITATION, HandleFightTeamGroupJoinEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_SEASONFINISH, HandleSeasonFinishEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_SELECTTANKCHANGE, HandleTankChangeEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REDNOTICE, HandleRedNoticeEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_U9SDK_MYINFO_EVENT, HandleU9SDKMyInfoEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, HandleMailNoticeEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAIL_OPEN, HandleOpenMailEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_STACK_CHANGE, HandleUIStackChangeEvent);
        
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_OPEN, HandleChampionshipOpenEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYREDPOINT, HandleFightTeamApplyRedEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_DETAIL, HandleChampionshipDetailEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_RESULT, HandleChampionshipResult);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, HandleChatRedEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_INVITATION_ANSWER, HandleFightTeamInvitationAnswerEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_ONBATTLE, HandleChampionshipOnBattle);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_HOMEUI, HandleRefreshHomeUIEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_INVITE, HandleChampionshipInviteEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_SEVENDAY_QUERY_REWARD, HandleSevenDayQueryEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_DAYTASK_REDPOINT, HandleDayTaskRedPoint);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_SIGNIN_REDPOINT, HandleSignInRedPoint);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_CURSTATE_FINISH, HandleCurstateFinish);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_RUNE_REDPOINT, HandleRuneRedPoint);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_LOGIN_GUIDE_OPEN, HandleGuideCheck);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_LOGIN_OUT, HandleLoginOut);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_ADD_MYTANK, HandleAddTankEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_MAIN_CAMERA_BLUR, HandleMainCameraBlurEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFocusRefreshEvent);
    }

    /// <summary>
    /// First-entry path, taken when RealStart sees mFromLogo. It shows the net tips, sends
    /// CMD_QUERY_CURSTATE, then asks each subsystem that exists for its login data.
    /// </summary>
    void SendRequest() {
        // Opens the net tips with the same 3.0f value that ShowNetTips uses, before the first
        // request is sent.
        LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3.0f);
        GSProto.CSMessage messageQueryCurstate = new GSProto.CSMessage();
        messageQueryCurstate.iCmd = (int)GAMECMD.CMD_QUERY_CURSTATE;
        messageQueryCurstate.queryCurState = new GSProto.CMD_QUERY_CURSTATE_CS();

        PBNetworkWrapper.SendData(messageQueryCurstate, false);
        // Each subsystem request is skipped on its own if that subsystem is missing. With no actor
        // at all, only the CMD_QUERY_CURSTATE request is sent.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null) {
            FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();
            if (fightTeamSys != null) {
                fightTeamSys.SendFightTeamLoginRequest();
            }

            PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
            if (playerSys != null) {
                playerSys.SendAchievementLoginRequest();
                playerSys.SendTeamChatHistoryRequest();
            }

            ShopSystem shopSystem = actor.GetSubSystem<ShopSystem>();
            if (shopSystem != null) {
                // Asks for the skin tab and then the shell tab. The tank tab is not queried here.
                shopSystem.SendShopItemQuery(enShopTab.enShopTab_Skin);
                shopSystem.SendShopItemQuery(enShopTab.enShopTab_Shell);
            }
        }
    }

    /// <summary>
    /// Return-from-battle path. It redraws the head panel from the actor's cached HomeActorInfo,
    /// hides PCMask, then sends a segment query with the game account and a reel-list query.
    /// </summary>
    void BackFromBattle() {
        Debug.Log("BackFromBattle");
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null) {
            HomeActorInfo info = actor.GetHomeActorInfo();
            if (info != null && mUIActorInfo != null) {
                mUIActorInfo.SetDisplay(info);
            }
        }

        // GameObject.Find only returns active objects, so this hides PCMask only if it is still
        // showing and does nothing otherwise.
        GameObject objPCMask = GameObject.Find("PCMask");
        if (objPCMask != null) {
            objPCMask.SetActive(false);
        }

        GSProto.CSMessage messageSegment = new GSProto.CSMessage();
        // Uses a literal command id next to the querySegment body, unlike the other sends in this
        // file, which use GAMECMD values.
        messageSegment.iCmd = 10018;
        messageSegment.querySegment = new GSProto.CMD_QUERY_SEGMENT_CS();
        messageSegment.querySegment.accountInfo = LMMonoSignleton<LoginManager>.GetInstance().GetGameAccount();
        PBNetworkWrapper.SendData(messageSegment, false);
        PBNetworkWrapper.SendData(new GSProto.CSMessage() { iCmd = (int)GAMECMD.CMD_QUERY_REEL_LIST }, false);
    }

    /// <summary>
    /// Picks the entry branch from LoginManager.mFromLogo, then runs the steps shared by both
    /// branches: player info query, pending purchase, property and zone redraw, BGM, flag resets
    /// and any queued championship window.
    /// </summary>
    void RealStart() {
        // mFromLogo is consumed here. Clearing it and resetting mRoomID to -1 means every later
        // load of this scene takes the BackFromBattle branch.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFromLogo) {
            LMMonoSignleton<AnalyticsManager>.GetInstance().Event("MainFromOpen");
            LMMonoSignleton<LoginManager>.GetInstance().mFromLogo = false;
            LMMonoSignleton<LoginManager>.GetInstance().mRoomID = -1;
            SendRequest();
        }
        else {
            LMMonoSignleton<AnalyticsManager>.GetInstance().Event("MainFromBattle");
            BackFromBattle();
        }

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null) {
            PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
            if (playerSys != null) {
                // Queries the player's own info with the UUID stored in PlayerPrefs by
                // HandleSegmentEvent.
                string UUID = PlayerPrefs.GetString("UserUUID");
                playerSys.SendQueryPlayerInfoRequest(UUID);
            }
        }

        // If a purchase was still running, for example when returning from battle mid-purchase,
        // the buy request is sent again.
        if (LMMonoSignleton<IAPTools>.GetInstance().PurchaseInProgress()) {
            LMMonoSignleton<IAPTools>.GetInstance().StartSendingBuyProductRequest();
        }

        if(mUIProperty != null) {
            mUIProperty.SetDisplay();
        }

        if(mZoneStatus != null) {
            mZoneStatus.Setdisplay();
        }

        LMMonoSignleton<GameTool>.GetInstance().PlayRandomBGM();
        // Hides the evaluate window in case it is still up after a battle.
        UIEvaluateSgl.Hidden();

        // isOneMoreGame and mIsFight are reset on every arrival here, so they only hold while a
        // battle flow is in progress.
        if (LMMonoSignleton<GameManager>.GetInstance().isOneMoreGame) {
            LMMonoSignleton<GameManager>.GetInstance().isOneMoreGame = false;
        }

        LMMonoSignleton<LoginManager>.GetInstance().mIsFight = false;

        // When the championship result or attend button was pressed before this screen loaded, one
        // window opens: the result (mCSResultSC) takes precedence over the attend (mCSAttendSC).
        // All three fields are then cleared, so the window opens once per click. For example, if
        // both are set, only UIChampionshipResultSgl opens.
        if (LMMonoSignleton<GameManager>.GetInstance().isCSAttendResultBtnClick) {
            if (LMMonoSignleton<GameManager>.GetInstance().mCSResultSC != null) {
                LMMonoSignleton<UIChampionshipResultSgl>.GetInstance().Open(LMMonoSignleton<GameManager>.GetInstance().mCSResultSC);
            }
            else if (LMMonoSignleton<GameManager>.GetInstance().mCSAttendSC != null) {
                LMMonoSignleton<UIChampionshipOnBattleSgl>.GetInstance().Open(LMMonoSignleton<GameManager>.GetInstance().mCSAttendSC);
            }
            LMMonoSignleton<GameManager>.GetInstance().mCSResultSC = null;
            LMMonoSignleton<GameManager>.GetInstance().isCSAttendResultBtnClick = false;
            LMMonoSignleton<GameManager>.GetInstance().mCSAttendSC = null;
        }
    }

    /// <summary>
    /// Leaves the panel untouched if it is already active, so repeated calls don't run SetDisplay
    /// again.
    /// </summary>
    public void OpenBattleLoading() {
        if(mLoading != null) {
            if (!mLoading.gameObject.activeSelf) {
                mLoading.SetDisplay();
            }
        }
    }

    /// <summary>
    /// Sets the red point whose mType matches, stopping at the first match. For the four grouped
    /// types it then keeps the Menu point in sync: showing one turns Menu on, and hiding one leaves
    /// Menu on only while another of the four is still active. Other types, Menu included, only
    /// touch their own entry.
    /// </summary>
    public void ShowRedPointNotice(enHomeRedPointFunc type, bool bShow) {
        for(int i = 0; i < mUIRedPointNoticeArray.Length; ++i) {
            if (type == mUIRedPointNoticeArray[i].mType) {
                mUIRedPointNoticeArray[i].gameObject.SetActive(bShow);
                break;
            }
        }

        switch(type) {
            case enHomeRedPointFunc.TV:
            case enHomeRedPointFunc.Competition:
            case enHomeRedPointFunc.DayTask:
            case enHomeRedPointFunc.Setting:
                if (bShow) {
                    for (int i = 0; i < mUIRedPointNoticeArray.Length; ++i) {
                        if (mUIRedPointNoticeArray[i].mType == enHomeRedPointFunc.Menu) {
                            mUIRedPointNoticeArray[i].gameObject.SetActive(true);
                            break;
                        }
                    }
                }
                else {
                    // The check runs after the first loop, so the point just hidden already counts
                    // as off. For example, hiding DayTask while TV is active keeps Menu on, and
                    // hiding the last active one of the four turns Menu off.
                    bool bHaveRed = false;
                    for (int i = 0; i < mUIRedPointNoticeArray.Length; ++i) {
                        if (mUIRedPointNoticeArray[i].mType == enHomeRedPointFunc.Competition || mUIRedPointNoticeArray[i].mType == enHomeRedPointFunc.TV ||
                            mUIRedPointNoticeArray[i].mType == enHomeRedPointFunc.DayTask || mUIRedPointNoticeArray[i].mType == enHomeRedPointFunc.Setting) {
                            if (mUIRedPointNoticeArray[i].gameObject.activeSelf) {
                                bHaveRed = true; break;
                            }
                        }
                    }
                    for (int i = 0; i < mUIRedPointNoticeArray.Length; ++i) {
                        if (mUIRedPointNoticeArray[i].mType == enHomeRedPointFunc.Menu) {
                            mUIRedPointNoticeArray[i].gameObject.SetActive(bHaveRed);
                            break;
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Handles only EVENT_GLOBAL_AD_CHANGED and returns early for any other id. args must be an
    /// EventArgs_AdInfo, or the cast throws.
    /// </summary>
    void HandleAdChangeEvent(int iEventID, System.Object args) {
        if (iEventID != (int)GlobalEventDef.EVENT_GLOBAL_AD_CHANGED) { return; }

        bool bFreeCanGet = false;

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null) {
            WelfareSystem welfareSys = actor.GetSubSystem<WelfareSystem>();
            if (welfareSys != null) {
                bFreeCanGet = welfareSys.CanGetFree();
            }
        }

        EventArgs_AdInfo event_info = (EventArgs_AdInfo)args;
        // bAdReady is true when at least one ad is reported ready (mReadyCount > 0).
        bool bAdReady = (event_info.mReadyCount > 0);
    }

    /// <summary>
    /// Builds the friend invite message box from the invite PlayerSystem has stored, not from args.
    /// The box's answer goes to HandleTeamInvatation, and with no actor, subsystem or stored invite
    /// nothing is shown.
    /// </summary>
    void HandleTeamJoinEvent(int iEventID, System.Object args) {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null) { return; }

        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null) { return; }

        CMD_NOTIFY_FRIEND_INVIATE_SC notify_data = playerSys.mNotifyFriendInvatateData;
        if (notify_data == null) { return; }

        MessageBoxData data = new MessageBoxData();
        data.mMessageBoxType = enMessageBoxType.enType_YES_NO;
        string title = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAMINVATATION_TITLEDES);
        // The title is formatted with a mode text chosen by room type and rule. Room type 1 uses
        // one text. Room type 2 uses another, but only for rules 1, 3, 5, 7, 8, 9 or 10. For any
        // other combination, such as type 2 with rule 4, mTitle is left unset.
        if(notify_data.iRoomType == 1) {
            data.mTitle = String.Format(title, LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_FILEERMODE_4));
        }
        else if(notify_data.iRoomType == 2) {
            if (notify_data.iRoomRule == 1 || notify_data.iRoomRule == 3 || 
                notify_data.iRoomRule == 5 || notify_data.iRoomRule == 9 || 
                notify_data.iRoomRule == 10 || notify_data.iRoomRule == 8 || 
                notify_data.iRoomRule == 7) {
                data.mTitle = string.Format(title, LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_FILEERMODE_3));
            }
        }
        data.mDanID = notify_data.iTeamSegment;
        data.mRank = notify_data.iSegment;
        data.mRankStar = notify_data.iSegmentStar;
        data.mHeadID = notify_data.iHeadID;
        data.mRoomRule = notify_data.iRoomRule;
        data.mContent = notify_data.strInviteFriendName;
        data.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAMINVATATION_REFUSEDES);
        data.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAMINVATATION_ACCEPTDES);

        // When the top of the UI stack is the buy-tank window, the box is opened under that
        // window's message box root. Otherwise it opens in its default place.
        Func func = LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek();
        if (func != null && func.mFunc == enFuncName.enFuncName_BuyTank) {
            GameObject mObj = func.mObj;
            UIBuyTankSgl buyTank = mObj.GetComponent<UIBuyTankSgl>();
            LMMonoSignleton<UIInvatationMessageBoxSgl>.GetInstance().Open(data, HandleTeamInvatation, buyTank.GetMessageBoxRoot());
        }
        else {
            LMMonoSignleton<UIInvatationMessageBoxSgl>.GetInstance().Open(data, HandleTeamInvatation);
        }
    }

    /// <summary>
    /// Same flow as HandleTeamJoinEvent, but for fight-team group invites. It reads
    /// FightTeamSystem.mNotifyFTGroupInvatateData, uses a fixed title and sends the answer to
    /// HandleFTGroupInvatation.
    /// </summary>
    void HandleFightTeamGroupJoinEvent(int iEventID, System.Object args)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null) { return; }

        FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();
        if (fightTeamSys == null) { return; }

        CMD_TEAM_NOTIFY_GROUP_INVITE_SC notify_data = fightTeamSys.mNotifyFTGroupInvatateData;
        if (notify_data == null) { return; }

        MessageBoxData data = new MessageBoxData();
        data.mMessageBoxType = enMessageBoxType.enType_YES_NO;
        string title = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_GROUPINVITATIONTITLE);

        data.mTitle = title;
        data.mPlayerName = notify_data.strInviteName;
        data.strInvitationDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_GROUPINVITATIONDES);
        data.mDanID = notify_data.iTeamSegment;
        data.mHeadID = notify_data.iHeadID;
        data.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAMINVATATION_REFUSEDES);
        data.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAMINVATATION_ACCEPTDES);
        
        // Same buy-tank placement rule as the friend invite: the box goes under that window's
        // message box root when it is on top of the stack.
        Func func = LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek();
        if (func != null && func.mFunc == enFuncName.enFuncName_BuyTank)
        {
            GameObject mObj = func.mObj;
            UIBuyTankSgl buyTank = mObj.GetComponent<UIBuyTankSgl>();
            LMMonoSignleton<UIFTGroupInvitationMessageBoxSgl>.GetInstance().Open(data, HandleFTGroupInvatation, buyTank.GetMessageBoxRoot());
        }
        else
        {
            LMMonoSignleton<UIFTGroupInvitationMessageBoxSgl>.GetInstance().Open(data, HandleFTGroupInvatation);
        }
    }

    /// <summary>
    /// Handles only EVENT_GLOBAL_CMD_SEASONFINISH. It opens WildChestSgl in season mode with the
    /// award list and the cup values before and after the season.
    /// </summary>
    void HandleSeasonFinishEvent(int iEventID, System.Object args) {
        if (iEventID != (int)GlobalEventDef.EVENT_GLOBAL_CMD_SEASONFINISH) { return; }
        EventArgs_SeasonFinish eventArgs = (EventArgs_SeasonFinish)args;
        WildChestData data;
        data = new WildChestData();
        data.enType = WildChestType.WildChestType_Season;
        data.awardUnits = eventArgs.data.awardList;
        data.iSeasonNewValue = eventArgs.data.iCup;
        data.iSeasonOldValue = eventArgs.data.iCupBeforeSeason;
        LMMonoSignleton<WildChestSgl>.GetInstance().Open(data);
    }

    public void ShowNormalTips(string content) {
        LMMonoSignleton<UINormalTipsSgl>.GetInstance().Open(content);
    }

    /// <summary>
    /// With bError true, shows a 3-second warning tip. With false, opens UINewVersionSgl instead
    /// and passes the flag through, which is then always false.
    /// </summary>
    public void ShowErrorMsg(string content, bool bError = true) {
        if (bError) {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(content, null, 3.0f, TipsType.Warn);
        }
        else {
            LMMonoSignleton<UINewVersionSgl>.GetInstance().Open(content, bError);
        }
    }

    public void ShowNetTips() {
        LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3.0f);
    }

    public void HiddenNetTips() {
        UINetTipsSgl.Hidden();
    }

    /// <summary>
    /// Connects once right away, cancels any running invokes (CancelInvoke with no name cancels all
    /// of them on this object, including a pending WildRoleUnLockShow), then starts ConnectTick
    /// with no initial delay and every 5 seconds after. Connect therefore runs again almost at once
    /// and repeats until CancelInvoke runs, for example in OnDestroy or in the next OpenReLogin.
    /// </summary>
    public void OpenReLogin() {
        LMMonoSignleton<LoginManager>.GetInstance().Connect();
        if(IsInvoking()) { CancelInvoke(); }
        InvokeRepeating("ConnectTick", 0, 5.0f);
    }

    public void OpenPlayInfo(){
        string UUID = PlayerPrefs.GetString("UserUUID");//获取玩家uuid
        // The second argument passed to UIPlayerInfoSgl is false here.
        LMMonoSignleton<UIPlayerInfoSgl>.GetInstance().Open(UUID,false);
    }

    /// <summary>
    /// Called by name from InvokeRepeating, so renaming it without changing the string stops the
    /// reconnect loop.
    /// </summary>
    protected void ConnectTick() {
        LMMonoSignleton<LoginManager>.GetInstance().Connect();
    }

    /// <summary>
    /// Zone change: stops LoginManager's ping tick, closes the network connection, then connects
    /// again. Reconnecting goes through LoginManager.Connect, the same call OpenReLogin uses.
    /// </summary>
    void HandleChangeZoneEvent(int iEventID, System.Object args) {
        string userUUIDStr = PlayerPrefs.GetString("UserUUID", string.Empty);
        if(userUUIDStr == string.Empty) {
        }

        LMMonoSignleton<LoginManager>.GetInstance().StopPingTick();
        Debug.Log("ChangeZone");
        LMNetworkManager.Close();
        LMMonoSignleton<LoginManager>.GetInstance().Connect();
    }

    /// <summary>
    /// Message box callback for friend invites. The box is hidden first, whatever the answer. Only
    /// YES sends an answer, with room id, inviter UID and room owner UUID. The stored invite is
    /// then cleared so it cannot be answered twice, but an early return leaves it in place.
    /// </summary>
    void HandleTeamInvatation(enClickType type) {
        UIInvatationMessageBoxSgl.PopHidden();

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null) { return; }

        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null) { return; }

        CMD_NOTIFY_FRIEND_INVIATE_SC notify_data = playerSys.mNotifyFriendInvatateData;
        if(notify_data == null) { return; }

        if(type == enClickType.enType_YES) {
            playerSys.SendAnswerInvitationRequest(notify_data.iRoomID, notify_data.strInviteFriendUID, notify_data.strRoomOwnerUUID);
        }

        playerSys.mNotifyFriendInvatateData = null;
    }

    /// <summary>
    /// Message box callback for group invites. It hides the box, sends the invitation-back request
    /// on YES with inviter UUID, inviter name, team UUID and group UUID, then clears the stored
    /// invite.
    /// </summary>
    void HandleFTGroupInvatation(enClickType type)
    {
        UIFTGroupInvitationMessageBoxSgl.PopHidden();

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null) { return; }

        FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();
        if (fightTeamSys == null) { return; }

        CMD_TEAM_NOTIFY_GROUP_INVITE_SC notify_data = fightTeamSys.mNotifyFTGroupInvatateData;
        if (notify_data == null) { return; }

        if (type == enClickType.enType_YES)
        {
            fightTeamSys.SendInvitationBackRequest(notify_data.strInviteUUID, notify_data.strInviteName,
                notify_data.strTeamUUID, notify_data.strGroupUUID);
        }

        fightTeamSys.mNotifyFTGroupInvatateData = null;
    }

    /// <summary>
    /// Callback for the championship invite, which reuses the group-invite box, so it hides that
    /// same box. Only YES sends a click-attend message, built with a literal command id. NO sends
    /// nothing.
    /// </summary>
    void HandleChampionInvatation(enClickType type)
    {
        UIFTGroupInvitationMessageBoxSgl.PopHidden();

        if (type == enClickType.enType_YES)
        {
            GSProto.CSMessage messageAttend = new GSProto.CSMessage();
            messageAttend.iCmd = 11201;
            messageAttend.csChampionshipClickAttend = new GSProto.CMD_CHAMPIONSHIP_CLICK_ATTEND_CS();
            PBNetworkWrapper.SendData(messageAttend, false);
        }
    }

    void HandleCreateBattleEvent(int iEventID, System.Object args) {
        LMMonoSignleton<UICreateBattleSgl>.GetInstance().Open();
    }

    void HandleLinkParamEvent(int iEventID, System.Object args) {

    }
    
    void HandleRefeshWelfareEvent(int iEventID, System.Object args) {

    }

    void HandleQueryAssetsEvent(int iEventID, System.Object args) {

    }

    void HandleOpenWelfareEvent(int iEventID, System.Object args) {
        LMMonoSignleton<UIWelfareSgl>.GetInstance().Open();
    }

    void HandleCheckZoneSettingEvent(int iEventID, System.Object args) {
    }
    void HandleOpenTankUpgradeEvent(int iEventID, System.Object args) {
        EventArgs_TankUpgradeInfo eventArgs = (EventArgs_TankUpgradeInfo)args;
        TankItemInfo tankItem = eventArgs.mTankItemInfo;
        if (tankItem != null) {
        }
    }

    void HandleOpenShopEvent(int iEventID, System.Object args) {
       LMMonoSignleton<UITankShopSgl>.GetInstance().Open(enShopTab.enShopTab_Tank);
    }

    /// <summary>
    /// Hides the wait window as soon as the quit reply event arrives. msg is read but not checked.
    /// </summary>
    void HandleQuitTeamQueueEvent(int iEventID, System.Object args) {
        EventArgs_RoomInfo eventArgs = (EventArgs_RoomInfo)args;
        CMD_QUIT_TEAMQUEUE_SC msg = eventArgs.mQuitTeamQueueSC;
        UIWaitVSSgl.PopHidden();
    }

    /// <summary>
    /// Opens the wait window with the server's waited seconds and LoginManager's current fight rule
    /// as an int, then clears TankSystem.mQueueStatus. Nothing happens when the reply is missing.
    /// </summary>
    void HandleTeamQueueEvent(int iEventID, System.Object args) {
        EventArgs_RoomInfo eventArgs = (EventArgs_RoomInfo)args;
        CMD_TEAM_QUEUE_SC msg = eventArgs.mTeamQueueSC;
        if (msg != null) {
            LMMonoSignleton<UIWaitVSSgl>.GetInstance().Open(msg.iWaitedSecond, (int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule);

            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null) {
                Debug.Log("Actor is Null");
                return;
            }

            TankSystem tankSys = actor.GetSubSystem<TankSystem>();
            if (tankSys == null) {
                Debug.Log("TankSystem is Null");
                return;
            }

            tankSys.mQueueStatus = false;
        }
    }

    /// <summary>
    /// Hides the wait window only when the quit reply is present.
    /// </summary>
    void HandleQuitONEPKONEQueueEvent(int iEventID, System.Object args) {
        EventArgs_RoomInfo eventArgs = (EventArgs_RoomInfo)args;
        CMD_ONEPKONE_QUITQUEUE_SC msg = eventArgs.mONEPKONEQuitQueueSC;
        if (msg != null) {
            UIWaitVSSgl.PopHidden();
        }
    }
    
    /// <summary>
    /// One-versus-one queue: same as the team queue, except the wait window is passed the literal 2
    /// instead of the current fight rule.
    /// </summary>
    void HandleONEPKONEQueueEvent(int iEventID, System.Object args) {
        EventArgs_RoomInfo eventArgs = (EventArgs_RoomInfo)args;
        CMD_ONEPKONE_QUEUE_SC msg = eventArgs.mONEPKONEQueueSC;
        if (msg != null) {
            LMMonoSignleton<UIWaitVSSgl>.GetInstance().Open(msg.iWaitedSecond, 2);

            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null) {
                Debug.Log("Actor is Null");
                return;
            }

            TankSystem tankSys = actor.GetSubSystem<TankSystem>();
            if (tankSys == null) {
                Debug.Log("TankSystem is Null");
                return;
            }

            tankSys.mQueueStatus = false;
        }
    }
    /// <summary>
    /// Hides the wait window only when the quit reply is present.
    /// </summary>
    void HandleQuitMISCQueueEvent(int iEventID, System.Object args) {
        EventArgs_RoomInfo eventArgs = (EventArgs_RoomInfo)args;
        CMD_MISC_QUIT_QUEUE_SC msg = eventArgs.mMISCQuitQueueSC;
        if (msg != null) {
            UIWaitVSSgl.PopHidden();
        }
    }

    /// <summary>
    /// Misc queue: same as the other queue handlers, with 0 passed to the wait window.
    /// </summary>
    void HandleMISCQueueEvent(int iEventID, System.Object args)
    {
        EventArgs_RoomInfo eventArgs = (EventArgs_RoomInfo)args;
        CMD_MISC_QUEUE_SC msg = eventArgs.mMISCQueueSC;
        if (msg != null) {
            LMMonoSignleton<UIWaitVSSgl>.GetInstance().Open(msg.iWaitedSecond, 0);

            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null) {
                Debug.Log("Actor is Null");
                return;
            }

            TankSystem tankSys = actor.GetSubSystem<TankSystem>();
            if (tankSys == null) {
                Debug.Log("TankSystem is Null");
                return;
            }

            tankSys.mQueueStatus = false;
        }
    }

    /// <summary>
    /// Reshapes a room-open reply into a CMD_JOIN_ROOM_SC, copying member id, room info, member
    /// list and third type, because UIWildOnBattleSgl.Open is called with that type here.
    /// </summary>
    void HandleOpenRoomEvent(int iEventID, System.Object args) {
        EventArgs_RoomInfo eventArgs = (EventArgs_RoomInfo)args;
        CMD_ROOM_OPEN_SC msg = eventArgs.mRoomOpenSC;
        if (msg != null) {
            CMD_JOIN_ROOM_SC notify = new CMD_JOIN_ROOM_SC();
            notify.iMemberID = msg.iSelfMemberID;
            notify.roomInfo = msg.roomInfo;
            // AddRange copies the entries of msg.szMemberList into the new message's list, so
            // later changes to either list do not affect the other.
            notify.szMemberList.AddRange(msg.szMemberList);
            notify.iGameThirdType = msg.iGameThirdType;
            LMMonoSignleton<UIWildOnBattleSgl>.GetInstance().Open(notify);
        }
    }

    public void OnJoinGameClick() {
    }

    void HandlePasswordInputEvent(int iEventID, System.Object args) {
        EventArgs_FuncInfo eventArgs = (EventArgs_FuncInfo)args;
    }

    /// <summary>
    /// Opens the battle room only for a create-room reply whose iResult is 0. Any other result, or
    /// a missing reply, is ignored.
    /// </summary>
    void HandleOnBattleEvent(int iEventID, System.Object args) {
        EventArgs_RoomInfo eventArgs = (EventArgs_RoomInfo)args;
        CMD_CREATE_ROOM_SC msg = eventArgs.mCreateRoomSC;
        if (msg != null) {
            if (msg.iResult == 0) {
                LMMonoSignleton<UIWildOnBattleSgl>.GetInstance().Open(msg);
            }
        }
    }

    void HandleTankChangeEvent(int iEventID, System.Object args) {
        ChangeBigTank();
    }

    /// <summary>
    /// The social red point is on if any one of the follow, follower or rival flags in
    /// PlayerSystem.mRedTips is set, and off otherwise.
    /// </summary>
    private void HandleRedNoticeEvent(int iEventID, System.Object args) {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null) {
            return;
        }

        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null) {
            return;
        }

        if (playerSys.mRedTips.bNoticeFollow || playerSys.mRedTips.bNoticeFollower || playerSys.mRedTips.bNoticeRival) {
            mRedNotice.SetActive(true);
        }
        else {
            mRedNotice.SetActive(false);
        }
    }

    /// <summary>
    /// Segment reply: stores the account UUID in PlayerPrefs, asks for red notices, and, while
    /// mUIActorInfo is assigned, rebuilds HomeActorInfo and copies guide step and invitation data
    /// into PlayInfoData. actor and playerSys are not null-checked here.
    /// </summary>
    private void HandleSegmentEvent(int iEventID, System.Object args) {
        EventArgs_AchievementInfo eventArgs = (EventArgs_AchievementInfo)args;
        if (eventArgs.mSeGmentRes != null) {
            // This is where "UserUUID" is written. RealStart, OpenPlayInfo, OnPCGuideClick and
            // HandleRefreshHomeUIEvent read it later.
            PlayerPrefs.SetString("UserUUID", eventArgs.mSeGmentRes.accountInfo.strUUID);

            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();

            playerSys.SendRedNoticeRequest();
            if (mUIActorInfo != null) {
                HomeActorInfo info = new HomeActorInfo();
                // Head id and nickname come from PlayerPrefs, with defaults of 1 and an empty
                // name. Ranks and level come from the reply's segmentInfo. The same object is
                // stored on the actor and shown, so BackFromBattle can redraw it later.
                info.iHeadID = PlayerPrefs.GetInt("HeadID", 1);
                info.strActorName = PlayerPrefs.GetString("NickName", string.Empty);
                info.iDuanweiID = eventArgs.mSeGmentRes.segmentInfo.iTeamSegment;
                info.iJobID = eventArgs.mSeGmentRes.segmentInfo.iSegment;
                info.iLevel = eventArgs.mSeGmentRes.segmentInfo.iPlayerLevel;
                actor.SetHomeActorInfo(info);
                mUIActorInfo.SetDisplay(info);

                PlayInfoData playInfoData = actor.GetPlayInfoData();
                // Without PlayInfoData the guide step and invitation fields are not updated, while
                // the head panel is already shown.
                if(playInfoData == null) {
                    Debug.Log("playInfoData is null");
                    return;
                }
                Debug.Log("ChangeGuide:" + eventArgs.mSeGmentRes.segmentInfo.iGuideStep);
                playInfoData.mGuideStep = eventArgs.mSeGmentRes.segmentInfo.iGuideStep;

                playInfoData.mInvitationCode = eventArgs.mSeGmentRes.segmentInfo.strInvitationCode;
                playInfoData.mInvitationList = eventArgs.mSeGmentRes.segmentInfo.lstInvitationList;
            }
        }
    }

    /// <summary>
    /// Dispatches on the callback name in eventArgs.str. onLogout clears the step-7 guide flag and
    /// loads the UILogo scene in Single mode, which unloads this scene and so runs OnDestroy. The
    /// two bind callbacks only log a warning, and any other name logs an error.
    /// </summary>
    private void HandleU9SDKMyInfoEvent(int iEventID, System.Object args) {
        EventArgs_U9SDK_MyInfoEvent eventArgs = (EventArgs_U9SDK_MyInfoEvent)args;
        switch (eventArgs.str) {
            case "onLogout":
                LMMonoSignleton<LoginManager>.GetInstance().mIsLoginGuideStep7Play = false;
                SceneManager.LoadScene("UILogo", LoadSceneMode.Single);
                break;
            case "onBindUser":
                Debug.LogWarning("onBindUser未处理");
                break;
            case "onBindPhone":
                Debug.LogWarning("onBindPhone未处理");
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }
    }

    void HandleOpenMailEvent(int iEventID, System.Object args) {
        EventArgs_Mail_Open eventInfo = (EventArgs_Mail_Open)args;
        LMMonoSignleton<UIMailSgl>.GetInstance().Open(eventInfo.data);
    }

    /// <summary>
    /// Shows or hides the mail red point from the event's flag. mMailRedNotice must be assigned.
    /// </summary>
    void HandleMailNoticeEvent(int iEventID, System.Object args) {
        EventArgs_Mail_RedNotice eventInfo = (EventArgs_Mail_RedNotice)args;
        mMailRedNotice.gameObject.SetActive(eventInfo.b);
    }

    /// <summary>
    /// Hides the fight-team window, then opens the detail view of the player's own team
    /// (PlayInfoData.mFightTeamUUID) on its info tab.
    /// </summary>
    void HandleCreateFihtTeamFinishEvent(int iEventID, System.Object args) {
        UIFightTeamSgl.PopHidden();

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null) {
            Debug.Log("actor is null");
            return;
        }

        PlayInfoData playInfoData = actor.GetPlayInfoData();
        if (playInfoData == null) {
            Debug.Log("playinfodata is null");
            return;
        }

        LMMonoSignleton<UIFightTeamDetailSgl>.GetInstance().Open(playInfoData.mFightTeamUUID, false, enTypeFightTeamDetail.enTypeFightTeamDetail_Info);
    }

    void HandleChampionshipOpenEvent(int iEventID, System.Object args) {
        EventArgs_ChampionshipOpen eventArgs = (EventArgs_ChampionshipOpen)args;
        LMMonoSignleton<UIChampionshipSgl>.GetInstance().Open(eventArgs.data);
    }

    void HandleFightTeamApplyRedEvent(int iEventID, System.Object args) {
        EventArgs_FightTeamApplyRed eventArgs = (EventArgs_FightTeamApplyRed)args;
        mFightTeamRedNotice.SetActive(eventArgs.data.bIsRed);
    }

    void HandleChampionshipDetailEvent(int iEventID, System.Object args) {
        EventArgs_ChampionshipDetail eventArgs = (EventArgs_ChampionshipDetail)args;
        LMMonoSignleton<UIChampionshipDetailSgl>.GetInstance().Open(eventArgs.data);
    }

    /// <summary>
    /// Clears the UI cache stack before opening the result window, so the result opens on an empty
    /// stack.
    /// </summary>
    void HandleChampionshipResult(int iEventID, System.Object args) {
        EventArgs_ChampionshipResult eventArgs = (EventArgs_ChampionshipResult)args;
        LMMonoSignleton<UIRootCacheManager>.GetInstance().Clear();
        LMMonoSignleton<UIChampionshipResultSgl>.GetInstance().Open(eventArgs.data);
    }

    /// <summary>
    /// Same rule as in Start: on when PlayerSystem has chat or system red. Here mChatRedNotice is
    /// not null-checked.
    /// </summary>
    void HandleChatRedEvent(int iEventID, System.Object args) {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null) {
            Debug.Log("actor is null");
            return;
        }

        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null) {
            Debug.Log("playerSys is null");
            return;
        }

        mChatRedNotice.SetActive(playerSys.bChatRed || playerSys.bSystemRed);
    }

    private void HandleRefreshHomeUIEvent(int iEventID, System.Object args) {
        if(mUIActorInfo != null) {
            mUIActorInfo.SetDisplayNickName();
        }
        // The profile changed (a new name): the player's info is read again, as on entry.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null && actor.GetSubSystem<PlayerSystem>() != null) {
            actor.GetSubSystem<PlayerSystem>().SendQueryPlayerInfoRequest(PlayerPrefs.GetString("UserUUID"));
        }
    }

    // A window opened or closed over the home screen: the money may have changed meanwhile.
    private void HandleUIStackChangeEvent(int iEventID, System.Object args) {
        if(mUIProperty != null) {
            mUIProperty.SetDisplay();
        }
    }

    // Follows changed: the head's follow red point is checked again.
    private void HandleFocusRefreshEvent(int iEventID, System.Object args) {
        if(mUIActorInfo != null) {
            mUIActorInfo.CheckNoticeRed();
        }
    }


    /// <summary>
    /// Championship invite: fills the shared group-invite box with the inviter's name, rank and
    /// head, with answers routed to HandleChampionInvatation, and uses the same buy-tank placement
    /// rule as the other invites.
    /// </summary>
    private void HandleChampionshipInviteEvent(int iEventID, System.Object args) {
        EventArgs_ChampionshipInvite eventArgs = (EventArgs_ChampionshipInvite)args;
        MessageBoxData data = new MessageBoxData();
        data.mMessageBoxType = enMessageBoxType.enType_YES_NO;
        data.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_INVITE_TITLE);
        data.mPlayerName = eventArgs.data.strActorName;
        data.strInvitationDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_INVITE_DES);
        data.mDanID = eventArgs.data.iTeamSegment;
        data.mHeadID = eventArgs.data.iHeadId;
        data.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_INVITE_NO);
        data.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_INVITE_YES);

        Func func = LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek();
        if (func != null && func.mFunc == enFuncName.enFuncName_BuyTank) {
            GameObject mObj = func.mObj;
            UIBuyTankSgl buyTank = mObj.GetComponent<UIBuyTankSgl>();
            LMMonoSignleton<UIFTGroupInvitationMessageBoxSgl>.GetInstance().Open(data, HandleChampionInvatation, buyTank.GetMessageBoxRoot());
        }
        else {
            LMMonoSignleton<UIFTGroupInvitationMessageBoxSgl>.GetInstance().Open(data, HandleChampionInvatation);
        }
    }

    /// <summary>
    /// Sets the player-info red point only when the event carries data, and leaves it unchanged
    /// otherwise.
    /// </summary>
    private void HandleAchievementRedEvent(int iEventID, System.Object args) {
        EventArgs_AchievementeRed eventArgs = (EventArgs_AchievementeRed)args;
        if(eventArgs.data != null) {
            mPlayerInfoRedObj.SetActive(eventArgs.data.bIsRed);
        }
    }

    /// <summary>
    /// The seven-day button follows bHaveBtn. The red point is on when more login days have passed
    /// than awards were claimed: 3 days with 2 claims turns it on, and 2 days with 2 claims turns
    /// it off.
    /// </summary>
    private void HandleSevenDayQueryEvent(int iEventID, System.Object args) {
        EventArgs_SevenDayQuery eventArgs = (EventArgs_SevenDayQuery)args;
        if(eventArgs.data != null) {
            mSevenDayLoginBtnObj.SetActive(eventArgs.data.bHaveBtn);
            bool bIsRed = false;
            if (eventArgs.data.iHaveLoginDays > eventArgs.data.szHaveGetAwardList.Count) {
                mSevenLoginRedObj.SetActive(true);
                bIsRed = true;
            }
            else {
                mSevenLoginRedObj.SetActive(false);
                bIsRed = false;
            }

            // Opens the reward window on its own at most once while GameManager.mSevenTaskOpen
            // stays false. This needs the MiscFight guide to be open, the button to be present and
            // the point to be red.
            if(LMMonoSignleton<GameManager>.GetInstance().GetGuideOpen(enGuideOpen.enGuideOpen_Type_MiscFight) && 
                !LMMonoSignleton<GameManager>.GetInstance().mSevenTaskOpen && eventArgs.data.bHaveBtn && bIsRed) {
                LMMonoSignleton<SevenRewardSgl>.GetInstance().Open();
                LMMonoSignleton<GameManager>.GetInstance().mSevenTaskOpen = true;
            }
        }
    }

    private void HandleDayTaskRedPoint(int iEventID, System.Object args) {
        EventArgs_DayTaskRedPoint eventArgs = (EventArgs_DayTaskRedPoint)args;
        mDayTaskRedObj.gameObject.SetActive(eventArgs.b);
    }

    private void HandleSignInRedPoint(int iEventID, System.Object args) {
        EventArgs_SignInRedPoint eventArgs = (EventArgs_SignInRedPoint)args;
        mSignInRedPoint.gameObject.SetActive(eventArgs.b);
    }

    /// <summary>
    /// When the current-state reply is finished, the guide click hint is hidden.
    /// </summary>
    private void HandleCurstateFinish(int iEventID, System.Object args) {
        int tmpGuideIsFin = PlayerPrefs.GetInt("IsGuideFin", 1);
        mGuideClickObj.SetActive(false);
    }

    /// <summary>
    /// Only operation id 2 is handled. A player with an empty team UUID gets the team list window,
    /// and one with a team gets its detail on the info tab. actor is not null-checked.
    /// </summary>
    private void HandleFihgtTeamQueueUUIDEvent(int iEventID, System.Object args) {
        EventArgs_FightTeamQUEUEUUID eventArgs = (EventArgs_FightTeamQUEUEUUID)args;
        if (eventArgs.data.iOperaID == 2) {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            PlayInfoData playInfoData = actor.GetPlayInfoData();
            if(playInfoData != null) {
                if (playInfoData.mFightTeamUUID == string.Empty) {
                    LMMonoSignleton<UIFightTeamSgl>.GetInstance().Open();
                }
                else {
                    LMMonoSignleton<UIFightTeamDetailSgl>.GetInstance().Open(playInfoData.mFightTeamUUID, mFightTeamRedNotice.activeSelf, enTypeFightTeamDetail.enTypeFightTeamDetail_Info);
                }
            }
        }
    }

    void HandleChampionshipOnBattle(int iEventID, System.Object args) {
        EventArgs_ChampionshipOnBattle eventArgs = (EventArgs_ChampionshipOnBattle)args;
        LMMonoSignleton<UIChampionshipOnBattleSgl>.GetInstance().Open(eventArgs.data);
    }

    /// <summary>
    /// Shows a 3-second tip with the joiner's name. If a team detail window is already in the
    /// stack, the stack is popped back to it. Otherwise the stack is reset, a detail request with
    /// an empty UUID is sent and the detail opens on its group tab.
    /// </summary>
    void HandleFightTeamInvitationAnswerEvent(int iEventID, System.Object args) {
        EventArgs_FightTeamGroupAnswer eventArgs = (EventArgs_FightTeamGroupAnswer)args;
        if (eventArgs.data != null) {
            string tipsStr = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_GROUPJOINTIPS), eventArgs.data.strPlayerName);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(tipsStr, null, 3.0f, TipsType.Warn);

            if(LMMonoSignleton<UIRootCacheManager>.GetInstance().isUIExist(enFuncName.enFuncName_FightTeamDetail)) {
                UIRootCacheManager.DoPopUntilUnLess(enFuncName.enFuncName_FightTeamDetail);
            }
            else {
                LMMonoSignleton<UIRootCacheManager>.GetInstance().Initlize();

                Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (actor == null) {
                    Debug.Log("actor is null");
                    return;
                }

                FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();
                if (fightTeamSys == null) {
                    Debug.Log("fightTeamSys is null");
                    return;
                }
                fightTeamSys.SendFightTeamDetailRequest(string.Empty);

                LMMonoSignleton<UIFightTeamDetailSgl>.GetInstance().Open(eventArgs.data.strTeamUUID, mFightTeamRedNotice.activeSelf, enTypeFightTeamDetail.enTypeFightTeamDetail_Group);
            }
        }
    }

    /// <summary>
    /// Shows or hides the rune red point from eventArgs.data.bRed.
    /// </summary>
    void HandleRuneRedPoint(int iEventID, System.Object args) {
        EventArgs_RuneRedPoint eventArgs = (EventArgs_RuneRedPoint)args;
        mRuneRedPoint.gameObject.SetActive(eventArgs.data.bRed);
    }
    

    public void OnRankEvent() {
        LMMonoSignleton<RankingListSgl>.GetInstance().Open();
    }

    public void OnSevenLoginClick() {
        LMMonoSignleton<SevenRewardSgl>.GetInstance().Open();
    }

    public void OnChatEvent() {
        LMMonoSignleton<UIChatSgl>.GetInstance().Open();
    }

    public void OnFriendEvent() {
        LMMonoSignleton<UIFansDetailSgl>.GetInstance().Open(enFansSrc.enFansSrc_MainMenu);
    }

    /// <summary>
    /// Team button: sends the open-fight-team request only when the player's team segment is
    /// strictly above the configured threshold. For example, with a threshold of "5", segment 6
    /// opens and segment 5 shows the locked tip. int.Parse throws if the config value is not an
    /// integer.
    /// </summary>
    public void OnTeamEvent() {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null) {
            Debug.Log("actor is null");
            return;
        }

        FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();
        if (fightTeamSys == null) {
            Debug.Log("fightTeamSys is null");
            return;
        }

        PlayInfoData playInfo = actor.GetPlayInfoData();
        if (playInfo != null) {
            if(playInfo.mTeamSegmentID > int.Parse(LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_FIGHTTEAM_OPENFUNCTION))) {
                fightTeamSys.SendTeamQueueUUIDRequest(playInfo.mUUID, GSProto.enFightTeamOperation.enFightTeamOperation_OpenFightTeam);
            }
            else {
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_OPENFUNCTION), null, 3.0f, TipsType.Warn);
            }
        }
    }

    /// <summary>
    /// Opens the buy-tank window on the currently selected tank, from the main hall. It returns
    /// early if BagSystem or TankSystem is missing.
    /// </summary>
    public void OnMyTankEvent() {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null) {
            BagSystem bagSys = actor.GetSubSystem<BagSystem>();
            if (bagSys == null) {
                return;
            }
            List<ShopItemInfo> itemInfoList = bagSys.GetItemInfoList();

            TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
            if(tankSystem == null) {
                return;
            }
            int tankID = tankSystem.GetCurrentTankID();

            LMMonoSignleton<UIBuyTankSgl>.GetInstance().Open(tankID, enSrcShop.enSrcShop_MainHall);
        }
    }

    public void OnShopEvent() {
        LMMonoSignleton<UITankShopSgl>.GetInstance().Open(enShopTab.enShopTab_Tank);
    }

    public void OpenCreategame() {
	}

    /// <summary>
    /// Sends only a mail-list request. No window is opened here.
    /// </summary>
    public void OpenMail() {
        GSProto.CSMessage message = new GSProto.CSMessage();
        message.iCmd = (int)GAMECMD.CMD_MAIL_LIST;
        PBNetworkWrapper.SendData(message, false);
    }

    /// <summary>
    /// Hides both guide masks, then marks the PC guide in PlayerPrefs under a key built from UUID,
    /// zone id and a suffix. For example, UUID "ab" in zone 3 gives "ab3PCGuideStart". With no
    /// stored zone the id is -1, giving "ab-1PCGuideStart".
    /// </summary>
    public void OnPCGuideClick() {
        GameObject obj = GameObject.Find("GuideMask");
        if(obj != null) {
            obj.SetActive(false);
        }

        GameObject objPCMask = GameObject.Find("PCMask");
        if (objPCMask != null) {
            objPCMask.SetActive(false);
        }

        string UUIDStr = PlayerPrefs.GetString("UserUUID");
        int iCurZone = PlayerPrefs.GetInt("ZoneId", -1);
        PlayerPrefs.SetInt(UUIDStr + iCurZone + "PCGuideStart", 0);

        // The login guide opens at step 0 only while the MiscFight guide is not open.
        if (!LMMonoSignleton<GameManager>.GetInstance().GetGuideOpen(enGuideOpen.enGuideOpen_Type_MiscFight)) {
            LMMonoSignleton<UILoginGuideSgl>.GetInstance().Open(0);
        }
    }

    /// <summary>
    /// Sends a rune page info request with no body.
    /// </summary>
    public void OnRuneZone() {
        GSProto.CSMessage rs =  new GSProto.CSMessage();
        rs.iCmd = (int)GAMECMD.CMD_REQ_RUNEPAGE_INFO;
        PBNetworkWrapper.SendData(rs, false);
    }

    void ChangeBigTank() {
    }

    /// <summary>
    /// Guide check. The first time it runs while the FirstFight guide is not open, it hides the
    /// seven-day window, sets GuideBoxOpen to 0, opens the login guide (page 1 if skipped, else 0)
    /// and marks step 0 as played. Every later call sets GuideBoxOpen to 1 instead.
    /// </summary>
    private void HandleGuideCheck(int iEventID, System.Object args) {
        EventArgs_Guide_SkipEvent eventArgs = (EventArgs_Guide_SkipEvent)args;
        GameObject objPCMask = GameObject.Find("GuideMask");
        if (objPCMask != null) {
            objPCMask.SetActive(true);
        }

        GameObject obj = GameObject.Find("PCMask");
        if (obj != null) {
            obj.SetActive(false);
        }

        int tmpGuideIsFin = PlayerPrefs.GetInt("IsGuideFin", 1);
        // The mIsLoginGuideStep0Play flag is what limits the first branch to one run, since it is
        // set true right after the guide opens.
        if(!LMMonoSignleton<GameManager>.GetInstance().GetGuideOpen(enGuideOpen.enGuideOpen_Type_FirstFight) && !LMMonoSignleton<LoginManager>.GetInstance().mIsLoginGuideStep0Play) {
            SevenRewardSgl.PopHidden();
            PlayerPrefs.SetInt("GuideBoxOpen", 0);
            if (eventArgs.bIsSkip) {
                LMMonoSignleton<UILoginGuideSgl>.GetInstance().Open(1);      
            }
            else {
                LMMonoSignleton<UILoginGuideSgl>.GetInstance().Open(0);
            }
            LMMonoSignleton<LoginManager>.GetInstance().mIsLoginGuideStep0Play = true;

            if(objPCMask != null) {
                objPCMask.SetActive(false);
            }
        }
        else{
            PlayerPrefs.SetInt("GuideBoxOpen", 1);
            // The click hint is only shown when IsGuideFin is stored as 0. A missing key reads as
            // the default 1 and leaves the hint hidden.
            if (!LMMonoSignleton<GameManager>.GetInstance().GetGuideOpen(enGuideOpen.enGuideOpen_Type_FirstFight) && tmpGuideIsFin == 0){
                mGuideClickObj.SetActive(true);
            }
        }
    }

    private void HandleLoginOut(int iEventID, System.Object args) {
        LMMonoSignleton<LoginManager>.GetInstance().mIsLoginGuideStep7Play = false;
    }

    /// <summary>
    /// Turns the camera blur on or off. Turning it on enables the component and then sets the
    /// static values. Turning it off resets them to zero and then disables it. Nothing happens when
    /// mRapidBlurEffect is not assigned.
    /// </summary>
    private void HandleMainCameraBlurEvent(int iEventID, System.Object args) {
        EventArgs_Blur_Up eventArgs = (EventArgs_Blur_Up)args;
        if (mRapidBlurEffect != null) {
            if (eventArgs.mBlur) {
                mRapidBlurEffect.enabled = true;
                RapidBlurEffect.ChangeValue = 0;
                RapidBlurEffect.ChangeValue2 = 2.0f;
                RapidBlurEffect.ChangeValue3 = 2;
            }
            else {
                RapidBlurEffect.ChangeValue = 0;
                RapidBlurEffect.ChangeValue2 = 0.0f;
                RapidBlurEffect.ChangeValue3 = 0;
                mRapidBlurEffect.enabled = false;
            }
        }
    }

    /// <summary>
    /// Account confirm callback: hides the box, opens the settings window, then goes to the
    /// social-account page on YES or the platform-account page on any other answer.
    /// </summary>
    void HandleConfirmEvent(enClickType type) {
        UIMessageBoxSgl.PopHidden();
        LMMonoSignleton<WildSettingSgl>.GetInstance().Open();
        if (type == enClickType.enType_YES) {
            LMMonoSignleton<WildSettingSgl>.GetInstance().OnBtnSocialAccount();
        }
        else {
            LMMonoSignleton<WildSettingSgl>.GetInstance().OnBtnPlatformAccount();
        }
    }

    void HandleAddTankEvent(int iEventID, System.Object args) {
        // Delays the unlock window by 0.5 seconds through Invoke by method name. OnDestroy's
        // CancelInvoke drops it if the screen goes away first.
        Invoke("WildRoleUnLockShow", 0.5f);
    }

    void WildRoleUnLockShow() {
        // The unlock window is skipped while a WildChestSgl instance exists, as reported by
        // GetInstanceWithoutCreate.
        if (LMMonoSignleton<WildChestSgl>.GetInstanceWithoutCreate() == null) {
            LMMonoSignleton<WildRoleUnLockSgl>.GetInstance().Open(true);
        }
    }
}
