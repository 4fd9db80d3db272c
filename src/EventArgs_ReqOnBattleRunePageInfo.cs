/// <summary>
/// Wraps an in-room rune page brief info reply as a single object.
/// </summary>
public class EventArgs_ReqOnBattleRunePageInfo
{
    public GSProto.CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_SC data;
}
