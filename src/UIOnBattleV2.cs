/*
 * Runs the pre-battle room screen, where players gather before a match, pick tanks and wait for
 * the owner to start. One of the two Open overloads must run first: it fills the room state from a
 * join-room or create-room server response and then draws the screen. The room state is the room
 * id, map rule, room type, member list and the local member id. Server events subscribed in Start
 * change memberList, the local tank choice or the rune page list, and most of them then call
 * RefreshUI, which redraws the seat layout, header and start button from that shared state. Button
 * handlers send CSMessage packets through PBNetworkWrapper and wait for the matching event rather
 * than changing state themselves. Two InvokeRepeating timers run a countdown for the owner's start
 * button and a cooldown for fight-team invites.
 */
using UnityEngine;

using GSProto;
using System.Collections.Generic;

public class UIOnBattleV2 : MonoBehaviour
{
    /// <summary>
    /// Chooses which seat layout RefreshUI shows. The rule-mapping helpers give Single or Team for
    /// match rooms and Solo, TeamVSTeam or Melee for player rooms. None means no mapping was found,
    /// and RefreshUI never overwrites mType with None.
    /// </summary>
    public enum Type
    {
        None,
        Single,
        Team,
        Solo,
        TeamVSTeam,
        Melee,
    }

    public UITextureInfo mBkg;
    public UILabel mRoomName;
    public UILabel mTeamName;

    /// <summary>
    /// Layout roots and their seat heads. RefreshUI hides all five roots and then activates only
    /// the one for mType.
    /// </summary>
    public GameObject mSingle;
    public TankPlayerHeadScript mSinglePlayer;
    public GameObject mTeam;
    /// <summary>
    /// Filled by index in member order for the Team layout, so the array must have at least as many
    /// entries as memberList.
    /// </summary>
    public TankPlayerHeadScript[] mTeamPlayers;
    public GameObject mSolo;
    public TankPlayerHeadScript mSoloPlayer1;
    public TankPlayerHeadScript mSoloPlayer2;
    public GameObject mTeamVSTeam;
    /// <summary>
    /// Seats for side 0 (mRTPlayers) and side 1 (mBTPlayers) in the TeamVSTeam layout. Their
    /// combined length is the room capacity shown in the title and checked by isMemberFull.
    /// </summary>
    public TankPlayerHeadScript[] mRTPlayers;
    public TankPlayerHeadScript[] mBTPlayers;
    public GameObject mMelee;
    /// <summary>
    /// Seats for the Melee layout. The array length is also the capacity used in the title and in
    /// isMemberFull.
    /// </summary>
    public TankPlayerHeadScript[] mMeleePlayers;

    public UIPanel mSelectPanel;
    public UIGrid mSelectGrid;
    public GameObject mTankSelectPfb;
    public UIButton mStartGameBtn;
    public UILabel mStartGameBtnDes;
    public GameObject mFightTeamInvitationObj;
    public GameObject mInvatationBtnObj;

    /// <summary>
    /// Seconds left on the fight-team invite cooldown. OnFightTeamInvite sets it to 30 and
    /// SendTimeDsc counts it down.
    /// </summary>
    private int mTeamSendTime = 0;

    /// <summary>
    /// Set only by the create-room Open, so a fresh instance opened from a join response keeps
    /// None. It picks the training branch and fills the fast-join packet in OnStartGame.
    /// </summary>
    private GameSecondType mGameSecondType = GameSecondType.GameSecondType_None;

    private int mRoomId;
    /// <summary>
    /// The local player's member id. It drives the owner checks, kick rights, team switching and
    /// the detection of the player's own quit.
    /// </summary>
    private int selfMemberId;
    private int mMapId;
    private RoomGameRule mMapType;
    /// <summary>
    /// The join-room Open assigns the response's own list object here, so later Add, RemoveAt and
    /// in-place field edits change that same list.
    /// </summary>
    private List<RoomMember> memberList = new List<RoomMember>();

    /// <summary>
    /// Kept parallel to mOwnTankList: entry i of this list is the strip item for tank i there.
    /// HandleSelectTankEvent indexes both lists with the same i.
    /// </summary>
    private List<BattleTankSelectItemScript> mTankItemObjList = new List<BattleTankSelectItemScript>();
    private List<TankItemInfo> mOwnTankList = new List<TankItemInfo>();

    /// <summary>
    /// The current seat layout. It survives RefreshUI() calls with no argument, which is how the
    /// event handlers redraw.
    /// </summary>
    public Type mType = Type.None;

    public UITextureInfo mSkillInfo;
    public UILabel mLabelSkillNum;
    public UILabel mLabelSkillDes;
    public UILabel mLabelSkillCD;

    /// <summary>
    /// Decides between match-room behavior (skill panel, queue packets) and player-room behavior
    /// (room title, start checks, room start packet).
    /// </summary>
    private RoomType roomType = RoomType.RoomType_None;
    /// <summary>
    /// Seconds before the owner's start button is enabled; 0 means no wait. ResetOwnerStartBtn sets
    /// it to 5 and SubTime counts it down.
    /// </summary>
    private int startRemainTime;
    public GameObject mSkillObj;

    /// <summary>
    /// First-time guide overlays. mGuide1 is shown once per device, and the first tank click
    /// replaces it with mGuide2.
    /// </summary>
    public GameObject mGuide1;
    public GameObject mGuide2;

    public PopListScript mPopList;

    private List<SceneGrassID> mSceneGrass = new List<SceneGrassID>();

    /// <summary>
    /// Teardown mirrors Start: it stops the timers, detaches the six event handlers and drops the
    /// Inspector references.
    /// </summary>
    private void OnDestroy()
    {
        // Stops every pending Invoke on this behaviour, SubTime and SendTimeDsc included, so
        // neither timer fires on a destroyed object.
        CancelInvoke();
        // GetInstanceWithoutCreate avoids making a new event manager during shutdown. If the
        // manager is already gone, the unsubscribe step is skipped.
        if (GlobalEventManager.GetInstanceWithoutCreate() != null)
        {
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OTHERJOIN, this.HandleJoinRoomEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_ROOM, this.HandleQuitRoomEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CHANGE_TEAMSIDE, this.HandleChangeRoomSideEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_SELECT_TANK, this.HandleSelectTankEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OTHER_SELECT_TANK, this.HandleOtherSelectTankEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_REQ_ONBATTLE_RUENPAGEINFO, this.HandleReqRunePageInfo);
        }

        // Drops the references to scene objects. The per-element loops also clear each seat array
        // slot before the array itself is released.
        mBkg = null;
        mRoomName = null;
        mTeamName = null;

