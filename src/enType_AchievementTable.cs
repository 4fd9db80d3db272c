/// <summary>
/// Achievement table type asked for in the achievement red point request (iAchievementItemType).
/// </summary>
public enum enType_AchievementTable
{
	enType_AchievementTable_Achievement,
	enType_AchievementTable_Task,
	enType_AchievementTable_DayTask
}
