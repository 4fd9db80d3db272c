/// <summary>
/// Wraps a seven-day award get reply as a single object.
/// </summary>
public class EventArgs_SevenDayGet
{
    public GSProto.CMD_SEVEN_DAYAWARD_GETAWARD_SC data;
}
