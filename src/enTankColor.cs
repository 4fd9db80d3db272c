/// <summary>
/// Tank colour id (colorID): 5 is drawn for the local side, 2 for the other.
/// </summary>
public enum enTankColor
{
	Red = 2,
	Blue = 5
}
