/// <summary>
/// Holds a StoreItem list, and the field stays null until a list is assigned.
/// </summary>
public class EventArgs_ShopRefresh
{
    public System.Collections.Generic.List<GSProto.StoreItem> data;
}
