/// <summary>
/// A message from the platform SDK (login, logout, exit, pay): its kind, whether it succeeded and,
/// for a login, the SDK user id and token.
/// </summary>
public class SDKMessage
{
    public enMessageType mMsgType;
    public bool mSucc;
    public string userSid;
    public string userToken;
}
