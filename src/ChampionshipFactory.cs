/*
 * Loads championship definitions and award rows from game data, then answers lookups: definitions
 * by ID through a dictionary, awards by scanning the row list. Initlize must run first; before
 * that, lookups by ID return null and player-created lists are empty.
 */
using System.Collections.Generic;
using GSProto;
using FenbeNex;

public class ChampionshipFactory : LMMonoSignleton<ChampionshipFactory>
{
    public enum CreateType
    {
        Offical = 1,//1官方的
        Player = 2,//2玩家的
    };

    Dictionary<int, ChampionshipItem> mChampionshipItemDic = new Dictionary<int, ChampionshipItem>();
    List<ChampionshipAwardItem> mChampionshipAwardItemList = new List<ChampionshipAwardItem>();

    public void Initlize()
    {
        LMMonoSignleton<GameRes>.GetInstance().LoadData<Championship, ChampionshipItem>("Championship", false, true);
        List<ChampionshipItem> dataList = LMMonoSignleton<GameRes>.GetInstance().GetData<ChampionshipItem>();
        if (dataList != null)
        {
            for (int i = 0; i < dataList.Count; ++i)
            {
                // A later row with a repeated ID overwrites the earlier one.
                mChampionshipItemDic[dataList[i].mID] = dataList[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<ChampionshipAward, ChampionshipAwardItem>("ChampionshipAward", false, true);
        mChampionshipAwardItemList = LMMonoSignleton<GameRes>.GetInstance().GetData<ChampionshipAwardItem>();
    }

    public ChampionshipItem GetChampionshipItem(int iID)
    {
        ChampionshipItem tmpItem = null;
        if (mChampionshipItemDic.ContainsKey(iID))
        {
            mChampionshipItemDic.TryGetValue(iID, out tmpItem);
        }
        return tmpItem;
    }

    /// <summary>
    /// Scans every row without stopping, so when several rows share the size and rank, the last one
    /// wins; returns null if none match.
    /// </summary>
    public ChampionshipAwardItem GetChampionshipAwardItem(int sizeID,int rank)
    {
        ChampionshipAwardItem tmpItem = null;
        foreach (ChampionshipAwardItem item in mChampionshipAwardItemList)
        {
            if (item.mSizeID == sizeID && item.mRank == rank)
            {
                tmpItem = item;
            }
        }

        return tmpItem;
    }

    /// <summary>
    /// Keeps only definitions whose create type is 2; order follows dictionary enumeration.
    /// </summary>
    public List<ChampionshipItem> GetPlayerCreateChampionshipItemList()
    {
        List<ChampionshipItem> tmpList = new List<ChampionshipItem>();
        foreach (ChampionshipItem item in mChampionshipItemDic.Values)
        {
            if (item.mCreateType == (int)CreateType.Player)
            {
                tmpList.Add(item);
            }
        }
        return tmpList;
    }
}
