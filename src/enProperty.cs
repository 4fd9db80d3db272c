/// <summary>
/// Property keys numbered 1 (LIFE) to 5 (SHOOTSPEED); none is zero.
/// </summary>
public enum enProperty
{
	KEY_PROPERTY_LIFE = 1,
	KEY_PROPERTY_SHOOTRANGE,
	KEY_PROPERTY_ATTACK,
	KEY_PROPERTY_SPEED,
	KEY_PROPERTY_SHOOTSPEED
}
