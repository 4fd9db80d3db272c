/// <summary>
/// Holds a bind reply and a bind query reply, and either one may be left unset.
/// </summary>
public class EventArgs_BindAccountInfo
{
    public GSProto.CMD_DO_BINDACCOUNT_SC mDoBindAccount;
    public GSProto.CMD_QUERY_BINDACCOUNT_SC mQueryBindAccount;
}
