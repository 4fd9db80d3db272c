/// <summary>
/// Guide steps sent by number outside enGuide.
/// </summary>
public enum NewbieGuideType
{
	enNewbieGuide_DisplayRaoDrom = 1
}
