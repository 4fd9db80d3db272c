/*
 * Lists the team's honor entries in a grid, filled from the EVENT_UI_FIGHTTEAM_HONOR_QUEUE global
 * event. init wires the grid callbacks and subscribes to the event. Each event replaces mHonorList
 * and redraws, and a UIFightTeamSeasonItem draws each cell from the entry at its index. OnDestroy
 * unsubscribes and detaches the grid handlers.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


public class UIFightTeamHonor : MonoBehaviour
{
    public LMGridScript mGrid;
    public GameObject mNoHonorInfoObj = null;
    public List<GSProto.HonorList> mHonorList = new List<GSProto.HonorList>();
    public void init()
    {
        mGrid.onSetCell += HandleSetCell;
        mGrid.onCellClick += HandleCellClick;

        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_HONOR_QUEUE, HandleRefreshFightTeamHonorListEvent);
    }
    public void SetDisPlay()
    {
        // An empty list shows the no-honor object and sets the grid to zero cells.
        if (mHonorList.Count > 0)
        {
            mNoHonorInfoObj.SetActive(false);
        }
        else
        {
            mNoHonorInfoObj.SetActive(true);
        }

        mGrid.SetCount(mHonorList.Count);
    }
    void HandleRefreshFightTeamHonorListEvent(int iEventID, System.Object args)
    {
		EventArgs_HonorQueue honorQueue = (EventArgs_HonorQueue)args;
        // An event without data leaves the current list and display unchanged.
        if (honorQueue.data != null)
        {
            mHonorList.Clear();
            mHonorList.AddRange(honorQueue.data.szHonorList);
            SetDisPlay();
        }
    }
    void HandleSetCell(LMBaseCellScript cell)
    {
        // Row-major index into mHonorList, matching the count given to SetCount.
        int index = cell.mRow * mGrid.mCacheCol + cell.mCol;
        UIFightTeamSeasonItem item = cell.GetComponent<UIFightTeamSeasonItem>();
        if (null != item)
        {
            item.SetDisPlay(mHonorList[index]);
        }
    }
    void HandleCellClick(int row, int col, GameObject obj)
    {
        int index = row * mGrid.mCacheCol + col;
    }
    void OnDestroy()
    {
        if (null != LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate())
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_HONOR_QUEUE, HandleRefreshFightTeamHonorListEvent);
        }
        mHonorList.Clear();
        mHonorList = null;
        mNoHonorInfoObj = null;
        mGrid.onSetCell -= HandleSetCell;
        mGrid.onCellClick -= HandleCellClick;
        mGrid = null;
    }
}
