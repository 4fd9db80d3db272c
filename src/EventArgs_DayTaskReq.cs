/// <summary>
/// Carries the id of one daily task.
/// </summary>
public class EventArgs_DayTaskReq
{
    public int iTaskID;
}
