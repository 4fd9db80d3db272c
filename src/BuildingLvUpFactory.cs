/*
 * Holds building upgrade rows keyed by building ID. It answers whether a building can be upgraded,
 * which prerequisites are still missing, and how many diamonds an upgrade costs. IsCanUpgrade
 * checks the resource cost against the player's iron and source totals, then asks LevelNeedList
 * for unmet prerequisites. Cost strings use their first '|' segment in base map mode and their
 * second otherwise. Diamond costs divide an amount by a ratio from global settings, rounding up.
 */
using System;
using System.Collections.Generic;
using GSProto;
using FenbeNex;
using UnityEngine;

public class BuildingLvUpFactory : LMMonoSignleton<BuildingLvUpFactory>
{
    private Dictionary<int, BuildingLvUpItem> mBuildingLvUpItemDic = new Dictionary<int, BuildingLvUpItem>();

    public void Initlize()
    {
        LMMonoSignleton<GameRes>.GetInstance().LoadData<BuildingLvUp, BuildingLvUpItem>("BuildingLvUp", false, true);
        List<BuildingLvUpItem> dataList = LMMonoSignleton<GameRes>.GetInstance().GetData<BuildingLvUpItem>();
        if (dataList != null)
        {
            for (int i = 0; i < dataList.Count; ++i)
            {
                // Keyed by mBuildingId, so a repeated building ID keeps the last row.
                mBuildingLvUpItemDic[dataList[i].mBuildingId] = dataList[i];
            }
        }
    }

    public BuildingLvUpItem BuildingLvUpItem(int id)
    {
        BuildingLvUpItem tmpItem = null;

        if (mBuildingLvUpItemDic.ContainsKey(id))
        {
            mBuildingLvUpItemDic.TryGetValue(id, out tmpItem);
        }

        return tmpItem;
    }

    /// <summary>
    /// Returns false when there is no row, when mNextBuildingId is 0, when a required resource is
    /// short, or when any prerequisite is unmet. With no local actor, the resource checks are
    /// skipped.
    /// </summary>
    public bool IsCanUpgrade(int blockID)
    {
        BuildingLvUpItem Item = BuildingLvUpItem(blockID);
        if (Item == null || Item.mNextBuildingId == 0)
        {
            return false;
        }
        List<AwardUnit> LvUpNeedList;
        // A '|' in the need string gives separate cost lists, the first for base mode and the
        // second for other modes; without one, the whole string is used in both modes.
        string[] LvUpNeedArry = BuildingLvUpItem(blockID).mBuildingLvUpNeed.Split('|');
        if(LvUpNeedArry.Length >1)
        {
            if(TileMapEditorManager.m_MapMode == eMapMode.eBMD_Base)
            {
                LvUpNeedList = ItemFactory.GetInstance().CSVStringToAwardUnitList(LvUpNeedArry[0]);
            }
            else
            {
                LvUpNeedList = ItemFactory.GetInstance().CSVStringToAwardUnitList(LvUpNeedArry[1]);
            }
        }else
        {
            LvUpNeedList = ItemFactory.GetInstance().CSVStringToAwardUnitList(BuildingLvUpItem(blockID).mBuildingLvUpNeed);
        }
        bool flag = true;
        Actor player = GameManager.GetInstance().GetActor();
        if (LvUpNeedList.Count > 0)
        {
            for (int i = 0; i < LvUpNeedList.Count; i++)
            {
                if (LvUpNeedList[i].iId == 9)// IRON
                {
                    if (player != null && player.GetIron() < LvUpNeedList[i].iVal)
                    {
                        return false;
                    }
                }
                else if(LvUpNeedList[i].iId == 10)//Source
                if (player != null && player.GetSource() < LvUpNeedList[i].iVal)
                {
                    return false;
                }
            }
        }
        // LevelNeedList returns an empty list when every prerequisite is met, so any entry means
        // something is missing.
        if(LevelNeedList(blockID).Count>0)
        {
            return false;
        }

        return flag;
    }

