/// <summary>
/// Wraps a team invite list reply as a single object.
/// </summary>
public class EventArgs_Team_InvitationList
{
    public GSProto.CMD_TEAM_GET_INVITELIST_SC data;
}
