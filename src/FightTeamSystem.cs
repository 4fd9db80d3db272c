/*
 * Keeps the client's fight-team state and exchanges fight-team requests and replies with the game
 * server. Each Send method builds one CSMessage with a command code and its matching payload,
 * hands it to PBNetworkWrapper, and usually shows the login UI's network tip.
 * OnPlayerSystemRecvPackage is registered in Create and removed in Release, and it receives every
 * SCMessage. It branches on the command, hides the tip, and then stores the reply in a field,
 * updates the actor's PlayInfoData, raises a GlobalEventManager event, or sends follow-up
 * requests. Several handlers read mPlayerTeamInfo.strTeamUUID, so an own-team detail reply must
 * arrive first, and ViceCapNum reads the list that the member-list reply rebuilds.
 */
using System;
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using GSProto;

/// <summary>
/// Subsystem attached to an entity. Its state lives in public fields that UI code reads after the
/// events raised by the receive handler.
/// </summary>
public class FightTeamSystem : EntitySubSystem
{

    /// <summary>
    /// Reply to the own-team detail request, which is sent with an empty UUID. The contribution,
    /// apply processing, right change, commander appointment, forced quit and info change handlers
    /// read its strTeamUUID to address follow-up requests, so it has to be filled before those
    /// replies arrive.
    /// </summary>
    public CMD_TEAM_GET_PLAYER_TEAM_INFO_SC mPlayerTeamInfo;

    /// <summary>
    /// Reply to a detail request for a given team UUID. SendFightTeamDetailRequest routes any
    /// non-empty UUID here, so refreshes that pass the player's own team UUID also land in this
    /// field rather than in mPlayerTeamInfo.
    /// </summary>
    public CMD_TEAM_GET_TEAMINFO_SC mOtherTeamInfo;

    /// <summary>
    /// Groups of the team, replaced as a whole on each group-list reply.
    /// </summary>
    public List<TeamGroup> mTeamGroup = new List<TeamGroup>();
    
    /// <summary>
    /// Members in display order. Index 0 holds the captain slot from the last member-list reply,
    /// followed by vice captains and then other members, each part sorted by
    /// CompareFightTeamMemberByOwn.
    /// </summary>
    public List<TeamMember> mTeamMember = new List<TeamMember>();

    /// <summary>
    /// Latest group invitation notice. It is overwritten only when the notice is not dropped
    /// because one of the listed screens is on top.
    /// </summary>
    public CMD_TEAM_NOTIFY_GROUP_INVITE_SC mNotifyFTGroupInvatateData;

    /// <summary>
    /// Pending join applications, replaced as a whole on each apply-list reply.
    /// </summary>
    public List<TeamApplyInfo> mTeamApply = new List<TeamApplyInfo>();

    /// <summary>
    /// Mirror of bIsRed from the last apply red-point reply; it stays false until one arrives.
    /// </summary>
    public bool bIsApplyRed = false;

    #region SubSystem interface

    /// <summary>
    /// Stores the owner and registers the receive handler both by name and on the mRecvEvent
    /// delegate.
    /// </summary>
    public override bool Create(Entity master, object createCtx)
    {
        mMaster = master;

        // Removing first keeps a repeated Create from subscribing twice. A new delegate over the
        // same instance and method compares equal, so -= drops any earlier subscription and the
        // handler then runs once per package.
        PBNetworkWrapper.RemoveRecvEvent("OnPlayerSystemRecvPackage");
        PBNetworkWrapper.mRecvEvent -= new PBNetworkWrapper.OnRecvPackage(OnPlayerSystemRecvPackage);

        PBNetworkWrapper.AddRecvEvent("OnPlayerSystemRecvPackage");
        PBNetworkWrapper.mRecvEvent += new PBNetworkWrapper.OnRecvPackage(OnPlayerSystemRecvPackage);

        return true;
    }

    /// <summary>
    /// Drops all cached replies and lists and unsubscribes the handler. The lists are set to null
    /// after clearing, so ViceCapNum and any reader of mTeamMember, mTeamApply or mTeamGroup must
    /// not run after Release.
    /// </summary>
    public override void Release()
    {
        mPlayerTeamInfo = null;

		mOtherTeamInfo = null;

        mTeamMember.Clear();
        mTeamMember = null;

        mTeamApply.Clear();
        mTeamApply = null;

        mTeamGroup.Clear();
        mTeamGroup = null;

        mNotifyFTGroupInvatateData = null;

        // Unsubscribing mirrors Create, so no later package reaches this instance.
        PBNetworkWrapper.RemoveRecvEvent("OnPlayerSystemRecvPackage");
        PBNetworkWrapper.mRecvEvent -= new PBNetworkWrapper.OnRecvPackage(OnPlayerSystemRecvPackage);
    }

    #endregion

    #region public function