    /// <summary>
    /// Builds the prerequisite list for upgrading a building, then clears it if every entry is met.
    /// Callers get an empty list on success, or otherwise the full list with both met and unmet
    /// entries.
    /// </summary>
    public List<BuildingLevelNeed> LevelNeedList(int blockID)
    {
        Debug.Log("blockID"+blockID);
        bool flag =true;
        BuildingLvUpItem Item = BuildingLvUpFactory.GetInstance().BuildingLvUpItem(blockID);
        List<BuildingLevelNeed> blockList = new List<BuildingLevelNeed>();
        blockList.Clear();
        // For this building type, mLevelUpNeed holds a single base level, and the entry's blockId
        // carries that required level rather than a block ID.
        if (Item.mBuildingType == (int)enBuildingType.enAccumulate)
        {
            int baseLevel = TileMapEditorManager.GetInstance().BaseHandler.BaseParam.base_id;
            int needAvatarLevel = int.Parse(Item.mLevelUpNeed);
            if (baseLevel < needAvatarLevel)
            {
                BuildingLevelNeed need = new BuildingLevelNeed();//基地等级不足Level
                need.blockId = needAvatarLevel;
                need.isEnough = false;
                blockList.Add(need);
                flag = false;
            }
        }
        else
        {
            if (TileMapEditorManager.GetInstance().OriginAvailableTiles != null)
            {
                // Works on a copy of the available tile counts, so each listed block can use up
                // one unit without changing the manager's data.
                Dictionary<int, TileMapCell> dictTile = new Dictionary<int, TileMapCell>();
                foreach (TileMapCell tile in TileMapEditorManager.GetInstance().OriginAvailableTiles.Values)
                {
                    TileMapCell tempTileCell = new TileMapCell(tile.m_type, tile.m_num, false);
                    dictTile.Add(tile.m_type, tempTileCell);
                }
               
                // Each '#'-separated ID needs one tile of that type, and a repeated ID needs one
                // more. Example: with two 101 tiles, the need "0#101#101#101" meets the first two
                // 101 entries and not the third; 0 is unmet unless a type 0 tile exists.
                string[] blockIDArry = Item.mLevelUpNeed.Split('#');
                for (int i = 0; i < blockIDArry.Length; i++)//0#101#102
                {
                    if (blockIDArry[i] != string.Empty)
                    {
                        int blockIdInt = int.Parse(blockIDArry[i]);
                        if (dictTile.ContainsKey(blockIdInt))
                        {
                            // Removing the type at a count of 1 makes the next request for it
                            // fail.
                            if (dictTile[blockIdInt].m_num == 1)
                            {
                                dictTile.Remove(blockIdInt);
                            }
                            else if (dictTile[blockIdInt].m_num > 1)
                            {
                                dictTile[blockIdInt].m_num -= 1;
                            }
                            BuildingLevelNeed need = new BuildingLevelNeed();
                            need.blockId = blockIdInt;
                            need.isEnough = true;
                            blockList.Add(need);
                        }
                        else
                        {
                            BuildingLevelNeed need = new BuildingLevelNeed();
                            need.blockId = blockIdInt;
                            need.isEnough = false;
                            blockList.Add(need);
                            flag = false;
                        }
                    }
                }
            }
        }
        if(flag == true)
        {
            blockList.Clear();
        }
        return blockList;
    }

    /// <summary>
    /// 升级首先需要一定数量的钻石
    /// </summary>
    public int GetUpgradeNeedDiamondById(int blockID)
    {
        BuildingLvUpItem upItem = BuildingLvUpItem(blockID);
        // Without a row, this returns 1000000 in place of a computed cost.
        if (upItem == null)
            return 1000000;
        // mBuildingLvUpTime holds '|'-separated values. Base mode uses the first and other modes
        // the second, converted at the time ratio.
        string[] temp = upItem.mBuildingLvUpTime.Split('|');
        int timeNeed = 0;
        if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Base)
        {
           timeNeed = GetNeedDiamondByType(int.Parse(temp[0]), eChangeDiamondType.eTYPY_Time);
        }
        else
        {
            timeNeed = GetNeedDiamondByType(int.Parse(temp[1]), eChangeDiamondType.eTYPY_Time);
        }
        return timeNeed;
    }

	 //比例消耗
    public int GetNeedDiamondByType(int num, eChangeDiamondType type)
    {
        // Picks the global ratio for the type, then divides and rounds up. Example: 125 at ratio
        // 60 is 2 with remainder 5, giving 3.
        int radio = 0;
        if (type == eChangeDiamondType.eTYPY_Time)
        {

            radio = int.Parse(PlayerFactory.GetInstance().GetGlobalValue(enGlobal.KEY_DIAMOND_BUILDINGTIME));//时间
        }
        else if (type == eChangeDiamondType.eTYPY_Icon)
        {

            radio = int.Parse(PlayerFactory.GetInstance().GetGlobalValue(enGlobal.KEY_DIAMOND_BUILDINGSTEEL));//铁
        }
        else if (type == eChangeDiamondType.eTYPY_Source)
        {

            radio = int.Parse(PlayerFactory.GetInstance().GetGlobalValue(enGlobal.KEY_DIAMOND_BUILDINGEN));//石油
        }

        int iValue = (int)num / radio;
        int mtemp = (int)num % int.Parse(PlayerFactory.GetInstance().GetGlobalValue(enGlobal.KEY_DIAMOND_BUILDINGTIME));
        if (((int)num % radio) > 0)
        {
            iValue++;
        }
        return iValue;
    }

    public string GetTimeStr(int time)
    {
        string str = String.Empty;
        // Formats a count of seconds into localized text, choosing a template by which parts are
        // nonzero: hours with minutes, whole hours, minutes with seconds, whole minutes, or
        // seconds alone. Hours come from TotalHours, so 90000 seconds shows 25 hours, and seconds
        // are dropped once there are hours. Example: 3725 gives 1 hour and 2 minutes.
        TimeSpan ts = new TimeSpan(0, 0, time);
        if ((int)ts.TotalHours > 0)
        {
            if (ts.Minutes > 0)
            {
                str = string.Format(LocManager.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_COMP_REMAINTIME), (int)ts.TotalHours, ts.Minutes);
            }
            else
            {
                str = string.Format(LocManager.GetInstance().GetText(enLanguage.KEY_CHEST_HOUR), (int)ts.TotalHours);
            }
        }
        else
        {
            if (ts.Minutes > 0)
            {
                if (ts.Seconds > 0)
                {
                    str = string.Format(LocManager.GetInstance().GetText(enLanguage.KEY_FIGHT_NOITEM), ts.Minutes, ts.Seconds);
                }
                else
                {
                    str = string.Format(LocManager.GetInstance().GetText(enLanguage.KEY_LEVELUP_TIP11), ts.Minutes);
                }
            }
            else
            {
                str = string.Format(LocManager.GetInstance().GetText(enLanguage.KEY_FUNC_ONBATTLE_TIME), ts.Seconds);
            }
        }
        return str;
    }

}
