/// <summary>
/// Holds a room id and password, both as strings, unlike the int room id in EventArgs_FuncInfo.
/// </summary>
public class EventArgs_LinkParamInfo
{
    public string mRoomID;
    public string mRoomPW;
}
