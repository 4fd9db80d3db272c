/*
 * Runs the invitation panel, which shows the player's own invitation code, a grid of invited
 * friends and a column of invitation reward rows. It also handles entering someone else's code and
 * sharing one's own. Open subscribes to global events and starts SendPlayerInfoRequest, which
 * sends one player query per invited friend and one achievement query. Friend replies are
 * collected in mInviteFriendList by HandlePlayerInfoRefresh until their count matches
 * inviteFriend; the grid is then sized and HandleSetCell fills each cell by index. Achievement
 * lists fill the reward rows through HandlePlayerRefreshAchievementEvent, and claim and
 * achievement-red events trigger a fresh achievement query.
 */
using UnityEngine;
using System;

using GSProto;
using System.Collections.Generic;

public class WildInvitationScript : MonoBehaviour
{
    public LMGridScript mGrid;
    public UILabel invitationCode;
    public UIInput mInput;

    /// <summary>
    /// Fixed reward rows filled in order from the achievement list; rows past the list length are
    /// hidden.
    /// </summary>
    public WildInvitationRewardItemScript[] mInvitationRewardItems;

    /// <summary>
    /// Own invitation code, kept so the share text can include it.
    /// </summary>
    private string minvitationCode;
    /// <summary>
    /// Latest achievement list shown in the reward rows, replaced on each refresh event.
    /// </summary>
    private List<GSProto.AchievementItem> mInviteAchievementList = new List<GSProto.AchievementItem>();
    /// <summary>
    /// Player info replies gathered in arrival order; grid cell index i shows entry i.
    /// </summary>
    private List<PlayInfoData> mInviteFriendList = new List<PlayInfoData>();

    /// <summary>
    /// Invited friends queried in the current cycle, capped at MaxNum; its count is the number of
    /// replies HandlePlayerInfoRefresh waits for.
    /// </summary>
    List<InvitationInfo> inviteFriend = new List<InvitationInfo>();

    /// <summary>
    /// Upper bound both on the number of friends queried and on the number of grid cells.
    /// </summary>
    private int MaxNum = 25;
    /// <summary>
    /// Grid cell count used when the player has invited nobody; HandlePlayerInfoRefresh adds spare
    /// cells with a literal 2 instead.
    /// </summary>
    private int ItemMaskNum = 2;

    //-------------------------------------------------------------------------
    public void Open()
    {
        // Unsubscribing first keeps a repeated Open from registering this handler twice.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandlePlayerInfoRefresh);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandlePlayerInfoRefresh);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT, HandlePlayerRefreshAchievementEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_INPUT_INVITATIONCODE_REWAED, HandleInputInvitationCodeRewaedEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENT_RECEIVE, HandleAchievementReceiveEvent);

        // The grid calls HandleSetCell through onSetCell to fill its cells.
        mGrid.onSetCell += HandleSetCell;

        // Starts the request cycle; the grid is sized only once all friend replies have arrived,
        // or right away when there are no friends.
        SendPlayerInfoRequest();
    }

    //-------------------------------------------------------------------------
    public void SetDisplay(PlayInfoData playInfoData)
    {
        minvitationCode = playInfoData.mInvitationCode;
        invitationCode.text = playInfoData.mInvitationCode;
    }

