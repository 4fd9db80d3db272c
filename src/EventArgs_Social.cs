/// <summary>
/// Wraps a follow query reply as a single object.
/// </summary>
public class EventArgs_Social
{
    public GSProto.CMD_QUERY_FOLLOW_SC mQueryFollowRes;
}
