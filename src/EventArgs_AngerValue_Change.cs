/// <summary>
/// Carries the anger value as a float, with no clamping done here.
/// </summary>
public class EventArgs_AngerValue_Change
{
    public float mAngryValue;
}
