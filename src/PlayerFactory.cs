/*
 * Loads a set of configuration tables through GameRes, indexes each one by its key field in a
 * private dictionary, and answers lookups from those dictionaries. Initlize must run before any
 * getter. Until then the dictionaries are empty, so the keyed getters find nothing and the
 * list-based experience and season methods have no rows to index. Keyed getters return null, or a
 * default value, when a key is absent. The level and season methods walk rows in order and assume
 * the rows ascend. Returned lists are fresh copies that callers can change freely.
 */
using UnityEngine;
using System.Collections.Generic;
using FenbeNex;


/// <summary>
/// 玩家信息工厂
/// </summary>
public class PlayerFactory : LMMonoSignleton<PlayerFactory>
{
    /// <summary>
    /// 全局表字典
    /// </summary>
    Dictionary<int, GlobalItem> mGlobalItemDic = new Dictionary<int, GlobalItem>();

    /// <summary>
    /// 头像表字典
    /// </summary>
    Dictionary<int, HeadPortraitItem> mHeadPortraitItemDic = new Dictionary<int, HeadPortraitItem>();
    /// <summary>
    /// 成就表字典
    /// </summary>
    Dictionary<int, AchievementItem> mAchievementItemDic = new Dictionary<int, AchievementItem>();
    /// <summary>
    /// 七天领奖表字典
    /// </summary>
    Dictionary<int, SevenDayAwardItem> mSevenDayAwardItemDic = new Dictionary<int, SevenDayAwardItem>();
    /// <summary>
    /// 省份表字典
    /// </summary>
    Dictionary<string, ProvinceItem> mProvinceItemDic = new Dictionary<string, ProvinceItem>();


    /// <summary>
    /// 玩家经验等级表字典
    /// </summary>
    Dictionary<int, ExpItem> mExpItemDic = new Dictionary<int, ExpItem>();
    /// <summary>
    /// Holds the Exp rows in load order next to mExpItemDic, because the level and experience
    /// conversions work by row position. Initlize replaces it with whatever GetData returns, which
    /// can be null.
    /// </summary>
    List<ExpItem> mExpItemList = new List<ExpItem>();

    /// <summary>
    /// 战力经验表字典
    /// </summary>
    Dictionary<int, FightExpItem> mFightExpItemDic = new Dictionary<int, FightExpItem>();

    /// <summary>
    /// 功能开启表字典
    /// </summary>
    Dictionary<int, FunctionOpenItem> mFunctionOpenItemDic = new Dictionary<int, FunctionOpenItem>();

    /// <summary>
    /// 立柱表字典
    /// </summary>
    Dictionary<int, GameColumnItem> mGameColumnItemDic = new Dictionary<int, GameColumnItem>();

    /// <summary>
    /// 地图表字典
    /// </summary>
    Dictionary<int, MapItem> mMapItemDic = new Dictionary<int, MapItem>();
    /// <summary>
    /// 模式表字典
    /// </summary>
    Dictionary<int, ModelItem> mModelItemDic = new Dictionary<int, ModelItem>();

    /// <summary>
    /// 游戏入口表字典
    /// </summary>
    Dictionary<int, GameEntryItem> mGameEntryItemDic = new Dictionary<int, GameEntryItem>();

    /// <summary>
    /// 规则表字典
    /// </summary>
    Dictionary<int, ruleItem> mRuleItemDic = new Dictionary<int, ruleItem>();

    /// <summary>
    /// 赛季积分等级表
    /// </summary>
    Dictionary<int, SeasonPointlevelItem> mSeasonPointlevelDic = new Dictionary<int, SeasonPointlevelItem>();

    /// <summary>
    /// 模式活动表
    /// </summary>
    Dictionary<int, Model_EventItem> mModelEventDic = new Dictionary<int, Model_EventItem>();
    
