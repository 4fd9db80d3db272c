/// <summary>
/// Holds a purchase success flag plus a product id string, which may be null.
/// </summary>
public class EventArgs_Buy_Product_Finish
{
    public bool bIsOk;
    public string mProductID;
}
