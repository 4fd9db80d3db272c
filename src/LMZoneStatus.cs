/*
 * Shows the ping and the saved zone's name. After Setdisplay subscribes to the user ping event,
 * each ping updates the wifi indicator and the zone label, and OnDestroy unsubscribes.
 */
using UnityEngine;
using GSProto;
public class LMZoneStatus : MonoBehaviour
{
    public LMWifi mWifi;
    public UILabel mZoneName;
    void OnDestroy()
    {
        // GetInstanceWithoutCreate avoids creating the event manager during teardown just to
        // unsubscribe.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_USER_PING, HandleUserPingEvent);
        }
        mWifi = null;
        mZoneName = null;
    }

    public void Setdisplay()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_USER_PING, HandleUserPingEvent);
    }

    void HandleUserPingEvent(int iEventID, object args)
    {
        if (iEventID == (int)GlobalEventDef.EVENT_GLOBAL_USER_PING)
        {
            EventArgs_UserPingInfo pingArgs = (EventArgs_UserPingInfo)args;
            int iPingTime = pingArgs.mPingTime;

            if (mWifi != null) 
            {
                
                mWifi.SetDisplay((int)iPingTime);
                // The name updates only when a zone id was saved (the default -1 skips it) and
                // LoginManager finds that zone.
                int zoneId = PlayerPrefs.GetInt("ZoneId", -1);
                if (zoneId >= 0)
                {
                    NetZone zone = LMMonoSignleton<LoginManager>.GetInstance().GetNetZone(zoneId);
                    if (zone != null)
                    {
                        mZoneName.text = zone.mName;
                    }
                }
            }
        }
    }
}
