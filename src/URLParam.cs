/// <summary>
/// Holds a zone, room ID, room password and need flag. Clear resets the flag and room fields but
/// keeps mZoneID.
/// </summary>
public class URLParam
{
    public bool mNeed;
    public string mZoneID;
    public string mRoomID;
    public string mRoomPW;

    public void Clear()
    {
        mNeed = false;
        mRoomID = null;
        mRoomPW = null;
    }
}
