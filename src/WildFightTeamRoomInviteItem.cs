/*
 * Grid cell for a room invitation. It picks a mode label and a room capacity from the room's rule
 * number and room type, then shows the owner name and a current/capacity count. Accepting sends
 * the answer request through PlayerSystem. Accepting a rule 9 room is blocked with a tip for
 * players below the level read from the global table.
 */
using UnityEngine;
using GSProto;

public class WildFightTeamRoomInviteItem : LMBaseCellScript
{
    //房间模式
    public UILabel mLabelRoomModel;

    //房间名
    public UILabel mLabelRoomName;

    //成员数
    public UILabel mLabelNum;

    private TeamRoomList mData;

    public void SetDisPlay(TeamRoomList data)
    {
        mData = data;
        if (mData != null)
        {
            // The default capacity of 3 stays when no branch matches, and in that case the mode
            // label keeps its previous text.
            int PlayerNum = 3;

            // The first two checks are separate ifs, and the else-if chain starts at rule 9. None
            // of the chain's branches match a rule 5 or rule 10 team room, so the results set by
            // those first two ifs stand.
            if (mData.iRule == 5 && mData.iRoomType == (int)RoomType.en_Room_FightTeam)
            {
                PlayerNum = 3;
                mLabelRoomModel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_FIGHT_TEXT1);
            }
            if (mData.iRule == 10 && mData.iRoomType == (int)RoomType.en_Room_FightTeam)
            {
                // Rule 10 in a team room counts as a one-player room, so the count reads for
                // example 1/1.
                PlayerNum = 1;
                mLabelRoomModel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_FIGHT_TEXT1);
            }
            if (mData.iRule == 9 && mData.iRoomType == (int)RoomType.en_Room_FightTeam)
            {
                PlayerNum = 3;
                mLabelRoomModel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_FIGHT_TEXT1);
            }
            else if (mData.iRule == 1 && mData.iRoomType == (int)RoomType.en_Room_FightTeam)
            {
                PlayerNum = 3;
                mLabelRoomModel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_FIGHT_TEXT2);
            }
            else if (mData.iRule == 5 && mData.iRoomType == (int)RoomType.en_Room_Normal)
            {
                // Normal rooms with rules 5, 9, 7, 1 and 8 hold 6 players; rules 4 and 6 hold 10.
                PlayerNum = 6;
                mLabelRoomModel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_FIGHT_TEXT3);
            }
            else if (mData.iRule == 9 && mData.iRoomType == (int)RoomType.en_Room_Normal)
            {
                PlayerNum = 6;
                mLabelRoomModel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_FIGHT_TEXT3);
            }
            else if (mData.iRule == 7 && mData.iRoomType == (int)RoomType.en_Room_Normal)
            {
                PlayerNum = 6;
                mLabelRoomModel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_FIGHT_TEXT4);
            }
            else if (mData.iRule == 1 && mData.iRoomType == (int)RoomType.en_Room_Normal)
            {
                PlayerNum = 6;
                mLabelRoomModel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_FIGHT_TEXT5);
            }
            else if (mData.iRule == 4 && mData.iRoomType == (int)RoomType.en_Room_Normal)
            {
                PlayerNum = 10;
                mLabelRoomModel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_FIGHT_TEXT6);
            }
            else if (mData.iRule == 6 && mData.iRoomType == (int)RoomType.en_Room_Normal)
            {
                PlayerNum = 10;
                mLabelRoomModel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_FIGHT_TEXT7);
            }
            else if (mData.iRule == 8 && mData.iRoomType == (int)RoomType.en_Room_Normal)
            {
                PlayerNum = 6;
                mLabelRoomModel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_FIGHT_TEXT9);
            }
            else if (mData.iRule == 8 && mData.iRoomType == (int)RoomType.en_Room_FightTeam)
            {
                // A rule 8 team room holds 3 players, against 6 for a rule 8 normal room.
                PlayerNum = 3;
                mLabelRoomModel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_FIGHT_TEXT8);
            }
            mLabelRoomName.text = mData.strRoomOwnerName;

            // For example, two members in a normal rule 4 room show 2/10.
            mLabelNum.text = mData.iNowMember + "/" + PlayerNum;
        }
    }
    //接受邀请
    public void OnAnswerInviteClick()
    {
        Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mActor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        PlayerSystem mPlayerSys = mActor.GetSubSystem<PlayerSystem>();
        if (mPlayerSys == null)
        {
            Debug.Log("playerSys is null");
            return;
        }
        PlayInfoData mPlayData = mActor.GetPlayInfoData();
        // Only rule 9 rooms are gated. Below the unlock level, the tip shown depends on IsEditMap
        // for the DIY championship rule, and both branches return without sending.
        if (mData != null && mData.iRule == 9 &&
            mPlayData.mPlayerLevel < int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_EDITMAP_UNLOCKLEVEL)))
        {
            if (!mPlayerSys.IsEditMap(RoomGameRule.enRoomGameRule_DIYChampionship))
            {
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_10), null, 3, TipsType.Warn);
                return;
            }
            else
            {
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_13), null, 3, TipsType.Warn);
                return ;
            }
        }
     


        // Reached for every other rule, and for rule 9 at or above the unlock level. It reads
        // mData fields, so SetDisPlay must have run with non-null data.
        mPlayerSys.SendAnswerInvitationRequest(mData.iRoomID, mData.strSendUserUUID, mData.strRoomOwnerUUID);
    }

    private new void OnDestroy()
    {
        // The base cleanup runs before the fields are cleared.
        base.OnDestroy();
        this.mData = null;
        this.mLabelRoomModel = null;
        this.mLabelRoomName = null;
        this.mLabelNum = null;
    }
}
