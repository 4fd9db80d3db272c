/// <summary>
/// Wraps a CMD_TEAM_HONOR_QUEUE_SC reply as a single object.
/// </summary>
public class EventArgs_HonorQueue
{
    public GSProto.CMD_TEAM_HONOR_QUEUE_SC data;
}
