/// <summary>
/// Wraps a CMD_QUERY_FUNC_OPEN_SC reply as a single object.
/// </summary>
public class EventArgs_Open_Funcs
{
    public GSProto.CMD_QUERY_FUNC_OPEN_SC mData;
}
