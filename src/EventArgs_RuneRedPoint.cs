/// <summary>
/// Wraps a CMD_OPEN_RUNE_RED_SC reply as a single object.
/// </summary>
public class EventArgs_RuneRedPoint
{
    public GSProto.CMD_OPEN_RUNE_RED_SC data;
}
