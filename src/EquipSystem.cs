/*
 * Builds an entity's equipment and weapon lists from a HeroEquipSysCreateCtx when the subsystem is
 * created. Create keeps only the context entries whose item type, read from ItemFactory, is 1. It
 * also adds one weapon entry holding the skill id of the tank looked up in TankFactory, so both
 * factories must be initialised first.
 */
using System.Collections.Generic;
using UnityEngine;

public class EquipInfo
{
    public int mID;
}

public class HeroEquipSysCreateCtx
{
    public int iTankID;
    public List<EquipInfo> equipList = new List<EquipInfo>();
}

public class EquipSystem : EntitySubSystem
{
    List<EquipInfo> mEquipContainer = new List<EquipInfo>();
    List<EquipInfo> mWeaponContainer = new List<EquipInfo>();

    public override void Release()
    {
        
    }

    public override bool Create(Entity master, object createCtx)
    {
        mMaster = master;
        mEquipContainer.Clear();
        mWeaponContainer.Clear();
        // A context of another type throws InvalidCastException; a null context passes the cast
        // and leaves both lists empty.
        HeroEquipSysCreateCtx item = (HeroEquipSysCreateCtx)createCtx;
        if (item != null)
        {
            List<EquipInfo> lst = item.equipList;
            if (lst != null)
            {
                for (int i = 0; i < lst.Count; ++i)
                {
                    if (lst[i] != null)
                    {
                        int equipType = LMMonoSignleton<ItemFactory>.GetInstance().GetEquipType(lst[i].mID);
                        // An id missing from the item table gets type 0 and is dropped.
                        if (equipType == 1)//装备数据个数增加
                        {
                            mEquipContainer.Add(lst[i]);
                        }
                    }
                }
            }
            int iTankID = item.iTankID;
            FenbeNex.TankItem oTankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
            if (oTankItem != null)
            {
                int iSkillID = oTankItem.mSkillItem;
                EquipInfo info = new EquipInfo();
                info.mID = iSkillID;
                mWeaponContainer.Add(info);
            }
        }
        else
        {
         
        }
        return true;
    }

    void ResetContainer()
    {
        mEquipContainer.Clear();
        mWeaponContainer.Clear();
    }

    public void TakeOnEquip(int id,int pos)
    {
        EquipInfo info = new EquipInfo();
        info.mID = id;
        // Replaces the entry at pos; pos must be below the list's count or
        // ArgumentOutOfRangeException is thrown.
        mEquipContainer[pos] = info;
    }

    public List<EquipInfo> GetEquipContainer()
    {
        // Hands out the live list, so edits made by the caller change this subsystem's state.
        return mEquipContainer;
    }

    public List<EquipInfo> GetWeaponContainer()
    {
        return mWeaponContainer;
    }

    public bool HasEquip(int pos)
    {
        bool bRet = false;
        return bRet;
    }
}
