/*
 * A portrait grid cell: SetDisPlay records the portrait ID, shows its icon, and switches the
 * border sprite between a selected and an unselected name.
 */
using UnityEngine;
using FenbeNex;

public class UIPlayerInfoHeadPoratoitItem : LMBaseCellScript
{
    public UIHeadPortrait mHeadPortrait;
    public UISprite mHeadPortraitBorder;
    public int mHeadPortraitID;

    public void SetDisPlay(HeadPortraitItem headPortraitItem, bool isSelect)
    {
        // A null item leaves the previous ID and icon but still updates the border.
        if(headPortraitItem != null)
        {
            mHeadPortraitID = headPortraitItem.mID;
            mHeadPortrait.SetDisplay(headPortraitItem.mIcon);
        }

        if(isSelect)
        {
            mHeadPortraitBorder.spriteName = "duiqi_0";
        }
        else
        {
            mHeadPortraitBorder.spriteName = "tx_di1";
        }
    }

    void OnDestroy()
    {
        mHeadPortrait = null;
        mHeadPortraitBorder = null;
        base.OnDestroy();
    }
}
