/// <summary>
/// Skill table type (mSkillType); 0, the value of a row without the field, is a normal skill.
/// </summary>
public enum SKILLITEM_TYPE
{
	SKILLITEM_NORMAL_SKILL = 0
}
