/// <summary>
/// Wraps a CMD_TEAM_APPLY_RED_SC reply as a single object.
/// </summary>
public class EventArgs_FightTeamApplyRed
{
    public GSProto.CMD_TEAM_APPLY_RED_SC data;
}
