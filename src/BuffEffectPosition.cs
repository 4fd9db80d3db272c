/// <summary>
/// Where a buff effect is hung, matched against the buff table value mEffectShowPos (1 to 4).
/// </summary>
public enum BuffEffectPosition
{
	BUFF_EFFECT_POS_CAR = 1,
	BUFF_EFFECT_POS_GUN,
	BUFF_EFFECT_POS_FOOT,
	BUFF_EFFECT_POS_BULLET
}
