/// <summary>
/// Two welfare tabs, numbered 0 and 1.
/// </summary>
public enum enWelfareTab
{
	enWelfareTab_0,
	enWelfareTab_1
}