    /// <summary>
    /// Counts vice captains by a linear scan of iMemberRight in mTeamMember. It reflects only the
    /// last member-list reply and returns 0 when the list is empty. Example: rights captain, vice,
    /// vice, member give 2.
    /// </summary>
    public int ViceCapNum()
    {
        int result = 0;
        for (int i = 0; i < mTeamMember.Count; i++)
        {
            if (mTeamMember[i].iMemberRight == (int)TeamMemberRight.en_Right_ViceCaptain)
            {
                result++;
            }
        }
        return result;
    }

    #region send package function

    /// <summary>
    /// Asks the server to create a team. The reply comes back as CMD_CREATE_TEAM, and a zero
    /// iResult there makes the player captain of the new team.
    /// </summary>
    public void SendCreateFightTeamRequest(string strTeamName, int iTeamFlagID, string strTeamNotice, GSProto.em_team_type applyType, int iNeedCup)
    {
        // A fresh CSMessage is built per call, and only the payload field matching iCmd is filled.
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_CREATE_TEAM;
        outMsg.csCreateTeam = new CMD_CREATE_TEAM_CS();
        // Round-trips the name through UTF-8. Characters UTF-8 cannot encode, such as an unpaired
        // surrogate, come back as the replacement character; any other text is unchanged.
        outMsg.csCreateTeam.strTeamName = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(strTeamName));
        outMsg.csCreateTeam.iTeamFlagID = iTeamFlagID;
        outMsg.csCreateTeam.strTeamNotice = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(strTeamNotice));
        // The team type enum and the minimum cup count travel as plain ints.
        outMsg.csCreateTeam.iTeamType = (int)(applyType);
        outMsg.csCreateTeam.iTeamCupNumMin = iNeedCup;
        PBNetworkWrapper.SendData(outMsg);
        // Shows the login UI's network tip only when that UI already exists; the CMD_CREATE_TEAM
        // branch of the receive handler hides it again. Most senders below follow the same
        // pattern.
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Sends the edited name, flag, notice, type and cup minimum for the given team. Unlike
    /// creation, the strings are sent as given, without the UTF-8 round-trip. The reply refreshes
    /// the team detail and raises the create-team UI event.
    /// </summary>
    public void SendChangeFightTeamRequest(string strTeamName, int iTeamFlagID, string strTeamNotice, string strTeamUUID, GSProto.em_team_type applyType, int iNeedCup)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_CHANGE_INFO;
        outMsg.csChangeFightTeamInfo = new CMD_TEAM_CHANGE_INFO_CS();
        outMsg.csChangeFightTeamInfo.iFlag = iTeamFlagID;
        outMsg.csChangeFightTeamInfo.strDeclaration = strTeamNotice;
        outMsg.csChangeFightTeamInfo.strFightTeamName = strTeamName;
        outMsg.csChangeFightTeamInfo.strTeamUUID = strTeamUUID;
        outMsg.csChangeFightTeamInfo.iTeamType = (int)(applyType);
        outMsg.csChangeFightTeamInfo.iTeamCupNumMin = iNeedCup;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Accepts or rejects one player's application to a team. On reply, the handler refreshes the
    /// apply list, the red point, the detail and the member list of the player's own team.
    /// </summary>
    public void SendDealWithApplyRequest(string strTeamUUID, string strPlayerUUID, bool isAccept)
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_TEAM_APPLY_PROCESS;
        msg.csApplyProcess = new CMD_TEAM_APPLY_PROCESS_CS();
        msg.csApplyProcess.strTeamUUID = strTeamUUID;
        msg.csApplyProcess.strPlayerUUID = strPlayerUUID;
        // The bool selects one of two TeamApplyOpType values: true sends Access and false sends
        // Reject.
        if (isAccept)
        {
            msg.csApplyProcess.iOpType = (int)GSProto.TeamApplyOpType.en_TeamApplyOpType_Access;
        }
        else
        {
            msg.csApplyProcess.iOpType = (int)GSProto.TeamApplyOpType.en_TeamApplyOpType_Reject;
        }
        PBNetworkWrapper.SendData(msg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Send get fighteam list package
    /// </summary>
    /// <param name="iPage">page index</param>
    public void SendQueryFightTeamInfoRequest(int iPage)
    {
        // iPage is sent unchanged. The reply is forwarded whole to the team-list UI event and is
        // not stored here.
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_GET_TEAMLIST;
        outMsg.csGetTeamList = new CMD_GET_TEAMLIST_CS();
        outMsg.csGetTeamList.iPageIndex = iPage;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Sends a gold contribution. The reply handler reads mPlayerTeamInfo to refresh the detail and
    /// the members, so the own-team detail must have been received first.
    /// </summary>
    public void SendContributionConfirmRequest(int iContributionGold, string strContributionTeamUUID, string strContributionUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_CONTRIBUTION_TEAM;
        outMsg.csContributionTeam = new CMD_CONTRIBUTION_TEAM_CS();
        outMsg.csContributionTeam.iGolds = iContributionGold;
        outMsg.csContributionTeam.strTeamUUID = strContributionTeamUUID;
        outMsg.csContributionTeam.strUUID = strContributionUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Changes one member's right. The reply refreshes the own-team detail and the member list.
    /// </summary>
    public void SendChangeFightTeamRightRequest(GSProto.TeamMemberRight enType, string strPlayerUUID, string strTeamUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_CHANGE_RIGHT;
        outMsg.csTeamChangeRight = new CMD_TEAM_CHANGE_RIGHT_CS();
        // The right enum is sent as its int value.
        outMsg.csTeamChangeRight.iRight = (int)enType;
        outMsg.csTeamChangeRight.strUUID = strPlayerUUID;
        outMsg.csTeamChangeRight.strTeamUUID = strTeamUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// bIsAppoint is sent as is. The reply triggers the same two refreshes as a right change.
    /// </summary>
    public void SendAppointCommondRequest(bool bIsAppoint, string strPlayerUUID, string strTeamUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_APPOINT_COMMANDER;
        outMsg.csAppointCommander = new CMD_TEAM_APPOINT_COMMANDER_CS();
        outMsg.csAppointCommander.bIsAppoint = bIsAppoint;
        outMsg.csAppointCommander.strTeamUUID = strTeamUUID;
        outMsg.csAppointCommander.strUUID = strPlayerUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Sends the group, player and team UUIDs. The receive handler has no branch for this command.
    /// </summary>
    public void SendForceLeaveFightTeamRequest(string strGroupUUID, string strPlayerUUID,string strTeamUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_GROUP_FORCE_LEAVE;
        outMsg.csTeamGroupForceLeave = new CMD_TEAM_GROUP_FORCE_LEAVE_CS();
        outMsg.csTeamGroupForceLeave.strGroupUUID = strGroupUUID;
        outMsg.csTeamGroupForceLeave.strPlayerUUID = strPlayerUUID;
        outMsg.csTeamGroupForceLeave.strTeamUUID = strTeamUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Sends the group and team UUIDs. As with the forced leave, the receive handler has no branch
    /// for this command.
    /// </summary>
    public void SendLeaveFightTeamRequest(string strGroupUUID, string strTeamUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_GROUP_LEAVE;
        outMsg.csTeamGroupLeave = new CMD_TEAM_GROUP_LEAVE_CS();
        outMsg.csTeamGroupLeave.strGroupUUID = strGroupUUID;
        outMsg.csTeamGroupLeave.strTeamUUID = strTeamUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Asks for the player's team membership. The reply sets the right, team UUID and name on
    /// PlayInfoData. When the player is in a team, it also requests the own-team detail, which in
    /// turn fills mPlayerTeamInfo.
    /// </summary>
    public void SendFightTeamLoginRequest()
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_LOGIN;
        outMsg.csTeamLogin = new CMD_TEAM_LOGIN_CS();
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Searches by name, using the same UTF-8 round-trip as creation. The reply always reaches the
    /// UI as a list: the result list when it has entries, otherwise the single team field.
    /// </summary>
    public void SendFightTeamSearchRequest(string strName)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_SEARCH;
        outMsg.csTeamsearch = new CMD_TEAM_SEARCH_CS();
        outMsg.csTeamsearch.strTeamName = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(strName));
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Applies to join a team. The reply only raises an event asking the UI to request the team
    /// list again; membership arrives later through CMD_TEAM_JOIN_TEAM_NOTICE.
    /// </summary>
    public void SendApplyJoinFightTeamRequest(string strTeamUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_REQ_JOIN_TEAM;
        outMsg.csReqJoinTeam = new CMD_REQ_JOIN_TEAM_CS();
        outMsg.csReqJoinTeam.strTeamUUID = strTeamUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Quits the given team. The reply resets the team fields on PlayInfoData and clears the team
    /// chat items.
    /// </summary>
    public void SendQuitFightTeamRequest(string strTeamUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_QUIT_TEAM;
        outMsg.csQuitTeam = new CMD_QUIT_TEAM_CS();
        outMsg.csQuitTeam.strTeamUUID = strTeamUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Requests the member list. Its reply rebuilds mTeamMember in captain, vice captain, member
    /// order.
    /// </summary>
    public void SendMemberListRequest(string strTeamUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_GET_MEMBER_LIST;
        outMsg.csGetMemberList = new CMD_TEAM_GET_MEMBER_LIST_CS();
        outMsg.csGetMemberList.strTeamUUID = strTeamUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Requests pending applications. Its reply replaces mTeamApply.
    /// </summary>
    public void SendApplyListRequest(string strTeamUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_GET_APPLY_LIST;
        outMsg.csGetTeamApplyList = new CMD_TEAM_GET_APPLY_LIST_CS();
        outMsg.csGetTeamApplyList.strTeamUUID = strTeamUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Expels member strUUID from the team. The reply re-requests the member list using
    /// mPlayerTeamInfo.
    /// </summary>
    public void SendForceQuitFightTeamMemberRequest(string strTeamUUID, string strUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_QUIT_FORCE_TEAM;
        outMsg.csQuitForceFightTeam = new CMD_QUIT_FORCE_TEAM_CS();
        outMsg.csQuitForceFightTeam.strTeamUUID = strTeamUUID;
        outMsg.csQuitForceFightTeam.strUUID = strUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Requests the team's groups. Its reply replaces mTeamGroup.
    /// </summary>
    public void SendGroupListRequest(string strTeamUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_GET_GROUPLIST;
        outMsg.csGetTeamGroupList = new CMD_TEAM_GET_GROUPLIST_CS();
        outMsg.csGetTeamGroupList.strTeamUUID = strTeamUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Invites a player into a group. No network tip is shown, and the receive handler has no
    /// branch for this command.
    /// </summary>
    public void SendInvitationRequest(string strUUID, string strTeamUUID, string strGroupUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_GROUP_INVITE;
        outMsg.csTeamGroupInvite = new CMD_TEAM_GROUP_INVITE_CS();
        outMsg.csTeamGroupInvite.strUUID = strUUID;
        outMsg.csTeamGroupInvite.strTeamUUID = strTeamUUID;
        outMsg.csTeamGroupInvite.strGroupUUID = strGroupUUID;
        PBNetworkWrapper.SendData(outMsg);
    }

    /// <summary>
    /// Answers a group invitation from strInviteUUID. The reply raises the answer event only when
    /// its iResult is OK.
    /// </summary>
    public void SendInvitationBackRequest( string strInviteUUID, string strInviteName, string strTeamUUID,string strGoupUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_GROUP_INVITE_ANSWER;
        outMsg.csTeamGroupInviteAnswer = new CMD_TEAM_GROUP_INVITE_ANSWER_CS();
        outMsg.csTeamGroupInviteAnswer.strInviteUUID = strInviteUUID;
        outMsg.csTeamGroupInviteAnswer.strInviteName = strInviteName;
        outMsg.csTeamGroupInviteAnswer.strTeamUUID = strTeamUUID;
        outMsg.csTeamGroupInviteAnswer.strGoupUUID = strGoupUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Requests the players that can be invited to the group. The reply is forwarded whole to the
    /// invitation-list event.
    /// </summary>
    public void SendCanInvitationListRequest(string strTeamUUID, string strGroupUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_GET_INVITELIST;
        outMsg.csGetGroupInviteList = new CMD_TEAM_GET_INVITELIST_CS();
        outMsg.csGetGroupInviteList.strTeamUUID = strTeamUUID;
        outMsg.csGetGroupInviteList.strGroupUUID = strGroupUUID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Requests the honor queue. The reply is forwarded whole to the honor queue event.
    /// </summary>
    public void SendHonorListRequest()
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_HONOR_QUEUE;
        outMsg.csTeamHonorQueue = new CMD_TEAM_HONOR_QUEUE_CS();
        PBNetworkWrapper.SendData(outMsg);

        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Sends only the command code, with no payload and no network tip. Its handler hides no tip
    /// and fills PlayerSystem's room invite notices.
    /// </summary>
    public void SendFightTeamRoomListRequest()
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_FIGHTTEAM_ROOMLIST;
        PBNetworkWrapper.SendData(outMsg);
    }

    /// <summary>
    /// Chooses the request by UUID. string.Empty asks for the player's own team, whose reply is
    /// stored in mPlayerTeamInfo and also sets the player's right. Any other value, including null,
    /// asks for that team, whose reply is stored in mOtherTeamInfo. Both replies raise the same
    /// detail refresh event. Example: passing the own team's non-empty strTeamUUID takes the second
    /// branch.
    /// </summary>
    public void SendFightTeamDetailRequest(string strTeamUUID)
    {
        if (strTeamUUID == string.Empty)
        {
            CSMessage outMsg = new CSMessage();
            outMsg.iCmd = (int)GAMECMD.CMD_TEAM_GET_PLAYER_TEAM_INFO;
            outMsg.csReqPlayerTeamInfo = new CMD_TEAM_GET_PLAYER_TEAM_INFO_CS();
            PBNetworkWrapper.SendData(outMsg);
        }
        else
        {
            CSMessage outMsg = new CSMessage();
            outMsg.iCmd = (int)GAMECMD.CMD_TEAM_GET_TEAMINFO;
            outMsg.csGetTeamInfo = new CMD_TEAM_GET_TEAMINFO_CS();
            outMsg.csGetTeamInfo.strTeamUUID = strTeamUUID;
            // Logs the requested UUID, for the other-team branch only.
            Debug.Log("CMD_TEAM_GET_TEAMINFO|" + strTeamUUID);
            PBNetworkWrapper.SendData(outMsg);
        }
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Sends the team UUID and iID for a capacity expansion. The reply re-requests the own-team
    /// detail.
    /// </summary>
    public void SendExpandCapacityListRequest(string strTeamUUID, int iID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_EXPANDCAPACITY;
        outMsg.csExpandCapacity = new CMD_TEAM_EXPANDCAPACITY_CS();
        outMsg.csExpandCapacity.strTeamUUID = strTeamUUID;
        outMsg.csExpandCapacity.iID = iID;
        PBNetworkWrapper.SendData(outMsg);
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Requests the apply red-point state without a network tip. The reply sets bIsApplyRed and
    /// raises both the red-point event and the chat red event.
    /// </summary>
    public void SendApplyRedPointListRequest(string strTeamUUID)
    {
        CSMessage outMsg = new CSMessage();
        outMsg.iCmd = (int)GAMECMD.CMD_TEAM_APPLY_RED;
        outMsg.csApplyRed = new CMD_TEAM_APPLY_RED_CS();
        outMsg.csApplyRed.strTeamUUID = strTeamUUID;
        PBNetworkWrapper.SendData(outMsg);
    }

    /// <summary>
    /// Asks which team a player belongs to. An empty UUID sends nothing, and the operation enum
    /// travels as the int iOperaID.
    /// </summary>
    public void SendTeamQueueUUIDRequest(string strPlayerUUID,GSProto.enFightTeamOperation enType)
    {
        if (strPlayerUUID != string.Empty)
        {
            CSMessage outMsg = new CSMessage();
            outMsg.iCmd = (int)GAMECMD.CMD_TEAM_QUEUE_UUID;
            outMsg.csTeamQueueUUID = new CMD_TEAM_QUEUE_UUID_CS();
            outMsg.csTeamQueueUUID.strPlayerUUID = strPlayerUUID;
            outMsg.csTeamQueueUUID.iOperaID = (int)enType;
            PBNetworkWrapper.SendData(outMsg);
        }
    }

    #endregion

    #region recv package

    /// <summary>
    /// Single dispatch point for all server packages, chained on PBNetworkWrapper.mRecvEvent;
    /// packages whose command has no branch pass through untouched. Branches for requests that
    /// showed the network tip hide it before looking at the payload, so the tip is hidden even when
    /// the payload is null.
    /// </summary>
    private void OnPlayerSystemRecvPackage(SCMessage msg)
    {
        // Create fightTeam
        if (msg.iCmd == (int)GAMECMD.CMD_CREATE_TEAM)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            // Only a present reply with iResult 0 counts as success. Any other result leaves
            // PlayInfoData untouched and raises no event.
            if (msg.scCreateTeam != null && msg.scCreateTeam.iResult == 0)
            {
                EventArgs_CreatTeam creatTeamInfo = new EventArgs_CreatTeam();
                creatTeamInfo.teamInfo = msg.scCreateTeam.stTeamInfo;
                creatTeamInfo.bIsCreatTeam = true;

                Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                // Each missing link (actor, PlayInfoData, PlayerSystem) logs and returns before
                // anything changes, so the create event is not raised in that case.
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

                PlayerSystem fightTeamSys = actor.GetSubSystem<PlayerSystem>();
                if (fightTeamSys == null)
                {
                    Debug.Log("playerSystem is null");
                    return;
                }
                // The creator becomes captain locally without waiting for a detail reply. These
                // fields are set before the chat history request and the event, so listeners see
                // the new team.
                playInfoData.mFightTeamUUID = creatTeamInfo.teamInfo.strTeamUUID;
                playInfoData.mFightTeam = creatTeamInfo.teamInfo.strTeamName;
                playInfoData.mFightMemberRight = TeamMemberRight.en_Right_Captain;

                //获得最新的聊天历史纪录
                fightTeamSys.SendTeamChatHistoryRequest();
                
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CREATE_FIGHTTEAM, creatTeamInfo);
            }
        }
        // Get FightTeam list
        else if (msg.iCmd == (int)GAMECMD.CMD_GET_TEAMLIST)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scGetTeamList != null)
            {
                // The list reply is passed to the UI as is, and nothing is cached here.
                EventArgs_FightTeamListInfo eventData = new EventArgs_FightTeamListInfo();
                eventData.data = msg.scGetTeamList;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAMLIST, eventData);
            }
        }
        //Honor queue
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_HONOR_QUEUE)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scTeamHonorQueue != null)
            {
                EventArgs_HonorQueue eventData = new EventArgs_HonorQueue();
                eventData.data = msg.scTeamHonorQueue;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_HONOR_QUEUE, eventData);
            }
        }
        else if( msg.iCmd == (int)GAMECMD.CMD_TEAM_SEARCH)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scTeamsearch != null)
            {
                EventArgs_FightTeamSearch args = new EventArgs_FightTeamSearch();
                args.data = new List<TeamListInfo>();
                // Turns the two reply shapes into one list. Example: three matches in lstTeamInfo
                // give a three-item list, while an empty lstTeamInfo gives a one-item list holding
                // szTeamInfo.
                if (msg.scTeamsearch.lstTeamInfo.Count > 0)
                {
                    args.data.AddRange(msg.scTeamsearch.lstTeamInfo);
                }
                else
                {
                    args.data.Add(msg.scTeamsearch.szTeamInfo);
                }
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_SEARCH_FIGHTTEAM, args);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_FIGHTTEAM_ROOMLIST)
        {
            // Only an OK result touches state. The room list request showed no tip, so none is
            // hidden here.
            if ((msg.scTeamRoomList != null) && (msg.scTeamRoomList.iResult == (int)GSProto.enCommonResult.enCommonResult_OK))
            {
                Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();

                if (actor != null)
                {
                    PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();

                    if (playerSys != null)
                    {
                        // Replaces the PlayerSystem notice list's contents in place, keeping the
                        // same list object for its readers.
                        var notice = playerSys.mRoomInviteNoticeList;
                        notice.Clear();
                        notice.AddRange(msg.scTeamRoomList.szTeamRoomList);
                        
                    }
                }
  
                // The event is raised even when the actor or PlayerSystem is missing and the
                // notices were not updated.
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_FIGHTTEAM_ROOM_INVITE);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_GET_PLAYER_TEAM_INFO)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scReqPlayerTeamInfo != null)
            {
                // The reply is cached before the actor checks. mPlayerTeamInfo is therefore
                // updated even when the right cannot be stored and the event is not raised.
                mPlayerTeamInfo = msg.scReqPlayerTeamInfo;
                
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

                // iSelfRight is cast to TeamMemberRight without a range check. This keeps the
                // local right in step with the server after right changes and commander
                // appointments.
                playInfoData.mFightMemberRight = (TeamMemberRight)(this.mPlayerTeamInfo.iSelfRight);
                
                // The same event follows both own-team and other-team detail replies, so listeners
                // have to choose which field to read.
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_DETAIL);
            }

        }
        //exit fight team
        else if (msg.iCmd == (int)GAMECMD.CMD_QUIT_TEAM)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scQuitTeam != null)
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

                PlayerSystem fightTeamSys = actor.GetSubSystem<PlayerSystem>();
                if (fightTeamSys == null)
                {
                    Debug.Log("fightTeamSys is null");
                    return;
                }


                // Leaving restores the not-in-team state: the plain member right, and an empty
                // UUID and name, which the join notice and team login handlers test against
                // string.Empty.
                playInfoData.mFightTeamUUID = string.Empty;
                playInfoData.mFightTeam = string.Empty;
                playInfoData.mFightMemberRight = TeamMemberRight.en_Right_Member;
                // Team chat items of the old team are dropped, so they do not show after leaving.
                fightTeamSys.mFightChatItemData.Clear();
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_QUIT_FIGHTTEAM);

            }
        }
        // Get fighteam info
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_GET_TEAMINFO)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scGetTeamInfo != null)
            {
                // Every detail reply for a given UUID lands here, including own-team refreshes
                // made with a non-empty UUID.
                mOtherTeamInfo = msg.scGetTeamInfo;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_DETAIL);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CONTRIBUTION_TEAM)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scContributionTeam != null)
            {
                 // Reads mPlayerTeamInfo.strTeamUUID, so an earlier own-team detail reply is
                 // needed. The non-empty UUID routes this detail refresh to mOtherTeamInfo. The
                 // success text comes from LocManager.
                 SendFightTeamDetailRequest(mPlayerTeamInfo.strTeamUUID);
                 SendMemberListRequest(mPlayerTeamInfo.strTeamUUID);
                 LMMonoSignleton<SampleTipsSgl>.GetInstance().OpenGoodNews(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_CONTRIBUTION_SUCCESS), null, 3f);
        
            }
        }
        // Get fighteam member info
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_GET_MEMBER_LIST)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scGetMemberList != null)
            {

                // Splits the reply by right so the captain, vice captains and others can be
                // ordered separately.
                TeamMember selfData = null;
                List<TeamMember> viceCapData = new List<TeamMember>();
                List<TeamMember> memberData = new List<TeamMember>();
				for(int i = 0; i < msg.scGetMemberList.stTeamMembetList.Count; ++i)
				{
                    // There is one captain slot: if several entries have the captain right, the
                    // last one wins, and with none, selfData stays null.
                    if (msg.scGetMemberList.stTeamMembetList[i].iMemberRight == (int)TeamMemberRight.en_Right_Captain)
                    {
                        selfData = msg.scGetMemberList.stTeamMembetList[i];
                    }
                    else if (msg.scGetMemberList.stTeamMembetList[i].iMemberRight == (int)TeamMemberRight.en_Right_ViceCaptain)
                    {
                        viceCapData.Add(msg.scGetMemberList.stTeamMembetList[i]);
                    }
                    else
                    {
                        memberData.Add(msg.scGetMemberList.stTeamMembetList[i]);
                    }
				}
                // Sorting within each group keeps the captain first and vice captains before
                // ordinary members, whatever the comparer returns.
                viceCapData.Sort(new CompareFightTeamMemberByOwn());
                memberData.Sort(new CompareFightTeamMemberByOwn());

                // Rebuilt in place in the order captain, vice captains, members. Example: reply
                // [M1, V1, C, M2], with the comparer placing M2 before M1, yields [C, V1, M2, M1].
                mTeamMember.Clear();
                mTeamMember.Add(selfData);
                mTeamMember.AddRange(viceCapData);
                mTeamMember.AddRange(memberData);

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_MEMBERLIST);
            }
        }
        // Get fighteam Apply info
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_GET_APPLY_LIST)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scGetApplyList != null)
            {
                // Replaced rather than merged, so applications already processed disappear on the
                // next reply.
                mTeamApply.Clear();
                mTeamApply.AddRange(msg.scGetApplyList.stApplyList);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYLIST);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_APPLY_PROCESS)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scApplyProcess != null)
            {
                // Nothing is refreshed until the own-team detail has arrived. Otherwise four
                // follow-ups go out: the apply list, the red point, the team detail (with a
                // non-empty UUID, so into mOtherTeamInfo) and the member list.
                if (mPlayerTeamInfo != null)
                {
                    SendApplyListRequest(mPlayerTeamInfo.strTeamUUID);
                    SendApplyRedPointListRequest(mPlayerTeamInfo.strTeamUUID);
                    SendFightTeamDetailRequest(mPlayerTeamInfo.strTeamUUID);
                    SendMemberListRequest(mPlayerTeamInfo.strTeamUUID);
                }
            }
        }
        //Apply join fight team
        else if (msg.iCmd == (int)GAMECMD.CMD_REQ_JOIN_TEAM)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scReqJoinTeam != null)
            {
                // No state changes; the event asks the UI to request the team list again.
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_SEND_REFRESH_FIGHTTEAMLIST);
            }
        }
        //Get Group List
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_GET_GROUPLIST)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scGetTeamGroupList != null)
            {
                // Replaced as a whole, so removed groups vanish.
                mTeamGroup.Clear();
                mTeamGroup.AddRange(msg.scGetTeamGroupList.stTeamGroup);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_GROUPLIST);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_GROUP_CHG)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scGroupChange != null)
            {
                // The change payload is forwarded as is; mTeamGroup is not updated here.
                EventArgs_Team_GroupChange data = new EventArgs_Team_GroupChange();
                data.data = msg.scGroupChange;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_GROUPCHANGE,data);
            }
        }
        //Get Invitation list
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_GET_INVITELIST)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scGetGroupInviteList != null)
            {
                EventArgs_Team_InvitationList data = new EventArgs_Team_InvitationList();
                data.data = msg.scGetGroupInviteList;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_INVITATIONLIST, data);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_NOTIFY_GROUP_INVITE)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scTeamNotifyGroupInvite != null)
            {
                // The notice is dropped without being stored when the top screen of the UI cache
                // is one of the four listed functions. Peek is called again for each comparison,
                // and a null Peek result lets the notice through.
                if (LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek() != null && (LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek().mFunc == enFuncName.enFuncName_ChampionshipOnBattle ||
                    LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek().mFunc == enFuncName.enFuncName_WaitVS || 
                    LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek().mFunc == enFuncName.enFuncName_ZoneSetting ||
                    LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek().mFunc == enFuncName.enFuncName_OnBattle))
                {
                    return;
                }
                // Stored so the UI can read it after the notice event, which carries no arguments.
                mNotifyFTGroupInvatateData = msg.scTeamNotifyGroupInvite;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_NOTICE_TEAMINVITATION);
               
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_CHANGE_RIGHT)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scTeamChangeRight != null)
            {
                // string.Empty requests the own-team detail, so mPlayerTeamInfo and the local
                // right are refreshed. The member list request still reads the UUID from the
                // current mPlayerTeamInfo.
                SendFightTeamDetailRequest(string.Empty);
                SendMemberListRequest(mPlayerTeamInfo.strTeamUUID);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_APPOINT_COMMANDER)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scAppointCommander != null)
            {
                // Sends the same refresh pair as a right change.
                SendFightTeamDetailRequest(string.Empty);
                SendMemberListRequest(mPlayerTeamInfo.strTeamUUID);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_JOIN_TEAM_NOTICE)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scJoinFightTeamNotice != null)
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

                PlayerSystem fightTeamSys = actor.GetSubSystem<PlayerSystem>();
                if (fightTeamSys == null)
                {
                    Debug.Log("playerSystem is null");
                }

                // A non-empty team UUID means the player already belongs to a team, so the notice
                // is about someone else joining. Only a captain or vice captain then refreshes the
                // apply state.
                if (playInfoData.mFightTeamUUID != string.Empty)
                {
                    if (playInfoData.mFightMemberRight == TeamMemberRight.en_Right_Captain || playInfoData.mFightMemberRight == TeamMemberRight.en_Right_ViceCaptain)
                    {
                        // Uses the actor's FightTeamSystem subsystem to send the apply red-point
                        // and apply-list requests.
                        FightTeamSystem sys = actor.GetSubSystem<FightTeamSystem>();
                        if (sys != null && playInfoData != null)
                        {
                            sys.SendApplyRedPointListRequest(playInfoData.mFightTeamUUID);
                            sys.SendApplyListRequest(playInfoData.mFightTeamUUID);
                        }
                    }
                }
                else
                {
                    // With no team yet, the notice means this player was admitted. The team comes
                    // from the notice, and the right starts as member.
                    playInfoData.mFightTeamUUID = msg.scJoinFightTeamNotice.strTeamUUID;
                    playInfoData.mFightTeam = msg.scJoinFightTeamNotice.strTeamName;
                    playInfoData.mFightMemberRight = TeamMemberRight.en_Right_Member;
                    //获得最新的聊天历史纪录
                    fightTeamSys.SendTeamChatHistoryRequest();
                    SendFightTeamDetailRequest(string.Empty); // the own team's detail, as after the team login
                    // The create-team event is reused for joining and is raised without arguments.
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CREATE_FIGHTTEAM);
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUIT_FORCE_TEAM)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scQuitForceFightTeam != null)
            {
                // Refreshes the members only; the team detail is not requested again after an
                // expulsion.
                SendMemberListRequest(mPlayerTeamInfo.strTeamUUID);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_CHANGE_INFO)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scChangeFightTeamInfo != null)
            {
                // Uses the own UUID, so the updated detail arrives as a GET_TEAMINFO reply and
                // lands in mOtherTeamInfo.
                SendFightTeamDetailRequest(mPlayerTeamInfo.strTeamUUID);
            }
            // Raised after the tip is hidden, whether or not the reply carried a payload.
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CREATE_FIGHTTEAM);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_EXPANDCAPACITY)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scExpandCapacity != null)
            {
                // string.Empty requests the own-team detail, refreshing mPlayerTeamInfo after the
                // expansion.
                SendFightTeamDetailRequest(string.Empty);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_APPLY_RED)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scApplyRed != null)
            {
                // Cached before the events, so listeners can read bIsApplyRed.
                bIsApplyRed = msg.scApplyRed.bIsRed;
                EventArgs_FightTeamApplyRed data = new EventArgs_FightTeamApplyRed();
                data.data = msg.scApplyRed;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYREDPOINT, data);

                // A second event tells the chat red-point UI to update without adding to its
                // count.
                EventArgs_ChatRed args = new EventArgs_ChatRed();
                args.bIsAddRedNum = false;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_CHAT_RED, args);

            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_LOGIN)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scTeamLogin != null)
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
                // Copies membership straight from the reply; the right is cast without a range
                // check.
                playInfoData.mFightMemberRight = (TeamMemberRight)msg.scTeamLogin.iRight;
                playInfoData.mFightTeamUUID = msg.scTeamLogin.strTeamUUID;
                playInfoData.mFightTeam = msg.scTeamLogin.strTeamName;
                // The own-team detail is requested only when the player is in a team. That request
                // fills mPlayerTeamInfo for the handlers that need it.
                if (playInfoData.mFightTeamUUID != string.Empty)
                {
                    SendFightTeamDetailRequest(string.Empty);
                }
            }

        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_GROUP_INVITE_ANSWER)
        {
            // No tip is hidden here. Only an OK answer raises the event; any other result is
            // dropped without notice.
            if (msg.scTeamGroupInviteAnswer != null)
            {
                if (msg.scTeamGroupInviteAnswer.iResult == (int)enCommonResult.enCommonResult_OK)
                {
                    EventArgs_FightTeamGroupAnswer data = new EventArgs_FightTeamGroupAnswer();
                    data.data = msg.scTeamGroupInviteAnswer;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_INVITATION_ANSWER, data);
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_QUEUE_UUID)
        {
            if (msg.scTeamQueueUUID != null)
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
                // PlayInfoData changes only when this player made the request. Example: if the own
                // mUUID equals strReqUUID and iResult is 0, the team UUID and name from the reply
                // are stored; a non-zero result clears both.
                if (playInfoData.mUUID == msg.scTeamQueueUUID.strReqUUID)
                {
                    if (msg.scTeamQueueUUID.iResult == 0)
                    {
                        playInfoData.mFightTeamUUID = msg.scTeamQueueUUID.strFightTeamUUID;
                        playInfoData.mFightTeam = msg.scTeamQueueUUID.strFightTeamName;
                    }
                    else
                    {
                        playInfoData.mFightTeamUUID = string.Empty;
                        playInfoData.mFightTeam = string.Empty;
                    }
                }
                // The reply is forwarded for any requester, so UI asking about other players'
                // teams also receives it.
                EventArgs_FightTeamQUEUEUUID data = new EventArgs_FightTeamQUEUEUUID();
                data.data = msg.scTeamQueueUUID;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_UUID_QUEUE,data);
            }
        }
    }


    #endregion

    #endregion

}
