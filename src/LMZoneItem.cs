/// <summary>
/// Displays one network zone row (name, measured delay and a coloured status icon) and reports
/// clicks to a listener along with the zone it shows. SetDisplay stores the zone and redraws
/// through UpdateDisplay, and OnClicked hands that same stored zone to onClickEvent.
/// </summary>
public class LMZoneItem : UnityEngine.MonoBehaviour
{
    public delegate void OnClickEvent(NetZone data);

    /// <summary>
    /// Optional click listener; while it is unset, clicks are ignored.
    /// </summary>
    public LMZoneItem.OnClickEvent onClickEvent;

    public UILabel mName;

    public UISprite mStatus;

    public UILabel mDelay;

    public UISprite mDes;

    public UnityEngine.GameObject mFastObj;

    private NetZone mData;

    public LMZoneItem()
    {
    }

    private void OnDestroy()
    {
        this.mName = null;
        this.mStatus = null;
        this.mDelay = null;
        this.mDes = null;
        this.mData = null;
        this.mFastObj = null;
    }

    public NetZone GetData()
    {
        return this.mData;
    }

    public void SetFastState(bool IsFast)
    {
        this.mFastObj.SetActive(IsFast);
    }

    public void SetDisplay(NetZone item, bool bShow = false)
    {
        // A null zone leaves the row, including its previous data, unchanged.
        if (item == null)
        {
            return;
        }
        if (this.mFastObj != null)
        {
            // The fastest-zone marker is cleared on every SetDisplay, so SetFastState must be
            // called after this to show it.
            this.mFastObj.SetActive(false);
        }
        this.gameObject.SetActive(true);
        if (this.mDes != null)
        {
            if (bShow)
            {
                this.mDes.gameObject.SetActive(true);
            }
            else
            {
                this.mDes.gameObject.SetActive(false);
            }
        }
        this.mData = item;
        this.UpdateDisplay();
    }

    private void UpdateDisplay()
    {
        if (this.mData == null)
        {
            return;
        }
        if (this.mName != null && this.mData.mName != null)
        {
            string text = this.mData.mName;
            this.mName.text = text;
        }
        if (this.mDelay != null)
        {
            if (this.mData.mDelay >= 0)
            {
                // A delay of 0 shows as "<1ms" and 35 as "35ms". A negative delay means there is
                // no result yet, so it shows the localized testing text.
                this.mDelay.text = ((this.mData.mDelay != 0) ? (this.mData.mDelay + "ms") : "<1ms");
            }
            else
            {
                this.mDelay.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOGIN_SERVER_TESTING);
            }
        }
        if (this.mStatus != null)
        {
            // The icon is hidden for negative delays. Otherwise 0–49 gives net_green, 50–89
            // net_yellow, and 90 or more net_red; for example, 75 gives net_yellow.
            this.mStatus.gameObject.SetActive(this.mData.mDelay >= 0);
            if (this.mData.mDelay < 50)
            {
                this.mStatus.spriteName = "net_green";
            }
            else if (this.mData.mDelay < 90)
            {
                this.mStatus.spriteName = "net_yellow";
            }
            else
            {
                this.mStatus.spriteName = "net_red";
            }
        }
    }

    public void OnClicked()
    {
        if (this.onClickEvent != null)
        {
            this.onClickEvent.Invoke(this.mData);
        }
    }
}
