/// <summary>
/// Wraps another player's room tank selection reply as a single object.
/// </summary>
public class EventArgs_RoomOtherSelectTank
{
    public GSProto.CMD_ROOM_OTHER_SELECT_TANK_SC data;
}
