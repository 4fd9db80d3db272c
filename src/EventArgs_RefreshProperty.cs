/// <summary>
/// Holds cocoa bean, diamond and gold amounts plus the OPER operation value.
/// </summary>
public class EventArgs_RefreshProperty
{
    public int mCocoaBeans;
    public int mDiamond;
    public int mGold;
    public OPER mOper;
}
