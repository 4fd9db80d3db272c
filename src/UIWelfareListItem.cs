/*
 * One row of the welfare list. SetDisplay stores the item, subscribes to the get-welfare and
 * ad-watched global events, and sets the icon, labels and button from the sub-tab (1 is an ad
 * gift, 0 is a direct gift) and the state. A click on a sub-tab 0 row, or an ad-watched event
 * whose index matches this row on a sub-tab 1 row, sends an activity request through WelfareSystem
 * along with mIndex. The server's answer arrives as a get-welfare event: the row whose activity ID
 * matches rebuilds its WelfareItemInfo and redisplays. Ad rows also recheck their state every 15
 * frames. UIWelfareList sets mIndex before it calls SetDisplay.
 */
using UnityEngine;

public class UIWelfareListItem : MonoBehaviour
{
    /// <summary>
    /// Position in the list, set by UIWelfareList; it is used to match ad-watched events and is
    /// sent with each request.
    /// </summary>
    public int mIndex;

    /// <summary>
    /// 头像
    /// </summary>
    public UITextureInfo mTextureInfo;


    /// <summary>
    /// 名称
    /// </summary>
    public UILabel mName;

    /// <summary>
    /// 数量
    /// </summary>
    public UILabel mCount;

    /// <summary>
    /// 广告提示
    /// </summary>
    public UILabel mAdsLabel;

    /// <summary>
    /// 赞助提示
    /// </summary>
    public UILabel mZanzhuLabel;

    /// <summary>
    /// 技能
    /// </summary>
    public UILabel mSkillDes;
    
    /// <summary>
    /// 物品描述
    /// </summary>
    public UILabel mItemDes;

    /// <summary>
    /// 观看视频
    /// </summary>
    public UILabel mLookAds;

    /// <summary>
    /// 观看视频背景
    /// </summary>
    public UISprite mLookAdsSprite;

    /// <summary>
    /// 碰撞盒
    /// </summary>
    public BoxCollider mBoxCollider;

    // 计数器
    private int mUpdateCounter = 0;
    #region 变量
    private WelfareItemInfo mWelfareItemInfo;
    #endregion

    /// <summary>
    /// Row height that UIWelfareList uses for stacking; the default is 158.
    /// </summary>
    public int mCellHight = 158;

