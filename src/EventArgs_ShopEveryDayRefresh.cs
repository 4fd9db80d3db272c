/// <summary>
/// Wraps an everyday shop query reply as a single object.
/// </summary>
public class EventArgs_ShopEveryDayRefresh
{
    public GSProto.CMD_QUERY_EVERYDAY_SHOP_SC data;
}
