/*
 * Keeps the local player's social, ranking and chat state on the client and exchanges it with the
 * game server through PBNetworkWrapper. Each outgoing request is a CSMessage whose iCmd says which
 * payload field the server should read. Replies and server pushes all arrive in
 * OnPlayerSystemRecvPackage, which branches on iCmd, updates the cached lists and flags held in
 * the fields, and raises GlobalEventManager events so screens can refresh. Create must run first,
 * because it attaches the receive handler; Release drops the caches and then detaches it. Several
 * queries show a wait indicator on UILogin, and the matching reply branch hides it again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GSProto;
using FenbeNex;

/// <summary>
/// Subsystem attached to the player entity; Create stores the owning Entity in mMaster and wires
/// the network handler, so no reply is processed before Create has run.
/// </summary>
public class PlayerSystem : EntitySubSystem
{
    /// <summary>
    /// Last follow-list reply, created empty so that the paging helpers see zero entries before any
    /// reply arrives. Each CMD_QUERY_FOLLOW reply replaces the whole object. Its iCurBeginPage is
    /// subtracted from a requested page number to find where that page sits inside szList.
    /// </summary>
    public CMD_QUERY_FOLLOW_SC mQueryFollowData = new CMD_QUERY_FOLLOW_SC();

    /// <summary>
    /// Room invitation pushed by the server and waiting to be shown. It stays null until the
    /// receive handler accepts a CMD_NOTIFY_FRIEND_INVIATE; while it is non-null, that handler
    /// ignores any further invitation pushes.
    /// </summary>
    public CMD_NOTIFY_FRIEND_INVIATE_SC mNotifyFriendInvatateData;

    /// <summary>
    /// Latest ranking reply, replaced by each CMD_RANK reply just before
    /// EVENT_GLOBAL_CMD_RANKUPDATE is raised with a null argument, so listeners read the list from
    /// this field.
    /// </summary>
    public CMD_RANK_SC mRankListData = new CMD_RANK_SC();

    /// <summary>
    /// Red-dot flags for the follow, follower and rival tabs, written by CMD_RED_NOTICE replies
    /// either all together or one tab at a time.
    /// </summary>
    public RedTips mRedTips = new RedTips();

    /// <summary>
    /// Team chat feed of at most 50 entries. Team-channel chat notices and team membership notices
    /// append to it and drop the oldest entry first; a chat history reply replaces its whole
    /// contents.
    /// </summary>
    public List<ChatItemData> mFightChatItemData = new List<ChatItemData>();

    /// <summary>
    /// Private conversations keyed by the sender's UUID. Each value holds that sender's messages,
    /// capped at 50, and an unread flag that is cleared to false when a new message reaches an
    /// existing conversation.
    /// </summary>
    public Dictionary<string, FriendChatData> mFightFriendItemDic = new Dictionary<string, FriendChatData>();

    /// <summary>
    /// System broadcast feed, capped at 50 entries with the oldest removed first.
    /// </summary>
    public List<ChatItemData> mSystemItemData = new List<ChatItemData>();
    /// <summary>
    /// Room-channel chat feed, capped at 50 entries in the same way; unlike team chat, room
    /// messages do not light the chat red dot.
    /// </summary>
    public List<ChatItemData> mRoomChatItemData = new List<ChatItemData>();

    /// <summary>
    /// Chat red-dot flag. This class only ever sets it to true: on team-channel chat, on team
    /// membership notices and on invitation notices for a room not yet listed.
    /// </summary>
    public bool bChatRed = false;
    /// <summary>
    /// System red-dot flag, set to true whenever a system broadcast is stored; this class never
    /// sets it back to false.
    /// </summary>
    public bool bSystemRed = false;
    /// <summary>
    /// DIY map strings per game rule. Each CMD_QUERY_PLAYER_DIY_MAP reply rebuilds the list for one
    /// rule, and IsEditMap reads the lists.
    /// </summary>
    Dictionary<RoomGameRule, List<string>> mPlayerMapDic = new Dictionary<RoomGameRule, List<string>>();
    public RoomGameRule mCacheWinpointSource = RoomGameRule.enRoomGameRule_None;
    public int mCacheWinpointNum = 0;
    /// <summary>
    /// In this class the list is read only by the team invitation notice handler, which compares
    /// its room IDs with the incoming one to decide whether to light the chat red dot.
    /// </summary>
    public List<TeamRoomList> mRoomInviteNoticeList = new List<TeamRoomList>(); // 邀请消息队列

    public override bool Create(Entity master, object createCtx)
    {
        mMaster = master;

        // Removing both the named registration and the delegate before adding them again stops a
        // repeated Create on the same instance from stacking a second copy of the handler, which
        // would process every reply twice.
        PBNetworkWrapper.RemoveRecvEvent("OnPlayerSystemRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnPlayerSystemRecvPackage;
        PBNetworkWrapper.AddRecvEvent("OnPlayerSystemRecvPackage");
        PBNetworkWrapper.mRecvEvent += OnPlayerSystemRecvPackage;

        return true;
    }
    public override void Release()
    {
        // Drops every cache and then detaches the handler. After this, helpers that read the
        // fields without a null check, such as GetMaxPage or IsEditMap, throw
        // NullReferenceException; ReMoveFriendChatInfo and GetChatItemDataList check for null and
        // return quietly.
        mQueryFollowData = null;
        mRankListData = null;
        mNotifyFriendInvatateData = null;
        mRedTips = null;
        mFightChatItemData.Clear();
        mFightChatItemData = null;
        mRoomChatItemData.Clear();
        mRoomChatItemData = null;
        mFightFriendItemDic.Clear();
        mFightFriendItemDic = null;
        mSystemItemData.Clear();
        mSystemItemData = null;
        mRoomInviteNoticeList.Clear();
        mRoomInviteNoticeList = null;
        mPlayerMapDic.Clear();
        mPlayerMapDic = null;

        // The same pair of removals as in Create, undoing both the named registration and the
        // delegate subscription.
        PBNetworkWrapper.RemoveRecvEvent("OnPlayerSystemRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnPlayerSystemRecvPackage;
    }

    public void SendQueryPlayerInfoRequest(string strUUID)
    {
        // An empty UUID sends nothing and shows no indicator. A null UUID is not equal to
        // string.Empty, so it passes this check.
        if (strUUID != string.Empty)
        {
            CSMessage csMsg = new CSMessage();
            csMsg.iCmd = (int)GAMECMD.CMD_QUERY_PLAYERINFO;
            csMsg.csPlayerInfo = new CMD_QUERY_PLAYERINFO_CS();
            csMsg.csPlayerInfo.strUUID = strUUID;
            PBNetworkWrapper.SendData(csMsg);
            // The null check lets the request go out without an indicator when no UILogin instance
            // exists; the CMD_QUERY_PLAYERINFO branch of the receive handler hides the indicator
            // again.
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
            }
        }
    }

    public void SendQueryFollowsRequest(enFansTab enType, int iPage)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_QUERY_FOLLOW;
        csMsg.csQueryFollow = new CMD_QUERY_FOLLOW_CS();
        // Maps the four social tabs to server relation types: tab 0 to mutual following, 1 to
        // follows, 2 to followers and 3 to rivals. Any other tab value leaves iType at the
        // payload's default value.
        if (enType == enFansTab.enFansTab_0)
        {
            csMsg.csQueryFollow.iType = (int)RelationType.en_RelationType_MutualFollowing;
        }
        else if (enType == enFansTab.enFansTab_1)
        {
            csMsg.csQueryFollow.iType = (int)RelationType.en_RelationType_Follow;
        }
        else if (enType == enFansTab.enFansTab_2)
        {
            csMsg.csQueryFollow.iType = (int)RelationType.en_RelationType_Follower;
        }
        else if (enType == enFansTab.enFansTab_3)
        {
            csMsg.csQueryFollow.iType = (int)RelationType.en_RelationType_Rival;
        }
        // The reply for this page replaces mQueryFollowData, and GetFansListByCurrentPage later
        // slices pages out of it using the reply's iCurBeginPage.
        csMsg.csQueryFollow.iPage = iPage;
        PBNetworkWrapper.SendData(csMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Submits an invitation code. The CMD_SAVE_INVITATIONCODE reply raises
    /// EVENT_INPUT_INVITATIONCODE_REWAED with the server payload attached.
    /// </summary>
    public void SendSaveInvitation(string strCode)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_SAVE_INVITATIONCODE;
        csMsg.csSaveInvitationCode = new CMD_SAVE_INVITATIONCODE_CS();
        csMsg.csSaveInvitationCode.strCode = strCode;
        PBNetworkWrapper.SendData(csMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// bFocus true asks the server to follow strUUID and false asks it to unfollow. The CMD_FOLLOW
    /// reply only hides the indicator and raises EVENT_GLOBAL_CMD_FOCUSREFRESH with no event data.
    /// </summary>
    public void SendFollowRequest(string strUUID, bool bFocus)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_FOLLOW;
        csMsg.csFollow = new CMD_FOLLOW_CS();
        csMsg.csFollow.strUUID = strUUID;
        csMsg.csFollow.bIsFollow = bFocus;
        PBNetworkWrapper.SendData(csMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// The reply raises EVENT_SEVENDAY_QUERY_REWARD. The receive handler also calls this method
    /// after every claim reply so that listeners get the updated reward state.
    /// </summary>
    public void SendQuerySevenDayawardRequest(bool bIsClickQuery)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_QUERY_SEVEN_DAYAWARD;
        csMsg.csQuerySevenDayAward = new CMD_QUERY_SEVEN_DAYAWARD_CS();
        csMsg.csQuerySevenDayAward.bIsClickQuery = false;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Claims the reward for one day. The reply raises EVENT_SEVENDAY_GET_REWARD and then triggers
    /// a fresh seven-day query.
    /// </summary>
    public void SendReceiveSevenDayawardRequest(int IGetAwardDay)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_SEVEN_DAYAWARD_GETAWARD;
        csMsg.csSevenDayAwardGet = new CMD_SEVEN_DAYAWARD_GETAWARD_CS();
        csMsg.csSevenDayAwardGet.iGetAwardDay = IGetAwardDay;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Sends a team or other channel chat line. Incoming CMD_TEAM_CHAT_NOTICE packages, including
    /// those whose sender matches the local player, become feed entries in the receive handler;
    /// messages are not added locally here.
    /// </summary>
    public void SendChatSendRequest(ChatChannelType channelType, string strSend, string strUserUUID, string strTeamUUID)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_TEAM_CHAT_SEND; ;
        csMsg.csTeamChatSend = new CMD_TEAM_CHAT_SEND_CS();
        csMsg.csTeamChatSend.iChatChannel = (int)channelType;
        csMsg.csTeamChatSend.strChatSend = strSend;
        csMsg.csTeamChatSend.strSendUserUUID = strUserUUID;
        csMsg.csTeamChatSend.strTeamUUID = strTeamUUID;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Room counterpart of the team chat send: iRoomID selects the room. Incoming
    /// CMD_ROOM_CHAT_NOTICE packages feed mRoomChatItemData.
    /// </summary>
    public void SendRoomChatSendRequest(ChatChannelType channelType, string strSend, string strUserUUID, int iRoomID)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_ROOM_CHAT_SEND;
        csMsg.csRoomChatSend = new CMD_ROOM_CHAT_SEND_CS();
        csMsg.csRoomChatSend.iChatChannel = (int)channelType;
        csMsg.csRoomChatSend.strChatSend = strSend;
        csMsg.csRoomChatSend.strSendUserUUID = strUserUUID;
        csMsg.csRoomChatSend.iRoomID = iRoomID;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Sends a private message to strUUID. In the receive handler, CMD_CHAT packages whose sender
    /// is the local player return before anything is stored, so this class does not record outgoing
    /// private messages in mFightFriendItemDic.
    /// </summary>
    public void SendChatRequest(string strUUID, string strContent)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_CHAT;
        csMsg.csChat = new CMD_CHAT_CS();
        csMsg.csChat.strRecvUUID = strUUID;
        csMsg.csChat.strContent = strContent;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Posts a fight team invitation to a chat channel, passing the localisation ID as the room
    /// type text.
    /// </summary>
    public void SendFihgtTeamInviteRequest(ChatChannelType channelType, string strUserUUID, int iLocDesID)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_TEAM_FIGHTTEAM_INVITE;
        csMsg.csTeamFightTeamInvite = new CMD_TEAM_FIGHTTEAM_INVITE_CS();
        csMsg.csTeamFightTeamInvite.iChatChannel = (int)channelType;
        csMsg.csTeamFightTeamInvite.iRoomTypeText = iLocDesID;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Payload-less query. The reply fills mPlayerMapDic for the game rule named in that reply.
    /// </summary>
    public void SendMapEditInfoRequest()
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_QUERY_PLAYER_DIY_MAP;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Sends the edited profile fields. The CMD_CHG_PLAYERINFO reply only hides the wait indicator;
    /// the local PlayInfoData is not changed here.
    /// </summary>
    public void SendChangePlayerInfoRequest(int iHeadID, string strName, int iAge, int iSex, string strSignContext)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_CHG_PLAYERINFO;
        csMsg.csChgPlayerInfo = new CMD_CHG_PLAYERINFO_CS();
        csMsg.csChgPlayerInfo.iHeadId = iHeadID;
        csMsg.csChgPlayerInfo.strName = strName;
        csMsg.csChgPlayerInfo.iAge = iAge;
        csMsg.csChgPlayerInfo.iSex = iSex;
        csMsg.csChgPlayerInfo.strSignature = strSignContext;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Invites strUUID into room iRoomID. The invitee receives it as a CMD_NOTIFY_FRIEND_INVIATE
    /// push, which is handled in the receive handler.
    /// </summary>
    public void SendInvitationRequest(int iRoomID, string strUUID)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_INVITE_FRIEND;
        csMsg.csInviteFriend = new CMD_INVITE_FRIEND_CS();
        csMsg.csInviteFriend.iRoomID = iRoomID;
        csMsg.csInviteFriend.strUUID = strUUID;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Answers a room invitation, identifying the room, the inviting player and the room owner.
    /// </summary>
    public void SendAnswerInvitationRequest(int iRoomID, string strUUID, string strRoomOwnerUUID)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_ANSWER_FRIEND_INVIATE;
        csMsg.csAnswerFriendInvate = new CMD_ANSWER_FRIEND_INVIATE_CS();
        csMsg.csAnswerFriendInvate.strInviteFriendUID = strUUID;
        csMsg.csAnswerFriendInvate.iRoomID = iRoomID;
        csMsg.csAnswerFriendInvate.strRoomOwnerUUID = strRoomOwnerUUID;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Defaults ask for hero 0 over the forever period. The receive handler itself calls this with
    /// only a rank type after a CMD_QUERY_RANKNUMBERICAL reply. The CMD_RANK reply lands in
    /// mRankListData.
    /// </summary>
    public void SendRankRequest(RankType enType, int iHeroID = 0, RankStatPeriod rankStatPeriodType = RankStatPeriod.enRankStatPeriod_forever)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_RANK;
        csMsg.csRankCommand = new CMD_RANK_CS();
        csMsg.csRankCommand.iRankType = (int)enType;
        csMsg.csRankCommand.iHeroId = iHeroID;
        csMsg.csRankCommand.iRankStatPeriod = (int)rankStatPeriodType;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Queries ranking reward data for a rank type given as a raw int rather than a RankType. The
    /// reply raises EVENT_RANKNUMBERICAL_REWARD with the payload.
    /// </summary>
    public void SendRankRewardRequest(int enType)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_QUERY_RANKNUMBERICAL_REWARD;
        csMsg.csQueryRanknumbericalReward = new CMD_QUERY_RANKNUMBERICAL_REWARD_CS();
        csMsg.csQueryRanknumbericalReward.iRankType = enType;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Claims a ranking reward for the given rank type; the reply raises
    /// EVENT_RECEIVE_RANKNUMBERICAL_REWARD with the payload.
    /// </summary>
    public void SendGetRankRewardRequest(int enType)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_RECEIVE_RANKNUMBERICAL_REWARD;
        csMsg.csReceiveRanknumbericalReward = new CMD_RECEIVE_RANKNUMBERICAL_REWARD_CS();
        csMsg.csReceiveRanknumbericalReward.iRankType = enType;
        PBNetworkWrapper.SendData(csMsg);
    }
    /// <summary>
    /// Asks for one player's achievements of a single item type. The reply is forwarded unchanged
    /// in EVENT_PLAYERINFO_REFRESHACHIEVEMENT.
    /// </summary>
    public void SendQueryAchievementRequest(string strPlayerUUID, enAchievementItemType enType)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_PLAYERINFO_ACHIEVEMENT;
        csMsg.csPlayerInfoAchievement = new CMD_PLAYERINFO_ACHIEVEMENT_CS();
        csMsg.csPlayerInfoAchievement.strPlayerUUID = strPlayerUUID;
        csMsg.csPlayerInfoAchievement.iAchievementItemType = (int)enType;
        PBNetworkWrapper.SendData(csMsg);
    }
    /// <summary>
    /// Claims one achievement. The reply raises EVENT_PLAYERINFO_ACHIEVEMENT_RECEIVE only when a
    /// main actor with player info exists.
    /// </summary>
    public void SendAchievementRewardRequest(int iAchievementID)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE;
        csMsg.csPlayerInfoAchievementReceive = new CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_CS();
        csMsg.csPlayerInfoAchievementReceive.iAchievementID = iAchievementID;
        PBNetworkWrapper.SendData(csMsg);
    }
    /// <summary>
    /// Asks for the achievement red dot of one item type. SendRedNoticeRequest sends the same
    /// command without any payload.
    /// </summary>
    public void SendAchievementRedRequest(int type)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_PLAYERINFO_ACHIEVEMENT_RED;
        csMsg.csPlayerInfoAchievementRed = new CMD_PLAYERINFO_ACHIEVEMENT_RED_CS();
        csMsg.csPlayerInfoAchievementRed.iAchievementItemType = type;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Payload-less task red-dot query; SendRedNoticeRequest sends the same command as part of its
    /// batch.
    /// </summary>
    public void SendTaskRedRequest()
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_DAY_TASK_REQ_RED;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Sends the achievement login command with an empty payload object.
    /// </summary>
    public void SendAchievementLoginRequest()
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_PLAYERINFO_ACHIVEMENT_LOGIN;
        csMsg.csPlayerInfoAchivementLogin = new CMD_PLAYERINFO_ACHIVEMENT_LOGIN_CS();
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Asks for the fight team member update. SendRedNoticeRequest calls it when the local player
    /// has a non-empty team UUID.
    /// </summary>
    public void SendFightTeamMemberUpdateRequest()
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_TEAM_MEMBER_UPDATE;
        csMsg.csTeamMemberUpdate = new CMD_TEAM_MEMBER_UPDATE_CS();
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Queries game rules. The reply is forwarded as EVENT_UI_BATTLE_REFRESH.
    /// </summary>
    public void SendBattleColumnRequest()
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_QUERY_GAMERULE;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// The reply hides the indicator, immediately requests the ranking of the first rank type it
    /// lists, and then raises EVENT_QUERY_RANKNUMBERICAL.
    /// </summary>
    public void SendQueryRankNumbericalRequest()
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_QUERY_RANKNUMBERICAL;
        PBNetworkWrapper.SendData(csMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// The reply discards the current team chat feed and rebuilds it from the server history.
    /// </summary>
    public void SendTeamChatHistoryRequest()
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_TEAM_CHATHISTORY_QUEUE;
        PBNetworkWrapper.SendData(csMsg);
    }

    /// <summary>
    /// Sends a batch of red-dot and status queries in a fixed order: relation red dots, team vote,
    /// achievement red, task red, sign-in queried from login, and market red. Each request uses its
    /// own CSMessage.
    /// </summary>
    public void SendRedNoticeRequest()
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_RED_NOTICE;
        PBNetworkWrapper.SendData(csMsg);

        csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_QUERY_TEAM_VOTE;
        PBNetworkWrapper.SendData(csMsg);

        csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_PLAYERINFO_ACHIEVEMENT_RED;
        PBNetworkWrapper.SendData(csMsg);

        csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_DAY_TASK_REQ_RED;
        PBNetworkWrapper.SendData(csMsg);

        csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_QUERY_SIGNIN;
        csMsg.csQuerySignin = new CMD_QUERY_SIGNIN_CS();
        csMsg.csQuerySignin.iFrom = (int)enSignInFrom.enSignIn_Login;
        PBNetworkWrapper.SendData(csMsg);

        csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_MARKET_RED_NOTICE;
        PBNetworkWrapper.SendData(csMsg);

        // The fight team follow-ups need the main actor, its FightTeamSystem and its player info.
        // If any of these is missing, the follow-ups are skipped without a log.
        Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mainActor != null)
        {
            FightTeamSystem fightTeamSys = mainActor.GetSubSystem<FightTeamSystem>();

            if (fightTeamSys != null)
            {
                PlayInfoData playerInfo = mainActor.GetPlayInfoData();

                if (playerInfo != null)
                {
                    // A player with a non-empty team UUID who is captain or vice-captain also asks
                    // for the join-application red-dot list; any player with a non-empty team UUID
                    // asks for the member update.
                    if (playerInfo.mFightTeamUUID != string.Empty)
                    {
                        if (playerInfo.mFightMemberRight == TeamMemberRight.en_Right_Captain ||
                            playerInfo.mFightMemberRight == TeamMemberRight.en_Right_ViceCaptain)
                        {
                            fightTeamSys.SendApplyRedPointListRequest(playerInfo.mFightTeamUUID);
                        }
                    }

                    if (playerInfo.mFightTeamUUID != string.Empty)
                    {
                        SendFightTeamMemberUpdateRequest();
                    }
                }
            }
        }
    }

    public List<PlayInfoData> GetFansListByCurrentPage(int iIndex, int iCurrentPage, int iNum)
    {
        // Position of the requested page inside the cached reply. For example, a reply beginning
        // at page 1 and iCurrentPage 3 give 2, the third page of the cache.
        int iStartPageNum = (iCurrentPage - mQueryFollowData.iCurBeginPage);
        List<PlayInfoData> listTemptData = new List<PlayInfoData>();
        List<PlayInfoData> listFansData = new List<PlayInfoData>();
        // Every cached relation entry is converted before slicing, so the work grows with the
        // whole cache, not with the page size. A sex value other than male or female leaves mSex
        // at its default.
        for (int i = 0; i < mQueryFollowData.szList.Count; ++i)
        {
            PlayInfoData playInfoData = new PlayInfoData();
            playInfoData.mPortraitID = mQueryFollowData.szList[i].iHeadId;
            if (mQueryFollowData.szList[i].iSex == (int)enTypePlayerSex.Male)
            {
                playInfoData.mSex = true;
            }
            else if (mQueryFollowData.szList[i].iSex == (int)enTypePlayerSex.Female)
            {
                playInfoData.mSex = false;
            }
            playInfoData.mName = mQueryFollowData.szList[i].strName;
            playInfoData.mKillNum = mQueryFollowData.szList[i].iKill;
            playInfoData.mDeadNum = mQueryFollowData.szList[i].iDeath;

            playInfoData.mState = (enTypePlayerState)mQueryFollowData.szList[i].iState;
            playInfoData.mFanNum = mQueryFollowData.szList[i].iFollowCount;
            playInfoData.mModel = (RoomGameRule)mQueryFollowData.szList[i].iRule;

            playInfoData.mSegmentID = mQueryFollowData.szList[i].accountSegmentInfo.iSegment;
            playInfoData.mSegmentStars = mQueryFollowData.szList[i].accountSegmentInfo.iStar;
            playInfoData.mTeamSegmentID = mQueryFollowData.szList[i].accountSegmentInfo.iTeamSegment;
            playInfoData.mTeamSegmentStars = mQueryFollowData.szList[i].accountSegmentInfo.iTeamStar;
            playInfoData.mCapNum = mQueryFollowData.szList[i].accountSegmentInfo.iCup;
            playInfoData.mSeasonPoints = mQueryFollowData.szList[i].accountSegmentInfo.iValiantPoint;
            playInfoData.mUUID = mQueryFollowData.szList[i].strUUID;
            listFansData.Add(playInfoData);
        }

        // An empty cache or a page size of zero returns an empty list, which also keeps the modulo
        // below from dividing by zero.
        if (listFansData.Count > 0 && iNum != 0)
        {
            // iMaxPage is the ceiling of entries over page size, and iSurplusNum is the size of a
            // short last page, or zero when the last page is full. For example, 23 entries with
            // iNum 10 give iMaxPage 3 and iSurplusNum 3.
            int iMaxPage = GetMaxPage(iIndex, iNum);
            int iSurplusNum = listFansData.Count % iNum;
            int iStartIndex = 0;
            int iEndIndex = listFansData.Count - 1;
            iStartIndex = iStartPageNum * iNum;

            // Only the last page, where iMaxPage equals iStartPageNum + 1, can end early. For
            // example, with 23 entries, iNum 10 and iStartPageNum 2: start 20, and the end is 20 +
            // 3 - 1 = 22, so three entries. With iStartPageNum 1 the range is 10 to 19.
            if (iMaxPage != iStartPageNum + 1)
            {
                iEndIndex = iStartIndex + (iNum - 1);
            }
            else
            {
                if (iSurplusNum == 0)
                {
                    iEndIndex = iStartIndex + (iNum - 1);
                }
                else
                {
                    iEndIndex = iStartIndex + (iSurplusNum - 1);
                }
            }
            // The indices are not clamped, so callers must ask only for pages inside the cached
            // reply. A page beyond it, or a negative iStartPageNum, makes the list indexer throw
            // ArgumentOutOfRangeException.
            for (int i = iStartIndex; i <= iEndIndex; ++i)
            {
                listTemptData.Add(listFansData[i]);
            }
        }

        return listTemptData;
    }

    public int GetMaxPage(int iIndex, int iNum)
    {
        // Ceiling division of the cached entry count by iNum. For example, 23 / 10 gives 2 with
        // remainder 3, so 3 pages; 20 / 10 gives exactly 2. An empty cache gives 0, and an iNum of
        // zero or less returns 1.
        int iData = 1;
        if (iNum > 0)
        {
            iData = mQueryFollowData.szList.Count / iNum;

            if (mQueryFollowData.szList.Count % iNum > 0)
            {
                iData = iData + 1;
            }
        }

        return iData;
    }

    public int GetFansDataNum(int iIndex)
    {
        int iNum = 0;
        return iNum;
    }
    public GSProto.ActorState GetOtherPlayerState(string strUUID)
    {
        // Looks up a player's online state in the cached follow list. If the UUID is absent, or no
        // follow reply is cached, the result is enActorState_NULL; if the UUID appears more than
        // once, the last match wins because the loop does not stop.
        GSProto.ActorState iState = GSProto.ActorState.enActorState_NULL;

        if (mQueryFollowData != null)
        {
            List<RelationUnit> fans = new List<RelationUnit>();
            fans.AddRange(mQueryFollowData.szList);

            for (int i = 0; i < fans.Count; ++i)
            {
                if (fans[i].strUUID == strUUID)
                {
                    iState = (GSProto.ActorState)fans[i].iState;
                }
            }
        }

        return iState;
    }
    public void ReMoveFriendChatInfo(string strUUID)
    {
        // Deletes the whole conversation with strUUID. A missing key or a released dictionary
        // makes this a no-op.
        if (mFightFriendItemDic != null && mFightFriendItemDic.ContainsKey(strUUID))
        {
            mFightFriendItemDic.Remove(strUUID);
        }
    }
    public void GsDataToActorPlayInfoData(ActorBaseInfo actorBaseInfo, AccountSegment acountSegment)
    {
        Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();

        if (mainActor == null)
        {
            Debug.Log("actor is null");
        }

        // Edits the PlayInfoData object held by the main actor and writes it back with
        // SetPlayInfoData at the end.
        PlayInfoData playerInfo = mainActor.GetPlayInfoData();

        // Both parts of the reply are required. If either is null, no field changes and the
        // existing data is written back unchanged.
        if (actorBaseInfo != null && acountSegment != null)
        {
            playerInfo.mPortraitID = actorBaseInfo.iHeadId;
            playerInfo.mAge = actorBaseInfo.iAge;

            // Sex is stored as a bool, true for male and false for female. Any other value keeps
            // whatever mSex held before.
            if (actorBaseInfo.iSex == (int)enTypePlayerSex.Male)
            {
                playerInfo.mSex = true;
            }
            else if (actorBaseInfo.iSex == (int)enTypePlayerSex.Female)
            {
                playerInfo.mSex = false;
            }

            playerInfo.mName = actorBaseInfo.strActorName;
            playerInfo.mSignature = actorBaseInfo.strSignature;

            playerInfo.mSegmentID = acountSegment.iSegment;
            playerInfo.mSegmentStars = acountSegment.iStar;
            playerInfo.mTeamSegmentID = acountSegment.iTeamSegment;
            playerInfo.mTeamSegmentStars = acountSegment.iTeamStar;
            playerInfo.mCapNum = acountSegment.iCup;
            playerInfo.mSeasonPoints = acountSegment.iValiantPoint;

            playerInfo.mFocusNum = actorBaseInfo.iFollow;
            playerInfo.mFanNum = actorBaseInfo.iFollower;

            playerInfo.mTeamGoodNum = (int)acountSegment.iVoteCount;
            playerInfo.mGoodNum = actorBaseInfo.iAudienceLike;
            playerInfo.mUUID = actorBaseInfo.strUUID;
            playerInfo.mKillNum = acountSegment.iKillCount;
            playerInfo.mDeadNum = acountSegment.iDeathCount;

            playerInfo.mPlayerLevel = acountSegment.iPlayerLevel;
            playerInfo.mCurPlayerExp = acountSegment.iPlayerExp;

            playerInfo.mSeasonFinishLeftTime = acountSegment.iCurSeasonLeftSec;

            playerInfo.mInvitationCode = acountSegment.strInvitationCode;
            playerInfo.mInvitationList = acountSegment.lstInvitationList;

            // A null RankRecord keeps the record already held, so GetActivityRankScore keeps
            // reporting the earlier figures.
            if (acountSegment.RankRecord != null)
            {
                playerInfo.mRankRecord = acountSegment.RankRecord;
            }

            // mSurvival is kills divided by deaths. For example, 12 kills and 4 deaths give 3.0.
            // Zero deaths gives 0 instead of the Infinity or NaN that float division by zero would
            // produce.
            if (acountSegment.iDeathCount != 0)
            {
                playerInfo.mSurvival = (float)(acountSegment.iKillCount) / (float)(acountSegment.iDeathCount);
            }
            else
            {
                playerInfo.mSurvival = 0f;
            }
        }

        mainActor.SetPlayInfoData(playerInfo);
    }

    public PlayInfoData GsDataToPlayInfoData(ActorBaseInfo actorBaseInfo, AccountSegment acountSegment, bool bIsFollow)
    {
        // Builds a fresh, independent PlayInfoData for another player. It sets the follow flag,
        // last login seconds and team UUID and name, which the local-player version does not set.
        // It leaves the invitation data, season time and rank record unset. Null input returns a
        // default object.
        PlayInfoData playInfoData = new PlayInfoData();
        if (actorBaseInfo != null && acountSegment != null)
        {
            playInfoData.mPortraitID = actorBaseInfo.iHeadId;
            playInfoData.mAge = actorBaseInfo.iAge;

            if (actorBaseInfo.iSex == (int)enTypePlayerSex.Male)
            {
                playInfoData.mSex = true;
            }
            else if (actorBaseInfo.iSex == (int)enTypePlayerSex.Female)
            {
                playInfoData.mSex = false;
            }

            playInfoData.mName = actorBaseInfo.strActorName;
            playInfoData.mSignature = actorBaseInfo.strSignature;

            playInfoData.mSegmentID = acountSegment.iSegment;
            playInfoData.mSegmentStars = acountSegment.iStar;
            playInfoData.mTeamSegmentID = acountSegment.iTeamSegment;
            playInfoData.mTeamSegmentStars = acountSegment.iTeamStar;
            playInfoData.mCapNum = acountSegment.iCup;
            playInfoData.mSeasonPoints = acountSegment.iValiantPoint;

            playInfoData.mFocusNum = actorBaseInfo.iFollow;
            playInfoData.mFanNum = actorBaseInfo.iFollower;

            playInfoData.mTeamGoodNum = (int)acountSegment.iVoteCount;
            playInfoData.mGoodNum = actorBaseInfo.iAudienceLike;
            playInfoData.mUUID = actorBaseInfo.strUUID;
            playInfoData.mKillNum = acountSegment.iKillCount;
            playInfoData.mIsFocus = bIsFollow;
            playInfoData.mDeadNum = acountSegment.iDeathCount;
            playInfoData.mLastOnLineDsc = actorBaseInfo.iLastLoginSec;

            playInfoData.mFightTeamUUID = acountSegment.strTeamUUID;
            playInfoData.mFightTeam = acountSegment.strTeamName;

            playInfoData.mPlayerLevel = acountSegment.iPlayerLevel;
            playInfoData.mCurPlayerExp = acountSegment.iPlayerExp;
            // Same kill-to-death ratio rule as for the local player: deaths of zero give 0.
            if (acountSegment.iDeathCount != 0)
            {
                playInfoData.mSurvival = (float)(acountSegment.iKillCount) / (float)(acountSegment.iDeathCount);
            }
            else
            {
                playInfoData.mSurvival = 0f;
            }
        }
        return playInfoData;
    }

    public List<ChatItemData> GetChatItemDataList(string strUUID)
    {
        // Returns the stored list object itself, so a caller that changes it changes the cache. It
        // returns null when there is no conversation with strUUID or after Release.
        List<ChatItemData> chatItemList = null;
        FriendChatData fightFriendData = null;
        if (mFightFriendItemDic != null)
        {
            if (mFightFriendItemDic.TryGetValue(strUUID, out fightFriendData))
            {
                chatItemList = fightFriendData.chatItemList;
            }
        }

        return chatItemList;
    }
    public int GetActivityRankScore(RankType enRankType, int iHeroID)
    {
        // Reads the local player's activity score for a rank type. Except for chest opening and
        // hero kills, every case reads the main actor's mRankRecord, which must be non-null. An
        // unknown type logs and returns 0.
        int iScore = 0;
        Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        PlayInfoData playInfoData = mainActor.GetPlayInfoData();
        switch (enRankType)
        {
            case RankType.enGrabItemCount:
                iScore = playInfoData.mRankRecord.iGrabItemCount;
                break;
            case RankType.enDestroyBuildingCountInDefense:
                iScore = playInfoData.mRankRecord.iDestroyBuildingCountInDefense;
                break;
            case RankType.enGetDiamondCountInDefense:
                iScore = playInfoData.mRankRecord.iGetDiamondCountInDefense;
                break;
            case RankType.enGetDiamondCountInSurvive:
                iScore = playInfoData.mRankRecord.iGetDiamondCountInSurvive;
                break;
            case RankType.enGoalCount:
                iScore = playInfoData.mRankRecord.iGoalCount;
                break;
            case RankType.enKillBossCount:
                iScore = playInfoData.mRankRecord.iKillBossCount;
                break;
            case RankType.enLiveBossTime:
                iScore = playInfoData.mRankRecord.iLiveBossTime;
                break;
            case RankType.enKillPlayerCountInStarFight:
                iScore = playInfoData.mRankRecord.iKillPlayerCountInStarFight;
                break;
            case RankType.enOpenChestCount:
                iScore = playInfoData.mOpenChestCount;
                break;
            case RankType.enHeroKillCount:
                // Hero kills are counted per tank: iHeroID selects the tank entry. A missing
                // TankSystem or tank entry leaves the score at 0.
                TankSystem tankSystem = mainActor.GetSubSystem<TankSystem>();
                if (tankSystem != null)
                {
                    TankItemInfo itemInfo = tankSystem.GetTankItemInfo(iHeroID);
                    if (itemInfo != null)
                    {
                        iScore = itemInfo.iKillPlayerCount;
                    }
                }
                break;
            default:
                Debug.Log("No Data RankType!!!!");
                break;
        }

        return iScore;
    }

    public bool IsEditMap(RoomGameRule rule)
    {
        // True only when the rule has at least one cached map and the first entry is neither null
        // nor empty. An unknown rule or an empty list gives false, and later entries are never
        // examined.
        bool isSendMap = false;
        if (mPlayerMapDic.ContainsKey(rule) && mPlayerMapDic[rule].Count > 0)
        {
            string ss = mPlayerMapDic[rule][0];
            if (ss != null && ss != string.Empty)
            {
                isSendMap = true;
            }
        }
        return isSendMap;
    }

    void OnPlayerSystemRecvPackage(SCMessage msg)
    {
        // Profile reply. The indicator shown by SendQueryPlayerInfoRequest is hidden first, so it
        // disappears even when the reply cannot be processed further.
        if (msg.iCmd == (int)GAMECMD.CMD_QUERY_PLAYERINFO)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }

            EventArgs_PlayerInfoRefreshInfo refreshInfo = new EventArgs_PlayerInfoRefreshInfo();
            refreshInfo.isSuccess = msg.scPlayerInfo.iResult;

            if (msg.scPlayerInfo != null)
            {
                // The reply's UUID is compared with the UUID stored under the UserUUID PlayerPrefs
                // key. A match writes the data into the main actor and hands that same object to
                // listeners; any other player gets a new PlayInfoData built from the reply.
                string strSelfUUID = PlayerPrefs.GetString("UserUUID");
                if (msg.scPlayerInfo.actorBaseInfo.strUUID == strSelfUUID)
                {
                    GsDataToActorPlayInfoData(msg.scPlayerInfo.actorBaseInfo, msg.scPlayerInfo.accountSegmentInfo);
                    Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                    if (mainActor == null)
                    {
                        Debug.Log("actor is null");
                    }
                    refreshInfo.mPlayerInfo = mainActor.GetPlayInfoData();
                }
                else
                {
                    refreshInfo.mPlayerInfo = GsDataToPlayInfoData(msg.scPlayerInfo.actorBaseInfo, msg.scPlayerInfo.accountSegmentInfo, msg.scPlayerInfo.bIsFollow);
                }
            }
            // The raw reply travels with the converted data, so listeners can read fields that the
            // conversion does not copy.
            refreshInfo.mPlayerInfoRes = msg.scPlayerInfo;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, refreshInfo);

            // The level tested is the queried player's, which can be the local player or someone
            // else. Levels above 8 send a guide update to GuideManager.
            if (msg.scPlayerInfo.accountSegmentInfo.iPlayerLevel > 8)
            {
                LMMonoSignleton<GuideManager>.GetInstance().SendUpdateGuide((int)NewbieGuideType.enNewbieGuide_DisplayRaoDrom);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_FOLLOW)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }

            // The cache is replaced wholesale and the new reply goes out in
            // EVENT_GLOBAL_CMD_FANSREFRESH. A null payload only hides the indicator.
            if (msg.scFollowInfo != null)
            {
                mQueryFollowData = msg.scFollowInfo;

                EventArgs_Social eventInfo = new EventArgs_Social();
                eventInfo.mQueryFollowRes = msg.scFollowInfo;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FANSREFRESH, eventInfo);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_FOLLOW)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, null);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CHG_PLAYERINFO)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_NOTIFY_FRIEND_INVIATE)
        {
            if (msg.scNotifyFriendInvate != null)
            {
                // Only one pending invitation is held. While mNotifyFriendInvatateData is
                // non-null, later invitations are dropped here rather than queued.
                if (mNotifyFriendInvatateData == null)
                {
                    // mFunc of the screen returned by Peek decides whether the invitation is
                    // shown. It is stored and announced only when that screen is one of those
                    // listed or when Peek returns null; on any other screen it is logged and
                    // discarded.
                    if (LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek() != null)
                    {
                        switch (LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek().mFunc)
                        {
                            case enFuncName.enFuncName_FightModSelect:
                            case enFuncName.enFuncName_MessageBox:
                            case enFuncName.enFuncName_ShowRole:
                            case enFuncName.enFuncName_PlayerInfo:
                            case enFuncName.enFuncName_SampleTips:
                            case enFuncName.enFuncName_FansDetail:
                            case enFuncName.enFuncName_Ammunition:
                            case enFuncName.enFuncName_Language:
                            case enFuncName.enFuncName_Matches:
                            case enFuncName.enFuncName_SeasonSettlement:
                            case enFuncName.enFuncName_RankingList:
                            case enFuncName.enFuncName_BuyTank:
                            case enFuncName.enFuncName_TankShop:
                            case enFuncName.enFuncName_FightTeamOrder:
                            case enFuncName.enFuncName_BuyTankMessage:
                            case enFuncName.enFuncName_ShareMessage:
                            case enFuncName.enFuncName_PlayerShare:
                            case enFuncName.enFuncName_FightTeamFlag:
                            case enFuncName.enFuncName_FightTeam:
                            case enFuncName.enFuncName_FightTeamInfoChange:
                            case enFuncName.enFuncName_Mail:
                            case enFuncName.enFuncName_RewardsShow:
                            case enFuncName.enFuncName_SkillGuide:
                            case enFuncName.enFuncName_Chat:
                            case enFuncName.enFuncName_FightTeamDetail:
                            case enFuncName.enFuncName_FightTeamInvitationList:
                            case enFuncName.enFuncName_Help:
                            case enFuncName.enFuncName_Championship:
                            case enFuncName.enFuncName_ChampionshipDetail:
                            case enFuncName.enFuncName_Segment:
                            case enFuncName.enFuncName_TeamSegment:
                            case enFuncName.enFuncName_CreateGame:
                            case enFuncName.enFuncName_CreateBattle:
                            case enFuncName.enFuncName_Welfare:
                            case enFuncName.enFuncName_MyTank:
                            case enFuncName.enFuncName_AccountSwitch:
                                mNotifyFriendInvatateData = msg.scNotifyFriendInvate;
                                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_TEAMINVITATION, null);
                                break;
                            default:
                                UnityEngine.Debug.LogWarning("该界面不弹出邀请");
                                break;
                        }
                    }
                    else
                    {
                        mNotifyFriendInvatateData = msg.scNotifyFriendInvate;
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_TEAMINVITATION, null);
                    }
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_RANK)
        {
            if (msg.scRankCommand != null)
            {
                // The rank reply is stored before the event is raised, so listeners of
                // EVENT_GLOBAL_CMD_RANKUPDATE already find the new data in mRankListData.
                mRankListData = msg.scRankCommand;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_RANKUPDATE, null);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_SYSTEMMESSAGE_NOTICE)
        {
            if (msg.scSystemMessage != null)
            {
                // Text and link start empty. A broadcast type other than the four handled, or a
                // segment lookup that fails, still stores an entry with empty text.
                string strText = string.Empty;
                string strUUIDText = string.Empty;
                ChatItemData itemData = new ChatItemData();

                if (msg.scSystemMessage.SystemMessageType == (int)SystemMessageType.SystemMessage_Broadcast_Victory)
                {
                    string str = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SYSTEMNOTICE_DES2);
                    // Only the two player broadcasts carry a link string, formed as "player#"
                    // followed by the player's UUID; segment broadcasts leave strUrl empty.
                    strUUIDText = "player#" + msg.scSystemMessage.strUserUUID;
                    strText = string.Format(str, msg.scSystemMessage.strUserName);
                }
                else if (msg.scSystemMessage.SystemMessageType == (int)SystemMessageType.SystemMessage_Broadcast_ChampioninKill)
                {
                    string str = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SYSTEMNOTICE_DES1);
                    strUUIDText = "player#" + msg.scSystemMessage.strUserUUID;
                    strText = string.Format(str, msg.scSystemMessage.strUserName);
                }
                else if (msg.scSystemMessage.SystemMessageType == (int)SystemMessageType.SystemMessage_Broadcast_ChampioninSegment)
                {
                    string str = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SYSTEMNOTICE_DES4);
                    // iSysMsgData is used as the segment ID, and the localised segment name fills
                    // the template's placeholder.
                    SegmentItem segmentItemData = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(msg.scSystemMessage.iSysMsgData);
                    if (segmentItemData != null)
                    {
                        strText = string.Format(str, LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segmentItemData.mName));
                    }
                }
                else if (msg.scSystemMessage.SystemMessageType == (int)SystemMessageType.SystemMessage_Broadcast_ChampioninTeamSegment)
                {
                    string str = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SYSTEMNOTICE_DES3);
                    TeamSegmentItem segmentItemData = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(msg.scSystemMessage.iSysMsgData);
                    if (segmentItemData != null)
                    {
                        // For team segments, the placeholder receives the localised segment name
                        // and its description joined by one space.
                        strText = string.Format(str, LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segmentItemData.mName) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segmentItemData.mNameDes));
                    }
                }

                // Keeps the feed at 50. At 50 entries the oldest is removed and the new one added,
                // so the count stays 50; below 50 the list simply grows.
                if (mSystemItemData.Count >= 50)
                {
                    mSystemItemData.RemoveAt(0);
                }

                itemData.strUrl = strUUIDText;
                itemData.strChatItemContext = strText;
                mSystemItemData.Add(itemData);
                bSystemRed = true;

                EventArgs_ChatRed eventChat = new EventArgs_ChatRed();
                eventChat.bIsAddRedNum = true;

                EventArgs_ChatAdd eventAdd = new EventArgs_ChatAdd();
                eventAdd.data = itemData;
                eventAdd.enChatChannelType = enChatTab.enChatTab_System;
                // The red-dot event is raised before the add event, and both are raised for every
                // stored broadcast.
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, eventChat);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_ADD, eventAdd);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_RED_NOTICE)
        {
            if (msg.scRedNotice != null)
            {
                // Update type 0 refreshes all three tab flags at once; otherwise only the tab
                // whose relation type matches is updated. EVENT_GLOBAL_REDNOTICE is raised in
                // either case.
                if (msg.scRedNotice.iUpdateType == 0)
                {
                    mRedTips.bNoticeFollow = msg.scRedNotice.bNoticeFollow;
                    mRedTips.bNoticeFollower = msg.scRedNotice.bNoticeFollower;
                    mRedTips.bNoticeRival = msg.scRedNotice.bNoticeRival;
                }
                if (msg.scRedNotice.iUpdateType == (int)RelationType.en_RelationType_Follow)
                {
                    mRedTips.bNoticeFollow = msg.scRedNotice.bNoticeFollow;
                }
                else if (msg.scRedNotice.iUpdateType == (int)RelationType.en_RelationType_Follower)
                {
                    mRedTips.bNoticeFollower = msg.scRedNotice.bNoticeFollower;
                }
                else if (msg.scRedNotice.iUpdateType == (int)RelationType.en_RelationType_Rival)
                {
                    mRedTips.bNoticeRival = msg.scRedNotice.bNoticeRival;
                }
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_REDNOTICE, null);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_CHAT_NOTICE)
        {
            if (msg.scTeamChatNotice != null)
            {
                // The main actor's player info is needed to tell the local player's own lines from
                // others'; without it the notice is logged and dropped.
                Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (mainActor == null)
                {
                    Debug.Log("actor is null");
                    return;
                }

                PlayInfoData playInfoData = mainActor.GetPlayInfoData();
                if (playInfoData == null)
                {
                    Debug.Log("playInfoData is null");
                    return;
                }

                ChatItemData chatItedata = new ChatItemData();
                chatItedata.HeadPortrait = msg.scTeamChatNotice.iSendHeadID;
                chatItedata.iTime = DateTime.Now;
                chatItedata.strChatItemContext = msg.scTeamChatNotice.strChatSend;

                // Own lines are marked isSelf and carry no UUID or name; other senders' lines
                // carry both, so the UI can identify them.
                if (playInfoData.mUUID == msg.scTeamChatNotice.strSendUserUUID)
                {
                    chatItedata.isSelf = true;
                }
                else
                {
                    chatItedata.isSelf = false;
                    chatItedata.strUUID = msg.scTeamChatNotice.strSendUserUUID;
                    chatItedata.strName = msg.scTeamChatNotice.iSendName;
                }

                chatItedata.isCommond = true;

                // Only team-channel lines are stored and light the chat red dot, but every channel
                // raises EVENT_UI_CHAT_ADD. The channel number is cast straight to enChatTab, so
                // both enums must use the same values for each channel.
                if (msg.scTeamChatNotice.iChatChannel == (int)ChatChannelType.ChatChannelType_Team)
                {
                    if (mFightChatItemData.Count >= 50)
                    {
                        mFightChatItemData.RemoveAt(0);
                    }
                    bChatRed = true;
                    mFightChatItemData.Add(chatItedata);

                    EventArgs_ChatRed eventChat = new EventArgs_ChatRed();
                    eventChat.bIsAddRedNum = true;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, eventChat);
                }

                EventArgs_ChatAdd eventAdd = new EventArgs_ChatAdd();
                eventAdd.data = chatItedata;
                eventAdd.enChatChannelType = (enChatTab)msg.scTeamChatNotice.iChatChannel;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_ADD, eventAdd);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_ROOM_CHAT_NOTICE)
        {
            if (msg.scRoomChatNotice != null)
            {
                Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (mainActor == null)
                {
                    Debug.Log("actor is null");
                    return;
                }
                PlayInfoData playInfoData = mainActor.GetPlayInfoData();
                if (playInfoData == null)
                {
                    Debug.Log("playInfoData is null");
                    return;
                }

                ChatItemData chatItedata = new ChatItemData();
                chatItedata.HeadPortrait = msg.scRoomChatNotice.iSendHeadID;
                chatItedata.iTime = DateTime.Now;
                chatItedata.strChatItemContext = msg.scRoomChatNotice.strChatSend;

                // Same self test as for team chat, using the sender UUID in the room notice.
                if (playInfoData.mUUID == msg.scRoomChatNotice.strSendUserUUID)
                {
                    chatItedata.isSelf = true;
                }
                else
                {
                    chatItedata.isSelf = false;
                    chatItedata.strUUID = msg.scRoomChatNotice.strSendUserUUID;
                    chatItedata.strName = msg.scRoomChatNotice.iSendName;
                }

                chatItedata.isCommond = true;

                // Only room-channel lines are stored, with the same 50-entry cap. Every channel
                // still raises EVENT_UI_CHAT_ADD, and no red-dot event is raised.
                if (msg.scRoomChatNotice.iChatChannel == (int)ChatChannelType.ChatChannelType_Room)
                {
                    if (mRoomChatItemData.Count >= 50)
                    {
                        mRoomChatItemData.RemoveAt(0);
                    }
                    mRoomChatItemData.Add(chatItedata);
                }

                EventArgs_ChatAdd eventAdd = new EventArgs_ChatAdd();
                eventAdd.data = chatItedata;
                eventAdd.enChatChannelType = (enChatTab)msg.scRoomChatNotice.iChatChannel;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_ADD, eventAdd);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CHAT)
        {
            if (msg.scChat != null)
            {
                // A blocked-chat result ends processing silently: nothing is stored and no event
                // is raised.
                if (msg.scChat.iResult == (int)ReturnCode.RETURNCODE_BLOCK_CHAT)
                {
                    return;
                }

                Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (mainActor == null)
                {
                    Debug.Log("actor is null");
                    return;
                }

                PlayInfoData playInfoData = mainActor.GetPlayInfoData();
                if (playInfoData == null)
                {
                    Debug.Log("playInfoData is null");
                    return;
                }

                ChatItemData chatItedata = new ChatItemData();
                chatItedata.HeadPortrait = msg.scChat.iSendHeadID;
                chatItedata.iTime = DateTime.Now;
                chatItedata.strChatItemContext = msg.scChat.strContent;
                // A copy of the local player's own message returns here after the item is built,
                // so nothing is stored and no event is raised for it.
                if (playInfoData.mUUID == msg.scChat.strSendUserUUID)
                {
                    chatItedata.isSelf = true;
                    return;
                }
                else
                {
                    chatItedata.isSelf = false;
                    chatItedata.strUUID = msg.scChat.strSendUserUUID;
                    chatItedata.strName = msg.scChat.iSendName;
                }

                chatItedata.isCommond = true;
                // An existing conversation gets the new line with the 50-entry cap and is marked
                // unread. A new sender gets a conversation created with this one message.
                if (mFightFriendItemDic.ContainsKey(msg.scChat.strSendUserUUID))
                {
                    if (mFightFriendItemDic[msg.scChat.strSendUserUUID].chatItemList.Count >= 50)
                    {
                        mFightFriendItemDic[msg.scChat.strSendUserUUID].chatItemList.RemoveAt(0);
                    }

                    mFightFriendItemDic[msg.scChat.strSendUserUUID].chatItemList.Add(chatItedata);

                    mFightFriendItemDic[msg.scChat.strSendUserUUID].bIsRead = false;
                }
                else
                {
                    List<ChatItemData> value = new List<ChatItemData>();
                    value.Add(chatItedata);
                    FriendChatData friendChatData = new FriendChatData();
                    friendChatData.chatItemList = value;

                    mFightFriendItemDic.Add(msg.scChat.strSendUserUUID, friendChatData);
                }

                // Both events are raised for every stored private message: a red-dot increment,
                // then the add event on the friend tab.
                EventArgs_ChatRed eventChat = new EventArgs_ChatRed();
                eventChat.bIsAddRedNum = true;

                EventArgs_ChatAdd eventAdd = new EventArgs_ChatAdd();
                eventAdd.data = chatItedata;
                eventAdd.enChatChannelType = enChatTab.enChatTab_Friend;

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, eventChat);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_ADD, eventAdd);
            }
        }

        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_FIGHTTEAM_INVITE_NOTICE)
        {
            if (msg.scTeamFightTeamInviteNotice != null)
            {
                // The red dot lights only for a room ID not already in mRoomInviteNoticeList, so a
                // repeated notice for a listed room does not raise it again.
                bool isExist = false;
                for (int i = 0; i < mRoomInviteNoticeList.Count; i++)
                {
                    if (mRoomInviteNoticeList[i].iRoomID == msg.scTeamFightTeamInviteNotice.iRoomID)
                    {
                        isExist = true;
                        break;
                    }
                }

                if (!isExist)
                {
                    bChatRed = true;

                    EventArgs_ChatRed eventChat = new EventArgs_ChatRed();
                    eventChat.bIsAddRedNum = true;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, eventChat);
                }

                // The room list is re-requested for every notice, whether or not the room was
                // already listed.
                Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (mainActor != null)
                {
                    FightTeamSystem fightTeamSys = mainActor.GetSubSystem<FightTeamSystem>();
                    if (fightTeamSys != null)
                    {
                        fightTeamSys.SendFightTeamRoomListRequest();
                    }
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_MSG_NOTICE)
        {
            if (msg.scTeamMsgNotice != null)
            {
                Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (mainActor == null)
                {
                    Debug.Log("actor is null");
                    return;
                }

                PlayInfoData playInfoData = mainActor.GetPlayInfoData();
                if (playInfoData == null)
                {
                    Debug.Log("playInfoData is null");
                    return;
                }

                // Only the time is set for every type. The branches below fill the portrait, text
                // and sender; an iType outside 1 to 4 is still stored with just the timestamp.
                ChatItemData chatItedata = new ChatItemData();
                chatItedata.iTime = DateTime.Now;

                // Types 1 and 3 announce a member joining or leaving; both use the player's head
                // ID and fill the name into the localised template.
                if (msg.scTeamMsgNotice.iType == 1)
                {
                    chatItedata.HeadPortrait = msg.scTeamMsgNotice.iPlayerHead;
                    string str = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAT_JOINFIGHTTEAMDES);
                    chatItedata.strChatItemContext = string.Format(str, msg.scTeamMsgNotice.strPlayerName);
                    if (playInfoData.mUUID == msg.scTeamMsgNotice.strPlayerUUID)
                    {
                        chatItedata.isSelf = true;
                    }
                    else
                    {
                        chatItedata.isSelf = false;
                        chatItedata.strUUID = msg.scTeamMsgNotice.strPlayerUUID;
                        chatItedata.strName = msg.scTeamMsgNotice.strPlayerName;
                    }
                }
                else if (msg.scTeamMsgNotice.iType == 3)
                {
                    chatItedata.HeadPortrait = msg.scTeamMsgNotice.iPlayerHead;
                    string str = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAT_LEAVEFIGHTTEAMDES);
                    chatItedata.strChatItemContext = string.Format(str, msg.scTeamMsgNotice.strPlayerName);
                    if (playInfoData.mUUID == msg.scTeamMsgNotice.strPlayerUUID)
                    {
                        chatItedata.isSelf = true;
                    }
                    else
                    {
                        chatItedata.isSelf = false;
                        chatItedata.strUUID = msg.scTeamMsgNotice.strPlayerUUID;
                        chatItedata.strName = msg.scTeamMsgNotice.strPlayerName;
                    }
                }
                else if (msg.scTeamMsgNotice.iType == 2)
                {
                    // Type 2 announces a rank change. iNewRight 1 selects the captain text and 2
                    // the vice-captain text; any other value discards the notice before anything
                    // is stored.
                    chatItedata.HeadPortrait = 10000;
                    string str = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAT_CHANGERIGHTDES);
                    string strPosition = string.Empty;
                    if (msg.scTeamMsgNotice.iNewRight == 1)
                    {
                        strPosition = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAT_CHANGERIGHTCAPTAIN);
                    }
                    else if (msg.scTeamMsgNotice.iNewRight == 2)
                    {
                        strPosition = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAT_CHANGERIGHTVICECAPTAIN);
                    }
                    else
                    {
                        return;
                    }
                    chatItedata.strChatItemContext = string.Format(str, msg.scTeamMsgNotice.strPlayerName, strPosition);
                    if (playInfoData.mUUID == msg.scTeamMsgNotice.strPlayerUUID)
                    {
                        chatItedata.isSelf = true;
                    }
                    else
                    {
                        chatItedata.isSelf = false;
                        chatItedata.strUUID = msg.scTeamMsgNotice.strPlayerUUID;
                        chatItedata.strName = msg.scTeamMsgNotice.strPlayerName;
                    }
                }
                else if (msg.scTeamMsgNotice.iType == 4)
                {
                    chatItedata.HeadPortrait = 10000;
                    string str = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAT_CHANGERIGHTDES);
                    string strPosition = string.Empty;
                    // Type 4 is shown only when bDirector is set. The sender name shown is a
                    // localised label rather than a player, and no UUID is attached.
                    if (msg.scTeamMsgNotice.bDirector)
                    {
                        strPosition = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAT_CHANGERIGHTCOMMAND);
                    }
                    else
                    {
                        return;
                    }
                    chatItedata.strChatItemContext = string.Format(str, msg.scTeamMsgNotice.strPlayerName, strPosition);
                    chatItedata.isSelf = false;
                    chatItedata.strName = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAT_FIGHTTEAMSECRET);
                }
                // Every notice that reaches this point lights the chat red dot and is appended to
                // the team feed with the 50-entry cap.
                bChatRed = true;
                chatItedata.isCommond = true;

                if (mFightChatItemData.Count >= 50)
                {
                    mFightChatItemData.RemoveAt(0);
                }
                mFightChatItemData.Add(chatItedata);

                EventArgs_ChatRed eventChat = new EventArgs_ChatRed();
                eventChat.bIsAddRedNum = true;

                EventArgs_ChatAdd eventAdd = new EventArgs_ChatAdd();
                eventAdd.data = chatItedata;
                eventAdd.enChatChannelType = enChatTab.enChatTab_FightTeam;

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, eventChat);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_ADD, eventAdd);
            }
        }

        else if (msg.iCmd == (int)GAMECMD.CMD_PLAYERINFO_ACHIEVEMENT)
        {
            if (msg.scPlayerInfoAchievement != null)
            {
                EventArgs_PlayerAchievemnetQueue eventData = new EventArgs_PlayerAchievemnetQueue();
                eventData.data = msg.scPlayerInfoAchievement;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT, eventData);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE)
        {
            if (msg.scPlayerInfoAchievementReceive != null)
            {
                // The achievement claim result is forwarded only when a main actor with player
                // info exists; otherwise it is logged and dropped.
                Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (mainActor == null)
                {
                    Debug.Log("actor is null");
                    return;
                }
                PlayInfoData playInfoData = mainActor.GetPlayInfoData();
                if (playInfoData == null)
                {
                    Debug.Log("playInfoData is null");
                    return;
                }

                EventArgs_AchievementeReceive eventData = new EventArgs_AchievementeReceive();
                eventData.data = msg.scPlayerInfoAchievementReceive;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENT_RECEIVE, eventData);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_PLAYERINFO_ACHIEVEMENT_RED)
        {
            if (msg.scPlayerInfoAchievementRed != null)
            {
                EventArgs_AchievementeRed eventData = new EventArgs_AchievementeRed();
                eventData.data = msg.scPlayerInfoAchievementRed;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, eventData);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_SEVEN_DAYAWARD)
        {
            if (msg.scQuerySevenDayAward != null)
            {
                EventArgs_SevenDayQuery eventData = new EventArgs_SevenDayQuery();
                eventData.data = msg.scQuerySevenDayAward;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_SEVENDAY_QUERY_REWARD, eventData);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_SEVEN_DAYAWARD_GETAWARD)
        {
            if (msg.scSevenDayAwardGet != null)
            {
                EventArgs_SevenDayGet eventData = new EventArgs_SevenDayGet();
                eventData.data = msg.scSevenDayAwardGet;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_SEVENDAY_GET_REWARD, eventData);
                // After forwarding the claim result, the seven-day state is queried again so that
                // listeners receive the updated reward state.
                SendQuerySevenDayawardRequest(true);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_NOTIFY_PLAYER_LEVELANDEXP)
        {
            if (msg.scNotifyPlayerLevelAndExp != null)
            {
                // Level and experience are copied into the main actor's data and
                // EVENT_PLAYERLEVEL_CHANGE is raised. Without a main actor, the push is ignored.
                Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (mainActor != null)
                {
                    Debug.Log("NOTIFY_PLAYER_LEVELANDEXP:" + msg.scNotifyPlayerLevelAndExp.iPlayerLevel + "#" + msg.scNotifyPlayerLevelAndExp.iPlayerExp);
                    PlayInfoData playInfo = mainActor.GetPlayInfoData();
                    playInfo.mPlayerLevel = msg.scNotifyPlayerLevelAndExp.iPlayerLevel;
                    playInfo.mCurPlayerExp = msg.scNotifyPlayerLevelAndExp.iPlayerExp;
                    mainActor.SetPlayInfoData(playInfo);
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_PLAYERLEVEL_CHANGE, null);
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_GAMERULE)
        {
            if (msg.scQueryGameRule != null)
            {
                EventArgs_BattleColumnEvent data = new EventArgs_BattleColumnEvent();
                data.data = msg.scQueryGameRule;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, data);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_CHATHISTORY_QUEUE)
        {
            if (msg.scTeamChatHistoryQueue != null)
            {
                // Without a stored UserUUID the default empty string is compared, so only entries
                // with an empty sender UUID would count as the local player's own.
                string strSelfUUID = PlayerPrefs.GetString("UserUUID", string.Empty);
                List<TeamChatMessage> chatMessageList = msg.scTeamChatHistoryQueue.szChatHistoryList;
                // The feed is cleared and rebuilt in server order. The 50-entry cap is not applied
                // here, and every entry gets HeadPortrait 0.
                mFightChatItemData.Clear();
                for (int i = 0; i < chatMessageList.Count; ++i)
                {
                    ChatItemData chatItedata = new ChatItemData();
                    chatItedata.HeadPortrait = 0;
                    // iSendTime counts seconds from the Unix epoch in UTC. For example, 3600
                    // becomes 1970-01-01 01:00 UTC before being converted to local time.
                    chatItedata.iTime = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(chatMessageList[i].iSendTime).ToLocalTime();
                    chatItedata.strChatItemContext = chatMessageList[i].strChatSend;
                    if (strSelfUUID == chatMessageList[i].strSendUserUUID)
                    {
                        chatItedata.isSelf = true;
                    }
                    else
                    {
                        chatItedata.isSelf = false;
                        chatItedata.strUUID = chatMessageList[i].strSendUserUUID;
                        chatItedata.strName = chatMessageList[i].iSendName;
                    }

                    chatItedata.isCommond = true;
                    mFightChatItemData.Add(chatItedata);
                    // One red-dot increment event is raised for each history entry, so a history
                    // of 12 messages raises 12 events.
                    EventArgs_ChatRed eventChat = new EventArgs_ChatRed();
                    eventChat.bIsAddRedNum = true;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, eventChat);
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_SAVE_INVITATIONCODE)
        {
            if (msg.scInvitationCode != null)
            {
                EventArgs_Input_InvitationCode_Rewaed data = new EventArgs_Input_InvitationCode_Rewaed();
                data.data = msg.scInvitationCode;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_INPUT_INVITATIONCODE_REWAED, data);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_RANKNUMBERICAL)
        {
            if (msg.scQueryRankNumberical != null)
            {
                if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
                {
                    LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
                }

                // The first rank type listed in the reply selects the ranking requested next, so
                // the reply must contain at least one rank type or the indexer throws.
                SendRankRequest((RankType)(msg.scQueryRankNumberical.lstRankType[0].iRankType));

                EventArgs_Query_RankNumberIcal_Rewaed data = new EventArgs_Query_RankNumberIcal_Rewaed();
                data.data = msg.scQueryRankNumberical;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_QUERY_RANKNUMBERICAL, data);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_RANKNUMBERICAL_REWARD)
        {
            if (msg.scQueryRanknumbericalReward != null)
            {
                EventArgs_RankNumberIcal_Reward data = new EventArgs_RankNumberIcal_Reward();
                data.data = msg.scQueryRanknumbericalReward;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_RANKNUMBERICAL_REWARD, data);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_RECEIVE_RANKNUMBERICAL_REWARD)
        {
            if (msg.scReceiveRanknumbericalReward != null)
            {
                EventArgs_Receive_RankNumberIcal_Reward data = new EventArgs_Receive_RankNumberIcal_Reward();
                data.data = msg.scReceiveRanknumbericalReward;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_RECEIVE_RANKNUMBERICAL_REWARD, data);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_PLAYER_DIY_MAP)
        {
            // The reply names one game rule; only that rule's list is created or cleared, and the
            // lists of other rules are left untouched.
            RoomGameRule key = (RoomGameRule)msg.scQueryPlayerDIYMap.iGameRule;

            if (!mPlayerMapDic.ContainsKey(key))
            {
                mPlayerMapDic[key] = new List<string>();
            }
            else
            {
                mPlayerMapDic[key].Clear();
            }

            // The lists are refilled in reply order, and IsEditMap looks only at the first string.
            // An empty reply leaves an empty list, for which IsEditMap returns false.
            for (int i = 0; i < msg.scQueryPlayerDIYMap.lstPlayerMap.Count; ++i)
            {
                mPlayerMapDic[key].Add(msg.scQueryPlayerDIYMap.lstPlayerMap[i].strMap);
            }
        }
    }
}
