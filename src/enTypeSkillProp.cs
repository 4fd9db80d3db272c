/// <summary>
/// Two skill properties: Health is 0 and Damage is 1.
/// </summary>
public enum enTypeSkillProp
{
	enTypeSkillProp_Health,
	enTypeSkillProp_Damage
}
