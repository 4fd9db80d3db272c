/// <summary>
/// Gathers one field for each of fifteen room, queue, team-side and team-score server replies. Any
/// field left unset keeps its type's default, so a receiver must know which reply an instance
/// carries before reading that field.
/// </summary>
public class EventArgs_RoomInfo
{
    public GSProto.CMD_CHANGE_TEAMSIDE_SC mChangeTeamSideSC;
    public GSProto.CMD_CREATE_ROOM_SC mCreateRoomSC;
    public GSProto.CMD_JOIN_ROOM_SC mJoinRoomSC;
    public GSProto.CMD_MISC_QUEUE_SC mMISCQueueSC;
    public GSProto.CMD_MISC_QUIT_QUEUE_SC mMISCQuitQueueSC;
    public GSProto.CMD_ONEPKONE_QUEUE_SC mONEPKONEQueueSC;
    public GSProto.CMD_ONEPKONE_QUITQUEUE_SC mONEPKONEQuitQueueSC;
    public GSProto.CMD_QUERY_ROOMLIST_SC mQueryRoomListSC;
    public GSProto.CMD_QUIT_ROOM_SC mQuitRoomSC;
    public GSProto.CMD_QUIT_TEAMQUEUE_SC mQuitTeamQueueSC;
    public GSProto.CMD_ROOM_OPEN_SC mRoomOpenSC;
    public GSProto.CMD_ROOM_OTHERJOIN_SC mRoomOtherJoinSC;
    public GSProto.CMD_ROOM_START_SC mRoomStartSC;
    public GSProto.CMD_TEAM_QUEUE_SC mTeamQueueSC;
    public GSProto.CMD_UPDATE_TEAMSCORTE_SC mUpdateTeamScorteSC;
}
