/// <summary>
/// Tabs of the fight team detail view, numbered from zero. The numeric values double as indexes
/// into UIFightTeamDetail's mSpriteTaps, mSpriteTapIcons and mLabelTaps, so entries must stay in
/// the same order as those arrays.
/// </summary>

public enum enTypeFightTeamDetail
{
	enTypeFightTeamDetail_Info,
	enTypeFightTeamDetail_Member,
	enTypeFightTeamDetail_Group,
	enTypeFightTeamDetail_Honor,
	enTypeFightTeamDetail_Apply
}
