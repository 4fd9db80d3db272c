/// <summary>
/// Holds a block id, a show flag, current and maximum time, and a position for a building level-up.
/// </summary>
public class EventArgs_BuildingLvUpInfo
{
    public int blockID;
    public bool bShow;
    public int curTime;
    public int maxTime;
    public UnityEngine.Vector3 pos;
}
