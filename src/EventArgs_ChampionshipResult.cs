/// <summary>
/// Wraps a championship result reply as a single object.
/// </summary>
public class EventArgs_ChampionshipResult
{
    public GSProto.CMD_CHAMPIONSHIP_RESULT_SC data;
}
