/// <summary>
/// Wraps one ClientActivityInfo so it can be handed on as an object.
/// </summary>
public class EventArgs_Get_Welfare
{
    public GSProto.ClientActivityInfo mActivityInfo;
}
