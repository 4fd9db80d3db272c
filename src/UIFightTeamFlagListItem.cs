/*
 * One cell of the flag picker grid. It shows a flag icon, keeps that flag's ID in mFlagID for
 * UIFightTeamFlag's click handler, and switches a border sprite and a selection marker on or off.
 */
using UnityEngine;

using FenbeNex;
public class UIFightTeamFlagListItem : LMBaseCellScript
{
    public UIHeadPortrait mFlag;
    public UISprite mFlagBorder;
    public GameObject mSelectObj;
    public int mFlagID;
    public void SetDisPlay(FenbeNex.TeamFlagItem flagItem, bool isSelect)
    {
        // A null item keeps the icon and mFlagID from the cell's previous draw; only the selection
        // state changes.
        if (null != flagItem)
        {
            mFlagID = flagItem.mID;
            mFlag.SetDisplay(flagItem.mIcon);
        }
        if (isSelect)
        {
            mFlagBorder.spriteName = "duiqi_0";
            mSelectObj.SetActive(true);
        }
        else
        {           
            mFlagBorder.spriteName = string.Empty;
            mSelectObj.SetActive(false);
        }
    }
    void OnDestroy()
    {
        mFlag = null;
        mFlagBorder = null;
        mSelectObj = null;
        base.OnDestroy();
    }
}
