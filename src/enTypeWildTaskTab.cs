/// <summary>
/// Two task tabs: DayTask 0 and Achievement 1.
/// </summary>
public enum enTypeWildTaskTab
{
	enTypeWildTaskTab_DayTask,
	enTypeWildTaskTab_Achievement
}
