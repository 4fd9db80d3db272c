/// <summary>
/// Wraps a CMD_QUERY_RANKNUMBERICAL_REWARD_SC reply as a single object.
/// </summary>
public class EventArgs_RankNumberIcal_Reward
{
    public GSProto.CMD_QUERY_RANKNUMBERICAL_REWARD_SC data;
}
