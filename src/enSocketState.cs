/// <summary>
/// Socket states numbered 0 to 3: Begin, Connecting, Connected, then Error.
/// </summary>
public enum enSocketState
{
	enSocketState_Begin,
	enSocketState_Connecting,
	enSocketState_Connected,
	enSocketState_Error
}
