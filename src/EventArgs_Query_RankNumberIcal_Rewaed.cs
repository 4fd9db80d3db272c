/// <summary>
/// Wraps a CMD_QUERY_RANKNUMBERICAL_SC reply as a single object.
/// </summary>
public class EventArgs_Query_RankNumberIcal_Rewaed
{
    public GSProto.CMD_QUERY_RANKNUMBERICAL_SC data;
}
