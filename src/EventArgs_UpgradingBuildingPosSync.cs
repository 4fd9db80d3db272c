/// <summary>
/// Carries the Vector3 position of an upgrading building.
/// </summary>
public class EventArgs_UpgradingBuildingPosSync
{
    public UnityEngine.Vector3 pos;
}
