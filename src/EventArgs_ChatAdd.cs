/// <summary>
/// Holds one chat entry plus the enChatTab channel it belongs to.
/// </summary>
public class EventArgs_ChatAdd
{
    public ChatItemData data;
    public enChatTab enChatChannelType;
}
