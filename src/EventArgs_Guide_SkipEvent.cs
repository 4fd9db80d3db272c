/// <summary>
/// Carries a single skip flag for the guide.
/// </summary>
public class EventArgs_Guide_SkipEvent
{
    public bool bIsSkip;
}
