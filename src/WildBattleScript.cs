/*
 * Runs the battle-mode selection screen. Open sends a room query, subscribes to events, binds each
 * WildModelItemScript slot, requests column data and refreshes the slots. RefreshGameModes
 * rebuilds each slot's info from the game-entry list, the player's level and owned tanks, then
 * places visible slots by ship order. HandleBattleRefreshEvent copies server countdown and
 * resource figures into matching slots and, the first time only, opens one slot's details.
 * Selecting a slot re-checks its state, then either opens the shared WildBattleInfoScript or shows
 * a warning tip.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GSProto;
using FenbeNex;
[AddComponentMenu("Scripts/WildApp/WildBattleScript")]
public class WildBattleScript : MonoBehaviour
{
    public WildBattleInfoScript mBattleInfoScript;
    public UIGrid mGameModeGrid;
    public GameObject mSelectModGuideArrowObj;
    public GameObject mHitObj;
    /// <summary>
    /// Slot i pairs with entry-list item i. RefreshGameModes looks up its tank requirement under
    /// entry ID i + 1.
    /// </summary>
    public List<WildModelItemScript> mGameModes = new List<WildModelItemScript>();
	/// <summary>
	/// Holds the last result of ModeOpenState and is returned unchanged when player data is
	/// missing.
	/// </summary>
	public TypeModeState bIsOpen = TypeModeState.TypeModeState_LevelLimit;
	/// <summary>
	/// Level requirement of the entry last checked by ModeOpenState, used by the level-limit tip.
	/// </summary>
	private int mOpenLevel = 1;
    /// <summary>
    /// Set once the first battle refresh has opened a slot's details, so later refreshes don't open
    /// them again.
    /// </summary>
    bool isInitBattleInfo;
    private int mTankCount = 0;

	void Update()
	{

	}

	/// <summary>
	/// Unsubscribing before subscribing keeps repeated Open calls from registering each handler
	/// more than once.
	/// </summary>
	public void InitEvents(){
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_QUERY_OPEN_FUNCS, HandleInitModelEvent);
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_QUERY_OPEN_FUNCS, HandleInitModelEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);
    }
	public void Open(){
        SendQueryRoomRequest(LMMonoSignleton<LoginManager>.GetInstance().mRoomID);
        InitEvents();

        List<FenbeNex.GameEntryItem> itemList = LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList();
		// Each slot reports selection to SelectBattleMode and gets its list index as
		// mWildColumnID.
		for (int i = 0; i < mGameModes.Count; i ++) {
			mGameModes[i].selectMode = SelectBattleMode;
			mGameModes[i].mWildColumnID = i;
            // Slots beyond the entry list keep their current ship order.
            if (i < itemList.Count)
                mGameModes[i].mShipOrder = itemList[i].mShipOrder;
		}
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            var playersys = actor.GetSubSystem<PlayerSystem>();
            if (playersys != null)
            {
                playersys.SendBattleColumnRequest();
            }
        }
        // Slots are filled at once from data already held locally, without waiting for the column
        // reply.
        RefreshGameModes();
    }

	private void HandleInitModelEvent(int iEventID, object args) {
        RefreshGameModes();
    }

	/// <summary>
	/// Works on a copy of the entry list. It returns without touching any slot if there is no actor
	/// or no player data.
	/// </summary>
	void RefreshGameModes() {
        List<FenbeNex.GameEntryItem> itemList = new List<FenbeNex.GameEntryItem>();
        itemList.AddRange(LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList());
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if(actor == null)
        {
            return;
        }

        PlayInfoData playerInfoData = actor.GetPlayInfoData();

        if (playerInfoData == null)
        {
            return;
        }

        // Level is floored at 1, so a zero or negative level compares as 1 against each entry's
        // mOpenLevel.
        int curLevel = 1;
        if (playerInfoData.mPlayerLevel > curLevel)
            curLevel = playerInfoData.mPlayerLevel;

        int curTotalExp = 0;
        if (playerInfoData.mCurPlayerExp > curTotalExp)
            curTotalExp = playerInfoData.mCurPlayerExp;

        for (int i = 0; i < mGameModes.Count; i++)
        {
            WildModelItemScript obj = mGameModes[i];

            if (i < itemList.Count)
            {
                // Starts from the slot's current info, so fields this loop doesn't set, such as
                // the countdown and resource counts, keep their values.
                WildModelInfo info = obj.GetWildModelInfo();
                if (info == null)
                    info = new WildModelInfo();

                info.bIsFirstWin = false;

                if (BuildSystemConfig.BUILD_PHASE == "alpha")
                {//在alpha包的时候，开启所有模式，方便测试
					info.bIsOpen = TypeModeState.TypeModeState_Normal;
                }
                else
                {

                    // The tank check comes first, so a slot short of tanks reports TankLimit even
                    // when its level is also too low.
                    if (TankCountOk(i + 1) == false)
                    {
                        info.bIsOpen = TypeModeState.TypeModeState_TankLimit;
                    }
                    else
                    {
                        if (curLevel < itemList[i].mOpenLevel)
                        {//等级不符合开放条件
							info.bIsOpen = TypeModeState.TypeModeState_LevelLimit;
                        }
                        else
                        {//已经开放
							info.bIsOpen = TypeModeState.TypeModeState_Normal;
                        }
                    }
                }
                info.iTankCount = LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(i + 1).mOpenNum;
                info.iCurColumnID = itemList[i].mID;
                info.iCurModID = itemList[i].mModeID;
                obj.SetDisplay(info);
                // The grid is switched off and each visible slot is placed by hand. Ship order n
                // puts the slot at x = (n - 1) * 350, e.g. order 3 at 700. An order of 0 or less
                // hides the slot.
                mGameModeGrid.enabled = false;
                if (itemList[i].mShipOrder > 0)
                {
                    obj.gameObject.SetActive(true);
                    obj.transform.localPosition = new Vector2((itemList[i].mShipOrder - 1) * (350), 0);
                }
                else
                {
                    obj.gameObject.SetActive(false);
                }
            }
            else
            {
                obj.gameObject.SetActive(true);//包括留白
            }
        }
    }
	
	/// <summary>
	/// Stops voice playback, then pops this screen through WildBattleSgl.
	/// </summary>
	public void OnBack()
    {
        LMMonoSignleton<LMAudioSgl>.GetInstance().StopPlayVoice();
        WildBattleSgl.PopHidden();
    }
	/// <summary>
	/// mWildColumnID is 1-based here: the slot at index mWildColumnID - 1 is the selected one.
	/// </summary>
	public void SelectBattleMode(int mWildColumnID, int ModeId)
    {
        // During either oil guide the selection arrow is shown and the hit marker hidden.
        // Selecting the mode-1 slot below swaps them back.
        if(LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleOil) == true ||
            LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideSecondBattleOil) == true)
        {
            mSelectModGuideArrowObj.SetActive(true);
            mHitObj.SetActive(false);
        }
		switch (ModeOpenState(mWildColumnID))
		{
			case TypeModeState.TypeModeState_Normal:
				// Every slot's arrow is updated, so only the selected slot shows it, and only that
				// slot's info is opened in the detail panel.
				for (int i = 0; i < mGameModes.Count; i++)
				{
					bool b = (i == (mWildColumnID - 1));
					mGameModes[i].ShowArrow(b);
					WildModelInfo info = mGameModes[i].GetWildModelInfo();
					if (b && info != null)
					{
						mBattleInfoScript.Open(info);
					}
                    if (b && info.iCurModID == 1)
                    {
                        if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleOil) == true ||
                            LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideSecondBattleOil) == true)
                        {
                            mSelectModGuideArrowObj.SetActive(false);
                            mHitObj.SetActive(true);
                        }
                    }
				}
				break;
			case TypeModeState.TypeModeState_LevelLimit:
				// The tip is filled with the level requirement ModeOpenState stored just before.
				LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MODE_UNLOCK_DESC), mOpenLevel), null, 3.0f, TipsType.Warn);
				break;
            case TypeModeState.TypeModeState_TankLimit:
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_23)), null, 3.0f, TipsType.Warn);
                break;
        }
		
	}
	/// <summary>
	/// Takes a 1-based entry ID and reads list item mModeID - 1, e.g. 2 reads item 1. It uses the
	/// same priority as RefreshGameModes: an alpha build opens everything, then the tank count is
	/// checked, then the level. The result is cached in bIsOpen and the required level in
	/// mOpenLevel.
	/// </summary>
	public TypeModeState ModeOpenState(int mModeID)
	{
		
        List<FenbeNex.GameEntryItem> itemList = new List<FenbeNex.GameEntryItem>();
        itemList.AddRange(LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList());
        PlayInfoData playerInfoData = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData();
        if (playerInfoData == null)
        {
            return bIsOpen;
        }

        int curLevel = 1;
        if (playerInfoData.mPlayerLevel > curLevel)
            curLevel = playerInfoData.mPlayerLevel;

        if (BuildSystemConfig.BUILD_PHASE == "alpha")
        {
            bIsOpen = TypeModeState.TypeModeState_Normal;
        }
        else
        {


            if (TankCountOk(mModeID) == false)
            {
                bIsOpen = TypeModeState.TypeModeState_TankLimit;
            }
            else
            {
				if (curLevel < itemList [mModeID -1].mOpenLevel)
                {//等级不符合开放条件
					bIsOpen = TypeModeState.TypeModeState_LevelLimit;
                }
                else
                {//已经开放
					bIsOpen = TypeModeState.TypeModeState_Normal;
                }
            }
        }

		mOpenLevel = itemList [mModeID - 1].mOpenLevel;
		return bIsOpen;
	}
    /// <summary>
    /// Counts owned tanks and compares the count with the mOpenNum of entry CurColumnID. An equal
    /// count passes. The count is also kept in mTankCount.
    /// </summary>
    bool TankCountOk(int CurColumnID)
    {
        int mTankCount = 0;
        List<TankItemInfo> list = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().GetTankItemInfoList(Type_Card.Type_Card_None);
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].mIsGet == true)
            {
                mTankCount++;
            }
        }
        this.mTankCount = mTankCount;
        if(mTankCount >= LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(CurColumnID).mOpenNum)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Keeps only the rule entries whose ID has a local game entry. For each slot whose column ID
    /// matches one, it copies the countdown and the gold, energy and iron totals, then redraws the
    /// slot.
    /// </summary>
    private void HandleBattleRefreshEvent(int iEventID, object args)
    {
        EventArgs_BattleColumnEvent evt = (EventArgs_BattleColumnEvent)args;

        List<RuleInfo> r =new List<RuleInfo>();
        for(int i = 0; i < evt.data.szRuleInfo.Count; i++)
        {
            FenbeNex.GameEntryItem item = LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(evt.data.szRuleInfo[i].iId);
            if (item != null)
            {
                r.Add(evt.data.szRuleInfo[i]);
            }
        }
        for (int i = 0; i < mGameModes.Count; ++i)
        {
            bool isResetColumn = false;
            for(int j = 0; j < r.Count; ++j)
            {
                WildModelInfo info = mGameModes[i].GetWildModelInfo();
                if (info != null && info.iCurColumnID == r[j].iId)
                {
                    info.iCurDscTime = r[j].iResetRemaindSec;
                    info.iCurGold = r[j].iHaveGetGold;
                    info.iCurEnergy = r[j].iHaveGetSource;
                    info.iCurIron = r[j].iHaveGetIron;
                    mGameModes[i].SetDisplay(info);
                    isResetColumn = true;
                    // On the first refresh only, OnLevelClick is called on the matching slot whose
                    // ship order is 2.
                    if (!isInitBattleInfo && mGameModes[i].mShipOrder==2)
                    {
                        isInitBattleInfo = true;
                        mGameModes[i].OnLevelClick();
                    }
                }
            }
            // Hides the network tip shown by SendQueryRoomRequest. It sits inside the slot loop,
            // so it runs once per slot.
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
        }
    }

    /// <summary>
    /// Requests column data again, but only if an actor and its PlayerSystem exist.
    /// </summary>
    protected void OnLanguageConfigChange(int iEventID, object args)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            var playersys = actor.GetSubSystem<PlayerSystem>();
            if (playersys != null)
            {
                playersys.SendBattleColumnRequest();
            }
        }
    }
    
    /// <summary>
    /// Opens the on-battle screen with the server's create-room reply. A null reply is ignored.
    /// </summary>
    void HandleCreateRoomEvent(int iEventID, object args)
    {
        EventArgs_RoomInfo evt = (EventArgs_RoomInfo)args;
        CMD_CREATE_ROOM_SC room = evt.mCreateRoomSC;
        if (room != null)
        {
            LMMonoSignleton<UIWildOnBattleSgl>.GetInstance().Open(room);
        }
    }
   
    /// <summary>
    /// Uses GetInstanceWithoutCreate so teardown never creates a new GlobalEventManager just to
    /// unsubscribe from it.
    /// </summary>
    void OnDestroy()
    {
        CancelInvoke();
        GlobalEventManager instance = LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() as GlobalEventManager;
        if (instance != null)
        {
            instance.UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);
            instance.UnSubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, OnLanguageConfigChange);
            instance.UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, HandleCreateRoomEvent);
            instance.UnSubscribeEvent((int)GlobalEventDef.EVENT_QUERY_OPEN_FUNCS, HandleInitModelEvent);
        }
        mGameModes.Clear();
        mGameModes = null;

        mBattleInfoScript = null;
        mGameModeGrid = null;
        mHitObj = null;
        mSelectModGuideArrowObj = null;
    }
    #region for send and receive rooms msg
    /// <summary>
    /// Sends a room query for iRoomID and shows the network tip, which HandleBattleRefreshEvent
    /// later hides.
    /// </summary>
    public void SendQueryRoomRequest(int iRoomID)
    {
        CSMessage req = new CSMessage();
        req.iCmd = (int)GAMECMD.CMD_QUERY_ROOM;
        req.csQueryRoom = new CMD_QUERY_ROOM_CS();
        req.csQueryRoom.iRoomID = iRoomID;
        PBNetworkWrapper.SendData(req);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }
    #endregion
}