    //-------------------------------------------------------------------------
    public void SendPlayerInfoRequest()
    {
        Actor localPlayer = LMMonoSignleton<GameManager>.GetInstance().GetActor();

        if (localPlayer == null)
        {
            Debug.Log("actor is null!");
            return;
        }

        PlayerSystem playerSys = localPlayer.GetSubSystem<PlayerSystem>();

        if (playerSys == null)
        {
            Debug.Log("PlayerSys is null!");
            return;
        }

        PlayInfoData playInfoData = localPlayer.GetPlayInfoData();
        if (playInfoData == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }

        // Both lists are cleared before AddRange, so each call rebuilds the list
        // that HandlePlayerInfoRefresh compares against.
        inviteFriend.Clear();
        mInviteFriendList.Clear();
        inviteFriend.AddRange(playInfoData.mInvitationList);
        Debug.Log("inviteFriend.Count" + inviteFriend.Count);
        // Only the first MaxNum friends are queried, e.g. 30 invitations yield 25 queries.
        if (inviteFriend.Count > MaxNum)
        {
            inviteFriend = inviteFriend.GetRange(0, MaxNum);
        }

        // With no friends there is no reply to wait for, so the grid is sized here to the
        // placeholder count.
        if (inviteFriend.Count == 0)
        {
            mGrid.SetCount(ItemMaskNum);
        }

        for (int i = 0; i < inviteFriend.Count; i++)
        {
            if (inviteFriend[i] != null)
            {
                // HandlePlayerInfoRefresh counts incoming player infos against inviteFriend.Count,
                // so each query here should be matched by one refresh event.
                playerSys.SendQueryPlayerInfoRequest(inviteFriend[i].strUUID);
            }
        }

        SendAchievementQuery();
        SetDisplay(playInfoData);
    }

    //-------------------------------------------------------------------------
    public void OnCloseClick()
    {
        Actor localPlayer = LMMonoSignleton<GameManager>.GetInstance().GetActor();

        if (localPlayer == null)
        {
            Debug.Log("actor is null!");
            return;
        }

        PlayerSystem playerSys = localPlayer.GetSubSystem<PlayerSystem>();

        if (playerSys == null)
        {
            Debug.Log("PlayerSys is null!");
            return;
        }

        int iAchievementItemType = (int)GSProto.enAchievementItemType.enAchievementItemType_Invitation;

        // Sends an achievement-red request for the invitation type before popping the panel off
        // the UI stack.
        playerSys.SendAchievementRedRequest(iAchievementItemType);

        WildInvitationSgl.PopHidden();
    }

    //-------------------------------------------------------------------------
    void HandleRefreshUI(int iEventID, System.Object args)
    {
        // Restarts the full request cycle; the event arguments are ignored.
        SendPlayerInfoRequest();
    }

    //-------------------------------------------------------------------------
    void HandlePlayerRefreshAchievementEvent(int iEventID, System.Object args)
    {
        EventArgs_PlayerAchievemnetQueue EventArgsPlayerAchievemnetQueue = (EventArgs_PlayerAchievemnetQueue)args;

        if (EventArgsPlayerAchievemnetQueue.data != null)
        {

            int iAchievementItemType = (int)GSProto.enAchievementItemType.enAchievementItemType_RankReward;

            // Queues of the rank-reward type are ignored; any other type replaces the shown list.
            if (EventArgsPlayerAchievemnetQueue.data.iAchievementItemType == iAchievementItemType)
            {
                return;
            }

            mInviteAchievementList.Clear();
            mInviteAchievementList.AddRange(EventArgsPlayerAchievemnetQueue.data.szAchievementList);

            // Rows map one-to-one to list positions, e.g. 3 achievements and 5 rows fill rows 0 to
            // 2 and hide rows 3 and 4.
            for (int i = 0; i < mInvitationRewardItems.Length; i++)
            {
                if (i < mInviteAchievementList.Count)
                {
                    mInvitationRewardItems[i].SetDisplay(mInviteAchievementList[i]);

                }
                else
                {
                    mInvitationRewardItems[i].gameObject.SetActive(false);
                }
            }
        }
    }

