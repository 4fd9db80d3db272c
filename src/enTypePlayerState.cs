/// <summary>
/// Player states numbered 0 to 3, with Null as the zero default.
/// </summary>
public enum enTypePlayerState
{
	enTypePlayerState_Null,
	enTypePlayerState_OnLine,
	enTypePlayerState_InFight,
	enTypePlayerState_OffLine
}
