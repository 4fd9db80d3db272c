/// <summary>
/// Carries a single bool, named b, for the daily task red point.
/// </summary>
public class EventArgs_DayTaskRedPoint
{
    public bool b;
}
