/*
 * Fills one team panel of the battle room. SetDisplay sets the A or B team title, only in versus
 * mode, then passes player entries to the slot widgets by position. BattlePlayerItem copies a room
 * member's owner flag, id, name, side and cup score. It takes either the individual segment or the
 * team segment as the rank, depending on the current fight rule.
 */
using System.Collections.Generic;
using UnityEngine;
using GSProto;

public class UIOnBattleInfo : MonoBehaviour
{
    public UILabel mTitle;
    public UIOnBattleInfoItem[] mOnBattleInfoItemArray;

    void OnDestroy()
    {
        mTitle = null;

        for (int i = 0; i < mOnBattleInfoItemArray.Length; i++)
        {
            mOnBattleInfoItemArray[i] = null;
        }
        mOnBattleInfoItemArray = null;


    }
    public void SetDisplay(bool bVs, List<BattlePlayerItem> data,bool bLeft)
    {
        if (bVs)
        {
            if (bLeft)
            {
                mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_A_TEAM);//"TEAM A";
            }
            else
            {
                mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_B_TEAM);//"TEAM B";
            }
        }
        // With no data the title is still set, but the slots keep what they showed before.
        if (data == null)
        {
            return;
        }
        // Each slot reads data[index], so a list shorter than the slot array throws partway
        // through.
        for (int index = 0; index < mOnBattleInfoItemArray.Length; index++)
        {
            mOnBattleInfoItemArray[index].SetDisplay(data[index]);
        }
    }
}
/// <summary>
/// 对战队员信息
/// </summary>
public class BattlePlayerItem
{
    public int mIndex = 0;
    public int mDuanweiID = 0;
    public string mName;
    public int mScore;
    public bool mAdd;
    public bool mIsOwner = false;
    public int mMemberID;    
    public int mSide;

    public BattlePlayerItem(RoomMember roomMember)
    {
        // A null member leaves every field at its default: index and rank 0, name null, not owner.
        if (roomMember != null)
        {
            mIsOwner = roomMember.bOwner;
            mMemberID = roomMember.iMemberID;
            // The Radom, OnePKOne, Survive, StarFight and BossFight rules take the individual
            // segment.
            if(LoginManager.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Radom ||
                LoginManager.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne ||
                LoginManager.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive ||
                LoginManager.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight ||
                LoginManager.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
            {
                mDuanweiID = roomMember.segmentInfo.iSegment;
            }
            else if(LoginManager.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team ||
                    LoginManager.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship ||
                    LoginManager.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense ||
                    LoginManager.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship ||
                    LoginManager.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander||
                    LoginManager.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer)
            {
                mDuanweiID = roomMember.segmentInfo.iTeamSegment;
            }
            
            // segmentInfo is read for every member, whatever the rule.
            mScore = roomMember.segmentInfo.iCup;
            mName = roomMember.strName;
            mSide = roomMember.iSide;
        }

    }


}
