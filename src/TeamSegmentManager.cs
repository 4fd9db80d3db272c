/*
 * Loads the TeamSegment table through GameRes and keys its rows by mID for GetSegmentItem.
 * Initlize must run first; before that, every lookup returns null.
 */
using System.Collections.Generic;
using FenbeNex;

/// <summary>
/// 战队段位数据
/// Rows of the TeamSegment table by segment id.
/// </summary>
public class TeamSegmentManager : LMMonoSignleton<TeamSegmentManager>
{
    private Dictionary<int, TeamSegmentItem> mTeamSegmentItemDic = new Dictionary<int, TeamSegmentItem>();

    public void Initlize()
    {
        LMMonoSignleton<GameRes>.GetInstance().LoadData<TeamSegment, TeamSegmentItem>("TeamSegment", false, true);
        List<TeamSegmentItem> lst = LMMonoSignleton<GameRes>.GetInstance().GetData<TeamSegmentItem>();
        if (lst != null)
        {
            for (int i = 0; i < lst.Count; ++i)
            {
                // Indexing instead of Add means a repeated mID overwrites the earlier row rather
                // than throwing.
                mTeamSegmentItemDic[lst[i].mID] = lst[i];
            }
        }
    }

    public TeamSegmentItem GetSegmentItem(int iID)
    {
        TeamSegmentItem item = null;
        // A missing id leaves item null, so callers must check the result.
        mTeamSegmentItemDic.TryGetValue(iID, out item);
        return item;
    }
}