    //-------------------------------------------------------------------------
    private void HandlePlayerInfoRefresh(int iEventID, System.Object args)
    {
        EventArgs_PlayerInfoRefreshInfo playerInfoRefreshInfo = (EventArgs_PlayerInfoRefreshInfo)args;

        if (playerInfoRefreshInfo.mPlayerInfo == null)
        {
            return;
        }

        // Each non-null reply is appended, so cell order follows the order in which replies
        // arrive, not the order of inviteFriend.
        mInviteFriendList.Add(playerInfoRefreshInfo.mPlayerInfo);

        // The grid is resized only when the reply count exactly equals the queried count; later
        // replies push the count past it and cause no resize.
        if (inviteFriend.Count == mInviteFriendList.Count)
        {
            int length = 0;
            // Two spare cells follow the friends, capped at MaxNum: 5 friends give 7 cells, 23
            // give 25, and 24 also give 25.
            if (mInviteFriendList.Count <= MaxNum - 2)
            {
                length = mInviteFriendList.Count + 2;
            }
            else
            {
                length = MaxNum;
            }
            mGrid.SetCount(length);
        }

    }

    //-------------------------------------------------------------------------
    private void HandleAchievementRedEvent(int iEventID, System.Object args)
    {
        EventArgs_AchievementeRed EventArgsAchievementeRed = (EventArgs_AchievementeRed)args;

        int iAchievementItemType = (int)GSProto.enAchievementItemType.enAchievementItemType_Invitation;

        // Only the invitation type triggers a fresh achievement query.
        if (EventArgsAchievementeRed.data.iAchievementItemType == iAchievementItemType)
        {
            SendAchievementQuery();
        }
    }

    //-------------------------------------------------------------------------
    private void HandleInputInvitationCodeRewaedEvent(int iEventID, System.Object args)
    {
        EventArgs_Input_InvitationCode_Rewaed EventArgsInputInvitationCodeRewaed = (EventArgs_Input_InvitationCode_Rewaed)args;

        if (EventArgsInputInvitationCodeRewaed.data != null)
        {
            // Shows the awards listed in the event in the common rewards popup.
            LMMonoSignleton<UIRewardsShowSgl>.GetInstance().Open(EventArgsInputInvitationCodeRewaed.data.szAwardList, string.Empty, string.Empty, null);
        }
    }

    //-------------------------------------------------------------------------
    private void HandleAchievementReceiveEvent(int iEventID, System.Object args)
    {
        EventArgs_AchievementeReceive EventArgsAchievementeReceive = (EventArgs_AchievementeReceive)args;

        if (EventArgsAchievementeReceive.data != null)
        {
            for (int i = 0; i < mInvitationRewardItems.Length; i++)
            {
                WildInvitationRewardItemScript item = mInvitationRewardItems[i];

                // GetAchievementItem returns null for a row that was never given data, so such
                // rows are skipped.
                if (item != null && item.GetAchievementItem() != null && item.GetAchievementItem().iAchievementID == EventArgsAchievementeReceive.data.iAchievementID)
                {
                    item.OnSetRewardCount(EventArgsAchievementeReceive.data.iGetRewardCount);
                    item.PlayAnimation();
                }

            }

            // The follow-up query runs after 0.3 s and is invoked by method name, so renaming
            // SendAchievementQuery stops it without a compile error; OnDestroy cancels it if the
            // panel is destroyed first.
            Invoke("SendAchievementQuery", 0.3f);
        }
    }

    //-------------------------------------------------------------------------
    void SendAchievementQuery()
    {
        Actor localPlayer = LMMonoSignleton<GameManager>.GetInstance().GetActor();

        if (localPlayer == null)
        {
            Debug.Log("actor is null!");
            return;
        }

        PlayerSystem playerSys = localPlayer.GetSubSystem<PlayerSystem>();

        if (playerSys == null)
        {
            Debug.Log("PlayerSys is null!");
            return;
        }

        PlayInfoData playInfoData = localPlayer.GetPlayInfoData();
        if (playInfoData == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }

        // Queries achievements of the invitation type for the local player's UUID.
        playerSys.SendQueryAchievementRequest(playInfoData.mUUID, GSProto.enAchievementItemType.enAchievementItemType_Invitation);
    }

