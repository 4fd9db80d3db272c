/// <summary>
/// Wraps a room tank selection reply as a single object.
/// </summary>
public class EventArgs_RoomSelectTank
{
    public GSProto.CMD_ROOM_SELECT_TANK_SC data;
}
