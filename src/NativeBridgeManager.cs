using UnityEngine;

/// <summary>
/// 渠道SDK桥
/// The bridge to a native channel SDK (custom builds). No native channel is linked into this
/// program, so it reports none: no channel, no config address of its own (UILogo then uses
/// BuildSystemConfig.GAME_SERVER_HOST) and no channel login; each call is written to the log.
/// </summary>
public class NativeBridgeManager : LMMonoSignleton<NativeBridgeManager>
{
    public void SimpleInit()
    {
        Debug.Log("NativeBridge init: no native channel");
    }

    public string GetChannel()
    {
        return string.Empty;
    }

    public string GetConfigJsonUrl()
    {
        return string.Empty;
    }

    /// <summary>
    /// Whether the login is left to the channel; without one UILogo does not start it on focus,
    /// the same as on the other builds.
    /// </summary>
    public bool GetIsCallLogin()
    {
        return true;
    }

    public void SimpleLogin()
    {
        Debug.Log("NativeBridge login: no native channel, not signed in");
    }

    public void SimpleLoginDone(bool bSucc, string strUUID, string strToken)
    {
        Debug.Log("NativeBridge login done: " + bSucc);
    }

    public void SimpleLogout()
    {
        Debug.Log("NativeBridge logout: no native channel");
    }

    public void SimpleExit()
    {
        Debug.Log("NativeBridge exit: no native channel");
    }
}
