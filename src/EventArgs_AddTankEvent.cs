/// <summary>
/// Carries a single tank id, and the class applies no checks to it.
/// </summary>
public class EventArgs_AddTankEvent
{
    public int mTankID;
}
