/// <summary>
/// Wraps a CMD_CHAMPIONSHIP_CLICK_ATTEND_SC reply as a single object.
/// </summary>
public class EventArgs_ChampionshipOnBattle
{
    public GSProto.CMD_CHAMPIONSHIP_CLICK_ATTEND_SC data;
}
