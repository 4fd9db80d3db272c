/*
 * Daily-task entity subsystem whose Create only records its owning entity and whose Release does
 * nothing.
 */
using UnityEngine;
using ProtoBuf;
using GSProto;

/// <summary>
/// 每日任务系统
/// </summary>
public class DailyTaskSystem : EntitySubSystem
{
    
    public DailyTaskSystem()
    {
    }

    

    public override bool Create(Entity master, object createCtx)
    {
        mMaster = master;
        return true;
    }
    public override void Release()
    {
        
    }
   
}
