/// <summary>
/// Holds a TeamListInfo list, and the field stays null until a list is assigned.
/// </summary>
public class EventArgs_FightTeamSearch
{
    public System.Collections.Generic.List<GSProto.TeamListInfo> data;
}