    #region 事件
    void OnDestroy()
    {
        // The manager is not created during teardown; if it is already gone, there is nothing to
        // unsubscribe from.
        if (GlobalEventManager.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_GET_WELFARE, HandleGetWelfareEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_AD_WATCHED, HandleAdWatchedEvent);
        }
        mTextureInfo = null;
        mName = null;
        mCount = null;
        mAdsLabel = null;
        mZanzhuLabel = null;
        mSkillDes = null;
        mItemDes = null;
        mLookAds = null;
        mLookAdsSprite = null;
        mBoxCollider = null;
    }

    void Update()
    {
        // The counter runs 1 to 14 and then wraps to 0, so the refresh below runs once every 15
        // frames.
        mUpdateCounter++;
        if (mUpdateCounter >= 15)
        {
            mUpdateCounter = 0;
        }
        // 是否刷新
        if (mUpdateCounter == 0 && mWelfareItemInfo != null)
        {
            if (mWelfareItemInfo.mSubTab == 1) //广告礼包
            {
                UpdateWatchAdState(mWelfareItemInfo);
            }
        }
    }
    #endregion

    #region 操作
    /// <summary>
    /// 获取分割线高度
    /// </summary>
    /// <returns></returns>
    public int GetHeight()
    {
        return mCellHight;
    }


    /// <summary>
    /// 领取结果事件
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
    private void HandleGetWelfareEvent(int iEventID, object args)
    {
        EventArgs_Get_Welfare eEventArgs_Get_Welfare = (EventArgs_Get_Welfare)args;
        GSProto.ClientActivityInfo clientActivityInfo = eEventArgs_Get_Welfare.mActivityInfo;
        if (clientActivityInfo != null)
        {
            // Every row receives every get-welfare event, and only the row with the matching
            // activity ID updates. The handler is subscribed in the same SetDisplay call that sets
            // mWelfareItemInfo.
            if (clientActivityInfo.iID == mWelfareItemInfo.mActiveID)
            {
                // The sub-tab is carried over from the current item, because the server record
                // does not hold it.
                WelfareItemInfo tmpInfo = new WelfareItemInfo(clientActivityInfo, mWelfareItemInfo.mSubTab);
                //更行
                SetDisplay(tmpInfo);
            }
        }
    }

    private void HandleAdWatchedEvent(int iEventID, object args)
    {
        if (iEventID != 43)
        {
            return;
        }
        EventArgs_AdInfo eEventArgs_FinishStory = (EventArgs_AdInfo)args;
        // Rows are matched by list index rather than by activity ID, and only ad rows (sub-tab 1)
        // respond.
        if (mIndex == eEventArgs_FinishStory.mAdIndex && mWelfareItemInfo.mSubTab == 1)
        {
                Actor host = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (null == host) return;

            // 礼包系统
            WelfareSystem sys = host.GetSubSystem<WelfareSystem>();
            if (null == sys) return;

            sys.SendGetActivityRequest(mWelfareItemInfo.mActiveID, mIndex);
        }
    }
    /// <summary>
    /// 广告礼包状态
    /// </summary>
    /// <param name="info"></param>
    public void UpdateWatchAdState(WelfareItemInfo info)
    {
    }
    /// <summary>
    /// 设置显示
    /// </summary>
    /// <param name="info"></param>
    public void SetDisplay(WelfareItemInfo info)
    {
        if (info != null)
        {
            // Each handler is removed before it is added, so repeated SetDisplay calls, including
            // the one from HandleGetWelfareEvent, keep exactly one subscription each.
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_GET_WELFARE, HandleGetWelfareEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_GET_WELFARE, HandleGetWelfareEvent);

            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_AD_WATCHED, HandleAdWatchedEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_AD_WATCHED, HandleAdWatchedEvent);
            mWelfareItemInfo = info;

            // The default RGB and alpha pair is used, so each icon needs "_RGB" and "_Alpha"
            // assets.
            mTextureInfo.SetDisplay(info.mIconShow);
            mName.text = info.mName;
            // The count is shown as, for example, "x5"; a tank row shows "x0".
            mCount.text = "x" + info.mCnt;

            if (info.mSubTab == 1)   //广告礼包
            {
                mAdsLabel.gameObject.SetActive(true);
                mAdsLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WELFARE_ADS);
                mZanzhuLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WELFARE_ADS_DES);
            }
            else if (info.mSubTab == 0)  //赞助者礼包
            {
                mAdsLabel.gameObject.SetActive(false);
                mZanzhuLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WELFARE_ADS_FREE);
            }

            mSkillDes.gameObject.SetActive(false);

            mItemDes.text = info.mDes;

            if (info.mSubTab == 1)   //广告礼包
            {
                UpdateWatchAdState(info);

            }
            else if (info.mSubTab == 0)   //直接领取
            {
                
                // Only WaitGet and Geted change the button; any other state leaves the button's
                // look and collider as they were.
                if (info.mState == GSProto.enActivityState.enActivityState_WaitGet)
                {
                    mLookAds.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WELFARE_GET);
                    mLookAds.color = new Color(0.15686275f, 0.33333334f, 0.047058824f, 1.0f);
                    mLookAdsSprite.spriteName = "anniu_2";
                    mLookAdsSprite.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                    // The collider is what makes the button clickable. Geted turns it off, so
                    // OnBtnEvent cannot send a second request.
                    mBoxCollider.enabled = true;
                }
                else if (info.mState == GSProto.enActivityState.enActivityState_Geted)
                {
                    mLookAds.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WELFARE_HAVEGOT);
                    mLookAds.color = new Color(0, 0, 0, 1.0f);
                    mLookAdsSprite.spriteName = "anniu_2";
                    mLookAdsSprite.color = new Color(0, 0, 0, 1.0f);
                    mBoxCollider.enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// 按钮事件
    /// </summary>
    public void OnBtnEvent()
    {
        if (mWelfareItemInfo != null)
        {
            Actor host = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (null == host) return;

            // 礼包系统
            WelfareSystem sys = host.GetSubSystem<WelfareSystem>();
            if (null == sys) return;

            // Only direct rows send a request from the click; ad rows send theirs from
            // HandleAdWatchedEvent.
            if (mWelfareItemInfo.mSubTab == 0)     //赞助者礼包
            {//下发届时
                sys.SendGetActivityRequest(mWelfareItemInfo.mActiveID, mIndex);
            }
        }
    }
    #endregion
}
