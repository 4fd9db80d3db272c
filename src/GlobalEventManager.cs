/// <summary>
/// One multicast slot per event id. As a struct it lives by value in the array, so it must always
/// be changed through the array element, never through a copy.
/// </summary>
public struct EventElement
{
    public event EventNotify mEvent;

    /// <summary>
    /// 设置事件
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
    public void SetEvent(int iEventID, object args)
    {
        // Copying a struct field has no effect on the stored slot; handlers are invoked in
        // subscription order.
        if (mEvent != null)
        {
            mEvent(iEventID, args);
        }
    }

    /// <summary>
    /// 释放
    /// </summary>
    public void Release()
    {
        if (mEvent != null)
        {
            mEvent = null;
        }
    }
}

/// <summary>
/// 全局事件管理器
/// </summary>
public class GlobalEventManager : LMMonoSignleton<GlobalEventManager>
{
    /// <summary>
    /// Valid event ids are 0–223; any other id throws IndexOutOfRangeException in all three
    /// methods.
    /// </summary>
    private EventElement[] mEventServerArray = new EventElement[224];

    /// <summary>
    /// 订阅事件
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="fun"></param>
    /// <returns></returns>
    public GlobalEventManager SubscribeEvent(int iEventID, EventNotify fun)
    {
        // Returns this so several subscriptions can be chained. Adding the same handler twice
        // makes it run twice per event.
        mEventServerArray[iEventID].mEvent += fun;
        return this;
    }

    /// <summary>
    /// 反订阅事件
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="fun"></param>
    /// <returns></returns>
    public GlobalEventManager UnSubscribeEvent(int iEventID, EventNotify fun)
    {
        mEventServerArray[iEventID].mEvent -= fun;
        return this;
    }

    /// <summary>
    /// 设置事件
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
    public void SetEvent(int iEventID, object args = null)
    {
        // Runs synchronously on the caller's thread; with no subscribers this is a no-op.
        mEventServerArray[iEventID].SetEvent(iEventID, args);
    }

    /// <summary>
    /// 释放
    /// </summary>
    public void OnDestroy()
    {
        // Drops all handlers so subscribers are not kept alive after the hub is destroyed.
        for (int i = 0; i < mEventServerArray.Length; i++)
        {
            mEventServerArray[i].Release();
        }
    }
}

/// <summary>
/// 建楼事件参数
/// </summary>
public struct EventArgs_BuildingParam
{
    /// <summary>
    /// 是否更新
    /// </summary>
    public bool bUpgrading;
    /// <summary>
    ///按钮对应的地块id 
    /// </summary>
    public int blockID;

    public EventArgs_BuildingParam(bool b_upgrading = false, int block_id = -1)
    {
        bUpgrading = b_upgrading;
        blockID = block_id;
    }

}

/// <summary>
/// 升级显示hintparam
/// </summary>
public struct EventArgs_UpgradeHintParam
{
    /// <summary>
    /// 能否升级
    /// </summary>
    public bool bCanUpgrade;
    /// <summary>
    /// 地块id
    /// </summary>
    public int blockID;
    public EventArgs_UpgradeHintParam(int block_id, bool b_canupgrade)
    {
        bCanUpgrade = b_canupgrade;
        blockID = block_id;
    }

}
/// <summary>
/// 建造地皮
/// </summary>
public struct EventArgs_BuildBlock
{
    /// <summary>
    /// 地皮id
    /// </summary>
    public int iBlockID;
    /// <summary>
    /// 建筑模型
    /// </summary>
    public UnityEngine.GameObject curBlock;
    /// <summary>
    /// 参数
    /// </summary>
    /// <param name="block_id"></param>
    /// <param name="obj"></param>
    public EventArgs_BuildBlock(int block_id, UnityEngine.GameObject obj)
    {
        iBlockID = block_id;
        curBlock = obj;
    }
}
