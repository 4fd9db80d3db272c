/// <summary>
/// Carries one SDKMessage value so it can be handed on as an object.
/// </summary>
public class EventArgs_SDK_Msg
{
    public SDKMessage mSDKMessage;
}
