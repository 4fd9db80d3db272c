/// <summary>
/// Two team tabs: Info 0 and Chest 1.
/// </summary>
public enum enWildFightTeamTabType
{
	enWildFightTeamTabType_Info,
	enWildFightTeamTabType_Chest
}
