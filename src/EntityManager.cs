/*
 * Builds entities from an EntityCreateCtx. First the base data is set, then one EntitySubSystem is
 * made by reflection for each type from GetSubSystemList, then CreateComplete is called on all of
 * them. Per-subsystem context objects travel in a dictionary keyed by subsystem type.
 * PackCreateCtx fills that dictionary back from live subsystems, so a packed ctx can feed a later
 * Create. EntityManager offers a generic factory, plus a tank path that looks up art by tank ID
 * and can load a hidden GameObject before creating.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenbeNex;

/// <summary>
/// Carries the base values read by initBase overrides; mTankID and mTankLevel are read only by Tank
/// and CreateTank.
/// </summary>
public class EntityCreateCtx
{
    public int mTankID;
    public int mTankLevel;
    public GameObject mBindObj;
    // 具体的子系统初始化上下文
    public Dictionary<Type, object> mSubSystemCreateCtx = new Dictionary<Type, object>();
}  


/// <summary>
/// Subclasses supply the subsystem types and may replace initBase; mSubSystemList is filled only by
/// initSubSystem.
/// </summary>
public class Entity
{
    public Entity()
    {

    }

    /// <summary>
    /// Like Actor and Tank, calls SubsystemComplete once every subsystem is created, and returns
    /// false without it when one fails.
    /// </summary>
    public virtual bool Create(EntityCreateCtx createCtx)
    {
        //基础信息
        initBase(createCtx);
        // 子系统
        if (!initSubSystem(createCtx))
        {
            return false;
        }
        SubsystemComplete();
        return true;
    }
    // 初始化 基础信息
    public virtual void initBase(EntityCreateCtx createCtx)
    {
        mBindGameObject = createCtx.mBindObj;
    }
    // 初始化 子系统
    public virtual bool initSubSystem(EntityCreateCtx createCtx)
    {
        // A null list means the entity has no subsystems and counts as success.
        Type[] type = GetSubSystemList();
        if (type == null)
        {
            return true;
        }
        for (int i = 0; i < type.Length; i++)
        {
            // A type that is not an EntitySubSystem casts to null. That pauses the editor and
            // returns false, leaving subsystems created earlier in the list.
            EntitySubSystem subSys = Activator.CreateInstance(type[i]) as EntitySubSystem;
            // 创建失败
            if (subSys == null)
            {
                Debug.Break();
                return false;
                // 创建成功
            }
            else
            {
                // Both branches call Create the same way; stubCtx stays null when the ctx has no
                // entry for this type.
                object stubCtx = null;
                bool bFlag = false;
                if (createCtx.mSubSystemCreateCtx.TryGetValue(type[i], out stubCtx))
                {
                    bFlag = subSys.Create(this, stubCtx);
                }
                else
                {
                    bFlag = subSys.Create(this, stubCtx);
                }
                // A failed Create only pauses the editor; the subsystem is still kept and the loop
                // goes on.
                if (!bFlag)
                {
                    Debug.Break();
                }
                mSubSystemList.Add(subSys);
            }
        }
        return true;
    }

    /// <summary>
    /// Run once by each Create after initSubSystem, when GetSubSystem can already find every
    /// sibling.
    /// </summary>
    public void SubsystemComplete()
    {
        for (int i = 0; i < mSubSystemList.Count; ++i)
        {
            mSubSystemList[i].CreateComplete();
        }
    }
    // 获取子系统列表
    public virtual Type[] GetSubSystemList()
    {
        return null;
    }
    /// <summary>
    /// Linear search returning the first subsystem assignable to T, so a base type matches the
    /// earliest derived one in list order. Returns null when nothing matches.
    /// </summary>
    public T GetSubSystem<T>() where T : EntitySubSystem
    {
        for (int i = 0; i < mSubSystemList.Count; i++)
        {
            T sub = mSubSystemList[i] as T;
            if (sub != null)
            {
                return sub;
            }
        }
        return null;
    }
    // 释放
    public virtual void Release()
    {
        // Releases in creation order but leaves the subsystems in the list.
        for (int i = 0; i < mSubSystemList.Count; i++)
        {
            mSubSystemList[i].Release();
        }
    }
    protected GameObject mBindGameObject;

    /// <summary>
    /// Indexes mEventServer by event ID. With its single element only ID 0 is in range; other IDs
    /// throw IndexOutOfRangeException. Returns this so calls can be chained.
    /// </summary>
    public Entity SubscribeEvent(int iEventID, EventNotify fun)
    {
        mEventServer[iEventID].mEvent += fun;
        return this;
    }
    public Entity UnSubscribeEvent(int iEventID, EventNotify fun)
    {
        mEventServer[iEventID].mEvent -= fun;
        return this;
    }
    public EventElement[] mEventServer = new EventElement[1];

    // 子系统列表
    private List<EntitySubSystem> mSubSystemList = new List<EntitySubSystem>();

    /// <summary>
    /// Builds a fresh ctx holding only subsystem contexts, so base fields such as mBindObj keep
    /// their defaults. Null contexts are left out, and the create path then passes null for them
    /// anyway.
    /// </summary>
    public virtual void PackCreateCtx(out EntityCreateCtx ctx)
    {
        ctx = new EntityCreateCtx();
        // 子系统初始化上下文
        for (int i = 0; i < mSubSystemList.Count; ++i )
        {
            EntitySubSystem subSys = mSubSystemList[i];
            object stubCtx = null;
            subSys.PackCreateCtx(out stubCtx);
            if (stubCtx != null)
            {
                ctx.mSubSystemCreateCtx[mSubSystemList[i].GetType()] = stubCtx;
            }
        }
    }
}

public class EntityManager : LMMonoSignleton<EntityManager>
{
    /// <summary>
    /// Returns null when Create reports failure.
    /// </summary>
    public T CreateEntityCommon<T>(EntityCreateCtx ctx) where T: Entity, new()
    {
        Entity ent = new T();
        if (ent.Create(ctx))
        {
            return ent as T;
        }
        else
        {
            return null;
        }
    }
    public Entity CreateTank(EntityCreateCtx ctx,bool bAutoCreateGameObj)
    {
        Entity ent = new Tank();
        // An unknown tank ID returns null before any GameObject is touched.
        TankItem item = TankFactory.GetInstance().GetTankItem(ctx.mTankID);
        if(item == null)
        {
            return null;
        }
        string strTankArtID = item.mArtName;
        // 自动创建真实的坦克 
        // 在tankclient 和 tankhero 中是不需要的
        if(bAutoCreateGameObj)
        {
            // Destroys any object already in the ctx, then stores the newly loaded one inactive,
            // so the caller's ctx now refers to the new object.
            if(ctx.mBindObj != null)
            {
                GameObject.Destroy(ctx.mBindObj);
            }
            GameObject bindObj = AssetBundleMgr.GetAssetObject(enResType.enResType_Tank, strTankArtID) as GameObject;
            if(bindObj == null)
            {
                Debug.LogError("坦克ID : " + ctx.mTankID + " 不存在资源名为:" + strTankArtID + "的坦克!!!");
            }
            ctx.mBindObj = bindObj;
            ctx.mBindObj.SetActive(false);
        }
        if(ent.Create(ctx))
        {
            return ent;
        }
        else
        {
            return null;
        }
    }
}
/// <summary>
/// Create only records the owning entity and succeeds, and Release clears it again. PackCreateCtx
/// yields no context. CreateComplete and Refresh do nothing unless overridden.
/// </summary>
public class EntitySubSystem
{
    public Entity mMaster;
    // 这个函数忽视传入的数据
    public virtual bool Create(Entity master, object createCtx)
    {
        mMaster = master;
        return true;
    }
    public virtual void PackCreateCtx(out object createCtx)
    {
        createCtx = null;
    }
    public virtual void Release()
    {
        mMaster = null;
    }
    public virtual void CreateComplete()
    {
        
    }
    
    public virtual void Refresh(Entity master,object createCtx)
    {

    }

}
