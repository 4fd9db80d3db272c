/// <summary>
/// Holds a red notice flag that can also be read through the get-only alias b.
/// </summary>
public class EventArgs_Hero_RedNotice
{
    public bool mRedNotice;
    public bool b { get { return mRedNotice; } }
}
