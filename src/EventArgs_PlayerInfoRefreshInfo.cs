/// <summary>
/// Holds an int success code (not a bool), the PlayInfoData and the raw query reply.
/// </summary>
public class EventArgs_PlayerInfoRefreshInfo
{
    public int isSuccess;
    public PlayInfoData mPlayerInfo;
    public GSProto.CMD_QUERY_PLAYERINFO_SC mPlayerInfoRes;
}
