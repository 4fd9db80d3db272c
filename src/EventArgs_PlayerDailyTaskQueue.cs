/// <summary>
/// Wraps a CMD_DAY_TASK_REQ_SC reply as a single object.
/// </summary>
public class EventArgs_PlayerDailyTaskQueue
{
    public GSProto.CMD_DAY_TASK_REQ_SC data;
}
