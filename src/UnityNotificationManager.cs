using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 本地通知
/// One-time local notifications (a chest that opens later), kept by id until stopped. The
/// device's notification tray is not reachable here, so scheduling one is written to the log.
/// </summary>
public class UnityNotificationManager : LMMonoSignleton<UnityNotificationManager>
{
    private Dictionary<int, string> mNotificationDic = new Dictionary<int, string>();

    public void Initlize()
    {
        mNotificationDic.Clear();
    }

    /// <summary>
    /// Shows the notification once, iDelayMS milliseconds from now.
    /// </summary>
    public void OneTime(int iID, string strTitle, string strText, int iDelayMS)
    {
        mNotificationDic[iID] = strTitle + " : " + strText;
        Debug.Log("Notification " + iID + " in " + iDelayMS / 1000 + "s : " + mNotificationDic[iID]);
    }

    public void Stop(int iID)
    {
        mNotificationDic.Remove(iID);
    }
}
