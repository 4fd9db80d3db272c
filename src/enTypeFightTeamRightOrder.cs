/// <summary>
/// Six team rights numbered 0 (Captain) to 5 (Quit) in declaration order.
/// </summary>
public enum enTypeFightTeamRightOrder
{
	enTypeFightTeamRightOrder_Captain,
	enTypeFightTeamRightOrder_ViceCaptain,
	enTypeFightTeamRightOrder_Member,
	enTypeFightTeamRightOrder_Command,
	enTypeFightTeamRightOrder_NoCommand,
	enTypeFightTeamRightOrder_Quit
}
