/// <summary>
/// Ranking tabs 0 to 3 after NULL at -1; Count equals 4, the number of real tabs.
/// </summary>
public enum enRankingTab
{
	enRankingTab_NULL = -1,
	enRankingTab_Sentiment,
	enRankingTab_Segment,
	enRankingTab_TeamSegment,
	enRankingTab_FightTeam,
	enRankingTab_Count
}
