/// <summary>
/// Wraps a team group change reply as a single object.
/// </summary>
public class EventArgs_Team_GroupChange
{
    public GSProto.CMD_TEAM_GROUP_CHG_SC data;
}
