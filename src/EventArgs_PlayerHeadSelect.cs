/// <summary>
/// Carries the id of one selected head icon.
/// </summary>
public class EventArgs_PlayerHeadSelect
{
    public int iHeadIconID;
}
