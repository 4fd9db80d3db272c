/// <summary>
/// Social item kinds numbered 0 to 3, from Search to Invitation.
/// </summary>
public enum enWildSocialItemType
{
	enWildSocialItemType_Search,
	enWildSocialItemType_FightTeam,
	enWildSocialItemType_Friend,
	enWildSocialItemType_Invitation
}
