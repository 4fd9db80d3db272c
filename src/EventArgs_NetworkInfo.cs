/// <summary>
/// Carries one flag saying whether the network is connected.
/// </summary>
public class EventArgs_NetworkInfo
{
    public bool bConnected;
}
