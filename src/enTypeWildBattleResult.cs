/// <summary>
/// Battle outcomes: Win 0, Draw 1, Loss 2.
/// </summary>
public enum enTypeWildBattleResult
{
	enTypeWildBattleResult_Win,
	enTypeWildBattleResult_Draw,
	enTypeWildBattleResult_Loss
}
