/// <summary>
/// Prop ids numbered 1 to 3: Health, Attack, Super; none is zero.
/// </summary>
public enum enWildSkillPropUp
{
	en_PropId_Health = 1,
	en_PropId_Attack,
	en_PropId_Super
}
