/// <summary>
/// Wraps a season finish reply as a single object.
/// </summary>
public class EventArgs_SeasonFinish
{
    public GSProto.CMD_SEASON_FINISH_SC data;
}
