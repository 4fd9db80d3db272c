/// <summary>
/// Two fight modes: PVP is 0 and the default, PVE is 1.
/// </summary>
public enum enTypeFightMode
{
	enTypeFightMode_PVP,
	enTypeFightMode_PVE
}
