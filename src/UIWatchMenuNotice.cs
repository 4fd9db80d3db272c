/*
 * Shows a list of text entries in a fixed set of UIWatchMenuNoticeItem slots. In history mode, the
 * background shrinks to the entry count and unused slots are hidden. Otherwise every slot is
 * filled at full height.
 */
using UnityEngine;
using System.Collections.Generic;


public class UIWatchMenuNotice : MonoBehaviour
{
    public UISprite mBkg;

    public UIWatchMenuNoticeItem[] mItemArray;

    private void OnDestroy()
    {
        for (int i = 0; i < mItemArray.Length; i++)
        {
            mItemArray[i] = null;
        }

        mItemArray = null;

        mBkg = null;
    }

    public void SetDisplay(List<string> itemList, bool bHistory)
    {
        gameObject.SetActive(true);

        if (itemList != null)
        {
            if (bHistory)
            {
                // Each entry below seven removes 50 from the height. For example, 3 entries give
                // 342 - (7 - 3) * 50 = 142.
                int sub = (7 - itemList.Count) * 50;
                mBkg.height = 342 - sub;

                for (int i = 0; i < mItemArray.Length; i++)
                {
                    if (i < itemList.Count)
                    {
                        // Index 0 is passed bLast = true, which hides that item's border.
                        if (i == 0)
                        {
                            mItemArray[i].SetDisplay(itemList[i], true, bHistory);
                        }
                        else
                        {
                            mItemArray[i].SetDisplay(itemList[i], false, bHistory);
                        }
                    }
                    else
                    {
                        mItemArray[i].gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                // Every slot in mItemArray is filled here, so itemList must hold at least
                // mItemArray.Length entries.
                mBkg.height = 342;

                for (int i = 0; i < mItemArray.Length; i++)
                {
                    if (i == 0)
                    {
                        mItemArray[i].SetDisplay(itemList[i], true, bHistory);
                    }
                    else
                    {
                        mItemArray[i].SetDisplay(itemList[i], false, bHistory);
                    }
                }
            }
        }
    }
}