        mSingle = null;
        mSinglePlayer = null;
        mTeam = null;
        for (int i = 0; i < mTeamPlayers.Length; ++i)
            mTeamPlayers[i] = null;
        mTeamPlayers = null;
        mSolo = null;
        mSoloPlayer1 = null;
        mSoloPlayer2 = null;
        mTeamVSTeam = null;
        for (int i = 0; i < mRTPlayers.Length; ++i)
            mRTPlayers[i] = null;
        mRTPlayers = null;
        for (int i = 0; i < mBTPlayers.Length; ++i)
            mBTPlayers[i] = null;
        mBTPlayers = null;
        mMelee = null;
        for (int i = 0; i < mMeleePlayers.Length; ++i)
            mMeleePlayers[i] = null;
        mMeleePlayers = null;

        mSelectPanel = null;
        mSelectGrid = null;
        mTankSelectPfb = null;
        mStartGameBtn = null;
        mStartGameBtnDes = null;
        mInvatationBtnObj = null;
        mFightTeamInvitationObj = null;

        mSkillInfo = null;
        mLabelSkillNum = null;
        mLabelSkillDes = null;
        mLabelSkillCD = null;
        mSkillObj = null;

        mGuide1 = null;
        mGuide2 = null;

        mPopList = null;

        mSceneGrass.Clear();
        mSceneGrass = null;

