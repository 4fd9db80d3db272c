/// <summary>
/// Three shop sources numbered 0 to 2, with Shop as zero.
/// </summary>
public enum enSrcShop
{
	enSrcShop_Shop,
	enSrcShop_MainHall,
	enSrcShop_SendTank
}
