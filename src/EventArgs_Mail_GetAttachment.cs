/// <summary>
/// Carries the uuid string of the mail whose attachment is taken.
/// </summary>
public class EventArgs_Mail_GetAttachment
{
    public string uuid;
}
