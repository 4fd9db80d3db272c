/// <summary>
/// Shop tabs numbered 0 to 4 after NULL at -1.
/// </summary>
public enum enShopTab
{
	enShopTab_NULL = -1,
	enShopTab_Tank,
	enShopTab_Skin,
	enShopTab_Shell,
	enShopTab_Equip,
	enShopTab_Topup
}
