/*
 * Entity subsystem that only records its owning entity on Create and releases nothing.
 */
using UnityEngine;
using GSProto;
using FenbeNex;

public class BuffSystem : EntitySubSystem
{
    public BuffSystem() {}

    public override bool Create(Entity master, object createCtx)
    {
        mMaster = master;
        return true;
    }

    public override void Release() { }
}
