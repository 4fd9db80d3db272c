/*
 * Lists past chat messages as stacked rows. SetDisplay takes DMData entries and hides the panel
 * when there are none. Otherwise it copies them, destroys the old rows and builds one
 * UIWatchDMHistoryItem per entry from mInfoItem.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// One history row. iSex chooses the row's sprite in UIWatchDMHistoryItem.
/// </summary>
public class DMData
{
    public string mUUID;

    public int iSex;

    public string mName;

    public string mContent;
}

public class UIWatchDMHistory : MonoBehaviour
{
    public GameObject mInfoItem;

    public GameObject mContainer;

    private List<DMData> mDMDataList = new List<DMData>();

    private void Start()
    { }

    private void OnDestroy()
    {
        mInfoItem = null;

        mContainer = null;
    }

    public void SetDisplay(List<DMData> dmDataList)
    {
        if (dmDataList != null)
        {
            if (dmDataList.Count > 0)
            {
                gameObject.SetActive(true);

                // The entries are copied, so later changes to the caller's list do not alter this
                // panel.
                this.mDMDataList.Clear();
                this.mDMDataList.AddRange(dmDataList);

                Reset();

                SetData();
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    private void Reset()
    {
        // Unity's Destroy takes effect at the end of the frame, so childCount stays the same
        // during this loop and every old child is visited.
        for (int i = 0; i < mContainer.transform.childCount; i++)
        {
            GameObject temp = mContainer.transform.GetChild(i).gameObject;
            if (temp != null)
            {
                Destroy(temp);
            }
        }
    }

    private void SetData()
    {
        float currentExtraHeight = 0;

        for (int i = 0; i < mDMDataList.Count; i++)
        {
            GameObject localObj = NGUITools.AddChild(mContainer, mInfoItem);
            if (localObj != null)
            {
                localObj.SetActive(true);
                localObj.transform.localPosition = new Vector3(0, currentExtraHeight, 0f);

                UIWatchDMHistoryItem item = localObj.GetComponent<UIWatchDMHistoryItem>();
                if (item != null)
                {
                    item.mIndex = i;

                    item.SetDisplay(mDMDataList[i]);

                    // Each row sits GetHeight() - 10 above the previous one. With the fixed height
                    // of 62, rows land at y = 0, 52 and 104. A copy without the item component
                    // does not advance the offset.
                    currentExtraHeight += (item.GetHeight() - 10);
                }
            }
        }
    }
}
