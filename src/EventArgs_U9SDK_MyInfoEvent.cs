/// <summary>
/// Carries one string payload, str, which may be null.
/// </summary>
public class EventArgs_U9SDK_MyInfoEvent
{
    public string str;
}
