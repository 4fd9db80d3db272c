/// <summary>
/// One row of the recent players list: head icon, name, cups and the player's UUID.
/// </summary>
public class RecentItemData
{
    public int mHeadIconID;
    public string mName;
    public int mCubCount;
    public string mUUID;
}
