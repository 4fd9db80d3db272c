/*
 * Shows a picker grid of team flags and reports the chosen flag ID. UIFightTeamFlagSgl calls Open
 * with the current flag and a callback. Open loads the flag list from FightTeamFactory and sizes
 * the grid to that list, and the grid then calls HandleSetCell for each cell it draws. A cell
 * click records the new flag, passes it to the callback through OnOkClick and closes the window
 * through UIFightTeamFlagSgl.PopHidden.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


public class UIFightTeamFlag : MonoBehaviour 
{
    public LMGridScript mGrid;
    /// <summary>
    /// Flag ID that is drawn as selected. It starts as the value passed to Open and is replaced by
    /// the clicked cell's mFlagID.
    /// </summary>
    private int mFlag = 0;
  
    public OnFightTeamFlagClick mOnFightTeamFlagClick = null;
    private List<FenbeNex.TeamFlagItem> szTeamFlagList = new List<FenbeNex.TeamFlagItem>();
    public void Open(int iFlag, OnFightTeamFlagClick onFightTeamFlagClick)
    {
        mOnFightTeamFlagClick = onFightTeamFlagClick;
        mFlag = iFlag;
        szTeamFlagList.Clear();
        // The grid handlers are attached before the list is loaded and the grid is sized, and
        // OnDestroy detaches them.
        mGrid.onSetCell += HandleSetCell;
        mGrid.onCellClick += HandleCellClick;
        szTeamFlagList = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItemList();
        SetDisPlay();
    }
    public void SetDisPlay()
    {
        mGrid.SetCount(szTeamFlagList.Count );
    }
    void HandleSetCell(LMBaseCellScript cell)
    {
       // Cells are numbered row by row: with mCacheCol 4, row 2 col 1 maps to list index 9.
       int index = cell.mRow * mGrid.mCacheCol + cell.mCol;
       UIFightTeamFlagListItem item = cell.GetComponent<UIFightTeamFlagListItem>();
       if (null != item)
       {
           // Only the entry whose ID equals mFlag is drawn as selected.
           if (szTeamFlagList[index].mID == mFlag)
           {
               item.SetDisPlay(szTeamFlagList[index], true);
           }
           else
           {
               item.SetDisPlay(szTeamFlagList[index], false);
           }
       }
    }
    void HandleCellClick(int row, int col, GameObject obj)
    {
       int index = row * mGrid.mCacheCol + col;
       List<LMBaseCellScript> l = mGrid.GetListData();
       if (null != l)
       {
           // Walks every cell the grid holds and uses its position i as the index into
           // szTeamFlagList, so only the clicked position is highlighted and all others are
           // cleared.
           for (int i = 0; i < l.Count; ++i)
           {
               UIFightTeamFlagListItem l_item = (UIFightTeamFlagListItem)l[i];
               if (null != l_item)
               {
                   if (i ==index)
                   {
                       mFlag = l_item.mFlagID;
                       l_item.SetDisPlay(szTeamFlagList[i], true);
                   }
                   else
                   {
                       l_item.SetDisPlay(szTeamFlagList[i], false);
                   }
               }
           }
       }
       // A click confirms at once: the callback gets the new flag and the window is popped without
       // a separate OK press.
       OnOkClick();
    }

    public void OnOkClick()
    {
        if (null != mOnFightTeamFlagClick)
        {
            mOnFightTeamFlagClick(mFlag);
        }
        OnCloseClick();
    }
    public void OnCloseClick()
    {
        UIFightTeamFlagSgl.PopHidden();
    }
    public void OnDestroy()
    {
        mGrid.onSetCell -= HandleSetCell;
        mGrid.onCellClick -= HandleCellClick;
        mGrid = null;
        szTeamFlagList.Clear();
        szTeamFlagList = null;
        mOnFightTeamFlagClick = null;
    }
}
