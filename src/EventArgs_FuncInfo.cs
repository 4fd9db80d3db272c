/// <summary>
/// Holds an int room id and a room password string, which may be null.
/// </summary>
public class EventArgs_FuncInfo
{
    public int mRoomID;
    public string mRoomPW;
}
