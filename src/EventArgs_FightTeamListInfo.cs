/// <summary>
/// Wraps a team list reply as a single object.
/// </summary>
public class EventArgs_FightTeamListInfo
{
    public GSProto.CMD_GET_TEAMLIST_SC data;
}
