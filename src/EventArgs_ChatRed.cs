/// <summary>
/// Carries one flag saying whether the chat red count is added.
/// </summary>
public class EventArgs_ChatRed
{
    public bool bIsAddRedNum;
}