    /// <summary>
    /// 积木图标
    /// </summary>
    Dictionary<int, ElementIconItem> mBlockDic = new Dictionary<int, ElementIconItem>();

    /// <summary>
    /// Every table goes through the same steps: LoadData is called with the table name, GetData
    /// returns its rows, and each row is stored in that table's dictionary. A null row list leaves
    /// the dictionary empty. A repeated key keeps the later row, because the indexer overwrites.
    /// Province is keyed by mProvinceEN, Achievement by mAchievementID, SevenDayAward by mDayID,
    /// SeasonPointlevel by mSeasonPointLevel and ElementIcon by mBlockID; the other tables use mID.
    /// </summary>
    public void Initlize()
    {
        LMMonoSignleton<GameRes>.GetInstance().LoadData<Global, GlobalItem>("Global", false, true);

        List<GlobalItem> globalItem = LMMonoSignleton<GameRes>.GetInstance().GetData<GlobalItem>();
        if (globalItem != null)
        {
            for (int i = 0; i < globalItem.Count; i++)
            {
                mGlobalItemDic[globalItem[i].mID] = globalItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<HeadPortrait, HeadPortraitItem>("HeadPortrait", false, true);

        List<HeadPortraitItem> headPortraitItem = LMMonoSignleton<GameRes>.GetInstance().GetData<HeadPortraitItem>();
        if (headPortraitItem != null)
        {
            for (int i = 0; i < headPortraitItem.Count; i++)
            {
                mHeadPortraitItemDic[headPortraitItem[i].mID] = headPortraitItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<Achievement, AchievementItem>("Achievement", false, true);

        List<AchievementItem> achievementItem = LMMonoSignleton<GameRes>.GetInstance().GetData<AchievementItem>();
        if (achievementItem != null)
        {
            for (int i = 0; i < achievementItem.Count; i++)
            {
                mAchievementItemDic[achievementItem[i].mAchievementID] = achievementItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<SevenDayAward, SevenDayAwardItem>("SevenDayAward", false, true);

        List<SevenDayAwardItem> sevenDayAwardItem = LMMonoSignleton<GameRes>.GetInstance().GetData<SevenDayAwardItem>();
        if (sevenDayAwardItem != null)
        {
            for (int i = 0; i < sevenDayAwardItem.Count; i++)
            {
                mSevenDayAwardItemDic[sevenDayAwardItem[i].mDayID] = sevenDayAwardItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<Province, ProvinceItem>("Province", false, true);

        List<ProvinceItem> provinceItem = LMMonoSignleton<GameRes>.GetInstance().GetData<ProvinceItem>();
        if (provinceItem != null)
        {
            for (int i = 0; i < provinceItem.Count; i++)
            {
                mProvinceItemDic[provinceItem[i].mProvinceEN] = provinceItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.Exp, ExpItem>("Exp", false, true);

        List<ExpItem> expItem = LMMonoSignleton<GameRes>.GetInstance().GetData<ExpItem>();
        mExpItemList = expItem;
        if (expItem != null)
        {
            for (int i = 0; i < expItem.Count; i++)
            {
                mExpItemDic[expItem[i].mID] = expItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.FightExp, FightExpItem>("FightExp", false, true);

        List<FightExpItem> fightExpItem = LMMonoSignleton<GameRes>.GetInstance().GetData<FightExpItem>();
        if (fightExpItem != null)
        {
            for (int i = 0; i < fightExpItem.Count; i++)
            {
                mFightExpItemDic[fightExpItem[i].mID] = fightExpItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<FunctionOpen, FunctionOpenItem>("FunctionOpen", false, true);

        List<FunctionOpenItem> functionOpenItem = LMMonoSignleton<GameRes>.GetInstance().GetData<FunctionOpenItem>();
        if (functionOpenItem != null)
        {
            for (int i = 0; i < functionOpenItem.Count; i++)
            {
                mFunctionOpenItemDic[functionOpenItem[i].mID] = functionOpenItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<GameColumn, GameColumnItem>("GameColumn", false, true);

        List<GameColumnItem> gameColumnItem = LMMonoSignleton<GameRes>.GetInstance().GetData<GameColumnItem>();
        if (gameColumnItem != null)
        {
            for (int i = 0; i < gameColumnItem.Count; i++)
            {
                mGameColumnItemDic[gameColumnItem[i].mID] = gameColumnItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<Map, MapItem>("Map", false, true);

        List<MapItem> mapItem = LMMonoSignleton<GameRes>.GetInstance().GetData<MapItem>();
        if (mapItem != null)
        {
            for (int i = 0; i < mapItem.Count; i++)
            {
                mMapItemDic[mapItem[i].mID] = mapItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<Model, ModelItem>("Model", false, true);


        List<ModelItem> modelItem = LMMonoSignleton<GameRes>.GetInstance().GetData<ModelItem>();
        if (modelItem != null)
        {
            for (int i = 0; i < modelItem.Count; i++)
            {
                mModelItemDic[modelItem[i].mID] = modelItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<GameEntry, GameEntryItem>("GameEntry", false, true);

        List<GameEntryItem> gameEntryItem = LMMonoSignleton<GameRes>.GetInstance().GetData<GameEntryItem>();
        if (gameEntryItem != null)
        {
            for (int i = 0; i < gameEntryItem.Count; i++)
            {
                mGameEntryItemDic[gameEntryItem[i].mID] = gameEntryItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<rule, ruleItem>("rule", false, true);

        List<ruleItem> ruleItem = LMMonoSignleton<GameRes>.GetInstance().GetData<ruleItem>();
        if (ruleItem != null)
        {
            for (int i = 0; i < ruleItem.Count; i++)
            {
                mRuleItemDic[ruleItem[i].mID] = ruleItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<SeasonPointlevel, SeasonPointlevelItem>("SeasonPointlevel", false, true);

        List<SeasonPointlevelItem> seasonPointlevelItem = LMMonoSignleton<GameRes>.GetInstance().GetData<SeasonPointlevelItem>();
        if (seasonPointlevelItem != null)
        {
            for (int i = 0; i < seasonPointlevelItem.Count; i++)
            {
                mSeasonPointlevelDic[seasonPointlevelItem[i].mSeasonPointLevel] = seasonPointlevelItem[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<Model_Event, Model_EventItem>("Model_Event", false, true);

        List<Model_EventItem> model_eventItem = LMMonoSignleton<GameRes>.GetInstance().GetData<Model_EventItem>();
        if (model_eventItem != null)
        {
            for (int i = 0; i < model_eventItem.Count; i++)
            {
                mModelEventDic[model_eventItem[i].mID] = model_eventItem[i];
            }
        }
        
        LMMonoSignleton<GameRes>.GetInstance().LoadData<ElementIcon, ElementIconItem>("ElementIcon", false, true);
        
        List<ElementIconItem> blockItem = LMMonoSignleton<GameRes>.GetInstance().GetData<ElementIconItem>();
        if (blockItem != null)
        {
            for (int i = 0; i < blockItem.Count; i++)
            {
                mBlockDic[blockItem[i].mBlockID] = blockItem[i];
            }
        }
    }

    /// <summary>
    /// 根据编号获取模式活动表
    /// </summary>
    public Model_EventItem GetModelEventItemByID(int iID)
    {
        // Keyed getters here share one pattern: ContainsKey guards TryGetValue, so a missing ID
        // returns the null initial value.
        Model_EventItem modelEventItem = null;
        if (mModelEventDic.ContainsKey(iID))
        {
            mModelEventDic.TryGetValue(iID, out modelEventItem);
        }
        return modelEventItem;
    }
    /// <summary>
    /// 根据等级获取赛季积分等级表
    /// </summary>
    public SeasonPointlevelItem GetSeasonPointLevelItemByLevel(int iLevel)
    {
        // An unknown level, such as one above the highest row, falls back to the last element of
        // the Values copy instead of null. With an empty table that index is -1, and the List
        // indexer throws.
        SeasonPointlevelItem seasonPointlevelItem = null;
        List<SeasonPointlevelItem> lSeasonPointlevelItem = new List<SeasonPointlevelItem>(mSeasonPointlevelDic.Values);
        if (mSeasonPointlevelDic.ContainsKey(iLevel))
        {
            mSeasonPointlevelDic.TryGetValue(iLevel, out seasonPointlevelItem);
        }
        if(seasonPointlevelItem == null)
        {
            seasonPointlevelItem = lSeasonPointlevelItem[lSeasonPointlevelItem.Count - 1];
        }
        return seasonPointlevelItem;

    }
    public SeasonPointlevelItem GetSeasonPointLevelItemByTotalCupNum(int iTotalNum)
    {
        SeasonPointlevelItem seasonPointlevelItem = null;
        List<SeasonPointlevelItem> lSeasonPointlevelItem = new List<SeasonPointlevelItem>(mSeasonPointlevelDic.Values);
        // Returns the row before the first row whose mSeasonPointNum is greater than the total, so
        // rows must enumerate in ascending threshold order. With thresholds 0, 10 and 30, a total
        // of 15 passes 10 and stops at 30, returning the 10 row. A total of 5 stops at 10 and
        // returns the first row. A total of 40 matches nothing and falls through to the last row.
        // Index 0 is never compared, so any total below the second threshold maps to the first
        // row.
        for (int i = 1; i < lSeasonPointlevelItem.Count; i++)
        {
            if(iTotalNum < lSeasonPointlevelItem[i].mSeasonPointNum)
            {
                seasonPointlevelItem = lSeasonPointlevelItem[i - 1];
                break;
            }
        }
        if(seasonPointlevelItem == null)
        {
            // Reached when the total is at or above the last threshold, or when the table has a
            // single row. An empty table throws here.
            seasonPointlevelItem = lSeasonPointlevelItem[lSeasonPointlevelItem.Count - 1];
        }
        return seasonPointlevelItem;
    }

    /// <summary>
    /// 根据编号获取游戏入口
    /// </summary>
    public GameEntryItem GetGameEntryByID(int iID)
    {
        GameEntryItem gameEntryItem = null;
        if (mGameEntryItemDic.ContainsKey(iID))
        {
            mGameEntryItemDic.TryGetValue(iID, out gameEntryItem);
        }
        return gameEntryItem;
    }

    /// <summary>
    /// 获取游戏入口表的列表
    /// </summary>
    /// <returns></returns>
    public List<GameEntryItem> GetGameEntryItemList()
    {
        // Builds a new list from the dictionary values, so callers can add or remove entries
        // without changing the cached table.
        return new List<GameEntryItem>(mGameEntryItemDic.Values);
    }

    /// <summary>
    /// 根据编号获取模式描述
    /// </summary>
    public ModelItem GetModelItem(int iID)
    {
        ModelItem modelItem = null;
        if (mModelItemDic.ContainsKey(iID))
        {
            mModelItemDic.TryGetValue(iID, out modelItem);
        }
        return modelItem;
    }

    /// <summary>
    /// 根据编号获取地图描述
    /// </summary>
    public MapItem GetMapItem(int iID)
    {
        MapItem mapItem = null;
        if (mMapItemDic.ContainsKey(iID))
        {
            mMapItemDic.TryGetValue(iID, out mapItem);
        }
        return mapItem;
    }

    /// <summary>
    /// 根据编号获取立柱描述
    /// </summary>
    public GameColumnItem GetGameColumnItem(int iID)
    {
        GameColumnItem gameColumnItem = null;
        if (mGameColumnItemDic.ContainsKey(iID))
        {
            mGameColumnItemDic.TryGetValue(iID, out gameColumnItem);
        }
        return gameColumnItem;
    }

    /// <summary>
    /// 根据等级获取战力经验内容
    /// </summary>
    public FightExpItem GetFightExpItem(int iID)
    {
        // Keyed by the FightExp row's mID, which GetTotalExpByCurLevel treats as a level number.
        FightExpItem fightExpItem = null;
        if (mFightExpItemDic.ContainsKey(iID))
        {
            mFightExpItemDic.TryGetValue(iID, out fightExpItem);
        }
        return fightExpItem;
    }

    /// <summary>
    /// 根据等级获取玩家经验内容
    /// </summary>
    public ExpItem GetExpItem(int iID)
    {
        // Keyed by mID. The level conversions below skip this dictionary and use mExpItemList
        // positions instead.
        ExpItem expItem = null;
        if (mExpItemDic.ContainsKey(iID))
        {
            mExpItemDic.TryGetValue(iID, out expItem);
        }
        return expItem;
    }
    public ElementIconItem GetBlockItem(int iID)
    {
        ElementIconItem blockItem = null;
        if (mBlockDic.ContainsKey(iID))
        {
            mBlockDic.TryGetValue(iID, out blockItem);
        }
        return blockItem;
    }

    /// <summary>
    /// 根据等级 和等级经验 获得总等级经验值
    /// </summary>
    public int GetTotalExpByLevelAndCurExp(int iLevel, int iCurExp)
    {
        int iExp = 0;

        // Sums the full mPlayerExp of the first iLevel - 1 rows by list position, not by mID, and
        // then adds the progress inside the current level. With row values 100, 200 and 300, level
        // 3 with iCurExp 50 gives 100 + 200 + 50 = 350. Level 1 or lower gives just iCurExp. A
        // level more than one past the row count indexes beyond the list and throws.
        for (int i = 0; i < iLevel - 1; i++)
        {
            iExp += mExpItemList[i].mPlayerExp;
        }
        iExp += iCurExp;
        return iExp;
    }

    /// <summary>
    /// 通过总等级经验值 算  玩家等级 和等级当前经验值
    /// </summary>
    public int[] GetLevelAndCurExpByTotalExp(int iExp)
    {
        int[] iLevelAndCurExp = new int[2];
        int iTotalExp = 0;

        // Reverses GetTotalExpByLevelAndCurExp by adding up row experience until the running total
        // passes iExp. On each row, slot 1 becomes the row's value minus (running total - iExp).
        // With rows 1/100, 2/200 and 3/300 and an iExp of 350, the total after row 2 is 300, which
        // is not above 350. Row 3 brings the total to 600, so slot 1 = 300 - 250 = 50, giving {3,
        // 50}.
        for (int i = 0; i < mExpItemList.Count; i++)
        {
            // Slot 0 takes mID, while the forward conversion counts positions, so the two agree
            // only when the row at position i has mID i + 1.
            iLevelAndCurExp[0] = mExpItemList[i].mID;
            iTotalExp += mExpItemList[i].mPlayerExp;
            iLevelAndCurExp[1] = mExpItemList[i].mPlayerExp - (iTotalExp - iExp);
            // The test is strictly greater. An exact 300 does not stop at row 2; it moves on to
            // give {3, 0}. If iExp is at least the sum of all rows, the loop ends on the last row
            // with the excess added, so 700 gives {3, 400}. An empty list returns {0, 0}.
            if (iTotalExp > iExp)
            {
                break;
            }
        }

        return iLevelAndCurExp;
    }

    /// <summary>
    /// 根据总杯数获取玩家所处赛季积分等级
    /// </summary>
    public int GetPlayerSeasonPointLevelByNum(int iNum)
    {
        // Level 1 is returned when no row comes back.
        int iLevel = 1;
        SeasonPointlevelItem tmpSeasonPointlevelItem = GetSeasonPointLevelItemByTotalCupNum(iNum);
        if (tmpSeasonPointlevelItem != null)
            iLevel = tmpSeasonPointlevelItem.mSeasonPointLevel;
        return iLevel;
    }

    /// <summary>
    /// 拿取玩家等级表的最后一项
    /// </summary>
    /// <returns></returns>
    public ExpItem GetMaxExpItem()
    {
        // Needs at least one Exp row. It returns the last row in load order, not the row with the
        // largest mID.
        return mExpItemList[mExpItemList.Count - 1];
    }

    public GlobalItem GetGlobalItem(enGlobal iID)
    {
        GlobalItem globalItem = null;
        // The enum value is cast to int because the Global table is keyed by its integer mID.
        if (mGlobalItemDic.ContainsKey((int)iID))
        {
            mGlobalItemDic.TryGetValue((int)iID, out globalItem);
        }
        return globalItem;
    }

    /// <summary>
    /// 根据iDayID获取连续登录奖励信息
    /// </summary>
    public SevenDayAwardItem GetSevenDayAwardItem(int iDayID)
    {
        SevenDayAwardItem sevenDayAwardItem = null;
        if (mSevenDayAwardItemDic.ContainsKey(iDayID))
        {
            mSevenDayAwardItemDic.TryGetValue(iDayID, out sevenDayAwardItem);
        }

        return sevenDayAwardItem;
    }

    /// <summary>
    /// 根据成就编号获取成就信息
    /// </summary>
    public AchievementItem GetAchievementItem(int iAchievementID)
    {
        AchievementItem achievementItem = null;
        if (mAchievementItemDic.ContainsKey(iAchievementID))
        {
            mAchievementItemDic.TryGetValue(iAchievementID, out achievementItem);
        }
        return achievementItem;
    }

    /// <summary>
    /// 根据省份英文获取省份信息
    /// </summary>
    public ProvinceItem GetProvinceItem(string strProvinceEn)
    {
        ProvinceItem provinceItem = null;
        // A null name makes ContainsKey throw ArgumentNullException, since Dictionary keys cannot
        // be null.
        if (mProvinceItemDic.ContainsKey(strProvinceEn))
        {
            mProvinceItemDic.TryGetValue(strProvinceEn, out provinceItem);
        }
        return provinceItem;
    }

    /// <summary>
    /// 根据省份英文获与获取省份中文
    /// </summary>
    public string GetProvinceCNByEN(string strProvinceEn)
    {
        // Returns an empty string, not null, when the English name is unknown.
        string strProvince = string.Empty;
        ProvinceItem item = GetProvinceItem(strProvinceEn);
        if (item != null)
        {
            strProvince = item.mProvinceCN;
        }

        return strProvince;
    }

    /// <summary>
    /// 根据成就表编号,判断是否本类型成就只有一星
    /// </summary>
    public bool IsOneStarAchievementItem(int iAchievementID)
    {
        int iActivityNum = 0;
        AchievementItem achievementItem = null;
        // Counts every achievement that shares this row's mAchievementType, the row itself
        // included, so a type with a single row counts 1. An ID not in the table leaves the count
        // at 0, so it also reports true.
        if (mAchievementItemDic.ContainsKey(iAchievementID))
        {
            mAchievementItemDic.TryGetValue(iAchievementID, out achievementItem);
            if (achievementItem != null)
            {
                List<AchievementItem> lAchievementItem = new List<AchievementItem>(mAchievementItemDic.Values);
                for (int i = 0; i < lAchievementItem.Count; i++)
                {
                    if (achievementItem.mAchievementType == lAchievementItem[i].mAchievementType)
                    {
                        iActivityNum++;
                    }
                }
            }
        }

        if (iActivityNum > 1)
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// 根据成就类别获取成就列表
    /// </summary>
    public List<AchievementItem> GetAchievementItemByType(int type)
    {
        // Filters on mAchievementKind, a different field from the mAchievementType that
        // IsOneStarAchievementItem groups by. The result keeps the Values enumeration order and is
        // empty when nothing matches.
        List<AchievementItem> lAchievementItem = new List<AchievementItem>(mAchievementItemDic.Values);
        List<AchievementItem> temp = new List<AchievementItem>();
        temp.Clear();
        for (int i = 0; i < lAchievementItem.Count; i++)
        {
            if (type == lAchievementItem[i].mAchievementKind)
            {
                temp.Add(lAchievementItem[i]);
            }
        }
        return temp;
    }

    /// <summary>
    /// 根据头像表编号获取头像资源名
    /// </summary>
    public string GetHeadPortraitIcon(int HeadPortraitID)
    {
        // This default resource name is returned when the ID is missing or maps to a null row.
        string strIcon = "wanjia_1";
        HeadPortraitItem headPortraitItem = null;
        if (mHeadPortraitItemDic.ContainsKey(HeadPortraitID))
        {
            mHeadPortraitItemDic.TryGetValue(HeadPortraitID, out headPortraitItem);

            if (headPortraitItem != null)
            {
                strIcon = headPortraitItem.mIcon;
            }
        }

        return strIcon;
    }

    /// <summary>
    /// 获取头像列表
    /// </summary>
    public List<HeadPortraitItem> GetHeadPortraitList ()
    {
        // Works on a copy, so the removal below leaves the cached table untouched. Only the first
        // row with mID 10000 is removed.
        List<HeadPortraitItem> lHeadIcons = new List<HeadPortraitItem>(mHeadPortraitItemDic.Values);
        for (int i = 0; i < lHeadIcons.Count; i++)
        {
            //移除本地图片
            if (lHeadIcons[i].mID == 10000)
            {
                lHeadIcons.RemoveAt(i);
                break;
            }
        }

        return lHeadIcons;
    }

    /// <summary>
    /// 获取全局表的值
    /// </summary>
    /// <param name="iID"></param>
    /// <returns></returns>
    public string GetGlobalValue(enGlobal iID)
    {
        // Returns only the row's mValue1, or an empty string when the enum has no row.
        string strValue = string.Empty;
        GlobalItem globalItem = null;
        if (mGlobalItemDic.ContainsKey((int)iID))
        {
            mGlobalItemDic.TryGetValue((int)iID, out globalItem);

            if (globalItem != null)
            {
                strValue = globalItem.mValue1;
            }
        }
        return strValue;
    }

    /// <summary>
    /// 根据规则表编号获取规则表对应的值
    /// </summary>
    /// <param name="iID"></param>
    /// <returns></returns>
    public ruleItem GetRuleItem(int iID)
    {
        ruleItem ruleItem = null;
        if (mRuleItemDic.ContainsKey(iID))
        {
            mRuleItemDic.TryGetValue(iID, out ruleItem);
        }
        return ruleItem;
    }

    public int GetTotalExpByCurLevel(int iLevel)
    {
        int iExp = 0;
        // Sums mFightExp over FightExp IDs 1 to iLevel - 1 by key and skips IDs that have no row.
        // Level 4 adds IDs 1, 2 and 3, and level 1 or below returns 0. Unlike
        // GetTotalExpByLevelAndCurExp, it looks rows up by ID rather than by list position.
        for (int i = 1; i < iLevel; i++)
        {
            FightExpItem tmpExpItem = GetFightExpItem(i);
            if(tmpExpItem != null)
            {
                iExp += tmpExpItem.mFightExp;
            }
        }
        return iExp;
    }

    /// <summary>
    /// 功能开启表
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public FunctionOpenItem GetFunctionOpenItem(int id)
    {
        FunctionOpenItem item = null;
        if (mFunctionOpenItemDic.ContainsKey(id))
        {
            mFunctionOpenItemDic.TryGetValue(id, out item);
        }
        return item;
    }
}
