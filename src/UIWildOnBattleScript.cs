/*
 * Runs the pre-battle room screen. One of the two Open overloads loads the room settings and the
 * member list from a join-room or create-room server reply, then PrepareRoom wires the tank grid
 * and lays out the panels, and RefreshUI redraws every team slot and the start button from
 * mMemberList. Start subscribes the room event handlers and OnDestroy removes the same set. The
 * member handlers change mMemberList and then call RefreshUI. Commander-rule rooms skip the
 * screen: they send a start request and hide the panel. Three one-second InvokeRepeating timers
 * drive the owner's start cooldown, the team-invitation cooldown and the reset countdown label.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GSProto;
using FenbeNex;
using UnityEngine.SceneManagement;

public class UIWildOnBattleScript : MonoBehaviour
{
    /// <summary>
    /// Kinds of notice that AddTeamMsg posts to the room chat. Each kind picks its own localized
    /// text, and only CreateRoom, JoinRoom and LeaveRoom format the member's name into it.
    /// </summary>
    public enum EnRoomMsgType
    {
        enRoomMsgType_CreateRoom = 0,
        enRoomMsgType_JoinRoom = 1,
        enRoomMsgType_LeaveRoom = 2,
        enRoomMsgType_StartMatch = 3,
        enRoomMsgType_EndMatch = 4,
    }

    /// <summary>
    /// Slots used in match rooms, filled in member-list order by RefreshUI. Their count is also the
    /// capacity that isMemberFull checks against.
    /// </summary>
    public WildHeroTeamItemScript[] mWildHeroTeamItems1;
    /// <summary>
    /// Slots used in player rooms. RefreshUI and PrepareRoom address them by fixed indices up to 9,
    /// so these paths need at least ten entries.
    /// </summary>
    public WildHeroTeamItemScript[] mWildHeroTeamItems2;
    /// <summary>
    /// Shown for match-room invitations, while mModelObj2 holds the ten-slot layout for every other
    /// invitation room; PrepareRoom turns exactly one of the two on.
    /// </summary>
    public GameObject mModelObj1;
    public GameObject mModelObj2;
    /// <summary>
    /// Gold label and progress bar, both filled only by HandleBattleRefreshEvent from the rule
    /// entry that matches the current mode.
    /// </summary>
    public UILabel mLabelGold;
    public UIProgressBar mProgressBar;
    /// <summary>
    /// Countdown text written once per second by DscTime.
    /// </summary>
    public UILabel mLabelDsc;
    public UITextureInfo mTexture;
    public UIButton mStartGameBtn;
    public UILabel mStartGameBtnDes;
    public GameObject mStartGameObj;
    public GameObject mWaitStartGameObj;
    /// <summary>
    /// The room panel and the tank picker below are always toggled as a pair, one on and one off;
    /// OnClose uses this panel's active state to decide what closing means.
    /// </summary>
    public GameObject mPlayerRoomObj;
    public GameObject mSelectObj;
	/// <summary>
	/// Tank grid whose cell callbacks are bound in PrepareRoom and cleared in OnDestroy.
	/// </summary>
	public LMGridScript mGrid;
	public UIScrollView mScrollView;
	public UIChat mChat;
	public UILabel mLabelMapAndModName;
	/// <summary>
	/// Guide pointer whose SpriteClick child HandleSetCell moves onto the first grid cell.
	/// </summary>
	public GameObject mGuideArrow;

	/// <summary>
	/// Filled only by the create-room Open and read back through GetGameSecondType.
	/// </summary>
	GameSecondType mGameSecondType;
	/// <summary>
	/// Seconds left on the reset countdown. Once it drops below zero, DscTime asks for fresh data
	/// and stops.
	/// </summary>
	int mDscTime;

    /// <summary>
    /// Defaults that stay in place until an Open overload overwrites them from the server reply.
    /// </summary>
    RoomType mRoomType = RoomType.RoomType_MatchRoom;
    RoomGameRule mMapType = RoomGameRule.enRoomGameRule_Defense;

    int mRoomId;
    /// <summary>
    /// The local player's member id, used to find the player's own entry for ownership, side
    /// switching and quit handling.
    /// </summary>
    int mSelfMemberId;
	/// <summary>
	/// Makes the panel layout block in PrepareRoom run only once for each instance of this script.
	/// </summary>
	private bool mIsFirst = true;
	/// <summary>
	/// Tanks shown in the grid. Cells index into it as row * mGrid.mCacheCol + col, so its order is
	/// the grid order.
	/// </summary>
	List<TankItemInfo> mUseHeroItemInfoList = new List<TankItemInfo>();

    RoomGameThirdType mGameThirdType = RoomGameThirdType.RoomGameThirdType_SingleRoom;
    /// <summary>
    /// Current room roster. A join reply fills it in reverse order, members who join later are
    /// appended, and leavers are removed by id.
    /// </summary>
    List<RoomMember> mMemberList = new List<RoomMember>();
    /// <summary>
    /// Seconds before the owner may press start again in an invitation room. Zero means the button
    /// is enabled.
    /// </summary>
    int startRemainTime;
    /// <summary>
    /// Seconds left before another fight-team invitation may be sent.
    /// </summary>
    int InvitationRemainTime;

    /// <summary>
    /// Stops every Invoke timer first so no countdown fires on a destroyed object. Then it removes
    /// the handlers that Start added, using GetInstanceWithoutCreate so that teardown never creates
    /// the event manager just to unsubscribe. After that the references are dropped, and the grid
    /// callbacks are cleared first so the grid stops calling back into this script.
    /// </summary>
    void OnDestroy()
    {
        CancelInvoke();
        if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        { 
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OTHERJOIN, HandleJoinRoomEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_ROOM, HandleQuitRoomEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_SELECT_TANK, HandleSelectTankEvent); 
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OTHER_SELECT_TANK, HandleOtherSelectTankEvent); 
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CHANGE_TEAMSIDE, HandleChangeRoomSideEvent); 
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_ROOM_ClOSE, HandleCloseRoomEvent);            
        }

        for (int i = 0; i < mWildHeroTeamItems2.Length; i++)
		{
            mWildHeroTeamItems2[i] = null;
        }
        mWildHeroTeamItems2 = null;
	    for (int i = 0; i < mWildHeroTeamItems1.Length; i++)
	    {
	        mWildHeroTeamItems1[i] = null;
	    }
	    mWildHeroTeamItems1 = null;
	    mModelObj1 = null;
	    mModelObj2 = null;
	    mLabelGold = null;
	    mProgressBar = null;
	    mLabelDsc = null;
	    mStartGameBtn = null;
	    mStartGameBtnDes = null;
	    mMemberList.Clear();
	    mMemberList = null;
	    mPlayerRoomObj = null;
	    mSelectObj = null;
		mGrid.onSetCell = null;
		mGrid.onSetCellFinish = null;
		mGrid.onCellClick = null;
	    mGrid = null;
	    mScrollView = null;
	    mChat = null;
	    mLabelMapAndModName = null;
        mStartGameObj = null;
        mWaitStartGameObj = null;
        mGuideArrow = null;
    }

    /// <summary>
    /// Each handler subscribed here has a matching unsubscribe in OnDestroy, so any new
    /// subscription needs its pair added there.
    /// </summary>
    void Start()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OTHERJOIN, HandleJoinRoomEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_ROOM, HandleQuitRoomEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_SELECT_TANK, HandleSelectTankEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OTHER_SELECT_TANK, HandleOtherSelectTankEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CHANGE_TEAMSIDE, HandleChangeRoomSideEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_ROOM_ClOSE, HandleCloseRoomEvent);
    }

    /// <summary>
    /// Called from both Open overloads after the room fields are set. It binds the grid callbacks,
    /// redraws the slots, requests battle column data, rebuilds the tank list for the grid and
    /// stores the room id on the login manager. The panel layout below is set only on the first
    /// call.
    /// </summary>
    protected void PrepareRoom()
    {
        #region 设置reuse
		// Removing a handler before adding it leaves exactly one subscription even when
		// PrepareRoom runs more than once on the same grid.
		mGrid.onSetCell -= HandleSetCell;
		mGrid.onSetCell += HandleSetCell;

		mGrid.onCellClick -= HandleCellClick;
		mGrid.onCellClick += HandleCellClick;
        #endregion
        // Both known room kinds redraw in the same way. Any other value is logged and leaves the
        // slots as they were.
        switch (mGameThirdType)
        {
            case RoomGameThirdType.RoomGameThirdType_SingleRoom:
                Debug.Log("RoomGameThirdType_SingleRoom");
                RefreshUI();
                break;
            case RoomGameThirdType.RoomGameThirdType_InvitationRoom:
                Debug.Log("RoomGameThirdType_InvitationRoom");
                RefreshUI();
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }

        Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (player != null)
        {
			PlayerSystem playerSys = player.GetSubSystem<PlayerSystem>();
			playerSys.SendBattleColumnRequest();
            TankSystem tankSystem = player.GetSubSystem<TankSystem>();
			if (tankSystem != null)
			{
				//主力的
				List<TankItemInfo> allTanks = new List<TankItemInfo>();
				// All cards are fetched with Type_Card_None and then filtered by mTag, so only
				// entries tagged Type_Card_Tank reach the grid, and the grid count follows that
				// filtered size.
				allTanks.AddRange(tankSystem.GetTankItemInfoList(Type_Card.Type_Card_None));
				mUseHeroItemInfoList.Clear();					
				for(int i=0;i<allTanks.Count;i++)
				{
					if(allTanks[i].mTag == Type_Card.Type_Card_Tank)
					{
						mUseHeroItemInfoList.Add(allTanks[i]);						
					}
				}
				mGrid.SetCount(mUseHeroItemInfoList.Count);                
            }
        }
        // Stores the room id on the login manager on every call, not only the first.
        LMMonoSignleton<LoginManager>.GetInstance().mRoomID = mRoomId;
		// Only the first call chooses which panels are visible. Later calls refresh the data but
		// keep the visible panels as they are.
		if (mIsFirst)
		{
			mIsFirst = false;
            
			if (mGameThirdType == RoomGameThirdType.RoomGameThirdType_InvitationRoom)
			{
			    mPlayerRoomObj.SetActive(true);
			    mSelectObj.SetActive(false);
                mChat.SetEnChatType(enChatTab.enChatTab_Room);
                // A match-room invitation shows the first model layout. Every other room type
                // sends a team invitation at once, shows the ten-slot layout and hides the slots
                // the rule leaves unused.
                if(mRoomType == RoomType.RoomType_MatchRoom)
                {
                    mModelObj1.SetActive(true);
                    mModelObj2.SetActive(false);
				}else
			    {
                    OnFightTeamInvitationClick();
			        mModelObj1.SetActive(false);
			        mModelObj2.SetActive(true);
				    // The hidden slots mirror RefreshUI. Team-style rules fill slots 1–3 and 6–8,
				    // so 0, 4, 5 and 9 are hidden. BossFight fills 0–4 and 7, so 5, 6, 8 and 9 are
				    // hidden. Survive and StarFight keep every slot.
				    switch (mMapType)
				    {
				        case RoomGameRule.enRoomGameRule_Defense:
				        case RoomGameRule.enRoomGameRule_Soccer:
						case RoomGameRule.enRoomGameRule_DIYChampionship:
						case RoomGameRule.enRoomGameRule_Commander:
						case RoomGameRule.enRoomGameRule_Team:
                        mWildHeroTeamItems2[0].gameObject.SetActive(false);
                        mWildHeroTeamItems2[4].gameObject.SetActive(false);
                        mWildHeroTeamItems2[5].gameObject.SetActive(false);
				        mWildHeroTeamItems2[9].gameObject.SetActive(false);
				        break;
				        case RoomGameRule.enRoomGameRule_BossFight:
				        mWildHeroTeamItems2[5].gameObject.SetActive(false);
				        mWildHeroTeamItems2[6].gameObject.SetActive(false);
				        mWildHeroTeamItems2[8].gameObject.SetActive(false);
				        mWildHeroTeamItems2[9].gameObject.SetActive(false);
				        break;
				        default:
				        break;
				    }
			    }
			}
			else if (mGameThirdType == RoomGameThirdType.RoomGameThirdType_SingleRoom)
			{
				// A single room opens straight on the tank picker instead of the room panel.
				mPlayerRoomObj.SetActive(false);
				mSelectObj.SetActive(true);
			}
		}
	}


    /// <summary>
    /// Loads the room from a join reply. Commander rooms stop after the start request, and all
    /// other rules go on to PrepareRoom.
    /// </summary>
    public void Open(GSProto.CMD_JOIN_ROOM_SC resp)
    {
        mMapType = (RoomGameRule)resp.roomInfo.iRule;
        mRoomId = resp.roomInfo.iRoomID;
		mMemberList.Clear();
		// The loop walks the server list backwards, so the last entry ends up at index 0. For
		// example, a list [A, B, C] is stored as [C, B, A], and RefreshUI fills slots in that
		// order.
		for (int i = resp.szMemberList.Count - 1; i >= 0 ;i--)
		{
            //加入到当前队伍位置上的人员，排在前面
            mMemberList.Add(resp.szMemberList[i]);
        }
		mSelfMemberId = resp.iMemberID;        
        mRoomType = (RoomType)resp.roomInfo.iRoomType;
        mGameThirdType = (RoomGameThirdType)resp.iGameThirdType;
        // The rule is published on the login manager before either early return, so it is set even
        // for commander rooms.
        LMMonoSignleton<LoginManager>.GetInstance().mFightRule = mMapType;

        // Commander rooms never build this screen. IsCommanderMode sends the start request
        // and hides the panel, so PrepareRoom must not run afterwards.
        if (mMapType == RoomGameRule.enRoomGameRule_Commander)
        {
			IsCommanderMode(mMapType);
			return;
        }
        if(IsCommanderMode(mMapType)){
            return;
        }
        PrepareRoom();
    }

    /// <summary>
    /// Loads the room from a create reply. The creator is the only member, so the local player's id
    /// is the owner's id.
    /// </summary>
    public void Open(CMD_CREATE_ROOM_SC resp)
    {
        mMapType = (RoomGameRule)resp.iRule;
        mRoomId = resp.iRoomID;
		mMemberList.Clear();
        mMemberList.Add(resp.ownerData);
		mSelfMemberId = resp.ownerData.iMemberID;
        mRoomType = (RoomType)resp.iRoomType;
        // This is the only path that fills mGameSecondType.
        mGameSecondType = (GameSecondType)resp.iGameSecondType;
        mGameThirdType = (RoomGameThirdType)resp.iGameThirdType;
        LMMonoSignleton<LoginManager>.GetInstance().mFightRule = mMapType;

        //进入发令官
        if (IsCommanderMode(mMapType))
        {
            return;
        }

        PrepareRoom();
        // The creation notice is posted after PrepareRoom, and only for invitation rooms.
        if (mGameThirdType == RoomGameThirdType.RoomGameThirdType_InvitationRoom)
        {
            AddTeamMsg(resp.ownerData, EnRoomMsgType.enRoomMsgType_CreateRoom);
        }
    }

    /// <summary>
    /// When the rule is commander, sends CMD_ROOM_START, hides the panel and returns true; for any
    /// other rule it does nothing and returns false. The parameter has the same name as the field
    /// and hides it inside this method, but callers pass the field.
    /// </summary>
    bool IsCommanderMode(RoomGameRule mMapType)
    {
        //进入发令官
        if (mMapType == RoomGameRule.enRoomGameRule_Commander)
        {
            // Only a player room with the commander guide active sends a startRoom body with
            // bGuideBattle set. Every other commander case sends CMD_ROOM_START with no startRoom
            // body.
            if(mRoomType == RoomType.RoomType_PlayerRoom)
            {//跨自己的房间直接进去即是新手指引房间
                if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommander))               
                {

                    CSMessage msg = new CSMessage();
                    msg.iCmd = (int)GAMECMD.CMD_ROOM_START;
                    msg.startRoom = new CMD_ROOM_START_CS();
                    msg.startRoom.bGuideBattle = true;
                    PBNetworkWrapper.SendData(msg);
                }
                else
                {//没有指引就是备战界面进入的战斗
                    CSMessage msg = new CSMessage();
                    msg.iCmd = (int)GAMECMD.CMD_ROOM_START;

                    PBNetworkWrapper.SendData(msg);
                }
            }
            else
            {
                CSMessage msg = new CSMessage();
                msg.iCmd = (int)GAMECMD.CMD_ROOM_START;

                PBNetworkWrapper.SendData(msg);
            }
           
            // Reached from all three branches, so the panel is hidden whichever start message was
            // sent.
            UIWildOnBattleSgl.PopHidden(); 
            return true;
        }
        return false;
    }

    /// <summary>
    /// Recomputes ownership from the member list on every call, then redraws the slots by room type
    /// and rule, then sets up the start area. A slot with no member gets SetDisplay(null, ...).
    /// </summary>
    void RefreshUI()
    {
		// isOwner is true only when the member flagged bOwner carries the local id. The same value
		// goes to every slot.
		bool isOwner = false;
        for (int i = 0; i < mMemberList.Count; i++)
        {
            if (mMemberList[i].bOwner)
            {
                if (mMemberList[i].iMemberID == mSelfMemberId)
                {
                    isOwner = true;
                }
            }
        }
        // Match rooms fill slots in list order; any slots beyond the member count are emptied.
        if (mRoomType == RoomType.RoomType_MatchRoom)
        {
            for (int i = 0; i < mWildHeroTeamItems1.Length; i++)
            {
                if (i < mMemberList.Count)
                {
					mWildHeroTeamItems1[i].SetDisplay(mMemberList[i], isOwner, mSelfMemberId);
                }
                else
                {
					mWildHeroTeamItems1[i].SetDisplay(null, isOwner, mSelfMemberId);
                }
            }
        }
        else
        {
            // Team-style rules split members by iSide. Members with a side other than 0 or 1
            // appear in neither list and are not drawn.
            switch (mMapType)
            {
                case RoomGameRule.enRoomGameRule_Team:
                case RoomGameRule.enRoomGameRule_Defense:
				case RoomGameRule.enRoomGameRule_Soccer:
				case RoomGameRule.enRoomGameRule_DIYChampionship:
				case RoomGameRule.enRoomGameRule_Commander:
                    List<RoomMember> listTeam1 = new List<RoomMember>();
                    List<RoomMember> listTeam2 = new List<RoomMember>();
                    for (int i = 0; i < mMemberList.Count; i++)
                    {
                        if (mMemberList[i].iSide == 0)
                        {
                            listTeam1.Add(mMemberList[i]);
                        }
                        else if (mMemberList[i].iSide == 1)
                        {
                            listTeam2.Add(mMemberList[i]);
                        }
                    }

                    // Side 0 fills slots 1–3 and side 1 fills slots 6–8, and members after the
                    // third on a side are not shown. For example, two side-0 members go to slots 1
                    // and 2, and slot 3 is emptied.
                    var index = 0;
                    for (int i = 1; i < 4; i++)
                    {
                        if (index < listTeam1.Count)
                        {
							mWildHeroTeamItems2[i].SetDisplay(listTeam1[index], isOwner, mSelfMemberId);
                        }
                        else
                        {
							mWildHeroTeamItems2[i].SetDisplay(null, isOwner, mSelfMemberId);
                        }
                        index++;
                    }
                    var index2 = 0;
                    for (int i = 6; i < 9; i++)
                    {
                        if (index2 < listTeam2.Count)
                        {
							mWildHeroTeamItems2[i].SetDisplay(listTeam2[index2], isOwner, mSelfMemberId);
                        }
                        else
                        {
							mWildHeroTeamItems2[i].SetDisplay(null, isOwner, mSelfMemberId);
                        }
                        index2++;
                    }
                    break;
                // Survive and StarFight ignore sides and fill every slot in list order.
                case RoomGameRule.enRoomGameRule_Survive:
                case RoomGameRule.enRoomGameRule_StarFight:
                    for (int i = 0; i < mWildHeroTeamItems2.Length; i++)
                    {
                        if (i < mMemberList.Count)
                        {
                            mWildHeroTeamItems2[i].SetDisplay(mMemberList[i], isOwner, mSelfMemberId);
                        }
                        else
                        {
                            mWildHeroTeamItems2[i].SetDisplay(null, isOwner, mSelfMemberId);
                        }
                    }
                    break;
                // BossFight puts up to five side-0 members in slots 0–4 and only the first side-1
                // member in slot 7.
                case RoomGameRule.enRoomGameRule_BossFight:
                    List<RoomMember> listTeam3 = new List<RoomMember>();
                    List<RoomMember> listTeam4 = new List<RoomMember>();
                    for (int i = 0; i < mMemberList.Count; i++)
                    {
                        if (mMemberList[i].iSide == 0)
                        {
                            listTeam3.Add(mMemberList[i]);
                        }
                        else if (mMemberList[i].iSide == 1)
                        {
                            listTeam4.Add(mMemberList[i]);
                        }
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        if (i < listTeam3.Count)
                        {
                            mWildHeroTeamItems2[i].SetDisplay(listTeam3[i], isOwner, mSelfMemberId);
                        }
                        else
                        {
                            mWildHeroTeamItems2[i].SetDisplay(null, isOwner, mSelfMemberId);
                        }
                    }
                    if (listTeam4.Count > 0)
                    {
                        mWildHeroTeamItems2[7].SetDisplay(listTeam4[0], isOwner, mSelfMemberId);
                    }
                    else
                    {
                        mWildHeroTeamItems2[7].SetDisplay(null, isOwner, mSelfMemberId);
                    }
                    break;
            }
            
        }
        // Non-owners always see the waiting view. The owner sees the start button only in
        // invitation rooms, and it stays disabled while startRemainTime is above zero. For
        // example, at 3 it shows the wait text formatted with 3 and turns off the collider so
        // clicks do nothing.
        if (!IsOwner(mSelfMemberId))
        {
            mStartGameObj.SetActive(false);
            mWaitStartGameObj.SetActive(true);
            mStartGameBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_STARTGAME);
        }
        else
        {
            switch (mGameThirdType)
            {
                case RoomGameThirdType.RoomGameThirdType_InvitationRoom:
                    mStartGameObj.SetActive(true);
                    mWaitStartGameObj.SetActive(false);
                    if (startRemainTime == 0)
                    {
                        mStartGameBtn.SetState(UIButtonColor.State.Normal, true);
                        mStartGameBtn.GetComponent<BoxCollider>().enabled = true;
                        mStartGameBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_STARTGAME);
                    }
                    else
                    {
                        mStartGameBtn.SetState(UIButtonColor.State.Disabled, true);
                        mStartGameBtn.GetComponent<BoxCollider>().enabled = false;
                        mStartGameBtnDes.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_STARTGAME_WAIT), startRemainTime);
                    }
                    break;
                // In a single room the owner's start area is left unchanged.
                case RoomGameThirdType.RoomGameThirdType_SingleRoom:
                    break;
                default:
                    Debug.LogError("未知类型");
                    break;
            }
        }
    }


	/// <summary>
	/// Grid callback for each visible cell. It maps the cell's row and column to a flat index. For
	/// example, with mCacheCol 4, row 2 and column 1 give index 9 into mUseHeroItemInfoList.
	/// </summary>
	void HandleSetCell(LMBaseCellScript cell)
	{
	    int index = cell.mRow * mGrid.mCacheCol + cell.mCol;
		WildHeroItemScript wildHeroItemScript = (WildHeroItemScript)cell;
	    if (wildHeroItemScript != null)
	    {
	        if (mUseHeroItemInfoList.Count > 0)
	        {
				wildHeroItemScript.SetDisPlay(mUseHeroItemInfoList[index], false, false);
			}
		}
		// Only the first cell can take the guide arrow. Because && binds tighter than ||, the
		// check passes when an oil guide is active in the scene named UILogin, or a defense or
		// commander guide is active in the scene named 1012.
		if (index ==0)
        {
            if ((LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleOil) || LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideSecondBattleOil))
                && SceneManager.GetActiveScene().name == "UILogin" || ((LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefense) || LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommander))
                && SceneManager.GetActiveScene().name == "1012"))
            {
                mGuideArrow.SetActive(true);
                Transform tempt = mGuideArrow.transform.Find("SpriteClick");
				if(tempt != null)
                {
                    // Moving SpriteClick under the cell makes it follow that cell. After the move,
                    // Find on mGuideArrow no longer returns it, so the null check skips this block
                    // on later calls.
                    tempt.parent = cell.transform;                    
                    tempt.position = cell.transform.position;
                }
                
            }
        }
	}

	/// <summary>
	/// Uses the same flat index as HandleSetCell. Tanks whose mIsGet is false are ignored.
	/// Otherwise it plays a start sound, or the default select sound when the tank has none, and
	/// sends the select request. The screen itself is updated in HandleSelectTankEvent.
	/// </summary>
	void HandleCellClick(int row, int col,GameObject obj)
	{
		int index =row * mGrid.mCacheCol + col;
		if(!mUseHeroItemInfoList[index].mIsGet)
		{
			return;
		}
		
		WildHeroItemScript wildHeroItemScript = obj.GetComponent<WildHeroItemScript>();
		if(wildHeroItemScript != null)
		{
			FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(wildHeroItemScript.iHeroID);
			string startSound1 = tankItem.mSfxStart;
			// An empty second start sound falls back to the first one.
			string startSound2 = tankItem.mSfxStart2 != string.Empty?tankItem.mSfxStart2 : tankItem.mSfxStart;
			string startSound = (UnityEngine.Random.Range(0,0)<1.0f)?startSound1 : startSound2;
			if(startSound != string.Empty)
			{
				LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(startSound,null);
			}else
			{
				LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SELECT_HERO,null);
			}

			Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			player.GetSubSystem<TankSystem>().SendRoomSelectTankRequest(wildHeroItemScript.iHeroID);
		}
	}
    /// <summary>
    /// Sends a fight-team invitation only when the cooldown has run out and the player's fight-team
    /// UUID is not empty. Otherwise it shows a tip for the cooldown or for having no team. If there
    /// is no player, nothing happens.
    /// </summary>
    public void OnFightTeamInvitationClick()//点击战队邀请
    {
        if (InvitationRemainTime == 0)
        {
            Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (player != null)
            {
                PlayInfoData playInfo = player.GetPlayInfoData();
                if (playInfo != null && playInfo.mFightTeamUUID != string.Empty)
                {
                    PlayerSystem playerSys = player.GetSubSystem<PlayerSystem>();
                    if (playerSys != null)
                    {                        
						// The third request argument starts at 800 and is then chosen from the
						// room type and rule; any pair not listed keeps 800. For example, a player
						// room with BossFight sends 1877, and a match room with Team sends 1143.
						int tempScript = 800;
						if(mRoomType == RoomType.RoomType_MatchRoom)
                        {
                            if (mMapType == RoomGameRule.enRoomGameRule_Defense||mMapType == RoomGameRule.enRoomGameRule_DIYChampionship
								|| mMapType == RoomGameRule.enRoomGameRule_Commander)
                            {
                                tempScript = 800;
                            }else if (mMapType == RoomGameRule.enRoomGameRule_Team)
                            {
                                tempScript = 1143;
                            }
						}else if(mRoomType == RoomType.RoomType_PlayerRoom)
                        {
                            if (mMapType == RoomGameRule.enRoomGameRule_Defense || mMapType == RoomGameRule.enRoomGameRule_DIYChampionship 
								|| mMapType == RoomGameRule.enRoomGameRule_Commander)
                            {
                                tempScript = 1876;
                            }else if (mMapType == RoomGameRule.enRoomGameRule_Team)
                            {
                                tempScript = 1878;
                            }else if (mMapType == RoomGameRule.enRoomGameRule_BossFight)
                            {
                                tempScript = 1877;
                            }else if (mMapType == RoomGameRule.enRoomGameRule_StarFight)
                            {
                                tempScript = 1880;
                            }else if (mMapType == RoomGameRule.enRoomGameRule_Survive)
                            {
                                tempScript = 1879;
                            }
                        }
						playerSys.SendFihgtTeamInviteRequest(GSProto.ChatChannelType.en_ChatChannel_FightTeam, playInfo.mUUID, tempScript);
                        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_TEAMFIGHT_INVITATION), null, 3);
                        // Starts the 120-second cooldown, which InvitationSubTime counts down once
                        // per second starting right away.
                        InvitationRemainTime = 120;
                        InvokeRepeating("InvitationSubTime", 0, 1);
                    }
                }
                else
                {
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_NOFIGHTTEAM_INVIATATION), null, 3);
                }
            }
        }
        else
        {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INVITATION_COLDTIME_TIP), null, 3);
        }
    }
    /// <summary>
    /// Asks to move to side 0. CMD_CHANGE_TEAMSIDE carries no target side, so it is sent only when
    /// the local member is on another side. It works only for team-style rules and BossFight;
    /// Survive and StarFight send nothing.
    /// </summary>
    public void fRedSwitchClick()
    {
        if (mMapType == RoomGameRule.enRoomGameRule_Team || mMapType == RoomGameRule.enRoomGameRule_Defense ||
			mMapType == RoomGameRule.enRoomGameRule_DIYChampionship || mMapType == RoomGameRule.enRoomGameRule_Commander ||
            mMapType == RoomGameRule.enRoomGameRule_BossFight || mMapType == RoomGameRule.enRoomGameRule_Soccer)
        {
            for (int i = 0; i < mMemberList.Count; i++)
            {
                if (mMemberList[i].iMemberID == mSelfMemberId)
                {
                    if(mMemberList[i].iSide != 0)
                    {
                        PBNetworkWrapper.SendData(new CSMessage() { iCmd = (int)GAMECMD.CMD_CHANGE_TEAMSIDE});
                    }
                    
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The side-1 counterpart of fRedSwitchClick. It sends the switch only when the local member is
    /// not already on side 1, and the new side is applied when HandleChangeRoomSideEvent gets
    /// iResultSide.
    /// </summary>
    public void fBlueSwitchClick()
    {
        if (mMapType == RoomGameRule.enRoomGameRule_Team || mMapType == RoomGameRule.enRoomGameRule_Defense ||
			mMapType == RoomGameRule.enRoomGameRule_DIYChampionship || mMapType == RoomGameRule.enRoomGameRule_Commander ||
            mMapType == RoomGameRule.enRoomGameRule_BossFight || mMapType == RoomGameRule.enRoomGameRule_Soccer)
        {
            for (int i = 0; i < mMemberList.Count; i++)
            {
                if (mMemberList[i].iMemberID == mSelfMemberId)
                {
                    if(mMemberList[i].iSide != 1)
                    {
                        PBNetworkWrapper.SendData(new CSMessage() { iCmd = (int)GAMECMD.CMD_CHANGE_TEAMSIDE });
                    }
                    
                    break;
                }
            }
        }
    }


    /// <summary>
    /// Builds a system-style chat item (isCommond true, isSelf false) and raises EVENT_UI_CHAT_ADD
    /// on the room tab. The CreateRoom, JoinRoom and LeaveRoom texts read member.strName, so only
    /// StartMatch and EndMatch can be posted with a null member, as OnStartFightClick does.
    /// </summary>
    public void AddTeamMsg(RoomMember member, EnRoomMsgType enType)
    {
        ChatItemData newChatItemData = new ChatItemData();
        // Stamped with local time at the moment the notice is built.
        newChatItemData.iTime = System.DateTime.Now;
        newChatItemData.HeadPortrait = 0;
        if (enType == EnRoomMsgType.enRoomMsgType_CreateRoom)
        {
            newChatItemData.strChatItemContext = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_ONBATTLE_MSG1), member.strName);
        }
        else if (enType == EnRoomMsgType.enRoomMsgType_JoinRoom)
        {
            newChatItemData.strChatItemContext = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_ONBATTLE_MSG5), member.strName);
        }
        else if (enType == EnRoomMsgType.enRoomMsgType_StartMatch)
        {
            newChatItemData.strChatItemContext = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_ONBATTLE_MSG3);
        }
        else if (enType == EnRoomMsgType.enRoomMsgType_EndMatch)
        {
            newChatItemData.strChatItemContext = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_ONBATTLE_MSG4);
        }
        else if(enType == EnRoomMsgType.enRoomMsgType_LeaveRoom)
        {
            newChatItemData.strChatItemContext = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_ONBATTLE_MSG2), member.strName);
        }
        newChatItemData.isSelf = false;
        if (member != null)
        {
            newChatItemData.strName = member.strName;
        }
        newChatItemData.isCommond = true;
        {
            EventArgs_ChatAdd newChatlist;
            newChatlist = new EventArgs_ChatAdd();
            newChatlist.data = newChatItemData;
            newChatlist.enChatChannelType = enChatTab.enChatTab_Room;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_ADD, newChatlist);
        }
    }

    /// <summary>
    /// The close event takes the same path as the close button.
    /// </summary>
    void HandleCloseRoomEvent(int iEventID, object args)
    {
        OnClose();
    }

    /// <summary>
    /// In a single room, or while the room panel is shown, a player with others present must
    /// confirm before leaving, and the owner sees different warning text. A player alone in the
    /// room quits and hides at once. While the picker is up in an invitation room, closing only
    /// goes back to the room panel.
    /// </summary>
    public void OnClose()
    {
        if (mGameThirdType == RoomGameThirdType.RoomGameThirdType_SingleRoom || mPlayerRoomObj.activeSelf)
        {
			if(mMemberList.Count>1)
			{
                if (IsOwner(mSelfMemberId))
                {
                    LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(new MessageBoxData()
                    {
                        mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_ISCLOSEBALLTE2),
                        mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL),
                        mMessageBoxType = enMessageBoxType.enType_YES_NO,
                        mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_LEAVE),
                        mShowClose = false,
                        mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE)
                    }, OnCloseEvent);
                }
                else
                {
                    LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(new MessageBoxData()
                    {
                        mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_LEAVEROOM),
                        mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL),
                        mMessageBoxType = enMessageBoxType.enType_YES_NO,
                        mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_LEAVE),
                        mShowClose = false,
                        mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE)
                    }, OnCloseEvent);
                }
			}
            else
            {
                var tempt = new CSMessage();
                tempt.iCmd = (int)GAMECMD.CMD_QUIT_ROOM;
                tempt.quitRoom = new CMD_QUIT_ROOM_CS();
                PBNetworkWrapper.SendData(tempt);
                UIWildOnBattleSgl.PopHidden();
            }
        }
        else
        {
            mPlayerRoomObj.SetActive(true);
            mSelectObj.SetActive(false);
        }
    }
	/// <summary>
	/// The message box is hidden for either button. Only YES sends the quit request and hides this
	/// screen.
	/// </summary>
	public void OnCloseEvent(enClickType type)
	{
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
		{
            var tempt = new CSMessage();
            tempt.iCmd = (int)GAMECMD.CMD_QUIT_ROOM;
            tempt.quitRoom = new CMD_QUIT_ROOM_CS();
            PBNetworkWrapper.SendData(tempt);
			UIWildOnBattleSgl.PopHidden();
        }
    }

    /// <summary>
    /// A member id that is already listed is not added again and gets no notice, but the owner
    /// cooldown and the redraw still run.
    /// </summary>
    void HandleJoinRoomEvent(int iEventID, object args)
    {
        EventArgs_RoomInfo data = (EventArgs_RoomInfo)args;
        CMD_ROOM_OTHERJOIN_SC ans = data.mRoomOtherJoinSC;        
        if (ans != null)
        {
            if(IsExistMember(ans.newMember.iMemberID) == false)
            {
                var tempt = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ONBATTLE_OTHERJOINDES), ans.newMember.strName);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(tempt, null, 3);
			
                mMemberList.Add(ans.newMember);                    
                AddTeamMsg(ans.newMember, EnRoomMsgType.enRoomMsgType_JoinRoom);
            }
            // Any roster change restarts the owner's start cooldown before the redraw, so the
            // button shows its disabled state straight away.
            ResetOwnerStartBtn();                
            RefreshUI();
        }
    }

    /// <summary>
    /// Sets the new side on the matching member in place. An unknown id changes nothing, but the
    /// cooldown still restarts and the screen is redrawn.
    /// </summary>
    void HandleChangeRoomSideEvent(int iEventID, object args)
    {
        EventArgs_RoomInfo data = (EventArgs_RoomInfo)args;
        CMD_CHANGE_TEAMSIDE_SC ans = data.mChangeTeamSideSC;
        if (ans != null)
        {
            for (int i = 0; i < mMemberList.Count;i++ )
            {
                if(mMemberList[i].iMemberID == ans.iMemberID)
                {
                    mMemberList[i].iSide = ans.iResultSide;
                    break;
                }
                
            }
            ResetOwnerStartBtn();
            RefreshUI();     
        }
    }

    /// <summary>
    /// Only the owner runs the cooldown. Cancelling first keeps repeated calls from stacking
    /// timers. For example, a join with 2 seconds left resets the count to 5.
    /// </summary>
    void ResetOwnerStartBtn()
    {
        if(IsOwner(mSelfMemberId))
        {
            CancelInvoke("SubTime");
            startRemainTime = 5;
            InvokeRepeating("SubTime", 0, 1);
        }       
    }

    /// <summary>
    /// Each tick lowers the count and redraws. Starting from 5, the fifth tick reaches 0, and its
    /// redraw enables the button; later ticks only keep the value at 0.
    /// </summary>
    void SubTime()
    {
        if(startRemainTime > 0)
        {
            startRemainTime--;
            RefreshUI();
        }
        else
        {
            startRemainTime = 0;            
        }     
    }
    /// <summary>
    /// Counts the invitation cooldown down, and on the first tick that finds 0 it cancels its own
    /// timer.
    /// </summary>
    void InvitationSubTime()
    {
        if (InvitationRemainTime > 0)
        {
            InvitationRemainTime--;            
        }
        else
        {
            InvitationRemainTime = 0;  
            CancelInvoke("InvitationSubTime");
        }
    }
    /// <summary>
    /// Shows the remaining time formatted by GameTool and counts down through 0. For example,
    /// starting at 2 it shows 2, 1 and 0, then on the fourth tick it asks for battle column data
    /// and stops.
    /// </summary>
    void DscTime()
    {
        if (mDscTime >= 0)
        {
            mLabelDsc.text = LMMonoSignleton<GameTool>.GetInstance().GetDscTimeBySecond(mDscTime);
            mDscTime--;
        }
        else
        {
            Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if (player != null)
			{
				PlayerSystem playerSys = player.GetSubSystem<PlayerSystem>();
                playerSys.SendBattleColumnRequest();
			}
            CancelInvoke("DscTime");
        }
    }
    /// <summary>
    /// Measures fullness against the match-room slot count, whatever the room type.
    /// </summary>
    public bool isMemberFull()
    {
        return mMemberList.Count >= mWildHeroTeamItems1.Length;
    }

    public int GetRoomId()
    {
        return mRoomId;
    }

    public RoomGameRule GetMapType()
    {
        return mMapType;
    }

    public RoomType GetRoomType()
	{
		return mRoomType;
	}

    public GameSecondType GetGameSecondType()
    {
        return mGameSecondType;
    }

    /// <summary>
    /// Returns the bOwner flag of the first member with this id, or false when no member has it.
    /// </summary>
    bool IsOwner(int id)
    {
        for (int i = 0; i < mMemberList.Count; i++)
        {
            if (mMemberList[i].iMemberID == id)
            {
                return mMemberList[i].bOwner;
            }
        }
        return false;
    }

    bool IsExistMember(int memberId)
    {
        for (int i = 0; i < mMemberList.Count; i++)
        {
            if (mMemberList[i].iMemberID == memberId)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Picks a tip: a cancelled room wins over a forced leave, a forced leave uses the self text or
    /// names the other member, and a normal leave by the local player shows nothing. The name comes
    /// from mMemberList, so this must run before the member is removed.
    /// </summary>
    void QuitNotice(GSProto.CMD_QUIT_ROOM_SC data)//房主离开为解散房间
    {
        string iquitNames = string.Empty;
        // The last member with a matching id wins; the name stays empty when no member matches.
        for (int i = 0; i < mMemberList.Count; i++)
        {
            if (mMemberList[i].iMemberID == data.iQuitMemberID)
            {
                iquitNames = mMemberList[i].strName;
            }
        }
        string tempt = string.Empty;
        if (data.bRoomCancel)
        {
            tempt = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ONBATTLE_ROOMDISSOLVE);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(tempt, null, 3);
        }
        else if (data.bForceLeave)
        {
			if (data.iQuitMemberID == mSelfMemberId)
			{
                tempt = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ONBATTLE_PLAYERGO);
				LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(tempt, null, 3);
			}else
			{
                tempt = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ONBATTLE_OTHERPLAYERGO), iquitNames);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(tempt, null, 3);
			}
        }
        else
        {
            if (data.iQuitMemberID != mSelfMemberId)
            {
                tempt = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ONBATTLE_OTHERPLAYERLEAVE), iquitNames);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(tempt, null, 3);
            }
        }
    }
    /// <summary>
    /// When the local player quits or the room is cancelled, the UI pops back to OnBattle and the
    /// list is left as it is. When another member leaves, a leave notice is posted, the member is
    /// removed, the cooldown restarts and the screen is redrawn.
    /// </summary>
    void HandleQuitRoomEvent(int iEventID, object args)
    {
        EventArgs_RoomInfo data = (EventArgs_RoomInfo)args;
        CMD_QUIT_ROOM_SC ans = data.mQuitRoomSC;
        if (ans != null)
        {
            QuitNotice(ans);
            if (ans.iQuitMemberID == mSelfMemberId)
            {
                UIRootCacheManager.DoPopUntil(enFuncName.enFuncName_OnBattle);
                return;
            }
            else if (ans.bRoomCancel)
            {
                UIRootCacheManager.DoPopUntil(enFuncName.enFuncName_OnBattle);
                return;
            }
			// The notice is built from the entry before RemoveAt, because AddTeamMsg reads its
			// name.
			for (int i = 0; i < mMemberList.Count;i++)
			{
				if(mMemberList[i].iMemberID == ans.iQuitMemberID)
			    {
                        AddTeamMsg(mMemberList[i], EnRoomMsgType.enRoomMsgType_LeaveRoom);
                        mMemberList.RemoveAt(i);
                        break;
                }
			}
            
            ResetOwnerStartBtn();
            RefreshUI();
        }
    }

	/// <summary>
	/// Finds the first rule entry whose game entry has mModeID equal to the current rule, then
	/// shows its gold progress, mode image and mode and map names. For example, iHaveGetGold 30
	/// with mGoldLimit 120 sets the bar to 0.25 and the label to 30/120.
	/// </summary>
	void HandleBattleRefreshEvent(int iEventID, object args)
	{
        EventArgs_BattleColumnEvent data = (EventArgs_BattleColumnEvent)args;            
        if(data.data != null)
		{
			for (int idx=0;idx<data.data.szRuleInfo.Count;idx++)
			{
				GameEntryItem gameEntry = LMMonoSignleton<PlayerFactory>.GetInstance ().GetGameEntryByID (data.data.szRuleInfo [idx].iId);
				if (gameEntry != null)
				{
					if (gameEntry.mModeID == (int)mMapType) {
						if (gameEntry != null) {
							mProgressBar.value = (float)data.data.szRuleInfo [idx].iHaveGetGold / (float)gameEntry.mGoldLimit;
							mLabelGold.text = data.data.szRuleInfo [idx].iHaveGetGold + "/" + gameEntry.mGoldLimit;
						}
						mTexture.SetDisplay (gameEntry.mModeImage, false, null);
						mLabelMapAndModName.text = LMMonoSignleton<LocManager>.GetInstance ().GetText (gameEntry.mModeNameID) + ": " + LMMonoSignleton<LocManager>.GetInstance ().GetText (gameEntry.mMapNameID);
						
						// A zero reset time leaves any running countdown alone. A nonzero one
						// restarts DscTime from that value.
						if (data.data.szRuleInfo [idx].iResetRemaindSec == 0) {
						} else {
							CancelInvoke ("DscTime");
							mDscTime = data.data.szRuleInfo [idx].iResetRemaindSec;
							InvokeRepeating ("DscTime", 0, 1);
						}
						break;
					}
				}
			}
		}
	}
    /// <summary>
    /// Records the chosen tank on the tank system. A single room starts the fight at once, and an
    /// invitation room redraws and goes back to the room panel.
    /// </summary>
    void HandleSelectTankEvent(int iEventID, object args)
    {
        EventArgs_RoomSelectTank data = (EventArgs_RoomSelectTank)args;
        LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SetCurrentTankID(data.data.iTankID);
        if (mGameThirdType == RoomGameThirdType.RoomGameThirdType_SingleRoom)
        {
            OnStartFightClick();
        }
        else if (mGameThirdType == RoomGameThirdType.RoomGameThirdType_InvitationRoom)
        {
            RefreshUI();
            mPlayerRoomObj.SetActive(true);
            mSelectObj.SetActive(false);
        }
    }

    /// <summary>
    /// Match rooms send a start only when the tank system is not already queued, and then post the
    /// start-match notice. Player rooms always send a start, with bGuideBattle set for Team during
    /// the oil guide or for DIYChampionship during the defense guide.
    /// </summary>
    public void OnStartFightClick()
    {
        if (mRoomType == RoomType.RoomType_MatchRoom)
        {
            CSMessage msg = new CSMessage();
            bool queueStatus = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().mQueueStatus;//当前是否匹配中
            if (!queueStatus)
            {
                queueStatus = false;
                msg.iCmd = (int)GAMECMD.CMD_ROOM_START;
                PBNetworkWrapper.SendData(msg);
                AddTeamMsg(null, EnRoomMsgType.enRoomMsgType_StartMatch);
            }
        }
        else if (mRoomType == RoomType.RoomType_PlayerRoom)
        {
            CSMessage msg = new CSMessage();
            msg.iCmd = (int)GAMECMD.CMD_ROOM_START;
            msg.startRoom = new CMD_ROOM_START_CS();
            if ((mMapType == RoomGameRule.enRoomGameRule_Team && LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleOil)) 
                || (mMapType == RoomGameRule.enRoomGameRule_DIYChampionship && LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefense)))
            {
                msg.startRoom.bGuideBattle = true;               
            }
            else
            {
                msg.startRoom.bGuideBattle = false;
            }
            PBNetworkWrapper.SendData(msg);
        }
    }

    /// <summary>
    /// Only the local player's own slot opens the tank picker; clicks on other slots are ignored.
    /// </summary>
    public void OnSelectHeroClick(WildHeroTeamItemScript heroTeamItem)
    {
        if (heroTeamItem != null)
        {
            RoomMember roomMember = heroTeamItem.GetRoomMember();
            if (roomMember.iMemberID == mSelfMemberId)
            {
                mPlayerRoomObj.SetActive(false);
                mSelectObj.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Copies the loadout fields onto the member with the matching id. An unknown id changes
    /// nothing, but the screen is still redrawn.
    /// </summary>
    void HandleOtherSelectTankEvent(int iEventID, object args)
    {
        EventArgs_RoomOtherSelectTank data = (EventArgs_RoomOtherSelectTank)args;
        for (int i = 0; i < mMemberList.Count; i++)
        {
            if (mMemberList[i].iMemberID == data.data.iMemberID)
            {
                mMemberList[i].iTankID = data.data.iTankID;
                mMemberList[i].iTankSkinID = data.data.iTankSkinID;
                mMemberList[i].iTankShellID = data.data.iTankShellID;
                mMemberList[i].iCommonAttackLv = data.data.iCommonAttackLv;
                mMemberList[i].iCups = data.data.iCups;
                mMemberList[i].iHealthLv = data.data.iHealthLv;
                mMemberList[i].iSuperSkillLv = data.data.iSuperSkillLv;
                break;
            }
        }
        RefreshUI();
    }
}
