/// <summary>
/// Wraps one GSProto.CMD_QUERY_SEGMENT_SC message in a single public field.
/// </summary>
public class EventArgs_AchievementInfo
{
    public GSProto.CMD_QUERY_SEGMENT_SC mSeGmentRes;
}
