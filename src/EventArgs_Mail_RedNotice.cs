/// <summary>
/// Carries a single bool, named b, for the mail red notice.
/// </summary>
public class EventArgs_Mail_RedNotice
{
    public bool b;
}
