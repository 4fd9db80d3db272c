/// <summary>
/// The sign-on account the settings panel binds the current account to. A struct, so the panel's
/// field holds a value before anything is set.
/// </summary>
public struct BindCurrentAccountToSSOData
{
    public string ssoType;
    public string ssoUserId;
    public string ssoToken;
    public bool bBind;
}
