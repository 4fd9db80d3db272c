/// <summary>
/// Wraps one GSProto.CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_SC message in its public data field.
/// </summary>
public class EventArgs_AchievementeReceive
{
    public GSProto.CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_SC data;
}
