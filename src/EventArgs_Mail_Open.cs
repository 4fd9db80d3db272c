/// <summary>
/// Wraps a mail list reply as a single object.
/// </summary>
public class EventArgs_Mail_Open
{
    public GSProto.CMD_MAIL_LIST_SC data;
}
