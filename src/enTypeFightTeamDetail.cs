/// <summary>
/// Tabs of the fight team detail view, numbered from zero.
/// </summary>
public enum enTypeFightTeamDetail
{
	enTypeFightTeamDetail_Info,
	enTypeFightTeamDetail_Member,
	enTypeFightTeamDetail_Group,
	enTypeFightTeamDetail_Honor,
	enTypeFightTeamDetail_Apply
}
