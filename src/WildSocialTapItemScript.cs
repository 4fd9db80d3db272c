/*
 * Data and view for one tab button. The count label is filled from the data, the title is kept
 * unless the data brings a non-empty one, and the background sprite switches between the selected
 * and normal names.
 */
using UnityEngine;

public class TapItemData
{
    public string mTitle;

    public string mTitleCnt;
}

public class WildSocialTapItemScript : MonoBehaviour
{
    public UISprite mSprite;

    public UILabel mTitle;

    public UILabel mTitleCnt;

    void OnDestroy()
    {
        mSprite = null;

        mTitle = null;

        mTitleCnt = null;
    }

    public void SetContent(TapItemData tapItemData)
    {
        if(tapItemData != null)
        { 
            // A null or empty title leaves the label's existing text in place.
            if(tapItemData.mTitle != null && tapItemData.mTitle.Length > 0)
            {
                mTitle.text = tapItemData.mTitle;
            }
        }

        if(mTitleCnt != null)
        {
            mTitleCnt.text = tapItemData.mTitleCnt;
        }
    }

    public void SetSelected(bool bSelected)
    {
        if (mSprite != null)
        {
            if (bSelected==true)
            {
                mSprite.spriteName = "tabbar_selected";
            }
            else
            {
                mSprite.spriteName = "tabbar_normal";
            }
        }
    }
}
