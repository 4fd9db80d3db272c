/*
 * Loads the Segment table through GameRes and indexes its rows by mID, so GetSegmentItem can look
 * them up. Until Initlize has run, or when GameRes returns no list, the dictionary stays empty and
 * every lookup returns null.
 */
using System.Collections.Generic;
using FenbeNex;

/// <summary>
/// 个人段位数据
/// Rows of the Segment table by segment id.
/// </summary>
public class SegmentManager : LMMonoSignleton<SegmentManager>
{
    private Dictionary<int, SegmentItem> mSegmentItemDic = new Dictionary<int, SegmentItem>();

    public void Initlize()
    {
        LMMonoSignleton<GameRes>.GetInstance().LoadData<Segment, SegmentItem>("Segment", false, true);
        List<SegmentItem> lst = LMMonoSignleton<GameRes>.GetInstance().GetData<SegmentItem>();
        if (lst != null)
        {
            for (int i = 0; i < lst.Count; ++i)
            {
                // A repeated mID keeps the later row.
                mSegmentItemDic[lst[i].mID] = lst[i];
            }
        }
    }

    public SegmentItem GetSegmentItem(int iID)
    {
        SegmentItem item = null;
        mSegmentItemDic.TryGetValue(iID, out item);
        return item;
    }
}
