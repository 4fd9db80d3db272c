/// <summary>
/// Currency kinds from 1 to 6 with no zero member; Diamond aliases GEM (2) and Kekedou aliases
/// CocoaBeans (3).
/// </summary>
public enum enMonetaryUnitType
{
	enMonetaryUnitType_Gold = 1,
	enMonetaryUnitType_GEM,
	enMonetaryUnitType_CocoaBeans,
	enMonetaryUnitType_Stone,
	enMonetaryUnitType_Respource,
	enMonetaryUnitType_Iron,
	enMonetaryUnitType_Diamond = enMonetaryUnitType_GEM,
	enMonetaryUnitType_Kekedou = enMonetaryUnitType_CocoaBeans
}

