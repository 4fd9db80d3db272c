/*
 * Draws one group cell: a numbered title, up to fightGroupPlayerItems.Length member slots with the
 * group's director first, and a championship state that may count down once per second. SetDisPlay
 * either fills the cell from a TeamGroup or, with bNoTeam, shows an empty numbered slot. When the
 * countdown ends, the cell asks FightTeamSystem to resend the group list for the stored team UUID.
 * OnInvitationClick lets only the director open the invite window for this group.
 */
using System;
using System.Collections.Generic;
using FenbeNex;
using UnityEngine;
public class UIFightTeamGroupItem: LMBaseCellScript
{
    public UIFightGroupPlayerItem[] fightGroupPlayerItems;
    public UILabel mLabelName;
    public GameObject mTeamStateObj;
    public GameObject mTeamNoChampionShipObj;
    public GameObject mTeamChampionShipObj;
    public UILabel mLabelChampionShip;
    GSProto.TeamGroup mData = null;
    private int mIndex;

    /// <summary>
    /// Seconds left in the championship countdown; UpdateChampionTime decrements it.
    /// </summary>
    private int mChampionTime = 0;
    //是否自己战队
    private bool mIsSelf = true;
    private string mStrTeamUUID = string.Empty;
    public void SetDisPlay(GSProto.TeamGroup data,string strTeamUUID, int iIndex,bool bNoTeam = false)
    {
        if (!bNoTeam)
        {
            if (null != data)
            {
                mIndex = iIndex;
                // Titles are numbered from 1: index 0 shows the localized text followed by 1.
                mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_GROUP_ITEMDES) + (mIndex+1);
               
                mData = data;
                //将队长放到最前面
                List<GSProto.TeamGroupMember> noDirectorMembers = new List<GSProto.TeamGroupMember>();
                List<GSProto.TeamGroupMember> directorMembers = new List<GSProto.TeamGroupMember>();
                // Splits the members into those whose strUUID equals strDirectorUUID and the rest,
                // keeping the original order within each part. It then appends the rest, so the
                // director comes first.
                for (int i = 0; i < mData.stTeamGroupMember.Count; ++i)
                {
                    if (mData.stTeamGroupMember[i].strUUID == data.strDirectorUUID)
                    {
                        directorMembers.Add(mData.stTeamGroupMember[i]);
                    }
                    else
                    {
                        noDirectorMembers.Add(mData.stTeamGroupMember[i]);
                    }
                }

                //加入队长
                directorMembers.AddRange(noDirectorMembers);
                mStrTeamUUID = strTeamUUID;
                bool isSelf = false;
                Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (null == actor)
                {
                    Debug.Log("actor is null");
                }
                PlayInfoData playInfoData = actor.GetPlayInfoData();
                if (null == playInfoData)
                {
                    Debug.Log("playInfoData is null");
                }
                // isSelf becomes true when the local player's UUID is among this group's members,
                // and it is passed to every filled slot.
                for (int i = 0; i < directorMembers.Count;++i)
                {
                    if (playInfoData.mUUID == directorMembers[i].strUUID)
                    {
                        isSelf = true;
                        break;
                    }
                }
                // Slots beyond the member count get null data with isSelf true. Members beyond the
                // number of slots are not shown.
                for (int i = 0; i < fightGroupPlayerItems.Length; ++i)
                {
                    if (i < directorMembers.Count)
                    {
                        fightGroupPlayerItems[i].SetDisPlay(directorMembers[i], false, data.strDirectorUUID, data.strGroupID, mStrTeamUUID, bNoTeam, isSelf);
                    }
                    else
                    {
                        fightGroupPlayerItems[i].SetDisPlay(null, false, data.strDirectorUUID, data.strGroupID, mStrTeamUUID, bNoTeam, true);
                    }
                }
            }
            if (data.bIsChampionship)
            {
                mChampionTime = data.iChampionshipTime;
                if (mChampionTime > 0)
                {
                    // Cancelling first stops any timer left from an earlier SetDisPlay call, so
                    // only one countdown runs. The first tick fires immediately.
                    CancelInvoke();
                    InvokeRepeating("UpdateChampionTime", 0, 1);
                }
                else
                {
                    mLabelChampionShip.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_GROUP_STATE1);
                }
                mTeamNoChampionShipObj.SetActive(false);
                mTeamChampionShipObj.SetActive(true);
            }
            else
            {
                mTeamNoChampionShipObj.SetActive(true);
                mTeamChampionShipObj.SetActive(false);
            }
            mTeamStateObj.SetActive(true);
        }
        else
        {
            // Empty slot: the championship state is hidden and every player slot is cleared with
            // empty IDs.
            mTeamStateObj.SetActive(false);
            mIndex = iIndex;
            mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_GROUP_ITEMDES) + (mIndex + 1);
            for (int i = 0; i < fightGroupPlayerItems.Length; ++i)
            {
                fightGroupPlayerItems[i].SetDisPlay(null, false, string.Empty, string.Empty, string.Empty, bNoTeam, true);
            }
        }
    }
    void UpdateChampionTime()
    {
        // The counter is decremented before formatting, so a start of 125 shows 124 on the first
        // tick.
        if (mChampionTime > 0)
        {
            mChampionTime -= 1;
            string championText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_GROUP_STATE3);
            int minute = mChampionTime;
            int second = 0;
            int tmp = 0;

            // For 124: tmp = 4, minute becomes 2, and second = 2 % 60 = 2, so the format gets 2
            // and then 4 as its arguments.
            tmp = minute % 60;
            minute /= 60;
            second = minute % 60;
          
            mLabelChampionShip.text = string.Format(championText,second,tmp);
        }
        else
        {
            // Runs on the tick after the counter reaches zero: it shows the state text, requests a
            // fresh group list and stops the timer. If the actor or subsystem is missing, it
            // returns before CancelInvoke, so the next tick tries again.
            mLabelChampionShip.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_GROUP_STATE1);
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (null == actor)
            {
                Debug.Log("actor is null");
                return;
            }
            FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();
            if (null == fightTeamSys)
            {
                Debug.Log("fightTeamSys is null");
                return;
            }
            fightTeamSys.SendGroupListRequest(mStrTeamUUID);
            CancelInvoke();
        }
    }
    //弹出邀请好友的界面
    public void OnInvitationClick()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null == actor)
        {
            Debug.Log("actor is null");
            return;
        }
        PlayInfoData playInfoData = actor.GetPlayInfoData();
        if (null == playInfoData)
        {
            Debug.Log("playInfoData is null");
            return;
        }

        //是队长才能邀请
        if (mData.strDirectorUUID == playInfoData.mUUID)
        {
            LMMonoSignleton<UIFightGroupInvitationSgl>.GetInstance().Open(mData.strGroupID);
        }
    
    }

    void OnDestroy()
    {
        // The timer is cancelled before the label is released, so UpdateChampionTime does not run
        // against a cleared reference.
        CancelInvoke();
        mData = null;
        for (int i = 0; i < fightGroupPlayerItems.Length; ++i)
        {
            fightGroupPlayerItems[i] = null;
        }
        fightGroupPlayerItems = null;
        mLabelName = null;
        mTeamStateObj = null;
        mTeamNoChampionShipObj = null;
        mTeamChampionShipObj = null;
        mLabelChampionShip = null;
        base.OnDestroy();
    }
}
