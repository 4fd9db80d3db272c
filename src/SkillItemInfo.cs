/*
 * Holds one skill card's server and table data for display, and checks whether its upgrade can be
 * paid. IsCanSkillUp rebuilds two parallel lists, affordability and the split cost strings, from
 * the PropLvUp row for iHealthLv and iCurQuilty. IsSkillCanUpList and UpskillInfo call it first,
 * so their results reflect the current gold on each call.
 */
using System;
using System.Collections.Generic;
using FenbeNex;

//技能要用到的一些信息和操作方法
public class SkillItemInfo
{
    #region 服务器数据
    public int mSkillID2;
    public int mSkillID;
    public int mSkillLevel;
    #endregion

    #region 技能表数据
    public string mName;
    public string mBorderName;
    public int mNameLocID;
    public int mOwnCount;
    public int mGoldPrice;
    public int mDiamondPrice;
    public string mIcon;
    public int iCurSkin;
    public int mConsume;
    public CardTag_Type mTag;

    public int iCurQuilty = 1;
    public bool mIsGet = true;
    public string mUIArtName = string.Empty;
    public int iHealthLv = 1;

    public List<int> mSkinList = new List<int>();
    #endregion

    #region 卡牌成长属性
    /// <summary>
    /// isCanUp and CanUpinfo share indexes: entry i of each describes the same upgrade, and both
    /// are cleared and refilled together.
    /// </summary>
    List<bool> isCanUp = new List<bool>();//卡牌强化所需cost是否充足
    List<string[]> CanUpinfo = new List<string[]>();
    public bool IsCanSkillUp()
    {
        isCanUp.Clear();
        CanUpinfo.Clear();
        List<PropLvUpItem> Cardlist = new List<PropLvUpItem>();
        Cardlist.Add(TankFactory.GetInstance().GetPropLvUpItemByLevel(iHealthLv, iCurQuilty));

        bool MinanCanUp = false;
        Actor actor = GameManager.GetInstance().GetActor();
        for (int i = 0; i < Cardlist.Count; i++)
        {
            int imax = 0;
            bool bEnoughCostQulify = true;
            PropLvUpItem item = new PropLvUpItem();
            item = Cardlist[i];
            string[] mUpCostsplite = null;
            if (i == 0)
            {
                mUpCostsplite = item.mUpTreatmentCost.Split('#');
                imax = iHealthLv;
            }
            if (i == 1)
            {
                mUpCostsplite = item.mUpAttackCost.Split('#');
            }
            if (i == 2)
            {
                mUpCostsplite = item.mUpBigRecruitCost.Split('#');
            }

            // The first '#' field is the gold cost. For example, a cost of "100#5" with 80 gold
            // marks the upgrade unaffordable.
            if (actor.GetGold() < (int.Parse(mUpCostsplite[0])))
            {
                bEnoughCostQulify = false;
            }

            // An upgrade is also refused once iHealthLv equals the global max prop level read from
            // config.
            int imanMax = int.Parse(GameManager.GetInstance().GetGlobalstrByKey(enGlobal.KEY_CARD_MAX_PROPLEVEL));
            if (imax == imanMax)
            {
                bEnoughCostQulify = false;
            }
            
            isCanUp.Add(bEnoughCostQulify);
            CanUpinfo.Add(mUpCostsplite);
            if (bEnoughCostQulify)
            {
                MinanCanUp = true;
            }
        }

        return MinanCanUp;
    }
    public List<bool> IsSkillCanUpList()
    {
        IsCanSkillUp();
        return isCanUp;
    }

    /// <summary>
    /// Returns the cost ('#' fields, e.g. "100#5") of the checked upgrade with the least second
    /// field: among the affordable ones if any, else among those whose second field is not 0.
    /// </summary>
    public string[] UpskillInfo()
    {
        bool UpCandown = IsCanSkillUp();
        List<int> imincastValue = new List<int>();
        if (UpCandown)
        {
            for (int i = 0; i < isCanUp.Count; i++)
            {
                bool cancandown = isCanUp[i];
                if (cancandown)
                {
                    imincastValue.Add(int.Parse(CanUpinfo[i][1]));
                }
            }
        }
        else
        {
            for (int i = 0; i < CanUpinfo.Count; i++)
            {
                if (int.Parse(CanUpinfo[i][1]) != 0)
                {
                    imincastValue.Add(int.Parse(CanUpinfo[i][1]));
                }
            }
        }
        imincastValue.Sort();
        // With no candidate, returns the first cost's gold field paired with "0". For example, an
        // unaffordable "100#0" yields {"100","0"}.
        if (imincastValue.Count == 0)
        {
            string[] texts = new string[2] { CanUpinfo[0][0], "0"};
            return texts;
        }

        // Returns the first entry whose second field equals the smallest value found. For example,
        // an affordable "100#5" returns {"100","5"}.
        for (int i = 0; i < CanUpinfo.Count; i++)
        {
            if (int.Parse(CanUpinfo[i][1]) == imincastValue[0])
            {
                return CanUpinfo[i];
            }
        }
        return null;
    }
    #endregion
}
