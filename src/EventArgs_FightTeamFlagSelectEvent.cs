/// <summary>
/// Carries the id of one selected team flag.
/// </summary>
public class EventArgs_FightTeamFlagSelectEvent
{
    public int iFlagID;
}
