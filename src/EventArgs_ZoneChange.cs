/// <summary>
/// Carries the id of one zone.
/// </summary>
public class EventArgs_ZoneChange
{
    public int mZoneID;
}
