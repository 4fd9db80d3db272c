/// <summary>
/// Holds an entity handle, a fortress id and a relive time for an NPC.
/// </summary>
public class EventArgs_NPC_ReliveTime
{
    public int iEntityHandle;
    public int iFortressID;
    public int iReliveTime;
}
