/// <summary>
/// Result codes of the buy-product reply (scBuyProduct.iResult); 0 is success, as for the other shop replies.
/// </summary>
public enum CMD_RETURN_BUY_PRODUCT
{
    E_CP_SUCCEED = 0,
}
