/// <summary>
/// Use kinds: CLICK 0, ICON 1, PASSIVE 2.
/// </summary>
public enum enUseType
{
	enUseType_CLICK,
	enUseType_ICON,
	enUseType_PASSIVE
}
