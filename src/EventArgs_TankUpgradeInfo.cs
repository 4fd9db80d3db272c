/// <summary>
/// Carries one TankItemInfo for a tank upgrade.
/// </summary>
public class EventArgs_TankUpgradeInfo
{
    public TankItemInfo mTankItemInfo;
}
