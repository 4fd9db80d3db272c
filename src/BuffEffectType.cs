/// <summary>
/// Effect slot BuffFactory.DoBuffEffect plays for a buff.
/// </summary>
public enum BuffEffectType
{
	BuffEffectType_Normal1,
	BuffEffectType_Normal2,
	BuffEffectType_Normal3,
	BuffEffectType_Normal4,
	BuffEffectType_Special1,
	BuffEffectType_Special2,
	BuffEffectType_Special3,
	BuffEffectType_Special4
}
