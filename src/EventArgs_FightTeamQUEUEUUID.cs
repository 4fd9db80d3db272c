/// <summary>
/// Wraps a CMD_TEAM_QUEUE_UUID_SC reply as a single object.
/// </summary>
public class EventArgs_FightTeamQUEUEUUID
{
    public GSProto.CMD_TEAM_QUEUE_UUID_SC data;
}
