/*
 * Loads eight tank-related config tables into dictionaries and serves lookups over them. Most
 * tables are keyed by mID. PropLvUp is keyed by a "level+quality" string, Cuplevel by cup level,
 * and the attack/defence description table by mADID. Initlize must run before any getter,
 * otherwise lookups return null or find empty collections. The class also finds the current
 * player's on-battle tank through GameManager's actor and its TankSystem, converts a cup count
 * into a cup level, and offers helpers for random display models, hero counts and attack/defence
 * icons.
 */
using System.Collections.Generic;
using FenbeNex;
using UnityEngine;

public class TankFactory:LMMonoSignleton<TankFactory>
{
    Dictionary<int, TankItem> mTankItemDic = new Dictionary<int, TankItem>();
    Dictionary<int, TankTypeItem> mTankTypeItemDic = new Dictionary<int, TankTypeItem>();
    Dictionary<int, TankSkinItem> mTankSkinItemDic = new Dictionary<int, TankSkinItem>();
    Dictionary<int, TankShellItem> mTankShellItemDic = new Dictionary<int, TankShellItem>();
    Dictionary<int, PropUpgradeItem> mPropUpgradeItemDic = new Dictionary<int, PropUpgradeItem>();

    /// <summary>
    /// Keyed by level and quality joined with '+'. For example, level 3 and quality 2 give "3+2";
    /// GetPropLvUpItemByLevel builds the same key.
    /// </summary>
    Dictionary<string, PropLvUpItem> mPropLvUpItemDic = new Dictionary<string, PropLvUpItem>();

    Dictionary<int, CuplevelItem> mCupLevelItemDic = new Dictionary<int, CuplevelItem>();

    Dictionary<int, AttackDefensiveDescriptionTableItem> mAttackDefensiveDescriptionTableItemDic = new Dictionary<int, AttackDefensiveDescriptionTableItem>();

