using UnityEngine;

/// <summary>
/// The base (crystal) of a DIY map in the editor: its building id and level, and whether an upgrade
/// is running.
/// </summary>
public class BaseHandler : MonoBehaviour
{
    public EventArgs_LoadBase BaseParam;
    public bool Upgrading = false;

    /// <summary>
    /// The upgrade is done: the base becomes the next building of its level-up row.
    /// </summary>
    public void onUpgradeFinish()
    {
        Upgrading = false;
        FenbeNex.BuildingLvUpItem item = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(BaseParam.base_id);
        if (item != null && item.mNextBuildingId > 0)
        {
            FenbeNex.BuildingLvUpItem nextItem = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(item.mNextBuildingId);
            BaseParam.base_id = item.mNextBuildingId;
            if (nextItem != null)
            {
                BaseParam.base_lv = nextItem.mBuildingLevel;
            }
        }
    }
}
