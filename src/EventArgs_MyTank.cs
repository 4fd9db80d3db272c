/// <summary>
/// Holds the current tank id with equip and tank item lists, both null until assigned.
/// </summary>
public class EventArgs_MyTank
{
    public int mCurTankID;
    public System.Collections.Generic.List<ShopItemInfo> mEquipItemInfoList;
    public System.Collections.Generic.List<TankItemInfo> mTankItemInfoList;
}
