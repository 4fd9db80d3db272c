/// <summary>
/// Wraps a CMD_PLAYERINFO_ACHIEVEMENT_RED_SC reply so it can be handed on as one object.
/// </summary>
public class EventArgs_AchievementeRed
{
    public GSProto.CMD_PLAYERINFO_ACHIEVEMENT_RED_SC data;
}
