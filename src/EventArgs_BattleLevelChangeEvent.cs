/// <summary>
/// Records an old and new level together with the tank id and a handle.
/// </summary>
public class EventArgs_BattleLevelChangeEvent
{
    public int iHandleID;
    public int iNewLevel;
    public int iOldLevel;
    public int iTankID;
}
