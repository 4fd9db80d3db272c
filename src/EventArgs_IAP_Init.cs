/// <summary>
/// Carries the mSuccess flag from IAP initialization.
/// </summary>
public class EventArgs_IAP_Init
{
    public bool mSuccess;
}