        CancelInvoke();
    }

    /// <summary>
    /// Registers the six server-event handlers that OnDestroy removes. This expects the global
    /// event manager to exist already, since its instance is used without a null check.
    /// </summary>
    void Start()
    {
        GlobalEventManager.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OTHERJOIN, this.HandleJoinRoomEvent);
        GlobalEventManager.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_ROOM, this.HandleQuitRoomEvent);
        GlobalEventManager.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CHANGE_TEAMSIDE, this.HandleChangeRoomSideEvent);
        GlobalEventManager.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_SELECT_TANK, this.HandleSelectTankEvent);
        GlobalEventManager.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OTHER_SELECT_TANK, this.HandleOtherSelectTankEvent);
        GlobalEventManager.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_REQ_ONBATTLE_RUENPAGEINFO, this.HandleReqRunePageInfo);

        // Hides the login guide while the room is open. OnClose and OnCloseEvent may open it again
        // when the player leaves.
        UILoginGuideSgl.Hidden();

        if (mGuide1 != null)
        {
            // One-time tank-select guide: the first run reads the default 0, shows mGuide1 and
            // stores 1, and every later run hides it.
            int mIsOpen = PlayerPrefs.GetInt("IsSelectTankGuide", 0);
            if (mIsOpen == 0)
            {
                mGuide1.SetActive(true);
                PlayerPrefs.SetInt("IsSelectTankGuide", 1);
            }
            else
            {
                mGuide1.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Join path: copies the room fields from the server response, then maps the rule to a layout
    /// by room type. For example, the Team rule gives Team in a match room but TeamVSTeam in a
    /// player room. An unknown room type only logs, so RefreshUI is skipped while the tank strip is
    /// still built.
    /// </summary>
    public void Open(CMD_JOIN_ROOM_SC resp)
    {
        mRoomId = resp.roomInfo.iRoomID;
        memberList = resp.szMemberList;
        mMapId = resp.roomInfo.iMapID;
        mMapType = (RoomGameRule)resp.roomInfo.iRule;
        selfMemberId = resp.iMemberID;
        roomType = (RoomType)resp.roomInfo.iRoomType;
        switch (roomType)
        {
            case RoomType.RoomType_MatchRoom:
                RefreshUI(MatchRoomMapRuleToType(resp.roomInfo.iRule));
                break;
            case RoomType.RoomType_PlayerRoom:
                RefreshUI(CreateRoomMapRuleToType(resp.roomInfo.iRule));
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }

        // The tank strip is built after the seat layout. It also sets the skill panel for the
        // current tank.
        SetSelectTank();
    }

    /// <summary>
    /// Create path: the new room holds only its creator, so memberList starts with ownerData alone
    /// and the local member is that owner. This overload also records the secondary game type,
    /// which the join path leaves untouched.
    /// </summary>
    public void Open(CMD_CREATE_ROOM_SC resp)
    {
        mRoomId = resp.iRoomID;
        mMapId = resp.iMapID;
        mMapType = (RoomGameRule)resp.iRule;
        memberList = new List<RoomMember>();
        memberList.Add(resp.ownerData);
        selfMemberId = resp.ownerData.iMemberID;
        roomType = (RoomType)resp.iRoomType;
        mGameSecondType = (GameSecondType)resp.iGameSecondType;
        switch (roomType)
        {
            case RoomType.RoomType_MatchRoom:
                RefreshUI(MatchRoomMapRuleToType(resp.iRule));
                break;
            case RoomType.RoomType_PlayerRoom:
                RefreshUI(CreateRoomMapRuleToType(resp.iRule));
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }

        SetSelectTank();
    }

    /// <summary>
    /// The single redraw routine. It sets the header, shows one seat layout filled from memberList,
    /// sets the start button state from ownership, countdown and room rules, and then asks the
    /// server for rune page info.
    /// </summary>
    private void RefreshUI(Type type = Type.None)
    {
        // Event handlers call this with no argument, so the layout chosen at Open is kept across
        // redraws.
        if (type != Type.None)
        {
            mType = type;
        }

        mBkg.SetDisplay("bj_1", false, null);

        // Match rooms show the skill panel and a fixed title. Player rooms show the room name
        // (rule text plus scene name) and an owner, members and capacity line.
        switch (roomType)
        {
            case RoomType.RoomType_MatchRoom:
                mSkillObj.SetActive(true);
                mRoomName.gameObject.SetActive(false);
                mTeamName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_TITLE1);
                SetInvatationBtn(mMapType);
                break;
            case RoomType.RoomType_PlayerRoom:
                mSkillObj.SetActive(false);
                mInvatationBtnObj.SetActive(true);
                SetTeamInvitationBtn();
                mRoomName.gameObject.SetActive(true);
                mRoomName.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_TITLE3), GetMapTypeText(mMapType), LMMonoSignleton<LocManager>.GetInstance().GetText(LMMonoSignleton<SceneFactory>.GetInstance().GetSceneItem(mMapId).mName));
                switch (mType)
                {
                    case Type.Melee:
                        // The capacity is the seat count of the layout. For example, with 4 red
                        // and 4 blue seats and 3 members, the TeamVSTeam line is formatted with
                        // the owner's name, 3 and 8.
                        mTeamName.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_TITLE2), GetOwner().strName, memberList.Count, mMeleePlayers.Length);
                        break;
                    case Type.TeamVSTeam:
                        mTeamName.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_TITLE2), GetOwner().strName, memberList.Count, mRTPlayers.Length + mBTPlayers.Length);
                        break;
                    case Type.Solo:
                        mTeamName.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_TITLE2), GetOwner().strName, memberList.Count, 2);
                        break;
                    default:
                        Debug.LogError("未知类型");
                        break;
                }
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }

        // Hides every layout root first, so that only the one chosen below is visible after a
        // layout change.
        mSingle.gameObject.SetActive(false);
        mTeam.gameObject.SetActive(false);
        mSolo.gameObject.SetActive(false);
        mTeamVSTeam.gameObject.SetActive(false);
        mMelee.gameObject.SetActive(false);
        int count = 0;
        switch (mType)
        {
            case Type.Single:
                mSingle.gameObject.SetActive(true);
                // The Single layout shows only the first member, without a kick option, whatever
                // the member count.
                mSinglePlayer.SetDisplay(mMapType, memberList[0], false);
                break;
            case Type.Solo:
                mSolo.gameObject.SetActive(true);
                // In the Solo layout the first member takes seat one. Seat two shows the second
                // member, or blank values when the room has only one member.
                mSoloPlayer1.SetDisplay(mMapType, memberList[0], CanKick(memberList[0].iMemberID));
                if (memberList.Count >= 2)
                {
                    mSoloPlayer2.SetDisplay(mMapType, memberList[1], CanKick(memberList[1].iMemberID));
                }
                else
                {
                    mSoloPlayer2.SetDisplay(string.Empty, 0, RoomGameRule.enRoomGameRule_Team, 0, 0, string.Empty, false, false, 0);
                }
                break;
            case Type.Team:
                mTeam.gameObject.SetActive(true);
                count = 0;
                // Team seats are filled in member order, and the seats after the last member are
                // reset to blank.
                for (int i = 0; i < memberList.Count; ++i)
                {
                    mTeamPlayers[i].SetDisplay(mMapType, memberList[i], CanKick(memberList[i].iMemberID));
                    count++;
                }
                for (int i = count; i < mTeamPlayers.Length; ++i)
                {
                    mTeamPlayers[i].SetDisplay(string.Empty, 0, RoomGameRule.enRoomGameRule_Team, 0, 0, string.Empty, false, false, 0);
                }
                break;
            case Type.TeamVSTeam:
                mTeamVSTeam.gameObject.SetActive(true);
                // Separate fill counters for each side. For example, members with sides 0, 1, 0 go
                // to red seats 0 and 1 and to blue seat 0, and then red seats from index 2 and
                // blue seats from index 1 are blanked.
                int counterRT = 0;
                int counterBT = 0;
                for (int i = 0; i < memberList.Count; ++i)
                {
                    RoomMember mem = memberList[i];
                    // Side 0 is the red array and side 1 the blue array. Any other side value is
                    // logged and the member gets no seat.
                    if (mem.iSide == 0)
                    {
                        mRTPlayers[counterRT].SetDisplay(mMapType, mem, CanKick(mem.iMemberID));
                        counterRT++;
                    }
                    else if (mem.iSide == 1)
                    {
                        mBTPlayers[counterBT].SetDisplay(mMapType, mem, CanKick(mem.iMemberID));
                        counterBT++;
                    }
                    else 
                    {
                        Debug.LogError("未知类型");
                    }
                }
                for (int i = counterRT; i < mRTPlayers.Length; ++i)
                {
                    mRTPlayers[i].SetDisplay(string.Empty, 0, RoomGameRule.enRoomGameRule_Team, 0, 0, string.Empty, false, false, 0);
                }
                for (int i = counterBT; i < mBTPlayers.Length; ++i)
                {
                    mBTPlayers[i].SetDisplay(string.Empty, 0, RoomGameRule.enRoomGameRule_Team, 0, 0, string.Empty, false, false, 0);
                }
                break;
            case Type.Melee:
                mMelee.gameObject.SetActive(true);
                count = 0;
                // Melee seats are filled in member order, whatever the side, and the rest are
                // blanked.
                for (int i = 0; i < memberList.Count; ++i)
                {
                    RoomMember mem = memberList[i];
                    mMeleePlayers[count].SetDisplay(mMapType, mem, CanKick(mem.iMemberID));
                    count++;
                }
                for (int i = count; i < mMeleePlayers.Length; ++i)
                {
                    mMeleePlayers[i].SetDisplay(string.Empty, 0, RoomGameRule.enRoomGameRule_Team, 0, 0, string.Empty, false, false, 0);
                }
                break;
            default:
                Debug.LogError("未知类型");
                // An unknown layout returns here, so the start button and the rune-page request
                // below are left as they were.
                return;
        }

        // Non-owners always see a disabled button with the plain start label, and its collider is
        // switched off so clicks are ignored.
        if (!IsOwner(selfMemberId))
        {
            mStartGameBtn.SetState(UIButtonColor.State.Disabled,true);
            mStartGameBtn.GetComponent<BoxCollider>().enabled = false;
            mStartGameBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_STARTGAME);
        }
        else
        {
            switch (roomType)
            {
                case RoomType.RoomType_MatchRoom:
                    // A match-room owner can start as soon as the countdown reaches 0. While it
                    // runs, the label shows the remaining seconds.
                    if (startRemainTime == 0)
                    {
                        mStartGameBtn.SetState(UIButtonColor.State.Normal,true);
                        mStartGameBtn.GetComponent<BoxCollider>().enabled = true;
                        mStartGameBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_STARTGAME);
                    }
                    else
                    {
                        mStartGameBtn.SetState(UIButtonColor.State.Disabled,true);
                        mStartGameBtn.GetComponent<BoxCollider>().enabled = false;
                        mStartGameBtnDes.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_STARTGAME_WAIT), startRemainTime);
                    }
                    break;
                case RoomType.RoomType_PlayerRoom:
                    // A player-room owner must also pass checkCanStart (enough members and, for
                    // teams, both sides used) before the countdown matters.
                    if (checkCanStart())
                    {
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
                    }
                    else
                    {
                        mStartGameBtn.SetState(UIButtonColor.State.Disabled, true);
                        mStartGameBtn.GetComponent<BoxCollider>().enabled = false;
                        mStartGameBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_STARTGAME);
                    }
                    break;
                default:
                    Debug.LogError("未知类型");
                    break;
            }
        }

        // Sent on every redraw, including each SubTime tick. HandleReqRunePageInfo, subscribed in
        // Start, is the handler that fills mPopList from rune page brief data.
        PBNetworkWrapper.SendData(new CSMessage() { iCmd = (int)GAMECMD.CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM }, false);
    }

    /// <summary>
    /// Match rooms show the invite button only for the listed rules. Every other rule hides it,
    /// along with its fight-team part.
    /// </summary>
    void SetInvatationBtn(RoomGameRule mapType)
    {
        switch (mapType)
        {
            case RoomGameRule.enRoomGameRule_Defense:
            case RoomGameRule.enRoomGameRule_Soccer:
            case RoomGameRule.enRoomGameRule_DIYChampionship:
            case RoomGameRule.enRoomGameRule_Commander:
            case RoomGameRule.enRoomGameRule_Team:
                mInvatationBtnObj.SetActive(true);
                SetTeamInvitationBtn();
                break;
            default:
                mInvatationBtnObj.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Shows the fight-team invite object only when the player's mFightTeamUUID is non-empty. If
    /// the actor or its info is missing, the object keeps its current state.
    /// </summary>
    public void SetTeamInvitationBtn()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        PlayInfoData info = actor.GetPlayInfoData();
        if (info == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }
        if (info.mFightTeamUUID == string.Empty)
        {
            mFightTeamInvitationObj.SetActive(false);
        }
        else
        {
            mFightTeamInvitationObj.SetActive(true);
        }
    }

    /// <summary>
    /// Rebuilds the horizontal tank strip from the player's tanks and scrolls it so the current
    /// tank is visible. The first line puts the grid's first cell at the panel's left edge: with a
    /// view 600 wide and items 100 wide, the grid x is -250.
    /// </summary>
    private void SetSelectTank()
    {
        mSelectGrid.transform.localPosition = new Vector3(-(mSelectPanel.GetViewSize().x - mTankSelectPfb.GetComponent<UIWidget>().localSize.x) / 2, mSelectGrid.transform.localPosition.y, 0);
        // 清理Grid
        for (int i = 0; i < mSelectGrid.transform.childCount;)
        {
            // The index stays 0 because detaching a child removes it from the child list at once,
            // while Unity's Destroy only takes effect later in the frame.
            GameObject obj = mSelectGrid.transform.GetChild(i).gameObject;
            obj.transform.parent = null;
            Destroy(obj);
        }
        for (int i = 0; i < mSelectGrid.transform.childCount;)
        {
            GameObject obj = mSelectGrid.GetChild(i).gameObject;
            obj.transform.parent = null;
            Destroy(obj);
        }
        mTankItemObjList.Clear();
        // A null tank list becomes an empty one, and an empty list leaves the strip empty with no
        // scroll changes.
        mOwnTankList = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().GetTankItemInfoList(Type_Card.Type_Card_None);
        if (mOwnTankList == null)
        {
            mOwnTankList = new List<TankItemInfo>();
        }
        if (mOwnTankList.Count > 0)
        {
            int innerIndex = 0;

            for (int i = 0; i < mOwnTankList.Count; ++i)
            {
                // One strip item per owned tank, with OnTankClick as its click callback. The item
                // matching TankSystem's current tank is highlighted and sets the skill panel, and
                // innerIndex keeps its position (0 if none matches).
                GameObject newItem = NGUITools.AddChild(mSelectGrid.gameObject, mTankSelectPfb);
              
                mTankItemObjList.Add(newItem.GetComponent<BattleTankSelectItemScript>());
                newItem.GetComponent<BattleTankSelectItemScript>().SetDisplay(mOwnTankList[i].mTankID, OnTankClick);
                if (mOwnTankList[i].mTankID == LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().GetCurrentTankID())
                {
                    innerIndex = i;
                    newItem.GetComponent<BattleTankSelectItemScript>().SetHighlight(true);
                    SetSelectSkill(mOwnTankList[i].mTankID);
                }
                else
                {
                    newItem.GetComponent<BattleTankSelectItemScript>().SetHighlight(false);
                }
            }
            mSelectGrid.Reposition();

            // The number of whole cells that fit in the view. For example, a view 600 wide with
            // 120-wide cells gives 5.
            int viewCount = Mathf.FloorToInt(mSelectPanel.GetViewSize().x / mSelectGrid.cellWidth);
            if (viewCount >= mOwnTankList.Count)
            {
                // When every tank fits, the row is centered. With grid x -250, 3 tanks and
                // 120-wide cells, the offset is 250 - 120 = 130. The panel moves by +130 and its
                // clip offset by -130, so the clipped area stays where it was while the content
                // shifts.
                float offset = -mSelectGrid.transform.localPosition.x - (mOwnTankList.Count - 1) * mSelectGrid.cellWidth / 2;
                mSelectPanel.transform.localPosition = new Vector3(offset, mSelectPanel.transform.localPosition.y, 0);
                mSelectPanel.clipOffset = new Vector2(-offset, 0);
            }
            else
            {
                // A current tank within the first visible page needs no scroll, so the panel is
                // reset to its origin.
                if (innerIndex < viewCount)
                {
                    mSelectPanel.transform.localPosition = new Vector3(0, mSelectPanel.transform.localPosition.y, 0);
                    mSelectPanel.clipOffset = Vector2.zero;
                }
                else
                { 
                    // Otherwise the strip scrolls toward the current tank. For example, cell 120,
                    // index 7, grid x -250, view 600 and item 100 give 840 - 250 - 300 + 50 = 340.
                    float offset = mSelectGrid.cellWidth * innerIndex + mSelectGrid.transform.localPosition.x - mSelectPanel.GetViewSize().x / 2 + mTankSelectPfb.GetComponent<UIWidget>().localSize.x / 2;
                    mSelectPanel.transform.localPosition = new Vector3(-offset, mSelectPanel.transform.localPosition.y, 0);
                    mSelectPanel.clipOffset = new Vector2(offset, 0);
                }
            }
        }
    }

    /// <summary>
    /// When others are in the room, the player is asked to confirm, and the owner gets its own
    /// message text. A player alone quits at once with the same steps OnCloseEvent uses.
    /// </summary>
    public void OnClose()
    {
        if (memberList.Count > 1)
        {
            if(IsOwner(selfMemberId))
            {
                LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(
                    new MessageBoxData()
                    {
                        mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_ISCLOSEBALLTE2),
                        mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL),
                        mMessageBoxType = enMessageBoxType.enType_YES_NO,
                        mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_LEAVE),
                        mShowClose = false,
                        mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE)
                    },
                    OnCloseEvent,
                    enMessageGetMoreType.enType_Diamond);
            }
            else
            {
                LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(
                    new MessageBoxData()
                    {
                        mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_ISCLOSEBALLTE),
                        mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL),
                        mMessageBoxType = enMessageBoxType.enType_YES_NO,
                        mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_LEAVE),
                        mShowClose = false,
                        mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE)
                    },
                    OnCloseEvent,
                    enMessageGetMoreType.enType_Diamond);
            }
        }
        else
        {
            CSMessage packet = new CSMessage()
            {
                iCmd = (int)GAMECMD.CMD_QUIT_ROOM,
                quitRoom = new CMD_QUIT_ROOM_CS()
            };
            // The room screen is hidden right after the quit request is sent, without waiting for
            // the server's quit event.
            PBNetworkWrapper.SendData(packet,false);

            UIOnBattleSgl.PopHidden();

            // Reopens the login guide when the first-fight guide flag is not set, undoing the
            // Hidden call made in Start.
            if (!LMMonoSignleton<GameManager>.GetInstance().GetGuideOpen(enGuideOpen.enGuideOpen_Type_FirstFight))
            {
                LMMonoSignleton<UILoginGuideSgl>.GetInstance().Open(1);
            }
        }
    }

    /// <summary>
    /// The message box closes on any choice, and only the YES choice sends the quit request and
    /// leaves the screen.
    /// </summary>
    public void OnCloseEvent(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            CSMessage packet = new CSMessage()
            {
                iCmd = (int)GAMECMD.CMD_QUIT_ROOM,
                quitRoom = new CMD_QUIT_ROOM_CS()
            };
            PBNetworkWrapper.SendData(packet, false);

            UIOnBattleSgl.PopHidden();

            if (!LMMonoSignleton<GameManager>.GetInstance().GetGuideOpen(enGuideOpen.enGuideOpen_Type_FirstFight))
            {
                LMMonoSignleton<UILoginGuideSgl>.GetInstance().Open(1);
            }
        }
    }

    /// <summary>
    /// Any open guide overlay is hidden before the fans list opens with the team-fight source.
    /// </summary>
    public void OnInvite()
    {
        if (mGuide1 != null)
        {
            mGuide1.SetActive(false);
        }
        if (mGuide2 != null)
        {
            mGuide2.SetActive(false);
        }
        LMMonoSignleton<UIFansDetailSgl>.GetInstance().Open(enFansSrc.enFansSrc_TeamFight);
    }

    /// <summary>
    /// One-second tick of the invite cooldown. From 30, with InvokeRepeating starting at once, the
    /// value reaches 0 after about 30 seconds, and the tick after that cancels the timer.
    /// </summary>
    void SendTimeDsc()
    {
        if(mTeamSendTime > 0)
        {
            mTeamSendTime--;
        }
        else
        {
            CancelInvoke("SendTimeDsc");
        }
    }

    public void OnFightTeamInvite()
    {
        // While the cooldown is running, the press only shows a tip and sends nothing.
        if (mTeamSendTime > 0)
        {
            string value = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAT_INVITATION);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(value, null, 3.0f, TipsType.Warn);
            return;
        }
        // The cooldown and the tip are set before the actor checks below, so an early return there
        // still leaves the 30-second cooldown running.
        mTeamSendTime = 30;
        InvokeRepeating("SendTimeDsc", 0, 1.0f);
        string str = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INVATATIONDES);
        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(str, null, 3.0f, TipsType.Warn);


        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        PlayerSystem actorPlayerSys = actor.GetSubSystem<PlayerSystem>();
        if (actorPlayerSys == null)
        {
            Debug.Log("playerSys is null");
            return;
        }
        PlayInfoData info = actor.GetPlayInfoData();
        if (info == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }

        // The content id depends on room type and rule: match rooms use 800, and player rooms use
        // 1145, 1143 or 1144 for the Misc, OnePKOne and Team rules. Any other player-room rule
        // keeps the default 800. The value is passed through as is.
        int publishContentId = 800;
        if (roomType == RoomType.RoomType_MatchRoom)
        {
            publishContentId = 800;
        }
        else if (roomType == RoomType.RoomType_PlayerRoom)
        {
            if (mMapType == RoomGameRule.enRoomGameRule_Misc)
            {
                publishContentId = 1145;
            }
            else if (mMapType == RoomGameRule.enRoomGameRule_OnePKOne)
            {
                publishContentId = 1143;
            }
            else if (mMapType == RoomGameRule.enRoomGameRule_Team)
            {
                publishContentId = 1144;
            }
        }
        actorPlayerSys.SendFihgtTeamInviteRequest(ChatChannelType.en_ChatChannel_FightTeam, info.mUUID, publishContentId);
    }

    /// <summary>
    /// Player rooms first open the battle loading screen, when a UILogin instance exists. Then one
    /// packet matching the room type and rule is sent, and the guide overlays are hidden.
    /// </summary>
    public void OnStartGame()
    {
        switch (roomType)
        {
            case RoomType.RoomType_MatchRoom:
                break;
            case RoomType.RoomType_PlayerRoom:
                if(LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
                {
                    LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().OpenBattleLoading();
                }
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }

        CSMessage packet = new CSMessage();
        switch (roomType)
        {
            case RoomType.RoomType_MatchRoom:
                // Match-room rules send nothing while TankSystem.mQueueStatus is true. Otherwise:
                // OnePKOne in training sends a fast join, and OnePKOne outside training a 1v1
                // queue request; Misc sends a fast join with an empty name, and Team a team queue
                // request.
                switch (mMapType)
                {
                    case RoomGameRule.enRoomGameRule_OnePKOne:
                        bool queueStatus = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().mQueueStatus;
                        if (!queueStatus)
                        {
                            queueStatus = false;
                            if (mGameSecondType == GameSecondType.GameSecondType_Training)
                            {
                                packet.iCmd = (int)GAMECMD.CMD_FAST_JOINGAME;
                                packet.fastJoinGame = new CMD_FAST_JOINGAME_CS();
                                packet.fastJoinGame.strName = string.Empty;
                                packet.fastJoinGame.iGameSecondType = (int)mGameSecondType;
                                PBNetworkWrapper.SendData(packet, false);
                            }
                            else
                            {
                                packet.iCmd = (int)GAMECMD.CMD_ONEPKONE_QUEUE;
                                PBNetworkWrapper.SendData(packet,false);
                            }
                        }
                        break;
                    case RoomGameRule.enRoomGameRule_Misc:
                        queueStatus = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().mQueueStatus;
                        if (!queueStatus)
                        {
                            queueStatus = false;
                            packet.iCmd = (int)GAMECMD.CMD_FAST_JOINGAME;
                            packet.fastJoinGame = new CMD_FAST_JOINGAME_CS();
                            packet.fastJoinGame.strName = string.Empty;
                            packet.fastJoinGame.iGameSecondType = (int)mGameSecondType;
                            PBNetworkWrapper.SendData(packet, false);
                        }
                        break;
                    case RoomGameRule.enRoomGameRule_Team:
                        queueStatus = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().mQueueStatus;
                        if (!queueStatus)
                        {
                            queueStatus = false;
                            packet.iCmd = (int)GAMECMD.CMD_TEAM_QUEUE;
                            PBNetworkWrapper.SendData(packet, false);
                        }
                        break;
                    default:
                        Debug.LogError("未知类型");
                        break;
                }
                break;
            case RoomType.RoomType_PlayerRoom:
                // Player rooms send a room start request. No local check is made here; RefreshUI
                // only enables the button when checkCanStart passed and the countdown is over.
                packet.iCmd = (int)GAMECMD.CMD_ROOM_START;
                packet.startRoom = new CMD_ROOM_START_CS();
                PBNetworkWrapper.SendData(packet, false);
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }

        if (mGuide1 != null)
        {
            mGuide1.SetActive(false);
        }
        if (mGuide2 != null)
        {
            mGuide2.SetActive(false);
        }
    }


    // events
    private void HandleJoinRoomEvent(int iEventID, object args)
    {
        // A join event with a null payload is ignored. A member id already in the list is neither
        // announced nor added again, but the countdown is still reset and the screen redrawn.
        EventArgs_RoomInfo p = (EventArgs_RoomInfo)args;
        CMD_ROOM_OTHERJOIN_SC resp = p.mRoomOtherJoinSC;
        if (resp != null)
        {
            if (!IsExistMember(resp.newMember.iMemberID))
            {
                string value = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ONBATTLE_OTHERJOINDES), resp.newMember.strName);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(value, null, 3.0f, TipsType.Warn);
                memberList.Add(resp.newMember);
            }
            // Any change to the roster restarts the owner's 5-second start countdown before the
            // redraw.
            ResetOwnerStartBtn();
            RefreshUI();
        }
    }


    /// <summary>
    /// Moves the named member to the side the server reports. The RoomMember object is edited in
    /// place, and an unknown member id only leads to the countdown reset and redraw.
    /// </summary>
    private void HandleChangeRoomSideEvent(int iEventID, object args)
    {
        EventArgs_RoomInfo p = (EventArgs_RoomInfo)args;
        CMD_CHANGE_TEAMSIDE_SC resp = p.mChangeTeamSideSC;
        if (resp != null)
        {
            for (int i = 0; i < memberList.Count; ++i)
            {
                RoomMember mem = memberList[i];
                if (mem.iMemberID == resp.iMemberID)
                {
                    mem.iSide = resp.iResultSide;
                    break;
                }
            }
            ResetOwnerStartBtn();
            RefreshUI();
        }
    }

    /// <summary>
    /// QuitNotice runs first because it looks the leaver's name up in memberList before the member
    /// is removed.
    /// </summary>
    private void HandleQuitRoomEvent(int iEventID, object args)
    {
        EventArgs_RoomInfo p = (EventArgs_RoomInfo)args;
        CMD_QUIT_ROOM_SC resp = p.mQuitRoomSC;
        if (resp != null)
        {
            QuitNotice(resp);

            // If the local player is the one who left, or the room was cancelled, the UI stack
            // pops back to the battle entry and memberList is left as it is.
            if (resp.iQuitMemberID == selfMemberId)
            {
                UIRootCacheManager.DoPopUntil(enFuncName.enFuncName_OnBattle);
                return;
            }
            if (resp.bRoomCancel)
            {
                UIRootCacheManager.DoPopUntil(enFuncName.enFuncName_OnBattle);
                return;
            }
            // Otherwise only the first member with the quit id is removed, and the remaining
            // members are redrawn.
            for (int i = 0; i < memberList.Count; ++i)
            {
                if (memberList[i].iMemberID == resp.iQuitMemberID)
                {
                    memberList.RemoveAt(i);
                    break;
                }
            }
            ResetOwnerStartBtn();
            RefreshUI();
        }
    }

    /// <summary>
    /// The name lookup keeps the last match, and an id not in the list gives an empty name. The
    /// tips cover three cases: room dissolved, a forced leave (self or other) and a normal leave by
    /// someone else. A normal leave by the local player shows no tip.
    /// </summary>
    private void QuitNotice(CMD_QUIT_ROOM_SC data)
    {
        string memberName = string.Empty;
        for (int i = 0; i < memberList.Count; ++i)
        {
            if (memberList[i].iMemberID == data.iQuitMemberID)
            {
                memberName = memberList[i].strName;
            }
        }
        string quitNoticeStr = string.Empty;
        if (data.bRoomCancel)
        {
            quitNoticeStr = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ONBATTLE_ROOMDISSOLVE);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(quitNoticeStr, null, 3.0f, TipsType.Warn);
        }
        else if (data.bForceLeave)
        {
            if (data.iQuitMemberID == selfMemberId)
            {
                quitNoticeStr = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ONBATTLE_PLAYERGO);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(quitNoticeStr, null, 3.0f, TipsType.Warn);
            }
            else
            {
                quitNoticeStr = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ONBATTLE_OTHERPLAYERGO), memberName);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(quitNoticeStr, null, 3.0f, TipsType.Warn);
            }
        }
        else
        {
            if (data.iQuitMemberID != selfMemberId)
            {
                quitNoticeStr = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ONBATTLE_OTHERPLAYERLEAVE), memberName);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(quitNoticeStr, null, 3.0f, TipsType.Warn);
            }
        }
    }

    /// <summary>
    /// Confirms the local tank choice: each strip item is highlighted only when its tank matches,
    /// and the matching tank sets the skill panel. TankSystem's current tank is updated here and
    /// not in OnTankClick.
    /// </summary>
    private void HandleSelectTankEvent(int iEventID, object args)
    {
        EventArgs_RoomSelectTank p = (EventArgs_RoomSelectTank)args;

        for (int i = 0; i < mOwnTankList.Count; ++i)
        {
            // Relies on mTankItemObjList and mOwnTankList having the same order and length, as
            // built in SetSelectTank.
            mTankItemObjList[i].SetHighlight(mOwnTankList[i].mTankID == p.data.iTankID);
            if(mOwnTankList[i].mTankID == p.data.iTankID)
            {
                SetSelectSkill(mOwnTankList[i].mTankID);
            }
        }
        LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SetCurrentTankID(p.data.iTankID);
        RefreshUI();
    }

    /// <summary>
    /// Copies another member's tank, skin and shell ids into that member's entry and redraws. An
    /// unknown member id changes nothing, but the screen is still redrawn.
    /// </summary>
    private void HandleOtherSelectTankEvent(int iEventID, object args)
    {
        EventArgs_RoomOtherSelectTank p = (EventArgs_RoomOtherSelectTank)args;

        for (int i = 0; i < memberList.Count; ++i)
        {
            if (memberList[i].iMemberID == p.data.iMemberID)
            {
                memberList[i].iTankID = p.data.iTankID;
                memberList[i].iTankSkinID = p.data.iTankSkinID;
                memberList[i].iTankShellID = p.data.iTankShellID;
                break;
            }
        }
        RefreshUI();
    }

    // 技能选择
    private void SetSelectSkill(int iTankID)
    {
        // Fills the skill panel for a tank: the icon from the tank's skill item, the description,
        // the cooldown and the count held in the bag. An unknown tank id leaves the panel
        // unchanged.
        FenbeNex.TankItem mItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
        if (mItem != null)
        {
            int mijui = mItem.mSkillItem;
            // 设置技能图标
            FenbeNex.ItemItem mItem1 = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(mijui);
            if (mItem1 != null)
            {
                mSkillInfo.SetDisplay(mItem1.mUIArtID, true, null);
            }
            // 设置技能描述
            mLabelSkillDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(mItem.mDesLocID);
            FenbeNex.SkillItem mSkillItem = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(mItem.mSkillID);
            // The cooldown is shown as mCDTime / 1000, so 8000 is shown as 8.
            if (mSkillItem != null)
            {
                // 设置技能CD
                mLabelSkillCD.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TANKSHOP_COLDTIME),mSkillItem.mCDTime/1000);
            }
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            BagSystem sys_4 = actor.GetSubSystem<BagSystem>();
            if (sys_4 == null)
                return;
            // The count is shown over a fixed 100, for example "37/100". When BagSystem is missing
            // the method returns first, so the previous count label stays.
            int mijuiCount = sys_4.GetSameItemCount(mItem.mSkillItem);

            mLabelSkillNum.text = mijuiCount + "/100";
        }
    }

    /// <summary>
    /// Nobody can kick themselves. Another member's seat gets a kick option only when the local
    /// player owns the room.
    /// </summary>
    private bool CanKick(int id)
    {
        if (id == selfMemberId)
            return false;
        return IsOwner(selfMemberId);
    }

    /// <summary>
    /// Match-room mapping: Misc and OnePKOne both give Single and Team gives Team. Any other rule
    /// gives None, which makes RefreshUI keep the previous layout.
    /// </summary>
    private Type MatchRoomMapRuleToType(int rule)
    {
        switch ((RoomGameRule)rule)
        {
            case RoomGameRule.enRoomGameRule_Misc:
                return Type.Single;
            case RoomGameRule.enRoomGameRule_OnePKOne:
                return Type.Single;
            case RoomGameRule.enRoomGameRule_Team:
                return Type.Team;
            default:
                return Type.None;
        }
    }

    /// <summary>
    /// Player-room mapping: Misc gives Melee, OnePKOne gives Solo and Team gives TeamVSTeam. Other
    /// rules give None.
    /// </summary>
    private Type CreateRoomMapRuleToType(int rule)
    {
        switch ((RoomGameRule)rule)
        {
            case RoomGameRule.enRoomGameRule_Misc:
                return Type.Melee;
            case RoomGameRule.enRoomGameRule_OnePKOne:
                return Type.Solo;
            case RoomGameRule.enRoomGameRule_Team:
                return Type.TeamVSTeam;
            default:
                return Type.None;
        }
    }

    private bool IsExistMember(int memberId)
    {
        for (int i = 0; i < memberList.Count; ++i)
        {
            if (memberList[i].iMemberID == memberId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Sends a select request only when the clicked tank differs from the current one, and the
    /// highlight changes only when HandleSelectTankEvent arrives. The first click also swaps guide
    /// 1 for guide 2, if both guides exist.
    /// </summary>
    private void OnTankClick(int id)
    {
        if (id != LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().GetCurrentTankID())
        {
            LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SendRoomSelectTankRequest(id);
        }
        if (mGuide1 != null && mGuide2 != null && mGuide1.activeSelf)
        {
            mGuide1.SetActive(false);
            mGuide2.SetActive(true);
        }
    }

    /// <summary>
    /// Sends a side change only when the local member is not on side 0 already. The packet sets
    /// only iCmd, and the resulting side comes back through HandleChangeRoomSideEvent.
    /// </summary>
    public void fRedSwitchClick()
    {
        for (int i = 0; i < memberList.Count; ++i)
        {
            if (memberList[i].iMemberID == selfMemberId)
            {
                if (memberList[i].iSide != 0)
                {
                    CSMessage packet = new CSMessage()
                    {
                        iCmd = (int)GAMECMD.CMD_CHANGE_TEAMSIDE,
                    };
                    PBNetworkWrapper.SendData(packet, false);
                }
                break;
            }
        }
    }

    /// <summary>
    /// The blue counterpart: it requests a change only when the local member is not on side 1.
    /// </summary>
    public void fBlueSwitchClick()
    {
        for (int i = 0; i < memberList.Count; ++i)
        {
            if (memberList[i].iMemberID == selfMemberId)
            {
                if (memberList[i].iSide != 1)
                {
                    CSMessage packet = new CSMessage()
                    {
                        iCmd = (int)GAMECMD.CMD_CHANGE_TEAMSIDE,
                    };
                    PBNetworkWrapper.SendData(packet, false);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Returns false for an id that is not in memberList, so a player missing from the list is
    /// treated as a non-owner.
    /// </summary>
    private bool IsOwner(int id)
    {
        for (int i = 0; i < memberList.Count; ++i)
        {
            if (memberList[i].iMemberID == id)
            {
                return memberList[i].bOwner;
            }
        }
        return false;
    }

    /// <summary>
    /// Only the owner's countdown is restarted. Cancelling first stops a running SubTime, so
    /// repeated roster events never stack timers.
    /// </summary>
    private void ResetOwnerStartBtn()
    {
        if (IsOwner(selfMemberId))
        {
            CancelInvoke("SubTime");
            startRemainTime = 5;
            InvokeRepeating("SubTime", 0, 1.0f);
        }
    }

    /// <summary>
    /// With InvokeRepeating starting at once from 5, ticks give 4, 3, 2, 1 and 0 about one second
    /// apart, and each one redraws. The button is enabled roughly 4 seconds after a roster change.
    /// At 0 the timer keeps firing but changes nothing until the next reset or destroy.
    /// </summary>
    private void SubTime()
    {
        if (startRemainTime > 0)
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
    /// Returns the first member flagged as owner, or null when no member has the flag.
    /// </summary>
    private RoomMember GetOwner()
    {
        for (int i = 0; i < memberList.Count; ++i)
        {
            RoomMember mem = memberList[i];
            if (mem.bOwner)
            {
                return mem;
            }
        }

        return null;
    }

    /// <summary>
    /// Localized rule name used in the player-room title. Rules other than the three room rules log
    /// an error and give an empty string.
    /// </summary>
    private string GetMapTypeText(RoomGameRule type)
    {
        switch (type)
        {
            case RoomGameRule.enRoomGameRule_Misc:
                return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_TYPENAME_MEELE);
            case RoomGameRule.enRoomGameRule_OnePKOne:
                return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_TYPENAME_ONEVSONE);
            case RoomGameRule.enRoomGameRule_Team:
                return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROOM_TYPENAME_TEAMVSTEAM);
            default:
                Debug.LogError("未知类型");
                return string.Empty;
        }
    }

    /// <summary>
    /// Compares the member count with the seat count of the current layout, so Solo is full at 2.
    /// Layouts other than Melee, Solo and TeamVSTeam log an error and count as full.
    /// </summary>
    public bool isMemberFull()
    {
        switch (mType)
        {
            case Type.Melee:
                return memberList.Count >= mMeleePlayers.Length;
            case Type.Solo:
                return memberList.Count >= 2;
            case Type.TeamVSTeam:
                return memberList.Count >= mRTPlayers.Length + mBTPlayers.Length;
            default:
                Debug.LogError("未知类型");
                return true;
        }
    }

    // status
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
        return roomType;
    }

    /// <summary>
    /// Misc and OnePKOne need at least two members. Team also needs members on more than one side:
    /// sides 0, 0, 1 pass, but 1, 1 fail. Other rules never allow a start.
    /// </summary>
    private bool checkCanStart()
    {
        switch (mMapType)
        {
            case RoomGameRule.enRoomGameRule_Misc:
                if (memberList.Count <= 1)
                {
                    return false;
                }
                return true;
            case RoomGameRule.enRoomGameRule_OnePKOne:
                if (memberList.Count <= 1)
                {
                    return false;
                }
                return true;
            case RoomGameRule.enRoomGameRule_Team:
                if (memberList.Count <= 1)
                {
                    return false;
                }
                RoomMember tfirst = memberList[0];
                for (int i = 0; i < memberList.Count; ++i)
                {
                    if (tfirst.iSide != memberList[i].iSide)
                    {
                        return true;
                    }
                }
                return false;
            default:
                Debug.LogError("未知类型");
                return false;
        }
    }

    /// <summary>
    /// Turns the selected item's value back into a rune page id and asks the server to use that
    /// page in this room. The values are built from integer ids in HandleReqRunePageInfo.
    /// </summary>
    public void OnPopListSelect(PopListItemData d)
    {
        CSMessage packet = new CSMessage()
        {
            iCmd = 11735,
            csUserRunePageInRoom = new CMD_USE_RUNEPAGE_IN_ROOM_CS()
            { 
                iRunePageId = int.Parse(d.value),
            },
        };
        PBNetworkWrapper.SendData(packet, false);
    }

    /// <summary>
    /// Builds one pop-list entry per rune page brief, with the display name and the id as text. The
    /// preselected label is the name of the page whose id matches iCurUseRunePageId, or an empty
    /// string when none matches.
    /// </summary>
    private void HandleReqRunePageInfo(int iEventID, object args)
    {
        EventArgs_ReqOnBattleRunePageInfo p = (EventArgs_ReqOnBattleRunePageInfo)args;
        List<PopListItemData> popList = new List<PopListItemData>();
        string str = string.Empty;
        for (int i = 0; i < p.data.stRunePageBriefList.Count; ++i)
        {
            popList.Add(new PopListItemData()
            {
                Str = ConRunePageName(p.data.stRunePageBriefList[i].strRunePageName),
                value = string.Empty + p.data.stRunePageBriefList[i].iRunePageId
            });
            if (p.data.stRunePageBriefList[i].iRunePageId == p.data.iCurUseRunePageId)
            {
                str = ConRunePageName(p.data.stRunePageBriefList[i].strRunePageName);
            }
        }
        mPopList.Init(popList,
                    str,
                    OnPopListSelect);
    }

    /// <summary>
    /// An empty page name is replaced by a localized default. Its localization id is parsed from
    /// the mValue1 text of a global config item.
    /// </summary>
    private string ConRunePageName(string n)
    {
        if (n == string.Empty)
        {
            return LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_RUNEPAGEDEFAULTNAME).mValue1));
        }
        return n;
    }

    /// <summary>
    /// Moves to the next owned tank in strip order through the same path as a click. There is no
    /// wrap-around: with 3 tanks and the current one at index 2, the index becomes 3 and nothing
    /// happens. A current tank missing from the list also does nothing.
    /// </summary>
    public void OnSelectNextTank()
    {
        int tid = GetSelectTankIdIndex(LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().GetCurrentTankID());
        if (tid < 0 || tid >= mOwnTankList.Count)
            return;
        tid++;
        if (tid < 0 || tid >= mOwnTankList.Count)
            return;
        OnTankClick(mOwnTankList[tid].mTankID);
    }

    /// <summary>
    /// Moves to the previous tank. At index 0 the index becomes -1 and the call stops, with no wrap
    /// to the last tank.
    /// </summary>
    public void OnSelectBeforeTank()
    {
        int tid = GetSelectTankIdIndex(LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().GetCurrentTankID());
        if (tid < 0 || tid >= mOwnTankList.Count)
            return;
        tid--;
        if (tid < 0 || tid >= mOwnTankList.Count)
            return;
        OnTankClick(mOwnTankList[tid].mTankID);
    }

    /// <summary>
    /// Position of the tank id in mOwnTankList, or -1 when the id is not there.
    /// </summary>
    private int GetSelectTankIdIndex(int id)
    {
        for (int i = 0; i < mOwnTankList.Count; ++i)
        {
            if (mOwnTankList[i].mTankID == id)
            {
                return i;
            }
        }

        return -1;
    }


    public GameSecondType GetGameSecondType()
    {
        return mGameSecondType;
    }
}
