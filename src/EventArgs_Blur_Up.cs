/// <summary>
/// Carries a single blur on/off flag.
/// </summary>
public class EventArgs_Blur_Up
{
    public bool mBlur;
}