    //-------------------------------------------------------------------------
    void HandleSetCell(LMBaseCellScript cell)
    {
        Actor localPlayer = LMMonoSignleton<GameManager>.GetInstance().GetActor();

        if (localPlayer == null)
        {
            Debug.Log("actor is null!");
            return;
        }

        // Flattens the cell position row by row, e.g. row 2, column 1 with 3 cached columns gives
        // index 7.
        int index = cell.mRow * (mGrid.mCacheCol) + cell.mCol;
        WildInvitationFriendItemScript item = cell.GetComponent<WildInvitationFriendItemScript>();

        if (item != null)
        {
            // Indices past the gathered friends, which include the spare cells, are passed null.
            if (index > mInviteFriendList.Count - 1)
            {
                item.SetDisPlay(null);
            }
            else
            {
                if (mInviteFriendList.Count == 0)
                {
                    item.SetDisPlay(null);
                }
                else
                {
                    item.SetDisPlay(mInviteFriendList[index]);
                }
            }
        }
    }

    //-------------------------------------------------------------------------
    public void OnInviteFriendClick()
    {
        // The typed code is upper-cased before it is compared with the own code and before it is
        // sent.
        string inviteCode = mInput.value.ToUpper();

        Actor localPlayer = LMMonoSignleton<GameManager>.GetInstance().GetActor();

        if (localPlayer == null)
        {
            Debug.Log("actor is null!");
            return;
        }

        PlayerSystem playerSys = localPlayer.GetSubSystem<PlayerSystem>();

        if (playerSys == null)
        {
            Debug.Log("PlayerSys is null!");
            return;
        }

        PlayInfoData playInfoData = localPlayer.GetPlayInfoData();
        if (playInfoData == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }

        // Entering one's own code is refused with a warning tip.
        if (inviteCode == playInfoData.mInvitationCode)
        {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_HELP_1),
                                                              null, 3f, TipsType.Warn);
            return;
        }

        // Only players below level 10 may submit a code; players at level 10 or above get a
        // warning tip instead.
        if (playInfoData.mPlayerLevel < 10)
        {
            playerSys.SendSaveInvitation(inviteCode);
        }
        else
        {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_HELP_2),
                                                              null, 3f, TipsType.Warn);
        }
    }

    //-------------------------------------------------------------------------
    public void OnShareInvitationCode()
    {
        string homesite = LMMonoSignleton<LoginManager>.GetInstance().GetHomeSiteUrl();

        // The share text is the localized template with the own code filled in, followed by a
        // space and the home site URL.
        string text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_SEND_DES), minvitationCode) + " " + homesite;
        LMMonoSignleton<UnityShareManager>.GetInstance().ShareScreenshotWithText(text);
        LMMonoSignleton<LoginManager>.GetInstance().mPauseTime = System.DateTime.Now;
    }

    //-------------------------------------------------------------------------
    void OnDestroy()
    {
        // Stops a pending delayed SendAchievementQuery so it cannot run on a destroyed panel.
        CancelInvoke();

        // Detaches from the grid event before the grid reference is dropped.
        mGrid.onSetCell -= HandleSetCell;
        mGrid = null;
        mInviteAchievementList.Clear();
        mInviteAchievementList = null;
        mInviteFriendList.Clear();
        mInviteFriendList = null;
        inviteFriend.Clear();
        inviteFriend = null;

        for (int i = 0; i < mInvitationRewardItems.Length; i++)
        {
            mInvitationRewardItems[i] = null;
        }
        invitationCode = null;
        mInput = null;
        minvitationCode = null;

        // GetInstanceWithoutCreate keeps teardown from creating an event manager; when none
        // exists, there is nothing to unsubscribe.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandlePlayerInfoRefresh);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENT_RECEIVE, HandleAchievementReceiveEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT, HandlePlayerRefreshAchievementEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_INPUT_INVITATIONCODE_REWAED, HandleInputInvitationCodeRewaedEvent);
        }
    }

}
