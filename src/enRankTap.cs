/// <summary>
/// Three tabs numbered 0 to 2: EMOJI, RANK, then SETTING.
/// </summary>
public enum enRankTap
{
	enRankTap_EMOJI,
	enRankTap_RANK,
	enRankTap_SETTING
}
