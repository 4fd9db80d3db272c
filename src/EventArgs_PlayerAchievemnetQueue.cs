/// <summary>
/// Wraps a player achievement reply as a single object.
/// </summary>
public class EventArgs_PlayerAchievemnetQueue
{
    public GSProto.CMD_PLAYERINFO_ACHIEVEMENT_SC data;
}
