/// <summary>
/// Wraps a championship invite reply as a single object.
/// </summary>
public class EventArgs_ChampionshipInvite
{
    public GSProto.CMD_CHAMPIONSHIP_INVITE_SC data;
}
