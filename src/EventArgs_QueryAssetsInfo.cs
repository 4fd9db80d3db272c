/// <summary>
/// Wraps an assets query reply as a single object.
/// </summary>
public class EventArgs_QueryAssetsInfo
{
    public GSProto.CMD_QUERY_ASSETS_SC data;
}
