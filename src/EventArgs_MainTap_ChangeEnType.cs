/// <summary>
/// Holds a home tab type plus an enMessageGetMoreType shop selector.
/// </summary>
public class EventArgs_MainTap_ChangeEnType
{
    public enMessageGetMoreType enShopType;
    public enType_HomeTap enType;
}
