/// <summary>
/// Wraps a team group invite answer reply as a single object.
/// </summary>
public class EventArgs_FightTeamGroupAnswer
{
    public GSProto.CMD_TEAM_GROUP_INVITE_ANSWER_SC data;
}
