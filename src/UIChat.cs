/*
 * Drives the chat window. Open picks a tab, clears old rows and calls SetDisplay, which turns that
 * tab's PlayerSystem message list into row objects that AdjustLayout stacks and ScrollToBottom
 * scrolls to the end. New messages arrive through the chat-add global event and are appended only
 * when they belong to the current tab; the system tab instead copies its data into mChatItemDatas
 * and builds no rows. OnSendChatInfoClick applies a short cooldown, truncates and filters the
 * input, then sends on the current tab's channel. The expression and room-invite grids fill cells
 * through callbacks indexed by row and column, and OnDestroy removes the subscriptions.
 */
using GSProto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIChat : MonoBehaviour
{
    public GameObject mFightTeamChat = null;
    public GameObject mSystemChat = null;
    public UIScrollView mView = null;
    public UIWidget mChatItemContainer = null;
    public LMGridScript mChatExpressionGrid = null;
    public GameObject mChatExpressionObj = null;
    public UIInput mInputText = null;
    public GameObject mChatRedObj = null;
    public GameObject mSystemObj = null;
    public LMGridScript mRoomInviteGrid = null;

    /// <summary>
    /// Send cooldown in whole seconds; OnSendChatInfoClick sets it to 2 and SendTimeDsc counts it
    /// down once per second.
    /// </summary>
    private int mChatSendTime = 0;
    /// <summary>
    /// Invitation cooldown in seconds, set to 10 by OnInvitationClick and counted down by
    /// SendTeamTimeDsc.
    /// </summary>
    private int mTeamSendTime = 0;
    /// <summary>
    /// Friend UUID for the friend tab; empty means the window was opened without a friend, which
    /// also selects the non-friend row prefab.
    /// </summary>
    public string mUUID = string.Empty;

    /// <summary>
    /// Row components in display order; AdjustLayout stacks them in this order, and
    /// HandleChatAddEvent removes index 0 first when the cap is reached.
    /// </summary>
    private List<UIChatItem> mChatItems = new List<UIChatItem>();
    /// <summary>
    /// Filled only for the system tab, holding the system messages in reverse of their PlayerSystem
    /// order.
    /// </summary>
    private List<ChatItemData> mChatItemDatas = new List<ChatItemData>();
    private List<FenbeNex.ChatExpressionItem> mChatExpressionList = new List<FenbeNex.ChatExpressionItem>();

    private string mChatItemPath = "UI/WildClient/ChatItem";
    /// <summary>
    /// Maximum length handed to SubInputString when submitting or sending.
    /// </summary>
    private int mChatCount = 100;
    private enChatTab mEnChatTab = enChatTab.enChatTab_FightTeam;

    /// <summary>
    /// Copy of PlayerSystem.mRoomInviteNoticeList, refreshed on Start and on each room-invite
    /// event, then read by HandleSetRoomInviteCell.
    /// </summary>
    private List<TeamRoomList> mFightTeamInviteNoiceList = new List<TeamRoomList>();
    //------------------------------------------------------------
    private void Start()
    {
        // SetEnChatType does the same unsubscribe-then-subscribe, so running both leaves one
        // registration, because a new EventNotify over the same target and method compares equal
        // to the old one, provided the event manager removes by delegate equality.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_CHAT_ADD, new EventNotify(HandleChatAddEvent));
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_CHAT_ADD, new EventNotify(HandleChatAddEvent));

        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, new EventNotify(HandleCreateRoomEvent));

        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_FIGHTTEAM_ROOM_INVITE, new EventNotify(HandleFightTeamRoomInviteEvent));

        // Skipped entirely when no invite grid is assigned; the early returns below abandon only
        // the grid setup, since the subscriptions above are already made.
        if (mRoomInviteGrid != null)
        {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null)
            {
                Debug.Log("actor is null");
                return;
            }
            PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();

            if (playerSys == null)
            {
                Debug.Log("playerSys is null");
                return;
            }
            mFightTeamInviteNoiceList.Clear();
            mFightTeamInviteNoiceList.AddRange(playerSys.mRoomInviteNoticeList);

            // Cells are filled lazily: SetCount sizes the grid, and each cell it shows calls
            // HandleSetRoomInviteCell with its row and column.
            mRoomInviteGrid.onSetCell += HandleSetRoomInviteCell;
            mRoomInviteGrid.SetCount(mFightTeamInviteNoiceList.Count);
            
        }
    }
    //------------------------------------------------------------
    public void Open(string strUUID = "")
    {
        mUUID = strUUID;
        // A non-empty UUID means a friend conversation, which uses its own row prefab for every
        // row built afterwards.
        if (mUUID != string.Empty)
        {
            mChatItemPath = "UI/WildClient/FriendChatItem";
        }
        else
        {
            mChatItemPath = "UI/WildClient/ChatItem";
        }
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }

        PlayInfoData playInfoData = actor.GetPlayInfoData();
        if (playInfoData == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }

        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("playerSys is null");
            return;
        }

        FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();
        if (fightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }

        // Old data and row objects are cleared first because SetDisplay only appends rows.
        mChatItemDatas.Clear();
        mChatItems.Clear();
        NGUITools.DestroyChildren(mChatItemContainer.transform);

        //聊天表情
        mChatExpressionList.Clear();
        mChatExpressionList = LMMonoSignleton<FightTeamFactory>.GetInstance().GetChatExpressionItemList();
        // Handlers are removed before being added on each Open, so repeated Opens keep a single
        // handler.
        mChatExpressionGrid.onSetCell -= HandleSetCell;
        mChatExpressionGrid.onCellClick -= HandleCellClick;
        mChatExpressionGrid.onSetCell += HandleSetCell;
        mChatExpressionGrid.onCellClick += HandleCellClick;
        mChatExpressionGrid.SetCount(mChatExpressionList.Count);

        int[] tipsId = new int[] { 683, 684 };

        // Later rules override earlier ones. A leftover friend tab falls back to fight team
        // without a UUID; no unread chat but unread system switches to system; having no fight
        // team forces system; a UUID forces friend. For example, a UUID with no fight team still
        // ends on the friend tab.
        if (strUUID == string.Empty && mEnChatTab == enChatTab.enChatTab_Friend)
        {
            mEnChatTab = enChatTab.enChatTab_FightTeam;
        }

        if (!playerSys.bChatRed && playerSys.bSystemRed)
        {
            mEnChatTab = enChatTab.enChatTab_System;
        }

        if (playInfoData.mFightTeamUUID == string.Empty)
        {
            mEnChatTab = enChatTab.enChatTab_System;
        }

        if (strUUID != string.Empty)
        {
            mEnChatTab = enChatTab.enChatTab_Friend;
        }

        SetDisplay();

        // Raised with bIsAddRedNum false once the window has opened, so badge listeners receive a
        // non-adding update.
        EventArgs_ChatRed args = new EventArgs_ChatRed();
        args.bIsAddRedNum = false;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, args);
    }
    //------------------------------------------------------------
    public void SetEnChatType(enChatTab enType)
    {
        // Re-subscribes as Start does, then redraws. SetDisplay appends rows without clearing
        // mChatItems or the container.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_CHAT_ADD, new EventNotify(HandleChatAddEvent));
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_CHAT_ADD, new EventNotify(HandleChatAddEvent));
        mEnChatTab = enType;
        SetDisplay();
    }
    //------------------------------------------------------------
    private void OnEnable()
    {
    }
    //------------------------------------------------------------
    public void SetDisplay()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }

        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("playerSys is null");
            return;
        }

        // The fight-team, friend and room tabs each build one row per stored message in list
        // order, then lay out and scroll to the end. All but room also clear bChatRed.
        if (mEnChatTab == enChatTab.enChatTab_FightTeam)
        {
            List<ChatItemData> fightChatItemData = playerSys.mFightChatItemData;
            for (int index = 0; index < fightChatItemData.Count; index++)
            {
                var obj = (GameObject)Resources.Load(mChatItemPath);
                GameObject chatItemObj = NGUITools.AddChild(mChatItemContainer.gameObject, obj);
                if (chatItemObj != null)
                {
                    UIChatItem chatItem = chatItemObj.GetComponent<UIChatItem>();
                    if (chatItem != null)
                    {
                        chatItem.SetDisPlay(fightChatItemData[index]);
                    }
                    mChatItems.Add(chatItem);
                }
            }
            AdjustLayout();
            ScrollToBottom();
            playerSys.bChatRed = false;
        }
        else if (mEnChatTab == enChatTab.enChatTab_Friend)
        {
            // May return null; the tab then shows no rows but still lays out and scrolls.
            List<ChatItemData> chatList = playerSys.GetChatItemDataList(mUUID);
            if (chatList != null)
            {
                for (int index = 0; index < chatList.Count; index++)
                {
                    var obj = (GameObject)Resources.Load(mChatItemPath);
                    GameObject chatItemObj = NGUITools.AddChild(mChatItemContainer.gameObject, obj);
                    if (chatItemObj != null)
                    {
                        UIChatItem chatItem = chatItemObj.GetComponent<UIChatItem>();
                        if (chatItem != null)
                        {
                            chatItem.SetDisPlay(chatList[index]);
                        }
                        mChatItems.Add(chatItem);
                    }
                }
            }
            AdjustLayout();
            ScrollToBottom();
            playerSys.bChatRed = false;
        }
        else if (mEnChatTab == enChatTab.enChatTab_System)
        {
            mChatItemDatas.Clear();

            // Walks backwards, so for system entries A, B, C the list holds C, B, A; no row
            // objects are built for this tab.
            for (int i = playerSys.mSystemItemData.Count - 1; i >= 0;i-- )
            {
                mChatItemDatas.Add(playerSys.mSystemItemData[i]);
            }
            playerSys.bSystemRed = false;
        }
        else if (mEnChatTab == enChatTab.enChatTab_Room)
        {
            List<ChatItemData> roomChatItemData = playerSys.mRoomChatItemData;
            for (int index = 0; index < roomChatItemData.Count; index++)
            {
                var obj = (GameObject)Resources.Load(mChatItemPath);
                GameObject chatItemObj = NGUITools.AddChild(mChatItemContainer.gameObject, obj);
                if (chatItemObj != null)
                {
                    UIChatItem chatItem = chatItemObj.GetComponent<UIChatItem>();
                    if (chatItem != null)
                    {
                        chatItem.SetDisPlay(roomChatItemData[index]);
                    }
                    mChatItems.Add(chatItem);
                }
            }
            AdjustLayout();
            ScrollToBottom();
        }
        // Can only switch the badge on; when bChatRed is false, which the fight-team and friend
        // branches set, the badge keeps its state.
        if (playerSys.bChatRed && mChatRedObj != null)
        {
            {
                mChatRedObj.SetActive(playerSys.bChatRed);
            }
        }
    }
    //------------------------------------------------------------
    private void HandleSetCell(LMBaseCellScript cell)
    {
        // Cells are numbered row-major: row 2, column 3 in a grid with 5 cached columns gives
        // index 13 into mChatExpressionList.
        int index = cell.mRow * mChatExpressionGrid.mCacheCol + cell.mCol;
        UIChatExpressionItem chatExpressionItem = cell.GetComponent<UIChatExpressionItem>();
        if (chatExpressionItem != null)
        {
            chatExpressionItem.SetDisPlay(mChatExpressionList[index]);
        }
    }
    private void HandleSetRoomInviteCell(LMBaseCellScript cell)
    {
        // Same row-major index as HandleSetCell, here into the invite copy.
        int index = cell.mRow * mRoomInviteGrid.mCacheCol + cell.mCol;
        WildFightTeamRoomInviteItem item = cell.GetComponent<WildFightTeamRoomInviteItem>();
        if (item != null)
        {
            item.SetDisPlay(mFightTeamInviteNoiceList[index]);
        }
    }
    //------------------------------------------------------------
    private void HandleCellClick(int row, int col, GameObject obj)
    {
        int index = row * mChatExpressionGrid.mCacheCol + col;
        // Appends the expression ID to whatever is already typed, then toggles the picker, which
        // closes it if it is showing.
        mInputText.value += mChatExpressionList[index].mExpressionID;
        OpenChatExpression();
    }
    //------------------------------------------------------------
    public void OnSubmitChatEvent()
    {
        // Only validates and truncates; nothing is sent. An empty result, or one containing a
        // reserved word, shows a warning and leaves the input untouched.
        string submitString = mInputText.value;
        submitString = LMMonoSignleton<GameTool>.GetInstance().SubInputString(submitString, mChatCount);
        if (submitString == null || submitString.Length == 0)
        {
            string sendContext = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_CHATINPUTNONULL);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(sendContext, null, 3, TipsType.Warn);
            return;
        }

        //敏感字过滤
        if (submitString != null && LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(submitString))
        {
            string sendContext = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_CHATINPUTSENSITIVE);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(sendContext, null, 3, TipsType.Warn);
            return;
        }
        //------------------------------------------------------------
        mInputText.value = submitString;
    }
    //------------------------------------------------------------
    private void SendTimeDsc()
    {
        // Runs once per second from InvokeRepeating; from 2, the ticks at 0s and 1s bring it to 0,
        // and the next tick cancels the repeat.
        if (mChatSendTime > 0)
        {
            mChatSendTime--;
        }
        else
        {
            CancelInvoke("SendTimeDsc");
        }
    }
    //------------------------------------------------------------
    public void OnSendChatInfoClick()
    {
        if (mChatSendTime > 0)
        {
            string sendContext = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAT_SENDFAST);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(sendContext, null, 3, TipsType.Warn);
            return;
        }

        // The cooldown starts before the input is checked, so an empty or rejected message still
        // blocks the next send.
        mChatSendTime = 2;
        InvokeRepeating("SendTimeDsc", 0f, 1f);

        string submitString = mInputText.value;
        // Truncated to mChatCount by SubInputString before filtering; the truncated text is
        // written back and is what gets sent.
        submitString = LMMonoSignleton<GameTool>.GetInstance().SubInputString(submitString, mChatCount);
        if (submitString == null || submitString.Length == 0)
        {
            return;
        }


        if (submitString != null && LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(submitString))
        {
            string sendContext = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_CHATINPUTSENSITIVE);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(sendContext, null, 3, TipsType.Warn);
            return;
        }

        mInputText.value = submitString;

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }

        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("playerSys is null");
            return;
        }

        PlayInfoData playInfoData = actor.GetPlayInfoData();
        if (playInfoData != null)
        {
            // The channel follows the current tab; the system tab sends nothing, yet the input is
            // still cleared below.
            if (mEnChatTab == enChatTab.enChatTab_FightTeam)
            {
                playerSys.SendChatSendRequest(ChatChannelType.en_ChatChannel_FightTeam, mInputText.value,
                                              playInfoData.mUUID, playInfoData.mFightTeamUUID);
            }
            else if (mEnChatTab == enChatTab.enChatTab_Friend)
            {
                playerSys.SendChatRequest(mUUID, mInputText.value);

                // Only friend messages are echoed locally; AddSelfChat stores the message and
                // raises the chat-add event that draws its row.
                AddSelfChat(mInputText.value);
            }
            else if (mEnChatTab == enChatTab.enChatTab_Room)
            {
                playerSys.SendRoomChatSendRequest(ChatChannelType.en_ChatChannel_Room, mInputText.value,
                                                  playInfoData.mUUID, UIWildOnBattleSgl.GetRoomId());
            }
        }
        // Cleared even when playInfoData is null and nothing was sent.
        mInputText.value = string.Empty;
    }

    private void AddSelfChat(string strContext)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }

        PlayInfoData playInfoData = actor.GetPlayInfoData();
        if (playInfoData == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }

        // Built from the local player's portrait and the current time; strName and strUUID stay
        // unset.
        ChatItemData item = new ChatItemData();
        item.HeadPortrait = playInfoData.mPortraitID;
        item.iTime = DateTime.Now;
        item.strChatItemContext = strContext;
        item.isSelf = true;

        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys != null && playerSys.mFightFriendItemDic != null)
        {
            // Appends to the existing conversation with mUUID, or starts a new one marked read.
            if (playerSys.mFightFriendItemDic.ContainsKey(mUUID))
            {
                playerSys.mFightFriendItemDic[mUUID].chatItemList.Add(item);
            }
            else
            {
                List<ChatItemData> chatList = new List<ChatItemData>();
                chatList.Add(item);
                FriendChatData data = new FriendChatData();
                data.bIsRead = true;
                data.chatItemList = chatList;
                playerSys.mFightFriendItemDic.Add(mUUID, data);
            }
        }
        
        // Set after the item is stored; the dictionary holds this same object, so the stored item
        // also ends up with isCommond true.
        item.isCommond = true;
        EventArgs_ChatAdd args = new EventArgs_ChatAdd();
        args.data = item;
        // Tagged as friend channel, so HandleChatAddEvent draws it only while the friend tab is
        // current.
        args.enChatChannelType = enChatTab.enChatTab_Friend;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_ADD, args);
    }
    //------------------------------------------------------------
    public void OpenChatExpression()
    {
        // Plain toggle of the expression picker; HandleCellClick also uses it after a pick.
        if (mChatExpressionObj.activeSelf)
        {
            mChatExpressionObj.SetActive(false);
        }
        else
        {
            mChatExpressionObj.SetActive(true);
        }
    }
    //------------------------------------------------------------
    public void AdjustLayout()
    {
        // Each SetY places a row at y and returns the y for the next row, and the container height
        // becomes the absolute final y. If each row moved y down by 60, three rows would end at
        // -180 and give a height of 180.
        float y = 0f;
        for (int i = 0; i < mChatItems.Count; ++i)
        {
            y = mChatItems[i].SetY(y);
        }

        mChatItemContainer.height = (int) Mathf.Abs(y);
    }

    public void ScrollToBottom()
    {
        int chatItemTotalHeight = mChatItemContainer.height;
        float chatContentHeight = mView.gameObject.GetComponent<UIPanel>().height;
        Vector3 pos = mView.transform.localPosition;
        // Offset needed to show the last rows: total row height minus the panel height less 80.
        // With 900 of rows and a 600 panel the view moves to 380; with 400 of rows the result is
        // -120, so the view resets to 0.
        float viewDistance = chatItemTotalHeight - (chatContentHeight - 80);
        if (viewDistance > 0)
        {
            mView.transform.localPosition = new Vector3(pos.x, viewDistance, pos.z);
        }
        else
        {
            mView.transform.localPosition = new Vector3(pos.x, 0, pos.z);
        }
    }
    //------------------------------------------------------------
    private void HandleTabEvent(int index)
    {
        // The int is cast straight to enChatTab, so the caller's indices must follow the enum's
        // order. The tab changes even when the switch below is refused.
        mEnChatTab = (enChatTab) index;
        if (mEnChatTab == enChatTab.enChatTab_FightTeam || mEnChatTab == enChatTab.enChatTab_Friend)
        {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null)
            {
                Debug.Log("actor is null");
                return;
            }

            PlayInfoData playInfoData = actor.GetPlayInfoData();
            if (playInfoData == null)
            {
                Debug.Log("playInfoData is null");
                return;
            }

            // Without a fight team the panels stay as they were and only a warning is shown.
            if (playInfoData.mFightTeamUUID != string.Empty)
            {
                mFightTeamChat.SetActive(true);
                mSystemChat.SetActive(false);
            }
            else
            {
                string sendContext = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_NOMYTEAM);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(sendContext, null, 3, TipsType.Warn);
            }
        }
        else if (mEnChatTab == enChatTab.enChatTab_System)
        {
            mFightTeamChat.SetActive(false);
            mSystemChat.SetActive(true);

            // Only this branch redraws; the fight-team and friend branches just swap panels.
            SetDisplay();
        }
    }
    //------------------------------------------------------------
    private void SendTeamTimeDsc()
    {
        if (mTeamSendTime > 0)
        {
            mTeamSendTime--;
        }
        else
        {
            CancelInvoke("SendTeamTimeDsc");
        }
    }

    public void OnInvitationClick()
    {
        if (mTeamSendTime > 0)
        {
            string sendContext = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAT_INVITATION);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(sendContext, null, 3, TipsType.Warn);
            return;
        }

        // The 10-second cooldown and its tip start before the actor checks below, so a failed
        // lookup still blocks the next invitation.
        mTeamSendTime = 10;
        InvokeRepeating("SendTeamTimeDsc", 0f, 1f);

        string opendContext = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INVATATIONDES);
        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(opendContext, null, 3, TipsType.Warn);
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }

        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("playerSys is null");
            return;
        }

        PlayInfoData playInfoData = actor.GetPlayInfoData();
        int pvpId = 800;
        // Sent on the fight-team channel with the player's UUID and the fixed ID 800 set above.
        playerSys.SendFihgtTeamInviteRequest(ChatChannelType.en_ChatChannel_FightTeam, playInfoData.mUUID, pvpId);
    }
    //------------------------------------------------------------
    public void OnCloseEvent()
    {
        UIChatSgl.PopHidden();
    }

    private void HandleCreateRoomEvent(int iEventID, System.Object args)
    {
        EventArgs_RoomInfo arg = (EventArgs_RoomInfo)args;
        CMD_CREATE_ROOM_SC sc = arg.mCreateRoomSC;
        // A non-null create response closes the chat window and passes the same arguments on as
        // the on-battle event.
        if (sc != null)
        {
            UIChatSgl.PopHidden();

            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_ONBATTLE, arg);
        }
    }

    private void HandleFightTeamRoomInviteEvent(int iEventID, System.Object args)
    {
        if (mRoomInviteGrid != null)
        {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null)
            {
                Debug.Log("actor is null");
                return;
            }
            PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();

            if (playerSys == null)
            {
                Debug.Log("playerSys is null");
                return;
            }

            // Replaces the copy with the current list and resizes the grid, which refills shown
            // cells through HandleSetRoomInviteCell.
            mFightTeamInviteNoiceList.Clear();
            mFightTeamInviteNoiceList.AddRange(playerSys.mRoomInviteNoticeList);

            mRoomInviteGrid.SetCount(mFightTeamInviteNoiceList.Count);
        }
    }
    //------------------------------------------------------------
    private void HandleSystemSetCell(LMBaseCellScript cell)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();

        if (playerSys == null)
        {
            Debug.Log("playerSys is null");
            return;
        }
    }
    //------------------------------------------------------------
    private void HandleChatAddEvent(int iEventID, System.Object args)
    {
        EventArgs_ChatAdd arg = (EventArgs_ChatAdd)args;
        if (arg.data != null)
        {
            // Events for any other tab are dropped here; those messages appear only when
            // SetDisplay next builds that tab.
            if (mEnChatTab != arg.enChatChannelType) return;

            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null)
            {
                Debug.Log("actor is null");
                return;
            }

            PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
            if (playerSys == null)
            {
                Debug.Log("playerSys is null");
                return;
            }

            // System messages rebuild the data list through SetDisplay instead of adding a row.
            if (arg.enChatChannelType == enChatTab.enChatTab_System)
            {
                SetDisplay();
                playerSys.bSystemRed = false;
            }
            else if (arg.enChatChannelType == mEnChatTab)
            {

                // Keeps at most 50 rows: with 50 present, the row at index 0 is destroyed before
                // the new one is added, so the count stays 50. SetDisplay applies no such cap.
                if (mChatItems.Count >= 50)
                {
                    GameObject obj = mChatItems[0].gameObject;
                    mChatItems.RemoveAt(0);
                    DestroyObject(obj);
                }
                var objchat = (GameObject)Resources.Load(mChatItemPath);
                GameObject chatItemObj = NGUITools.AddChild(mChatItemContainer.gameObject, objchat);
                if (chatItemObj != null)
                {
                    UIChatItem chatItem = chatItemObj.GetComponent<UIChatItem>();
                    if (chatItem != null)
                    {
                        chatItem.SetDisPlay(arg.data);
                    }
                    mChatItems.Add(chatItem);
                }
                AdjustLayout();
                ScrollToBottom();                
                playerSys.bChatRed = false;
            }
            // On the fight-team tab, each added message is followed by a badge event with
            // bIsAddRedNum false.
            if (mEnChatTab == enChatTab.enChatTab_FightTeam)
            {
                EventArgs_ChatRed args1 = new EventArgs_ChatRed();
                args1.bIsAddRedNum = false;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, args1);
            }
        }
    }
    //------------------------------------------------------------
    private void OnDestroy()
    {
        // GetInstanceWithoutCreate keeps teardown from creating an event manager just to
        // unsubscribe.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_CHAT_ADD, new EventNotify(HandleChatAddEvent));

            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, new EventNotify(HandleCreateRoomEvent));

            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_FIGHTTEAM_ROOM_INVITE, new EventNotify(HandleFightTeamRoomInviteEvent));
        }
        mFightTeamChat = null;
        mSystemChat = null;
        mChatItems.Clear();
        mChatItems = null;
        mChatItemContainer = null;
        mView = null;
        // The grid handlers that Open added are removed before the grid reference is dropped.
        mChatExpressionGrid.onSetCell -= HandleSetCell;
        mChatExpressionGrid.onCellClick -= HandleCellClick;
        mChatExpressionGrid = null;
        mChatExpressionObj = null;
        mChatExpressionList.Clear();
        mChatExpressionList = null;
        mInputText = null;

        mChatRedObj = null;
        mSystemObj = null;
        mChatItemDatas.Clear();
        mChatItemDatas = null;
        if (mRoomInviteGrid != null)
        {
            mRoomInviteGrid.onSetCell -= HandleSetRoomInviteCell;
            mRoomInviteGrid = null;
        }
        mFightTeamInviteNoiceList.Clear();
        mFightTeamInviteNoiceList = null;
        // Stops the SendTimeDsc and SendTeamTimeDsc repeats if either is still running.
        CancelInvoke();
    }
    //------------------------------------------------------------
}