    public void Initlize()
    {//初始化所有坦克数据
        //坦克表
        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.Tank, TankItem>("Tank", false, true);
        List<TankItem> tank = LMMonoSignleton<GameRes>.GetInstance().GetData<TankItem>();
        if (tank != null)
        {
            for (int i = 0; i < tank.Count; i++)
            {
                mTankItemDic[tank[i].mID] = tank[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<TankType, TankTypeItem>("TankType", false, true);
        List<TankTypeItem> tankType = LMMonoSignleton<GameRes>.GetInstance().GetData<TankTypeItem>();
        if (tankType != null)
        {
            for (int i = 0; i < tankType.Count; i++)
            {
                mTankTypeItemDic[tankType[i].mID] = tankType[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<TankSkin, TankSkinItem>("TankSkin", false, true);
        List<TankSkinItem> tankSkin = LMMonoSignleton<GameRes>.GetInstance().GetData<TankSkinItem>();
        if (tankSkin != null)
        {
            for (int i = 0; i < tankSkin.Count; i++)
            {
                mTankSkinItemDic[tankSkin[i].mID] = tankSkin[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<TankShell, TankShellItem>("TankShell", false, true);
        List<TankShellItem> tankShell = LMMonoSignleton<GameRes>.GetInstance().GetData<TankShellItem>();
        if (tankShell != null)
        {
            for (int i = 0; i < tankShell.Count; i++)
            {
                mTankShellItemDic[tankShell[i].mID] = tankShell[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<PropUpgrade, PropUpgradeItem>("PropUpgrade", false, true);
        List<PropUpgradeItem> tankPropUpgrade = LMMonoSignleton<GameRes>.GetInstance().GetData<PropUpgradeItem>();
        if (tankPropUpgrade != null)
        {
            for (int i = 0; i < tankPropUpgrade.Count; i++)
            {
                mPropUpgradeItemDic[tankPropUpgrade[i].mID] = tankPropUpgrade[i];
            }
        }

        //卡牌升级表
        LMMonoSignleton<GameRes>.GetInstance().LoadData<PropLvUp, PropLvUpItem>("PropLvUp", false, true);
        List<PropLvUpItem> cardLvUp = LMMonoSignleton<GameRes>.GetInstance().GetData<PropLvUpItem>();
        if (cardLvUp != null)
        {
            for (int i = 0; i < cardLvUp.Count; i++)
            {
                mPropLvUpItemDic[cardLvUp[i].mID + "+" + cardLvUp[i].mQuality] = cardLvUp[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<Cuplevel, CuplevelItem>("Cuplevel", false, true);
        List<CuplevelItem> cupLevelData = LMMonoSignleton<GameRes>.GetInstance().GetData<CuplevelItem>();
        if (cupLevelData != null)
        {
            for (int i = 0; i < cupLevelData.Count; i++)
            {
                // Keyed by mCupLevel rather than an ID, so GetCupLevelItemByLevel looks a level up
                // directly.
                mCupLevelItemDic[cupLevelData[i].mCupLevel] = cupLevelData[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<AttackDefensiveDescriptionTable, AttackDefensiveDescriptionTableItem>("AttackDefensiveDescriptionTable", false, true);
        List<AttackDefensiveDescriptionTableItem> mADDescriptionData = LMMonoSignleton<GameRes>.GetInstance().GetData<AttackDefensiveDescriptionTableItem>();
        if (mADDescriptionData != null)
        {
            for (int i = 0; i < mADDescriptionData.Count; i++)
            {
                mAttackDefensiveDescriptionTableItemDic[mADDescriptionData[i].mADID] = mADDescriptionData[i];
            }
        }
    }

    public PropLvUpItem GetPropLvUpItemByLevel(int iLevel, int iQulity)
    {
        PropLvUpItem item = null;
        if (mPropLvUpItemDic.ContainsKey(iLevel + "+" + iQulity))
        {
            mPropLvUpItemDic.TryGetValue(iLevel + "+" + iQulity, out item);
        }

        return item;
    }

    public CuplevelItem GetCupLevelItemByLevel(int iLevel)
    {
        CuplevelItem item = null;
        if (mCupLevelItemDic.ContainsKey(iLevel))
        {
            mCupLevelItemDic.TryGetValue(iLevel, out item);
        }
        // Unknown levels fall back to the level 20 entry.
        if (item == null)
        {
            item = mCupLevelItemDic[20];
        }

        return item;
    }

    public int GetCupLevelByCupNum(int iCupNum)
    {
        // Negative counts are treated as 0.
        if (iCupNum < 0) {
            iCupNum = 0;
        }

        int returnVal = 0;
        List<CuplevelItem> cupLevelItem = new List<CuplevelItem>(mCupLevelItemDic.Values);
        int j = 0;
        // Walks the rows in dictionary enumeration order, which must follow ascending mCupNum.
        // Returns the level of the row before the first row whose threshold exceeds the count. For
        // example, with thresholds 0, 100 and 300 for levels 1, 2 and 3, a count of 150 first
        // exceeds at 300 and returns level 2.
        for (int i = 0; i < cupLevelItem.Count; i++)
        {
            j = cupLevelItem[i].mCupNum;
            if (j > iCupNum)
            {
                return cupLevelItem[i - 1].mCupLevel;
            }
        }
        // No threshold exceeded the count, so the last row's level is used; 500 in the example
        // gives level 3.
        if (returnVal == 0)
        {
            returnVal = cupLevelItem[cupLevelItem.Count-1].mCupLevel;
        }

        return returnVal;
    }

    public TankItem GetTankItem(int iID)
    {
        TankItem item = null;
        if (mTankItemDic.ContainsKey(iID))
        {
            mTankItemDic.TryGetValue(iID, out item);
        }

        return item;
    }

    public TankTypeItem GetTankTypeItem(int iID)
    {
        TankTypeItem item = null;
        if (mTankTypeItemDic.ContainsKey(iID))
        {
            mTankTypeItemDic.TryGetValue(iID, out item);
        }

        return item;
    }

	public TankSkinItem GetTankSkinItemByID(int iTankSkinID)
	{
		TankSkinItem item = null;
		if (mTankSkinItemDic.ContainsKey(iTankSkinID))
		{
            mTankSkinItemDic.TryGetValue(iTankSkinID, out item);
		}

		return item;
	}

	public TankShellItem GetTankShellItemByID(int iTankShellID)
	{
		TankShellItem item = null;
		if (mTankShellItemDic.ContainsKey(iTankShellID))
		{
            mTankShellItemDic.TryGetValue(iTankShellID, out item);
		}

		return item;
	}

    public PropUpgradeItem GetPropUpgradeItemByID(int iPropUpgradeID)
    {
        PropUpgradeItem item = null;
        if (mPropUpgradeItemDic.ContainsKey(iPropUpgradeID))
        {
            mPropUpgradeItemDic.TryGetValue(iPropUpgradeID, out item);
        }

        return item;
    }

    public List<TankItem> GetTankItemList()
    {
        List<TankItem> list = new List<TankItem>(mTankItemDic.Values);
        return list;
    }

	//通过坦克ID找皮肤列表
	public List<TankSkinItem> GetTankSkinListByTankID(int iTankID)
	{
        // Filters every skin by mTankID; the result order follows the dictionary's enumeration.
        List<TankSkinItem> returnData = new List<TankSkinItem>();

        List<TankSkinItem> list = new List<TankSkinItem>(mTankSkinItemDic.Values);
		for(int i=0;i<list.Count;i++)
		{
			if(list[i].mTankID==iTankID)
			{
				returnData.Add(list[i]);
			}
		}
		return returnData;
	}

	public List<TankShellItem> GetTankShellListByTankID(int iTankID)
	{
        List<TankShellItem> returnData = new List<TankShellItem>();

        List<TankShellItem> list = new List<TankShellItem>(mTankShellItemDic.Values);
		for(int i=0;i<list.Count;i++)
		{
			if(list[i].mTankID==iTankID)
			{
				returnData.Add(list[i]);
			}
		}
		return returnData;
	}

    public AttackDefensiveDescriptionTableItem GetAttackDefensiveByADID(int iAttackDefensiveID)
    {
        AttackDefensiveDescriptionTableItem item = null;
        if (mAttackDefensiveDescriptionTableItemDic.ContainsKey(iAttackDefensiveID))
        {
            item = mAttackDefensiveDescriptionTableItemDic[iAttackDefensiveID];
        }

        return item;
    }

    /// <summary>
    /// Null when there is no actor or no TankSystem; SkillFactory's on-battle methods rely on this
    /// chain.
    /// </summary>
    public Entity GetOnBattleTank()
    {
        Entity tank = null;
        Actor actor = GameManager.GetInstance().GetActor();
        if (actor != null)
        {
            TankSystem tankSys = actor.GetSubSystem<TankSystem>();
            if (tankSys != null)
            {
                tank = tankSys.GetOnBattleTank();
            }
        }

        return tank;
    }

    public string GetRandomTankMainDisplayID()
    {
        string strModeID = string.Empty;

        // Keeps drawing random tanks until one has a non-empty mMainDisplayID; a new Random is
        // created on each draw.
        while (true)
        {
            List<TankItem> list = new List<TankItem>(mTankItemDic.Values);
            //随机一个坦克
            int rndTank = new System.Random().Next(mTankItemDic.Count);
            strModeID = list[rndTank].mMainDisplayID;

            if (!strModeID.Equals(string.Empty))
            {
                return strModeID;
            }
        }
    }

    public int GetTankNum()
    {
        //通过配置表读取玩家拥有的坦克数量(暂时是读取表)
        int iNum = 0;
        List<TankItem> list = new List<TankItem>(mTankItemDic.Values);
        for (int i = 0; i < list.Count; i++)
        {
            // Counts table rows flagged with mIsHero == 1, not tanks the player owns.
            if (list[i].mIsHero == 1)
                iNum++;
        }

        return iNum;
    }

    public string GetADTypeSmallSpriteName(int tankId)
    {
        string sprName = string.Empty;
        TankItem tankItem = TankFactory.GetInstance().GetTankItem(tankId);
        // Only the first '#' field of mADType is parsed as an AD ID. The result is empty when that
        // AD row is missing.
        string[] adsType = tankItem.mADType.Split('#');
        if (adsType.Length>0)
        {
            int adId = int.Parse(adsType[0]);
            AttackDefensiveDescriptionTableItem adItem = TankFactory.GetInstance().GetAttackDefensiveByADID(adId);
            if(adItem!=null)
            {
                sprName = adItem.mADSmallIcon;
            }
        }

        return sprName;
    }

}
