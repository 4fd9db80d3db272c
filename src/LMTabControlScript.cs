/*
 * Switches a row of tab sprites and their matching page objects so that only the page at the
 * chosen index is active. When bIsAutomationAddEvent is set, Start wires each tab's button click
 * to the OnClickTabN method with the same number as the tab's array position. Each of those
 * handlers just calls SelectPage with its number, and SelectPage treats mTabs and mPages as
 * parallel arrays of equal length.
 */
using UnityEngine;
using FenbeNex;

public class LMTabControlScript : MonoBehaviour
{
    public UISprite[] mTabs ;
    public GameObject[] mPages ; 
    public GameObject[] mReds;

    // 是否自动给Tabcontrol增加事件处理.这样的话,mTabs的gameobject就不要设置UIButton
    public bool bIsAutomationAddEvent = false;

    public string mSelectedSpriteName = "tabbar_selected11";        // 选中的时候切换的sprite

    public string mUnselectedSpriteName = "tabbar_selected12";      // 没有选中的时候的sprite

    private int mSelectedIndex;

    // Use this for initialization
    void Start()
    {
        // 通过编辑器对各种界面进行配置的时候,可以免除绑定事件了
        if(bIsAutomationAddEvent)
        {
            // Handlers exist for indices 0 through 6, and tab i is bound to the handler numbered
            // i.
            for (int i = 0; i < mTabs.Length; i++)
            {
                // With this option on, every tab object is expected to carry a UIButton that
                // receives the click delegate.
                UIButton uibtn = mTabs[i].GetComponent<UIButton>();
                EventDelegate ev = new EventDelegate();
                // The target method is known only as a string, for example "OnClickTab2" for tab
                // 2, so renaming a handler would leave its tab without one.
                ev.Set(this,"OnClickTab"+i);
                uibtn.onClick.Add(ev);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnClickTab0()
    {
        SelectPage(0);
    }

    public void OnClickTab1()
    {
        SelectPage(1);
    }

    public void OnClickTab2()
    {
        SelectPage(2);
    }

    public void OnClickTab3()
    {
        SelectPage(3);
    }

    public void OnClickTab4()
    {
        SelectPage(4);
    }

    public void OnClickTab5()
    {
        SelectPage(5);
    }

    public void OnClickTab6()
    {
        SelectPage(6);
    }

    public void SelectPage(int index)
    {
        // Nothing changes unless both arrays exist and have the same length. For example,
        // SelectPage(1) with three tabs gives tab 1 mSelectedSpriteName and activates page 1,
        // while tabs 0 and 2 get mUnselectedSpriteName and their pages are deactivated; an index
        // outside the range leaves every tab unselected and every page hidden.
        if (this.mTabs != null && this.mPages != null && this.mTabs.Length == this.mPages.Length)
        {
            for (int i = 0; i < mTabs.Length; i++)
            {
                var isSelected = (i == index);
                this.mTabs[i].spriteName = isSelected ? mSelectedSpriteName : mUnselectedSpriteName;
                // Null page entries are allowed and skipped, but the tab sprite at that index is
                // still updated.
                if (mPages[i] != null)
                {
                    this.mPages[i].SetActive(isSelected);
                }
            }
        }
    }

    void OnDestroy()
    {
        if (mTabs != null)
        {
            for (int i = 0; i < mTabs.Length; i++)
            {
                mTabs[i] = null;
            }
            mTabs = null;
        }
        if (mPages != null)
        {
            for (int i = 0; i < mPages.Length; i++)
            {
                mPages[i] = null;
            }
            mPages = null;
        }

        mSelectedSpriteName = null;
        mUnselectedSpriteName = null;

        for (int i = 0; i < mReds.Length; i++)
        {
            mReds[i] = null;
        }
        mReds = null;
    }
}
