/// <summary>
/// Holds a team-creation flag plus the TeamInfo it refers to.
/// </summary>
public class EventArgs_CreatTeam
{
    public bool bIsCreatTeam;
    public GSProto.TeamInfo teamInfo;
}
