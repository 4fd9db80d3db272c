/// <summary>
/// Colour the HP bar currently shows.
/// </summary>
public enum ColorState
{
	Norm,
	DiscolorRed,
	DiscolorYellow
}
