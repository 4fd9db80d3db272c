/// <summary>
/// Holds an entity handle, a fortress id and a side number.
/// </summary>
public class EventArgs_VSHoldInfo
{
    public int mEntityHandle;
    public int mFortressID;
    public int mSide;
}
