/// <summary>
/// Wraps a team game countdown reply as a single object.
/// </summary>
public class EventArgs_Fight_Countdown
{
    public GSProto.CMD_TEAMGAME_COUNTDOWN_SC data;
}
