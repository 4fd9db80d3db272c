/// <summary>
/// Five texture kinds numbered 0 (ITEM) to 4 (MONEY).
/// </summary>
public enum enTextureType
{
	ITEM,
	TANK,
	GOLD,
	DIAMOND,
	MONEY
}
