/// <summary>
/// Empty marker class, so only its type carries meaning.
/// </summary>
public class EventArgs_HomeInfo
{
}
