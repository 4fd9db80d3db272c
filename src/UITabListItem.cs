/*
 * Draws one tab: its title, an optional count and a selected or unselected look. A click sends
 * mIndex back through onClickDelegate.
 */
using UnityEngine;
using FenbeNex;

public class UITabListItem : MonoBehaviour
{
    /// <summary>
    /// 索引号
    /// </summary>
    public int mIndex;
    /// <summary>
    /// 标题
    /// </summary>
	public UILabel mTitle;

    /// <summary>
    /// 数量
    /// </summary>
    public UILabel mNum;
    /// <summary>
    /// 背景图片切换
    /// </summary>
	public UISprite mSprite;
    /// <summary>
    /// 点击事件
    /// </summary>
    public OnClickDelegate onClickDelegate;

    void OnDestroy()
    {
        mSprite = null;
        mTitle = null;
        mNum = null;
        onClickDelegate = null;
    }

    public void SetDisplay(string strTitle, string strNum, bool bSelected)
    {
        mTitle.text = strTitle;
        // The count label is optional, and a null strNum leaves the existing count text as it is.
        if (mNum != null && strNum != null)
        {
            mNum.text = strNum;
        }
        if (bSelected)
        {
            // Selected tabs use sprite "anniu_3" and RGB 49,49,49 for both text color and effect
            // color.
            mSprite.spriteName = "anniu_3";
            mTitle.effectColor = new Color(49f / 255f, 49f / 255f, 49f / 255f, 255f / 255f);
            mTitle.color = new Color(49f / 255f, 49f / 255f, 49f / 255f, 255f / 255f);
            if (mNum != null)
            {
                mNum.effectColor = new Color(49f / 255f, 49f / 255f, 49f / 255f, 255f / 255f);
                mNum.color = new Color(49f / 255f, 49f / 255f, 49f / 255f, 255f / 255f);
            }
        }
        else
        {
            // Unselected tabs use sprite "anniu_4" and RGB 141,182,237 for the title and for the
            // count when it exists.
            mSprite.spriteName = "anniu_4";
            mTitle.effectColor = new Color(141f / 255, 182f / 255, 237f / 255, 255f / 255);
            mTitle.color = new Color(141f / 255, 182f / 255, 237f / 255, 255f / 255);
            if (mNum != null)
            {
                mNum.effectColor = new Color(141f / 255, 182f / 255, 237f / 255, 255f / 255);
                mNum.color = new Color(141f / 255, 182f / 255, 237f / 255, 255f / 255);
            }
        }
    }

    /// <summary>
    /// 点击该菜单
    /// </summary>
    public void OnClickEvent()
    {
        // With no subscriber the click does nothing. The index sent is the configured mIndex, not
        // the item's position.
        if (onClickDelegate != null)
        {
            onClickDelegate(mIndex);
        }
    }

    public delegate void OnClickDelegate(int index);
}
