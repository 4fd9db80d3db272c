/// <summary>
/// Holds a rune red point flag, b, for the function id funcId.
/// </summary>
public class EventArgs_RuneRedPointDetail
{
    public bool b;
    public int funcId;
}
