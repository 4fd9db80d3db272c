/// <summary>
/// Shop item kinds with explicit values 0 to 6, from TANK to TOPUP.
/// </summary>
public enum enShopItemType
{
    enShopItemType_TANK = 0,
    enShopItemType_ITEM = 1,
    enShopItemType_SKIN = 2,
    enShopItemType_SHELL = 3,
    enShopItemType_EQUIP = 4,
    enShopItemType_VAULT = 5,
    enShopItemType_TOPUP = 6
}
