/*
 * Gives one entity a cache of Skill objects, created on first request through SkillFactory and
 * kept until Release. The current skill and the normal attack are not stored here. Each call reads
 * slot 1 or slot 0 of the local player's server skill list and resolves that ID through the cache.
 * GetSkillItemInfoList builds the skill list shown to the player: owned skills first, then table
 * skills the player lacks, each group sorted by CompareSkillItemInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenbeNex;

//每个tank都会有技能system
public class SkillSystem : EntitySubSystem
{
    /// <summary>
    /// Skills created for this entity, searched linearly by mSkillID.
    /// </summary>
    List<Skill> skillList = new List<Skill>();
    List<SkillItemInfo> mSkillItemInfoList = new List<SkillItemInfo>();
    public override bool Create(Entity master, object createCtx)
    {
        mMaster = master;
        skillList.Clear();
        mSkillItemInfoList.Clear();

        return true;
    }
    /// <summary>
    /// Drops both lists and the master; the subsystem is not meant to be used after this.
    /// </summary>
    public override void Release()
    {
        skillList.Clear();
        skillList = null;
        mSkillItemInfoList.Clear();
        mSkillItemInfoList = null;
        mMaster = null;
    }

    public Skill GetSkill(int iSkillID)
    {
        return CheckSkill(iSkillID);
    }

    //得装备上的技能
    public Skill GetCurSkill()
    {
        // Reads the local player whatever mMaster is, so any SkillSystem asked here resolves the
        // local player's equipped slot.
        TankActor tank = TankActorManager.GetLocalPlayer();
        if (tank == null)
        {
            return null;
        }

        GSProto.PlayerBase Sysself = tank.GetLocalPlayerBase();
        if (Sysself == null)
        {
            return null;
        }

        // Needs at least two entries, since slot 1 holds the equipped skill.
        if (Sysself.szSkillList.Count <= 1)
        {
            return null;
        }
        return CheckSkill(Sysself.szSkillList[1].iSkillID);
    }

    public Skill GetCurNormalAttSkill()
    {
        TankActor tank = TankActorManager.GetLocalPlayer();
        if (tank == null)
        {
            return null;
        }

        GSProto.PlayerBase Sysself = tank.GetLocalPlayerBase();
        if (Sysself == null)
        {
            return null;
        }

        if (Sysself.szSkillList.Count <= 0)
        {
            return null;
        }
        return CheckSkill(Sysself.szSkillList[0].iSkillID);
    }

    private Skill CheckSkill(int iSkillID)
    {
        Skill skill = null;
        for (int i = 0; i < skillList.Count; i++)
        {
            if (skillList[i].mSkillID == iSkillID)
            {
                skill = skillList[i];
                break;
            }
        }

        // A failed creation is not cached, so the next request for that ID tries again.
        if (skill == null)
        {
            skill = CreateSkill(iSkillID);
        }

        return skill;
    }

    private Skill CreateSkill(int iSkillID)
    {
        //通过工厂创建
        SkillItem item = SkillFactory.GetInstance().GetSkillItem(iSkillID);
        // Creation needs three things: the ID is in the Skill table, the master is a Tank, and its
        // tank ID is in the Tank table.
        if (item == null)
        {
            return null;
        }

        Tank seltTank = mMaster as Tank;
        if (seltTank == null)
        {
            return null;
        }

        //技能是基于TanK技能创建的
        TankItem tankItem = TankFactory.GetInstance().GetTankItem(seltTank.mTankID);
        if (tankItem == null)
        {
            return null;
        }

        // The new Skill takes its item ID from the tank's row, not from the skill row. Init binds
        // it to the master before it is cached.
        Skill skill = SkillFactory.GetInstance().CreateSkill(item.mID, tankItem.mSkillItem);

        skill.Init(mMaster);
        skillList.Add(skill);

        return skill;
    }


    //获得技能列表，左边是已经获得的，已经装备的技能id+已经装备的技能皮肤id，以及技能等级技能等级+皮肤列表+购买价格
    // 右边是没有获得的,购买技能id+购买技能价格

    public List<SkillItemInfo> GetSkillItemInfoList()
    {
        //在这里搞数据
        List<SkillItemInfo> ItemInfo = new List<SkillItemInfo>();
        //mSkillItemInfoList 是从服务器获得的技能信息
        List<SkillItemInfo> yetget = new List<SkillItemInfo>();
        List<SkillItemInfo> noget = new List<SkillItemInfo>();
        List<SkillItemInfo> nogetOfQuality = new List<SkillItemInfo>();
        // Owned group: server entries whose mSkillID2 exists in the Skill table and whose mIsGet
        // is set.
        for (int i = 0; i < mSkillItemInfoList.Count; i++)
        {
            SkillItem skillitem = SkillFactory.GetInstance().GetSkillItem(mSkillItemInfoList[i].mSkillID2);
            if (skillitem != null && mSkillItemInfoList[i].mIsGet)
            {
                yetget.Add(mSkillItemInfoList[i]);
            }
        }
        //已装备的 按等级排序
        yetget.Sort(new CompareSkillItemInfo());
        ItemInfo.AddRange(yetget);
        //未装备的 按等级排序
        noget.Sort(new CompareSkillItemInfo());
        ItemInfo.AddRange(noget);
        //未装备且可购买的 按等级排序

        //所有技能（暂时不服务器数据）
        List<SkillItemInfo> ownerOfSkillItemList = new List<SkillItemInfo>();
        List<SkillItem> skillItemList = SkillFactory.GetInstance().GetAllSkillList();
        if (skillItemList != null)
        {
            for (int i = 0; i < skillItemList.Count; i++)
            {
                // Unowned group: only normal-skill table rows with no server entry of the same
                // mSkillID2 become placeholders.
                if (skillItemList[i].mSkillType == (int)SKILLITEM_TYPE.SKILLITEM_NORMAL_SKILL)
                {
                    bool bExist = false;
                    for (int j = 0; j < mSkillItemInfoList.Count; j++)
                    {
                        //比对技能表与服务器传来技能
                        if (skillItemList[i].mID == mSkillItemInfoList[j].mSkillID2)
                        {
                            bExist = true;
                            break;
                        }
                    }

                    if (!bExist)
                    {
                        SkillItemInfo NotHaveSkillItemInfo = new SkillItemInfo();
                        NotHaveSkillItemInfo.mIsGet = false;
                        NotHaveSkillItemInfo.mSkillID2 = skillItemList[i].mID;

                        // Display fields come from the Item table row named by the skill's
                        // mSkillItemID. If that row is missing, the placeholder keeps its
                        // defaults, such as quality 1 and an empty art name.
                        ItemItem item = ItemFactory.GetInstance().GetItem(skillItemList[i].mSkillItemID);
                        if (item != null)
                        {
                            NotHaveSkillItemInfo.iCurQuilty = item.mQuility;
                            NotHaveSkillItemInfo.mNameLocID = item.mNameLocID;
                            NotHaveSkillItemInfo.mUIArtName = item.mUIArtID;
                            NotHaveSkillItemInfo.mSkillID = item.mID;

                            // Qualities 1 to 4 pick a border sprite; any other quality leaves
                            // mBorderName null.
                            switch (item.mQuility)
                            {
                                case 1:
                                    NotHaveSkillItemInfo.mBorderName = "btn_skill_green";
                                    break;
                                case 2:
                                    NotHaveSkillItemInfo.mBorderName = "btn_skill_blue";
                                    break;
                                case 3:
                                    NotHaveSkillItemInfo.mBorderName = "btn_skill_purple";
                                    break;
                                case 4:
                                    NotHaveSkillItemInfo.mBorderName = "btn_skill_orange";
                                    break;
                            }
                        }

                        ownerOfSkillItemList.Add(NotHaveSkillItemInfo);
                    }
                }
            }
        }

        ownerOfSkillItemList.AddRange(nogetOfQuality);
        ownerOfSkillItemList.Sort(new CompareSkillItemInfo());

        ItemInfo.AddRange(ownerOfSkillItemList);

        return ItemInfo;
    }
    public class CompareSkillItemInfo : IComparer<SkillItemInfo>
    {
        /// <summary>
        /// Orders nulls first, then ascending iCurQuilty, then ascending mSkillID. For example,
        /// quality 1 with ID 9 sorts before quality 2 with ID 1.
        /// </summary>
        public int Compare(SkillItemInfo a, SkillItemInfo b)
        {
            if (a == null)
            {
                if (b == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else if (b == null)
            {
                return 1;
            }

            if (a.iCurQuilty > b.iCurQuilty)
            {
                return 1;
            }
            else if (a.iCurQuilty < b.iCurQuilty)
            {
                return -1;
            }

            if (a.mSkillID < b.mSkillID)
            {
                return -1;
            }
            else if (a.mSkillID > b.mSkillID)
            {
                return 1;
            }

            return 0;
        }
    }
}
