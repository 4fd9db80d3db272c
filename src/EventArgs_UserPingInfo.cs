/// <summary>
/// Carries one ping time as an int.
/// </summary>
public class EventArgs_UserPingInfo
{
    public int mPingTime;
}
