/*
 * Loads the team flag, team cap, team group and chat expression tables through GameRes into
 * dictionaries and answers lookups on them. Initlize must run before any getter, and each getter
 * returns null for an unknown key. Team group rows are keyed by team level rather than id, which
 * curUpFightTeamGold relies on when it walks the levels upward. Chat expressions are keyed by a
 * string id. The class also turns a member-right value into localised job text through LocManager,
 * and the file defines a comparer that sorts team members by contribution.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FenbeNex;
using GSProto;

/// <summary>
/// 军团表工厂
/// </summary>
public class FightTeamFactory : LMMonoSignleton<FightTeamFactory>
{
    private Dictionary<int, TeamFlagItem> mTeamFlagItemDic = new Dictionary<int, TeamFlagItem>();
    private Dictionary<int, FightTeamCapItem> mTeamCapItemDic = new Dictionary<int, FightTeamCapItem>();
    private Dictionary<int, TeamGroupItem> mTeamGroupItemDic = new Dictionary<int, TeamGroupItem>();
    private Dictionary<string, ChatExpressionItem> mChatExpressItemDic = new Dictionary<string, ChatExpressionItem>();

	public FightTeamFactory()
    {
       
    }
   
    public void Initlize()
    {
        //军旗配置表
        LMMonoSignleton<GameRes>.GetInstance().LoadData<TeamFlag, TeamFlagItem>("TeamFlag", false, true);
        List<TeamFlagItem> FlagItemlst = LMMonoSignleton<GameRes>.GetInstance().GetData<TeamFlagItem>();
        if (FlagItemlst != null)
        {
            for (int i = 0; i < FlagItemlst.Count; ++i)
            {
                // A later row with the same mID replaces the earlier one.
                mTeamFlagItemDic[FlagItemlst[i].mID] = FlagItemlst[i];
            }
        }
        //军级配置表
        LMMonoSignleton<GameRes>.GetInstance().LoadData<FightTeamCap, FightTeamCapItem>("FightTeamCap", false, true);
        List<FightTeamCapItem> TeamCapItemlst = LMMonoSignleton<GameRes>.GetInstance().GetData<FightTeamCapItem>();
        if (TeamCapItemlst != null)
        {
            for (int i = 0; i < TeamCapItemlst.Count; ++i)
            {
                mTeamCapItemDic[TeamCapItemlst[i].mID] = TeamCapItemlst[i];
            }
        }

        //军团财富配置表
        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.TeamGroup, TeamGroupItem>("TeamGroup", false, true);
        List<TeamGroupItem> TeamGroupItemlst = LMMonoSignleton<GameRes>.GetInstance().GetData<TeamGroupItem>();
        if (TeamGroupItemlst != null)
        {
            for (int i = 0; i < TeamGroupItemlst.Count; ++i)
            {
                // Keyed by mFightTeamLevel, so GetTeamGroupItem takes a level, and two rows for
                // one level leave only the last.
                mTeamGroupItemDic[TeamGroupItemlst[i].mFightTeamLevel] = TeamGroupItemlst[i];
            }
        }
        //聊天表情表
        LMMonoSignleton<GameRes>.GetInstance().LoadData<ChatExpression, ChatExpressionItem>("ChatExpression", false, true);
        List<ChatExpressionItem> ChatExpressionItemlst = LMMonoSignleton<GameRes>.GetInstance().GetData<ChatExpressionItem>();
        if (ChatExpressionItemlst != null)
        {
            for (int i = 0; i < ChatExpressionItemlst.Count; ++i)
            {
                mChatExpressItemDic[ChatExpressionItemlst[i].mExpressionID] = ChatExpressionItemlst[i];
            }
        }
    }

    public List<ChatExpressionItem> GetChatExpressionItemList()
    {
        // A fresh copy of the values, so the caller may change the list without touching the
        // dictionary.
        List<ChatExpressionItem> lstChatExpressItem = new List<ChatExpressionItem>(mChatExpressItemDic.Values);
        return lstChatExpressItem;
    }

   public ChatExpressionItem GetChatExpressionItem(string iChatExpressionID)
   {

       ChatExpressionItem temp = null;
       if (mChatExpressItemDic.ContainsKey(iChatExpressionID))
       {
           mChatExpressItemDic.TryGetValue(iChatExpressionID, out temp);
       }
       return temp;
   }

   public TeamFlagItem GetTeamFlagItem(int iFlagID)
   {
       TeamFlagItem temp = null;
       if (mTeamFlagItemDic.ContainsKey(iFlagID))
       {
           mTeamFlagItemDic.TryGetValue(iFlagID, out temp);
       }
       return temp;
   }

   public FightTeamCapItem GetTeamCapItem(int iTeamCapID)
   {
       FightTeamCapItem temp = null;
       if (mTeamCapItemDic.ContainsKey(iTeamCapID))
       {
           mTeamCapItemDic.TryGetValue(iTeamCapID, out temp);
       }
       return temp;
   }

   public TeamGroupItem GetTeamGroupItem(int iTeamLevel)
   {
       TeamGroupItem temp = null;
       if (mTeamGroupItemDic.ContainsKey(iTeamLevel))
       {
           mTeamGroupItemDic.TryGetValue(iTeamLevel, out temp);
       }
       return temp;
   }

   /// <summary>
   /// Adds the mUpCost of each level from 1 up to iFightTeamLevel - 1 and returns iTotalGold minus
   /// that sum. A level with no row is skipped, and the first row with cost 0 ends the sum.
   /// Example: at level 3, with costs 100 and 200 for levels 1 and 2 and an iTotalGold of 500, the
   /// result is 500 - 300 = 200. Level 1 or lower returns iTotalGold unchanged.
   /// </summary>
   public int curUpFightTeamGold(int iFightTeamLevel, int iTotalGold)
   {
       int iCostGold = 0;
       for (int i = 1; i < iFightTeamLevel; ++i)
       {
           TeamGroupItem oItem = GetTeamGroupItem(i);
           if (oItem != null)
           {
               if (oItem.mUpCost != 0)
               {
                   iCostGold += oItem.mUpCost;
               }
               else
               {
                   // A zero cost stops the walk, so the costs of higher levels are not added.
                   break;
               }
           }
       }
       // Goes negative when the summed cost exceeds iTotalGold.
       iCostGold = iTotalGold - iCostGold;
       return iCostGold;
   }

   public List<TeamFlagItem> GetTeamFlagItemList()
   {
       // Same copy rule as the chat list; the order follows the dictionary's enumeration.
       List<TeamFlagItem> lstTeamFlagItem = new List<TeamFlagItem>(mTeamFlagItemDic.Values);
       return lstTeamFlagItem;
   }

    public string GetJobNameByType(TeamMemberRight rightType)
    {
        // A right with no case here yields an empty string.
        string ret = string.Empty;
        switch (rightType)
        { 
            case TeamMemberRight.en_Right_Captain:
                ret = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_JOB_CAPTAIN);
                break;
            case TeamMemberRight.en_Right_ViceCaptain:
                ret = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_JOB_VICE_CAPTAIN);
                break;
            case TeamMemberRight.en_Right_Member:
                ret = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_JOB_MEMBER);
                break;
            case TeamMemberRight.en_Right_Elder:
                ret = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_JOB_ELDER);
                break;
        }
        return ret;
    }
}

//军团贡献比较器
public class CompareFightTeamMemberByOwn : IComparer<TeamMember>
{
    /// <summary>
    /// The parameters are swapped so higher total contribution sorts first. Equal values return 0,
    /// so the order of ties is not fixed.
    /// </summary>
    public int Compare(TeamMember b, TeamMember a)
    {
        // Both members must be non-null, since their fields are read directly.
        if (a.iTotalContribution > b.iTotalContribution)
        {
            return 1;
        }
        else if (a.iTotalContribution < b.iTotalContribution)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
}
