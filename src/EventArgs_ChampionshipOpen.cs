/// <summary>
/// Wraps a championship list query reply as a single object.
/// </summary>
public class EventArgs_ChampionshipOpen
{
    public GSProto.CMD_CHAMPIONSHIP_QUERY_LIST_SC data;
}
