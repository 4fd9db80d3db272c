/// <summary>
/// Twelve object kinds numbered 0 (DEFAULT) to 11 (HP) in declaration order.
/// </summary>
public enum enObjType
{
	DEFAULT,
	SHOOT,
	SHOOT2,
	NORMALBOMB,
	NORMALBOMB2,
	HITBOMB,
	HITBOMB2,
	DEATH,
	SELFBULLET,
	TARGETBULLET,
	BECURE,
	HP
}
