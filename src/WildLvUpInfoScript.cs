/*
 * Shows a countdown for a building upgrade. SetDisplay records the remaining seconds and the total
 * seconds, and stamps the current time. Update then subtracts the elapsed seconds each frame to
 * refresh the time text and scale the progress bar. When the countdown reaches zero, the finish
 * event is raised once and updates stop.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class WildLvUpInfoScript : MonoBehaviour
{
    public UILabel mName;
    public UILabel mTime;
    public UISprite mUpgradeBar;

    private int leftTime;
    private int mTotleTime;
    /// <summary>
    /// Timestamp in seconds taken in SetDisplay. Elapsed time is measured from it.
    /// </summary>
    private long curtime;
    private bool isUpgrade = false;

    public void SetDisplay(int blockID, int time, int totleTime)
    {
        Debug.Log("blockID" + blockID);
        isUpgrade = true;
        leftTime = time;
        mTotleTime = totleTime;
        string strName = string.Empty;

        TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(blockID);
        BuildingLvUpItem blockLvUpItem = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(blockID);
        if (tankItem != null && blockLvUpItem != null)
        {
            strName = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.RESERVED_1454),
                                                                            LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tankItem.mNameLocID),
                                                                            blockLvUpItem.mBuildingLevel);

            mName.text = strName;
        }

        curtime = GetCurrentTimeUnix();
        mTime.text = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().GetTimeStr(leftTime);
        // The bar's x-scale is the completed fraction. For example, a total of 100 with 30 left
        // gives a scale of 0.7.
        float leftTimePercent = (float)(mTotleTime - leftTime) / (float)mTotleTime;
        mUpgradeBar.transform.localScale = new Vector3(leftTimePercent, 1, 1);
    }

    void Update()
    {
        if (isUpgrade)
        {
            // For example, 30 seconds left at SetDisplay and 12 seconds elapsed gives a showTime
            // of 18.
            int showTime = leftTime - (int)(GetCurrentTimeUnix() - curtime);
            // At or past zero, the value is clamped to 0 and the bar is drawn full before the
            // finish event is raised.
            if (showTime <= 0)
            {
                if (showTime < 0)
                    showTime = 0;

                mTime.text = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().GetTimeStr(showTime);
                float leftTimePercent = (float)(mTotleTime - showTime) / (float)mTotleTime;
                mUpgradeBar.transform.localScale = new Vector3(leftTimePercent, 1, 1);
                OnFinishTime();
            }
            else
            {
                if (showTime < 0)
                    showTime = 0;

                mTime.text = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().GetTimeStr(showTime);
                float leftTimePercent = (float)(mTotleTime - showTime) / (float)mTotleTime;
                mUpgradeBar.transform.localScale = new Vector3(leftTimePercent, 1, 1);
            }
        }
    }

    public int GetLeftTimeNeedDiamond()
    {
        // Unlike Update, this value is not clamped, so after the countdown ends it is negative
        // when passed to the diamond lookup.
        int showTime = leftTime - (int)(GetCurrentTimeUnix() - curtime);
        int desNeedDiamondNum = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().GetNeedDiamondByType(showTime, eChangeDiamondType.eTYPY_Time);

        return desNeedDiamondNum;
    }

    //获取当前时间与格林威治有效时间时间戳
    long GetCurrentTimeUnix()
    {
        // Both the epoch and Now are in local time, so their difference counts seconds since the
        // epoch. Only differences between two calls are used here.
        System.DateTime currentTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
        long currentTimeStamp = (long)(System.DateTime.Now - currentTime).TotalSeconds;

        return currentTimeStamp;
    }

    //开始时间走完
    void OnFinishTime()
    {
        // Clearing isUpgrade makes Update stop and keeps the finish event from being raised more
        // than once.
        if (isUpgrade)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_LOCAL_UPGRADE_FINISH, null);
            isUpgrade = false;
        }
    }

    void OnDestroy()
    {
        mName = null;
        mTime = null;
        mUpgradeBar = null;
    }
}
