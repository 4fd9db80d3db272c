/// <summary>
/// Wraps a CMD_CDKEY_COVERT_SC reply so it can be handed on as one object.
/// </summary>
public class EventArgs_CDKEYConvertReq
{
    public GSProto.CMD_CDKEY_COVERT_SC data;
}
