//////////////////////////////////////////////////////////////////
// Welfare系统工厂类
//////////////////////////////////////////////////////////////////
using System.Collections.Generic;
using FenbeNex;

public class WelfareFactory : LMMonoSignleton<WelfareFactory>
{
    Dictionary<int, FenbeNex.ActivityItem> mActivityItemDic = new Dictionary<int, FenbeNex.ActivityItem>();

    public WelfareFactory(){}

    /// <summary>
    /// Loads the "Activity" table and indexes it by mActivityID. When two rows share an id, the
    /// later row replaces the earlier one.
    /// </summary>
    public void Initlize()
    {
        LMMonoSignleton <GameRes>.GetInstance().LoadData < FenbeNex.Activity, ActivityItem>("Activity", false, true);
        List<FenbeNex.ActivityItem> activityItemList = LMMonoSignleton<GameRes>.GetInstance().GetData<ActivityItem>();
        if (activityItemList != null)
        {
            for (int i = 0; i < activityItemList.Count; i++)
            {
                // Indexer assignment rather than Add, so duplicate ids do not throw.
                mActivityItemDic[activityItemList[i].mActivityID] = activityItemList[i];
            }
        }
    }

    public ActivityItem GetActivityItem(int iActivityID)
    {
        ActivityItem item = null;
        // Returns null for an unknown id, so callers must check the result.
        if (mActivityItemDic.ContainsKey(iActivityID))
        {
            mActivityItemDic.TryGetValue(iActivityID, out item);
        }
        return item;
    }
}
