/*
 * One text entry of the notice menu. It remembers its history flag and uses its border visibility
 * to answer IsLast.
 */
using UnityEngine;


public class UIWatchMenuNoticeItem : MonoBehaviour
{
    public GameObject mBorder;

    public UILabel mValue;

    public GameObject mSelectObj;

    private bool mHistory = false;

    private void OnDestroy()
    {
        mBorder = null;

        mValue = null;

        mSelectObj = null;
    }

    public void SetDisplay(string strContent, bool bLast, bool bHistory)
    {
        gameObject.SetActive(true);

        mHistory = bHistory;

        if (bLast)
        {
            mBorder.SetActive(false);
        }
        else
        {
            mBorder.SetActive(true);
        }

        this.mValue.text = strContent;
    }

    public string GetText()
    {
        return mValue.text;
    }

    public bool IsHistory()
    {
        return mHistory;
    }

    /// <summary>
    /// Reads the border state back, so the bLast argument of SetDisplay is kept only as the
    /// border's visibility.
    /// </summary>
    public bool IsLast()
    {
        return !mBorder.activeSelf;
    }
}
