/*
 * Defines hero/tank card data, a sort order for it, and a check for whether a card can be levelled
 * up. CompareHeroItemInfo orders cards by iCurQuilty, then by mTankID. TankItemInfo holds a card's
 * counts, prices and levels. IsCanSkillUp looks up the level-up cost for the card's effective
 * level and quality, checks gold, chips and the level cap, and caches its results in isCanUp and
 * CanUpinfo. IsSkillCanUpList and UpskillInfo rerun that check and return the cached values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using System.Linq;
using FenbeNex;

public class CompareHeroItemInfo : IComparer<TankItemInfo>
{
   
    //③借口实现内的方法Compare
    public int Compare(TankItemInfo a, TankItemInfo b)
    {
       
        // A null item sorts before any non-null item, and two nulls compare equal.
        if (a == null)
        {
            if(b==null)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        if(b==null)
        {
            return 1;
        }
        // Quality is the main key in ascending order; equal qualities fall back to ascending
        // mTankID.
        if(a.iCurQuilty > b.iCurQuilty)
        {
            return 1;
        }
        else if (a.iCurQuilty < b.iCurQuilty)
        {
            return -1;
        }
        if(a.mTankID <b.mTankID)
        {
            return -1;
        }
        else if (a.mTankID > b.mTankID)
        {
            return 1;
        }

        return 0;
    }
}
//数据要单独做一个类做标记供换装界面用


public class UIMyTankDATA
{
    public int mCurTank = 0;
    public List<ShopItemInfo> mEquipItemInfoList = null;
    public List<TankItemInfo> mTankItemInfoList = null;

}

public class TankItemInfo
{
    public int mTankID = 0;
    public int mTankLevel = 0;
    public string mName;
    public int mCount = 0;
    public int mOwnCount = 0;
    public int mGoldPrice = 0;
    public int mDiamondPrice = 0;
    public int mEnergyPoint = 0;
    public string mIcon;
    public List<int> mEquipList = new List<int>();
    public List<int> mShellList = new List<int>();//炮弹
    public List<int> mSkinList = new List<int>();//皮肤
    public bool mIsGet = true;

    public int iCurQuilty = 1;//品阶

    public int iCurShell = 0;
    public int iCurSkin = 0;

    public Type_Card mTag; //卡片标识

    public int iCapNum = 0;//卡片数量
    public int iHeroChip = 0; // 英雄碎片数量

    int iPropLevel = 1; //道具等级
    public int iCommonAttackLv = 1;//技能等级
    public int iSuperSkillLv = 1;//技能等级

    public int iKillPlayerCount = 0;

    /// <summary>
    /// The setter writes only iPropLevel, so reading this back can return a different value.
    /// </summary>
    public int iHealthLv
    {
        set
        {
            iPropLevel = value;
        }
        get
        {
           
            // The effective level is the highest of the three, e.g. prop 2, attack 5, super 3
            // gives 5.
            return Mathf.Max(iPropLevel, iCommonAttackLv, iSuperSkillLv);
        }
    }

    bool isCanUp = false;
    string[] CanUpinfo;

    public bool IsCanSkillUp()
    {

        bool isUpbool = false;

        var actor = GameManager.GetInstance().GetActor();
        int c = iHealthLv;
        bool isSkillUp = true;
        string nHeroChip;
        // The cost row is chosen by the effective level together with quality.
        var item = TankFactory.GetInstance().GetPropLvUpItemByLevel(iHealthLv, iCurQuilty);

        string[] costs = null;
        int maxLv = 0;
      
            // Only hero and skill cards set costs; any other tag leaves it null and the card is
            // reported as not upgradable.
            if (mTag == Type_Card.TYPE_CARD_HERO)
            {
                costs = item.mUpLevelCost.Split('#');
                maxLv = int.Parse(GameManager.GetInstance().GetGlobalstrByKey(enGlobal.KEY_CARD_MAX_PROPLEVEL));
            }
            else if (mTag == Type_Card.Type_Card_Skill)
            {
                costs = item.mUpSkillLevelCost.Split('#');
                maxLv = int.Parse(GameManager.GetInstance().GetGlobalstrByKey(enGlobal.KEY_CARD_MAX_PROPLEVEL));
            }

           
      
        if (costs == null)
        {
            // CanUpinfo is left unchanged here, so UpskillInfo returns an earlier result, or null
            // if there is none.
            isCanUp = false;
            return false;
        }

        // costs[0] is the gold cost and costs[1] the chip cost; each failed check only clears
        // isSkillUp, so every check must pass.
        if (actor.GetGold() < int.Parse(costs[0]))
        {
            isSkillUp = false;
        }

        if (iHeroChip < int.Parse(costs[1]))
        {
            isSkillUp = false;
        }

        // Builds "owned#required", e.g. 12 owned against 20 gives "12#20", which is later split
        // into a two-element array.
        nHeroChip = iHeroChip.ToString() + "#" + costs[1];


        if (c == maxLv)
        {
            isSkillUp = false;
        }


        isCanUp = isSkillUp;
        CanUpinfo = nHeroChip.Split('#');
        if (isSkillUp)
        {
            isUpbool = true;
        }


        return isUpbool;

    }
    /// <summary>
    /// 外部调用获取英雄是否以及可升级
    /// </summary>
    /// <returns></returns>

    public bool IsSkillCanUpList()
    {
        
        // Rerunning the check makes the cached flag reflect current gold and chips.
        IsCanSkillUp();
        return isCanUp;

    }
    /// <summary>
    /// 升级需求
    /// </summary>
    /// <returns></returns>
    public string[] UpskillInfo()
    {
      
        IsCanSkillUp();
        return CanUpinfo;

    }
}
