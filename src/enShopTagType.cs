/// <summary>
/// Shop tags numbered 0 to 3; None aliases Default, so both are zero.
/// </summary>
public enum enShopTagType
{
	enShopTagType_Default,
	enShopTagType_New,
	enShopTagType_TimeLimit,
	enShopTagType_Reduction,
	enShopTagType_None = enShopTagType_Default
}
