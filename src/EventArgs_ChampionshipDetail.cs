/// <summary>
/// Wraps a championship detail query reply as a single object.
/// </summary>
public class EventArgs_ChampionshipDetail
{
    public GSProto.CMD_CHAMPIONSHIP_QUERY_DETAIL_SC data;
}
