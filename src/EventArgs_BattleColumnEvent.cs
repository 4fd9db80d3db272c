/// <summary>
/// Wraps a CMD_QUERY_GAMERULE_SC reply so it can be handed on as one object.
/// </summary>
public class EventArgs_BattleColumnEvent
{
    public GSProto.CMD_QUERY_GAMERULE_SC data;
}
