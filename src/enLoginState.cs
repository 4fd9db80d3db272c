/// <summary>
/// Twelve login stages numbered 0 (Begin) to 11 (Result) in declaration order, so inserting a
/// member renumbers every later one.
/// </summary>
public enum enLoginState
{
	enLoginState_Begin,
	enLoginState_ConnectingRs,
	enLoginState_ConnecedRs,
	enLoginState_QueryingRs,
	enLoginState_QueryedRs,
	enLoginState_SelectingFastRs,
	enLoginState_GetedFastRs,
	enLoginState_ConnetingFastRs,
	enLoginState_ConnetedFastRs,
	enLoginState_SendingFastJoin,
	enLoginState_Game,
	enLoginState_Result
}
