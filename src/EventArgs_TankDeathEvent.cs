/// <summary>
/// Wraps a CMD_DEATH_SC reply as a single object.
/// </summary>
public class EventArgs_TankDeathEvent
{
    public GSProto.CMD_DEATH_SC data;
}
