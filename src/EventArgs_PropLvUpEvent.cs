/// <summary>
/// Wraps a tank property upgrade reply as a single object.
/// </summary>
public class EventArgs_PropLvUpEvent
{
    public GSProto.CMD_TANK_PROP_UPGRADE_SC data;
}
