/*
 * Runs a row of UITabListItem tabs. SetTabList stores language keys and optional counts, and
 * SetDisplay fills each tab and subscribes to its click. A click redraws every tab with only the
 * clicked one selected, then reports the index through onTabDelegate. Tabs beyond the number of
 * stored keys are hidden.
 */
using UnityEngine;
using FenbeNex;

public class UITabList : MonoBehaviour
{
	public UITabListItem[] mListItem;
    /// <summary>
    /// 当切换的回调
    /// </summary>
    public OnTabDelegate onTabDelegate;

    /// <summary>
    /// This holds two zero keys until SetTabList replaces it. Its length decides how many tabs are
    /// shown.
    /// </summary>
    private int[] mTabList = new int[2];

    private int[] mTabNumList = null;

    void OnDestroy()
    {
        // Each item is unsubscribed before the array is cleared, so the items no longer call back
        // into this object.
        for (int i = 0; i < mListItem.Length; i++)
        {
            mListItem[i].onClickDelegate -= HandleTapClickEvent;
            mListItem[i] = null;
        }
        mListItem = null;
        onTabDelegate = null;
    }

    public void SetTabList(int[] tabList)
    {
        mTabList = new int[tabList.Length];
        for (int i = 0; i < tabList.Length; i++)
        {
            mTabList[i] = tabList[i];
        }
    }

    /// <summary>
    /// The counts are read at the same positions as the keys, so tabNumList needs at least
    /// tabList.Length entries or the copy throws.
    /// </summary>
    public void SetTabList(int[] tabList, int[] tabNumList)
    {
        mTabList = new int[tabList.Length];
        mTabNumList = new int[tabNumList.Length];
        for (int i = 0; i < tabList.Length; i++)
        {
            mTabList[i] = tabList[i];
            mTabNumList[i] = tabNumList[i];
        }
    }

    /// <summary>
    /// For example, with three items, two keys and a default of 1, item 0 is unselected, item 1 is
    /// selected and item 2 is deactivated.
    /// </summary>
    public void SetDisplay(int iDefaultIndex = 0)
    {
        for (int i = 0; i < mListItem.Length; i++)
        {
            if (i < mTabList.Length)
            {
                if (iDefaultIndex == i)
                {
                    if (mTabNumList != null)
                    {
                        mListItem[i].SetDisplay(LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mTabList[i]), mTabNumList[i].ToString(), true);
                    }
                    else
                    {
                        mListItem[i].SetDisplay(LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mTabList[i]), null, true);
                    }
                    // Removing before adding keeps exactly one subscription per item, even when
                    // SetDisplay runs many times.
                    mListItem[i].onClickDelegate -= HandleTapClickEvent;
                    mListItem[i].onClickDelegate += HandleTapClickEvent;
                }
                else
                {
                    if (mTabNumList != null)
                    {
                        mListItem[i].SetDisplay(LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mTabList[i]), mTabNumList[i].ToString(), false);
                    }
                    else
                    {
                        mListItem[i].SetDisplay(LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mTabList[i]), null, false);
                    }
                    mListItem[i].onClickDelegate -= HandleTapClickEvent;
                    mListItem[i].onClickDelegate += HandleTapClickEvent;
                }
            }
            else
            {
                // Extra items are only deactivated. They are never subscribed, and the click
                // handler skips them too.
                mListItem[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// This lets code select a tab and raise onTabDelegate without a real click.
    /// </summary>
    public void OnTapClick(int index)
    {
        HandleTapClickEvent(index);
    }

    private void HandleTapClickEvent(int index)
    {
        for (int i = 0; i < mListItem.Length; i++)
        {
            // The clicked index is compared with array positions, so each item's mIndex must match
            // its slot in mListItem.
            if (i < mTabList.Length)
            {
                if (index == i)
                {
                    if (mTabNumList != null)
                    {
                        mListItem[i].SetDisplay(LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mTabList[i]), mTabNumList[i].ToString(), true);
                    }
                    else
                    {
                        mListItem[i].SetDisplay(LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mTabList[i]), null, true);
                    }
                }
                else
                {
                    if (mTabNumList != null)
                    {
                        mListItem[i].SetDisplay(LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mTabList[i]), mTabNumList[i].ToString(), false);
                    }
                    else
                    {
                        mListItem[i].SetDisplay(LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mTabList[i]), null, false);
                    }
                }
            }
        }
        // The listener is called after the redraw, even when the index is outside the shown tabs.
        if (onTabDelegate != null)
        {
            onTabDelegate(index);
        }
    }

    public delegate void OnTabDelegate(int index);
}
