/// <summary>
/// Holds a push flag plus the old and current top Func values of the UI stack.
/// </summary>
public class EventArgs_UI_STACK_Change
{
    public bool bIsPush;
    public Func mOldTopFunc;
    public Func NowTopFunc;
}
