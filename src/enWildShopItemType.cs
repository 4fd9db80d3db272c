/// <summary>
/// Wild shop item kinds with explicit values 0 to 14, then implicit ones counting on from
/// NORMALCHEST: GOLDCHEST 15, WOODCHEST 16, PRECIOUSCHEST 17, BLUECHEST 18, FreeChest 19. Inserting
/// a member after NORMALCHEST shifts every later value.
/// </summary>
public enum enWildShopItemType
{
    enWildShopItemType_Hero = 0,
    enWildShopItemType_Item = 1,
    enWildShopItemType_Skin = 2,
    enWildShopItemType_Shell = 3,
    enWildShopItemType_Equip = 4,
    enWildShopItemType_Chest = 5,
    enWildShopItemType_OnLineChest = 6,
    enWildShopItemType_FightChest = 7,
    enWildShopItemType_TeamChest = 8,
    enWildShopItemType_DoubleGold = 9,
    enWildShopItemType_SequenceChest = 10,
    enWildShopItemType_TopUp = 11,
    enWildShopItemType_Buy = 12,
    enWildShopItemType_VAULT = 13,
    enWildShopItemType_NORMALCHEST = 14,
    enWildShopItemType_GOLDCHEST,
    enWildShopItemType_WOODCHEST,
    enWildShopItemType_PRECIOUSCHEST,
    enWildShopItemType_BLUECHEST,
    enWildShopItemType_FreeChest
}
