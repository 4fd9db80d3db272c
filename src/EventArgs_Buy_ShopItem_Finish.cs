/// <summary>
/// Holds updated assets, a command, a game rule, a shop id and the enWildShopItemType.
/// </summary>
public class EventArgs_Buy_ShopItem_Finish
{
    public GSProto.AccountAssets assets;
    public int command;
    public int gameRule;
    public int mShopID;
    public enWildShopItemType shopType;
}
