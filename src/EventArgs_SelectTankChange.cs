/// <summary>
/// Carries the id of one selected tank.
/// </summary>
public class EventArgs_SelectTankChange
{
    public int TankId;
}
