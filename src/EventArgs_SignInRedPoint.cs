/// <summary>
/// Carries a single bool, named b, for the sign-in red point.
/// </summary>
public class EventArgs_SignInRedPoint
{
    public bool b;
}
