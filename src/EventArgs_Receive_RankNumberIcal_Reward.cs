/// <summary>
/// Wraps a CMD_RECEIVE_RANKNUMBERICAL_REWARD_SC reply as a single object.
/// </summary>
public class EventArgs_Receive_RankNumberIcal_Reward
{
    public GSProto.CMD_RECEIVE_RANKNUMBERICAL_REWARD_SC data;
}
