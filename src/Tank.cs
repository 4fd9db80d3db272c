/*
 * Defines a tank entity. It copies the tank ID, level and bound object from the create context,
 * then builds the skill, buff and equip subsystems in that order through the Entity base.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenbeNex;
public class Tank : Entity
{
    // 数据
    public int mTankID;
    public int mTankLevel;
    public Tank()
    {
    }
    public override void Release()
    {
        base.Release();
    }
    /// <summary>
    /// Same sequence as Entity.Create: base data, subsystems, then completion callbacks. A false
    /// result skips completion.
    /// </summary>
    public override bool Create(EntityCreateCtx createCtx)
    {
        // ========( 基础属性 )========
        initBase(createCtx);
        // ========( 子系统 )========
        if (!initSubSystem(createCtx))
        {
            return false;
        }
        SubsystemComplete();
        return true;
    }
    /// <summary>
    /// Replaces the base initBase entirely, so it must set mBindGameObject itself.
    /// </summary>
    public override void initBase(EntityCreateCtx createCtx)
    {
        mTankID = createCtx.mTankID;
        mTankLevel = createCtx.mTankLevel;
        mBindGameObject = createCtx.mBindObj;
    }
    public override Type[] GetSubSystemList()
    {
        return s_HeroSubSystemList;
    }
    /// <summary>
    /// Shared by every tank whatever its mTankID.
    /// </summary>
    protected static Type[] s_HeroSubSystemList = new Type[] {
    typeof(SkillSystem), typeof(BuffSystem),typeof(EquipSystem)
    };
    // TankID 
    protected static Dictionary<int, Type[]> s_subSystemMap = new Dictionary<int, Type[]>();
}
