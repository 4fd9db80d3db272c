/// <summary>
/// Shows the network type and ping quality from user-ping events. Init subscribes
/// HandleUserPingEvent to the global event manager, OnDestroy unsubscribes it, and each event
/// passes its ping time to SetDisplay. SetDisplay and GetNetStrength both rank the delay against
/// three ascending thresholds read from global config (KEY_WIFI_0, _1, _2). The rank picks the icon
/// suffix, and the same bands pick the label colour.
/// </summary>
public class LMWifi : UnityEngine.MonoBehaviour
{
    public UISprite mNetStatus;

    public UILabel mWifiValue;

    public LMWifi()
    {
    }

    private void OnDestroy()
    {
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            // Uses the same event ID and handler method that Init subscribed with.
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_USER_PING, new EventNotify(this.HandleUserPingEvent));
        }
        this.mNetStatus = null;
        this.mWifiValue = null;
    }

    public void SetDisplay(int iDelay)
    {
        // Strength runs from 4 (best) down to 1. For example, with thresholds 50, 100 and 150, a
        // delay of 120 ms gives 2, shown as "wifi_2" on a local network or "4g_2" on carrier data.
        int netStrength = this.GetNetStrength(iDelay);
        // With no connection the icon is "wifi_0", whatever the delay.
        if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable)
        {
            this.mNetStatus.spriteName = "wifi_0";
        }
        else if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            this.mNetStatus.spriteName = "4g_" + netStrength;
        }
        else if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            this.mNetStatus.spriteName = "wifi_" + netStrength;
        }
        if (this.mWifiValue != null)
        {
            this.mWifiValue.gameObject.SetActive(true);
            this.mWifiValue.text = iDelay + "ms";
            // Thresholds are parsed from config text on every update; int.Parse throws if a value
            // is not a plain integer.
            int goodMaxDelay = int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_WIFI_0).mValue1);
            int fairMaxDelay = int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_WIFI_1).mValue1);
            int poorMaxDelay = int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_WIFI_2).mValue1);
            if (iDelay <= goodMaxDelay)
            {
                this.mWifiValue.color = new UnityEngine.Color(0.5058824f, 0.8509804f, 0.2784314f, 1f);
            }
            else if (iDelay <= fairMaxDelay && iDelay > goodMaxDelay)
            {
                this.mWifiValue.color = new UnityEngine.Color(0.9647059f, 0.8352941f, 0.1882353f, 1f);
            }
            else if (iDelay <= poorMaxDelay && iDelay > fairMaxDelay)
            {
                this.mWifiValue.color = new UnityEngine.Color(1f, 0.34509805f, 0.33333334f, 1f);
            }
            else
            {
                // Delays above the third threshold land here, the same band as strength 1.
                this.mWifiValue.color = new UnityEngine.Color(0.4509804f, 0.61960787f, 0.75686276f, 1f);
            }
        }
    }

    public void Init()
    {
        // If the event manager does not exist yet, nothing is subscribed and pings never update
        // the display.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_USER_PING, new EventNotify(this.HandleUserPingEvent));
        }
    }

    private void HandleUserPingEvent(int iEventID, object args)
    {
        // The payload is cast directly, so every event with this ID must carry
        // EventArgs_UserPingInfo.
        EventArgs_UserPingInfo eventArgs_UserPingInfo = (EventArgs_UserPingInfo)args;
        int mPingTime = eventArgs_UserPingInfo.mPingTime;
        this.SetDisplay(mPingTime);
    }

    private int GetNetStrength(int iDelay)
    {
        PlayerFactory instance = LMMonoSignleton<PlayerFactory>.GetInstance();
        if (instance != null)
        {
            int goodMaxDelay = int.Parse(instance.GetGlobalItem(enGlobal.KEY_WIFI_0).mValue1);
            int fairMaxDelay = int.Parse(instance.GetGlobalItem(enGlobal.KEY_WIFI_1).mValue1);
            int poorMaxDelay = int.Parse(instance.GetGlobalItem(enGlobal.KEY_WIFI_2).mValue1);
            if (iDelay <= goodMaxDelay)
            {
                return 4;
            }
            if (iDelay <= fairMaxDelay && iDelay > goodMaxDelay)
            {
                return 3;
            }
            if (iDelay <= poorMaxDelay && iDelay > fairMaxDelay)
            {
                return 2;
            }
            return 1;
        }
        // Without a PlayerFactory instance, every delay is reported as the weakest level.
        return 1;
    }
}
