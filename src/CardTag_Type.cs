/// <summary>
/// Whether a card stands for a tank or a skill.
/// </summary>
public enum CardTag_Type
{
	CardTag_Type_Tank,
	CardTag_Type_Skill
}
