/// <summary>
/// Wraps a mail delete reply as a single object.
/// </summary>
public class EventArgs_Mail_Delete
{
    public GSProto.CMD_MAIL_DELETE_SC data;
}
