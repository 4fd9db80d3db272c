/// <summary>
/// Wraps a seven-day award query reply as a single object.
/// </summary>
public class EventArgs_SevenDayQuery
{
    public GSProto.CMD_QUERY_SEVEN_DAYAWARD_SC data;
}
