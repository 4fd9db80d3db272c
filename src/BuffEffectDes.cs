/// <summary>
/// Kind of line the battle buff description list shows.
/// </summary>
public enum BuffEffectDes
{
	Buff,
	NoBullet,
	LevelUp,
	NoItem
}
