/// <summary>
/// Wraps one GSProto.ErrorCode value so it can be handed on as an object.
/// </summary>
public class EventArgs_ErrorCode
{
    public GSProto.ErrorCode code;
}
