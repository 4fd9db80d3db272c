/*
 * Drives the home page panel. Open registers the event handlers, queries the room, the diy maps
 * and player data from the server, and fills the skin preview, chest slots and red points from the
 * cached player actor. Replies and later changes arrive as global events: their handlers refresh
 * the chest slots, open the battle panel for a created room, or update the shared task red point
 * from two flags that separate events set. Update polls the main tab's free chest timer each
 * frame, and the buttons either open other panels or send create-room and buy requests. OnDestroy
 * unsubscribes the handlers and drops the references.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;
using FenbeNex;
/// <summary>
/// 首页
/// </summary>
public class HomePageScript : LMMonoSignleton<HomePageScript>
{
    /// <summary>
    /// 成就红点
    /// </summary>
    public GameObject mAchievementRedObj;
    public UILabel mLabelFreeChestDsc;
    public GameObject mFreeChestRedObj;
    public UISmallPartItemScript mSmallPart;
    public TweenRotation mFreeChestRedRotation;
    /// <summary>
    /// Chest slots filled by index from the player's chest list. A slot whose index is past the end
    /// of the list keeps whatever it showed before.
    /// </summary>
    public WildBattleChestItemScript[] mWildBattleChestItems;
    public GameObject mNewRedObj;
    public GameObject mFreeChestObj;
    public GameObject mNewPlayerGiftObj;
    public GameObject mDiyMapObj;
    public Transform mSideBar;
    private bool IsListTween = true;
    private bool IsFirst = true;
    /// <summary>
    /// Last achievement red state received. It is kept apart from mIsDayTask so that either event
    /// alone can light the shared red point in SetWildTaskRed.
    /// </summary>
    private bool mIsAchievemet;
    /// <summary>
    /// Last day task red state received, combined with mIsAchievemet in SetWildTaskRed.
    /// </summary>
    private bool mIsDayTask;
    /// <summary>
    /// Runs every frame but does nothing while MainTapScript has no instance. The activeSelf checks
    /// make the red point change only on the transition, so the tween is restarted once when the
    /// chest becomes free instead of being reset every frame.
    /// </summary>
    void Update()
    {
        MainTapScript mainTap = LMMonoSignleton<MainTapScript>.GetInstance();
        if (mainTap != null)
        {
            long iLeftTime = mainTap.GetFreeChestLeftTime();
            if (iLeftTime > 0)
            {
                if (mFreeChestRedObj.activeSelf)
                {
                    // Resets before disabling so the rotation starts from its first pose the next
                    // time the red point is shown.
                    mFreeChestRedRotation.ResetToBeginning();
                    mFreeChestRedRotation.enabled = false;
                    mFreeChestRedObj.SetActive(false);
                }
                // The long left time is cast to int before it is formatted into the countdown
                // text.
                mLabelFreeChestDsc.text = LMMonoSignleton<GameTool>.GetInstance().GetFreeChestDscTimeBySecond((int)iLeftTime);

            }
            else
            {
                if(!mFreeChestRedObj.activeSelf)
                {
                    mFreeChestRedRotation.enabled = true;
                    mFreeChestRedRotation.ResetToBeginning();
                    mFreeChestRedRotation.PlayForward();
                    mFreeChestRedObj.SetActive(true);
                }

                // At zero or below, the countdown text is cleared and only the spinning red point
                // remains.
                mLabelFreeChestDsc.text = string.Empty;
            }
        }
    }
   
    /// <summary>
    /// Each handler is removed before it is added, so calling Open again does not register it
    /// twice. The removal can match even though a new EventNotify is built each time, because C#
    /// delegates compare equal when they wrap the same method on the same instance.
    /// </summary>
    public void InitEvents()
    {
        //UnSubscribe
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, new EventNotify(HandleCreateRoomEvent));
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_GETUSERINFO, new EventNotify(HandleRefreshPlayerInfo));
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, new EventNotify(OnLanguageConfigChange));
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, new EventNotify(HandleAchievementRedEvent));
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_DAYTASK_REDPOINT, new EventNotify(HandleDayTaskRedPoint));
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_ASSETS, new EventNotify(HandleQueryAssetsEvent));
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, new EventNotify(HandleBuyShopFinishEvent));
        //Subscribe
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, new EventNotify(HandleCreateRoomEvent));
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_GETUSERINFO, new EventNotify(HandleRefreshPlayerInfo));
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, new EventNotify(OnLanguageConfigChange));
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, new EventNotify(HandleAchievementRedEvent));
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_DAYTASK_REDPOINT, new EventNotify(HandleDayTaskRedPoint));
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_ASSETS, new EventNotify(HandleQueryAssetsEvent));
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, new EventNotify(HandleBuyShopFinishEvent));
        // Raises the ad-changed event at once with a default argument, so listeners react as soon
        // as the page registers.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_AD_CHANGED, default(EventArgs_AdInfo));
    }

    /// <summary>
    /// Handlers are registered first so that the replies to the requests sent below can reach this
    /// page.
    /// </summary>
    public void Open()
    {
        InitEvents();
        CSMessage csMessage = new CSMessage();
        csMessage.iCmd = (int)GAMECMD.CMD_QUERY_ROOM;
        csMessage.csQueryRoom = new CMD_QUERY_ROOM_CS();
        // Queries the room whose ID LoginManager holds.
        csMessage.csQueryRoom.iRoomID = LMMonoSignleton<LoginManager>.GetInstance().mRoomID;
        PBNetworkWrapper.SendData(csMessage, false);
        TileMapEditorManager.QueryMyDiyMap(eMapMode.eMM_DiyChampionship);
        TileMapEditorManager.QueryMyDiyMap(eMapMode.eBMD_Commander);
        // Both refreshes read the locally cached actor data. When a server reply raises a
        // user-info or asset event, they run again through the handlers.
        RefreshPlayerInfo();
        AssetRefresh();
    }

    private void HandleRefreshPlayerInfo(int iEventID, object args)
    {
        RefreshPlayerInfo();
    }

    /// <summary>
    /// Does nothing when the event carries no create-room reply. Otherwise it opens the battle
    /// panel with that reply.
    /// </summary>
    private void HandleCreateRoomEvent(int iEventID, object args)
    {
        EventArgs_RoomInfo data = (EventArgs_RoomInfo)args;
        CMD_CREATE_ROOM_SC csCreate = data.mCreateRoomSC;
        if (csCreate != null)
        {
            LMMonoSignleton<UIWildOnBattleSgl>.GetInstance().Open(csCreate);
        }
    }

    /// <summary>
    /// Shows or hides the news red point from the event's flag.
    /// </summary>
    private void HandleNewsRedEvent(int iEventID, object args)
    {
        EventArgs_Mail_RedNotice eventData = (EventArgs_Mail_RedNotice)args;
        mNewRedObj.SetActive(eventData.b);
    }

    /// <summary>
    /// Returns without changing anything when there is no actor. Otherwise it redraws the skin
    /// preview, sends the player requests and hides the diy map button.
    /// </summary>
    private void RefreshPlayerInfo()
    {
        Actor ta = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (ta == null)
        {
            return;
        }
        TankSystem tss = ta.GetSubSystem<TankSystem>();
        List<TankSkinItem> tsi = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinListByTankID(tss.GetOnBattleTankID());
        // Shows the first skin of the tank that is on battle. A missing or empty skin list clears
        // the preview with null and 0.
        if (tsi != null && mSmallPart != null && tsi.Count > 0)
        {
            mSmallPart.Setdisplay(tsi[0],2);//显示之前没取到的皮肤图片
        }
        else
        {
            mSmallPart.Setdisplay(null, 0);
        }
        PlayerSystem pss = ta.GetSubSystem<PlayerSystem>();
        if (pss != null)
        {

            pss.SendBattleColumnRequest();
            int iAchievement = (int)enType_AchievementTable.enType_AchievementTable_Achievement;
            int iWildTask = (int)enType_AchievementTable.enType_AchievementTable_Task;
            int iDayTask = (int)enType_AchievementTable.enType_AchievementTable_DayTask;
            // Sends one red point request per table type. HandleAchievementRedEvent acts only on
            // the achievement type and ignores the others.
            pss.SendAchievementRedRequest(iAchievement);
            pss.SendAchievementRedRequest(iWildTask);
            pss.SendAchievementRedRequest(iDayTask);
            CSMessage csPlayerGrowthMessage = new CSMessage();
            // The request carries only the command ID and no payload.
            csPlayerGrowthMessage.iCmd = (int)GAMECMD.CMD_NOTIFY_PLAYER_LEVELANDEXP;
            PBNetworkWrapper.SendData(csPlayerGrowthMessage, false);
        }
        // The diy map button is hidden on every refresh.
        mDiyMapObj.SetActive(false);

        PlayInfoData info = ta.GetPlayInfoData();
    }

    public void OnClickTask()
    {
        LMMonoSignleton<WildTaskSgl>.GetInstance().Open();
    }

    public void OnClickNews()
    {
        LMMonoSignleton<WildSetDetailSgl>.GetInstance().Open();
    }

    public void OnClickInvitation()
    {
        LMMonoSignleton<WildInvitationSgl>.GetInstance().Open();
    }

    /// <summary>
    /// Sends a buy request for the free chest item type with 0 as the second argument. Nothing
    /// happens without an actor or its shop system. The chest slots change only when
    /// HandleBuyShopFinishEvent receives assets.
    /// </summary>
    public void OnClickFreeChest()
    {
        Actor ta = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if(ta!=null)
        {
            ShopSystem ss = ta.GetSubSystem<ShopSystem>();
            if (ss != null)
            {
                ss.SendBuyShopItemRequest((int)enWildShopItemType.enWildShopItemType_FreeChest, 0);
            }
        }
    }

    public void OnClickDiyMap()
    {
        LMMonoSignleton<WildChooseMapSgl>.GetInstance().Open();
    }
    /// <summary>
    /// Builds the same create-room request as OnCreatRoom, but sets the commander rule and the
    /// search-record third type. A create-room event for the result is handled by
    /// HandleCreateRoomEvent.
    /// </summary>
    public void OnClickDiyMapFight()
    {
        CSMessage csReadyStartMessage = new CSMessage();
        csReadyStartMessage.iCmd = (int)GAMECMD.CMD_CREATE_ROOM;
        csReadyStartMessage.createRoom = new CMD_CREATE_ROOM_CS();
        csReadyStartMessage.createRoom.iRule = (int)RoomGameRule.enRoomGameRule_Commander;
        csReadyStartMessage.createRoom.iGameSecondType = (int)ENGameSecondType.ENGameSecondType_ROOMDATA;
        csReadyStartMessage.createRoom.iRoomType = (int)ENGameRording.GameAI;
        csReadyStartMessage.createRoom.iGameThirdType = (int)ENGameThirdType.RoomData_SearchRecord;
        PBNetworkWrapper.SendData(csReadyStartMessage, false);
    }

    public void OnClickLeaderboard()
    {
        LMMonoSignleton<WildRankingListSgl>.GetInstance().Open();
    }

    /// <summary>
    /// Asks the main tab to switch through a global event whose shop type is null.
    /// </summary>
    public void OnClickSuperPackage()
    {
        EventArgs_MainTap_ChangeEnType data = new EventArgs_MainTap_ChangeEnType();
        data.enShopType = enMessageGetMoreType.enType_Null;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAINTAP_CHANGE, data);
    }

    public void HandleSettingEvent(GameObject obj)
    {
        LMMonoSignleton<WildSettingSgl>.GetInstance().Open();
    }

    /// <summary>
    /// Opens the actor panel for the player's own UUID. If there is no actor it logs an error and
    /// opens nothing.
    /// </summary>
    public void HandlePlayerInfoEvent(GameObject obj)
    {
        Actor ta = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (ta == null)
        {
            Debug.LogError(" Actor is null ！！！ ");
            return;
        }
        LMMonoSignleton<WildActorSgl>.GetInstance().Open(ta.GetPlayInfoData().mUUID);
    }

    /// <summary>
    /// Requests an AI rank room. Unlike OnClickDiyMapFight it leaves iRule unset.
    /// </summary>
    public void OnCreatRoom()
    {
        CSMessage csReadyStartMessage = new CSMessage();
        csReadyStartMessage.iCmd = (int)GAMECMD.CMD_CREATE_ROOM;
        csReadyStartMessage.createRoom = new CMD_CREATE_ROOM_CS();
        csReadyStartMessage.createRoom.iGameSecondType = (int)ENGameSecondType.ENGameSecondType_ROOMDATA;
        csReadyStartMessage.createRoom.iRoomType = (int)ENGameRording.GameAI;
        csReadyStartMessage.createRoom.iGameThirdType = (int)ENGameThirdType.RoomData_Rank;
        PBNetworkWrapper.SendData(csReadyStartMessage, false);
    }

    /// <summary>
    /// Returns true as soon as any slot reports that it is unlocking. An empty slot array gives
    /// false.
    /// </summary>
    public bool IsChestUnLocking()
    {
        bool bRet = false;
        for(int i=0;i<mWildBattleChestItems.Length;++i)
        {
            if(mWildBattleChestItems[i].bIsUnLocking())
            {
                bRet = true;
                break;
            }
        }
        return bRet;
    }

    /// <summary>
    /// Only sends the battle column request again. Nothing else on this page is redrawn when the
    /// language changes.
    /// </summary>
    protected void OnLanguageConfigChange(int iEventID, object args)
    {
        Actor ta = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (ta != null)
        {
            PlayerSystem pss = ta.GetSubSystem<PlayerSystem>();
            if(pss!=null)
            {
                pss.SendBattleColumnRequest();
            }
        }
    }

    /// <summary>
    /// Fills the slots from the cached chest list. For example, with four slots and two chests,
    /// slots 0 and 1 are redrawn and slots 2 and 3 are left as they were.
    /// </summary>
    private void AssetRefresh()
    {
        Actor ta = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        PlayInfoData info = ta.GetPlayInfoData();
        List<ChestItem> chestItemList = info.mChestList;
       
        for(int i=0;i< mWildBattleChestItems.Length;++i)
        {
            if (i < chestItemList.Count)
            {
                mWildBattleChestItems[i].SetDisplay(chestItemList[i], i);
            }
        }
        // The new player gift object is shown on every refresh.
        mNewPlayerGiftObj.SetActive(true);

    }

    /// <summary>
    /// Events for other table types are ignored. Otherwise the flag is stored and the combined red
    /// point is recomputed.
    /// </summary>
    private void HandleAchievementRedEvent(int iEventID, object args)
    {
        EventArgs_AchievementeRed eventData = (EventArgs_AchievementeRed)args;
        int iAchievement = (int)enType_AchievementTable.enType_AchievementTable_Achievement;
        if (eventData.data.iAchievementItemType == iAchievement)
        {
            mIsAchievemet = eventData.data.bIsRed;
            SetWildTaskRed();
        }
    }

    private void HandleQueryAssetsEvent(int iEventID, object args)
    {
        AssetRefresh();
    }

    /// <summary>
    /// Acts only when the event carries assets. In that case it fills the slots from those assets
    /// the same way AssetRefresh does from the cached list.
    /// </summary>
    private void HandleBuyShopFinishEvent(int iEventID, object args)
    {
        EventArgs_Buy_ShopItem_Finish eventData = (EventArgs_Buy_ShopItem_Finish)args;

        if (eventData.assets != null)
        {
            // Buying a sequence chest while the open-box guide is active removes that guide.
            if(eventData.shopType == enWildShopItemType.enWildShopItemType_SequenceChest && LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideOpenBox ))
            {
                LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideOpenBox, true);
            }
            List<ChestItem> chestItemList = eventData.assets.szChestList;
           
            for (int i = 0; i < mWildBattleChestItems.Length; ++i)
            {
                if (i < chestItemList.Count)
                {
                    mWildBattleChestItems[i].SetDisplay(chestItemList[i], i);
                }
            }
        }
    }

    /// <summary>
    /// Stores the day task flag and recomputes the combined red point.
    /// </summary>
    private void HandleDayTaskRedPoint(int iEventID, object args)
    {
        EventArgs_DayTaskRedPoint eventData = (EventArgs_DayTaskRedPoint)args;
        mIsDayTask = eventData.b;
        SetWildTaskRed();
    }

    /// <summary>
    /// Shown when either flag is true. For example, achievement false and day task true shows it,
    /// and only both false hide it.
    /// </summary>
    private void SetWildTaskRed()
    {
        mAchievementRedObj.SetActive(mIsDayTask || mIsAchievemet);
    }

    /// <summary>
    /// CancelInvoke stops any Invoke calls still pending on this component. Unsubscribing is
    /// skipped when GetInstanceWithoutCreate returns null.
    /// </summary>
    private void OnDestroy()
    {
        CancelInvoke();
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, new EventNotify(OnLanguageConfigChange));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, new EventNotify(HandleAchievementRedEvent));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_ASSETS, new EventNotify(HandleQueryAssetsEvent));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, new EventNotify(HandleBuyShopFinishEvent));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_DAYTASK_REDPOINT, new EventNotify(HandleDayTaskRedPoint));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, new EventNotify(HandleCreateRoomEvent));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_NEWS_RED, new EventNotify(HandleNewsRedEvent));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_GETUSERINFO, new EventNotify(HandleRefreshPlayerInfo));
        }
        // After the handlers are removed, the serialized references are dropped.
        mAchievementRedObj = null;
        mLabelFreeChestDsc = null;
        mFreeChestRedObj = null;
        mFreeChestRedRotation = null;
        // Each slot entry is nulled before the array itself is released.
        for (int i=0;i<mWildBattleChestItems.Length;++i)
        {
            mWildBattleChestItems[i] = null;
        }
        mWildBattleChestItems = null;
        mNewRedObj = null;
        mSideBar = null;
        mFreeChestObj = null;
        mNewPlayerGiftObj = null;
        mSmallPart = null;
    }
}
