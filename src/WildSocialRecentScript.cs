/*
 * A details panel that fills a grid with relation units from a follow query reply. The grid asks
 * for each visible cell through a callback, which maps the cell's row and column to a list index
 * and copies that unit into the cell. Clicking a cell opens the actor view for that unit's id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GSProto;
using ProtoBuf;
public class WildSocialRecentScript : WildSocialTapDetailsScript
{
    public LMGridScript mGrid;

    /// <summary>
    /// Holds a copy of the last reply's units. The grid callbacks index into it, so it must be
    /// filled before SetCount.
    /// </summary>
    List<GSProto.RelationUnit> mRelationUnitList = new List<GSProto.RelationUnit>();

    public override void SetDisplay(System.Object args)
    {
        // Removing before adding keeps one subscription per handler across repeated calls.
        mGrid.onSetCell -= HandleSetCell;
        mGrid.onSetCell += HandleSetCell;
        mGrid.onCellClick -= HandleCellClick;
        mGrid.onCellClick += HandleCellClick;

        GSProto.CMD_QUERY_FOLLOW_SC _CMD_QUERY_FOLLOW_SC = (GSProto.CMD_QUERY_FOLLOW_SC)args;
        if (_CMD_QUERY_FOLLOW_SC != null)
        {
            List<GSProto.RelationUnit> _szList = _CMD_QUERY_FOLLOW_SC.szList;
            RefreshUI(_szList);
        }
        
        this.gameObject.SetActive(true);
    }

    void OnDestroy()
    {
        if (mGrid != null)
        {
            mGrid.onSetCell = null;
            mGrid.onCellClick = null;
        }

        mGrid = null;
    }

    private void RefreshUI(List<GSProto.RelationUnit> szList)
    {
        if (szList == null)
        {
            Debug.LogError("后台出错,关注列表为空!!!");
        }
        mRelationUnitList.Clear();
        mRelationUnitList.AddRange(szList);

        int count = szList.Count;
        mGrid.SetCount(count);
    }

    private void HandleSetCell(LMBaseCellScript cell)
    {
        // Cells are laid out row by row. With 3 cached columns, row 2 column 1 maps to index 7.
        int pos = cell.mRow * mGrid.mCacheCol + cell.mCol;
        WildSocialRecentItemScript socialItemCS = (WildSocialRecentItemScript)cell;
        if (socialItemCS != null)
        {
            if(pos < mRelationUnitList.Count)
            {
                RecentItemData tmpItemData = new RecentItemData();
                tmpItemData.mHeadIconID = mRelationUnitList[pos].iHeadId; 
                tmpItemData.mName = mRelationUnitList[pos].strName;
                tmpItemData.mCubCount = mRelationUnitList[pos].accountSegmentInfo.iCup;

                tmpItemData.mUUID = mRelationUnitList[pos].strUUID;

                socialItemCS.SetDisplay(tmpItemData);
            }
            else
            {
                Debug.LogError("数组越界!!!");
            }

        }
    }

    private void HandleCellClick(int row, int col, GameObject obj)
    {
        int pos = row * mGrid.mCacheCol + col;
        LMMonoSignleton<WildActorSgl>.GetInstance().Open(mRelationUnitList[pos].strUUID);
    }
}
