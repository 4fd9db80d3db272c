/*
 * WelfareItemInfo turns a server activity record and a sub-tab number into display fields, reading
 * the activity's config to fill the name, icon, count and ID by give type. UIWelfareList keeps its
 * own list of these items. It destroys the old rows under the container and instantiates one
 * prefab row per item, stacking the rows downward by each row's height. A fade-in plays only on
 * the first fill that creates rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class WelfareItemInfo
{
    public int mID;
    public int mType;
    public int mCnt;
    public string mDes;
    public string mIconShow;
    public string mName;
    public int mSubTab;
    public int mActiveID;
    public GSProto.enActivityState mState;
    public int iCDTime;
    /// <summary>
    /// ID, state and cooldown always come from the server record; if the config lookup fails, the
    /// other fields stay at their defaults (null strings and zero numbers).
    /// </summary>
    public WelfareItemInfo(GSProto.ClientActivityInfo clientActivityInfo, int iSubTab)
    {
        mActiveID = clientActivityInfo.iID;
        mState = (GSProto.enActivityState)clientActivityInfo.iState;
        iCDTime = clientActivityInfo.iCDTime;
        mSubTab = iSubTab;
        FenbeNex.ActivityItem activityInfo = LMMonoSignleton<WelfareFactory>.GetInstance().GetActivityItem(mActiveID);
        if (activityInfo !=null)
        {
            mDes = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)activityInfo.mActivityDesLocID);
            mType = activityInfo.mGiveType;
            // The give type decides which config fields are copied. A tank leaves mCnt at 0, and
            // gold or diamond leave mID at 0. Types above 3 get only mDes.
            if (mType == 0)//0-item
            {
                mID = activityInfo.mItemID;
                mCnt = activityInfo.mItemCnt;
                mIconShow = activityInfo.mUIIcon;
                mName = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)activityInfo.mUIName);
            }
            else if (mType == 1)//1-Tank
            {
                mID = activityInfo.mTankID;
                mIconShow = activityInfo.mUIIcon;
                mName = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)activityInfo.mUIName);
            }
            else if (mType == 2)//2-Gold
            {
                mCnt = activityInfo.mGold;
                mIconShow = activityInfo.mUIIcon;
                mName = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)activityInfo.mUIName);
            }
            else if (mType == 3)//3-diamond
            {
                mCnt = activityInfo.mDiamond;
                mIconShow = activityInfo.mUIIcon;
                mName = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)activityInfo.mUIName);
            }
        }
    }
}

public class UIWelfareList : MonoBehaviour
{
    /// <summary>
    /// 选项列表预制体
    /// </summary>
    public GameObject mItem;

    /// <summary>
    /// 表格
    /// </summary>
    public GameObject mContainer;

    //内容列表
    private List<WelfareItemInfo> mWelfareItemInfoList = new List<WelfareItemInfo>();

    //首次加载才有tween动画
    private bool isListTween = true;
    #region 事件
    void OnDestroy()
    {
        mItem = null;
        mContainer = null;
    }
    #endregion

    #region 操作

    /// <summary>
    /// 设置显示
    /// </summary>
    /// <param name="list"></param>
    public void SetDisplay(List<WelfareItemInfo> list)
    {
        // A null list is ignored and the current rows stay on screen; an empty list clears the
        // rows.
        if (list != null)
        {
            if (list.Count > 0)
            {
                // The items are copied into the panel's own list, so later changes to the caller's
                // list do not alter these rows.
                mWelfareItemInfoList.Clear();
                mWelfareItemInfoList.AddRange(list);
                Reset();
                SetData();
            }
            else
            {
                mWelfareItemInfoList.Clear();
                Reset();
            }
        }
    }

    /// <summary>
    /// 重设内容列表
    /// </summary>
    private void Reset()
    {
        // Unity defers Destroy to the end of the frame, so childCount does not shrink during the
        // loop and every old child is reached. The old rows still exist alongside the new ones
        // until then.
        for (int i = 0; i < mContainer.transform.childCount; i++)
        {
            GameObject gameObject = mContainer.transform.GetChild(i).gameObject;
            if (gameObject != null)
            {
                Destroy(gameObject);
            }
        }
    }

    /// <summary>
    /// 设置数据列表
    /// </summary>
    private void SetData()
    {
        // posY accumulates row heights, and each row is placed at minus the sum of the heights
        // before it; with 158 per row, the third row sits at y = -316.
        float posY = 0.0f;
        for (int i = 0; i < mWelfareItemInfoList.Count; i++)
        {
            GameObject temp = NGUITools.AddChild(mContainer, mItem);
            if (temp != null)
            {
                temp.SetActive(true);
                temp.transform.localPosition = new Vector3(0.0f, -posY, 0.0f);
                UIWelfareListItem welfareItem = temp.GetComponent<UIWelfareListItem>();
                if (welfareItem != null)
                {
                    welfareItem.mIndex = i;
                    welfareItem.SetDisplay(mWelfareItemInfoList[i]);
                    // A row without UIWelfareListItem adds no height, so the next row lands on top
                    // of it.
                    posY += welfareItem.GetHeight();
                }
                // Each row fades in from transparent over 0.2s with a staggered start: row 0
                // starts at 0.1s and row 2 at 0.4s.
                if (isListTween)
                {
                    UIWidget mUIWidget = temp.GetComponent<UIWidget>();
                    if (mUIWidget == null)
                    {
                        mUIWidget = temp.gameObject.AddComponent<UIWidget>();
                    }
                    mUIWidget.alpha = 0;
                    TweenAlpha mTweenAlpha = temp.GetComponent<TweenAlpha>();
                    if (mTweenAlpha == null)
                    {
                        mTweenAlpha = temp.gameObject.AddComponent<TweenAlpha>();
                    }
                    mTweenAlpha.from = 0;
                    mTweenAlpha.to = 1;
                    mTweenAlpha.duration = 0.2f;
                    mTweenAlpha.delay = 0.1f + i * 0.15f;
                    mTweenAlpha.PlayForward();
                }
            }
        }
        // The flag is cleared only after a call that reaches SetData, so clearing with an empty
        // list keeps the fade for the next fill.
        isListTween = false;
    }
    #endregion
}
