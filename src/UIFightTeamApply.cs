/*
 * Shows the join requests for a team in a grid. Call init first: it stores the mIsSelf flag passed
 * to every row and subscribes to the refresh event. Each refresh copies FightTeamSystem.mTeamApply
 * into mTeamApplyList, and SetDisPlay then toggles the empty-list marker and sets the grid count.
 * HandleSetCell draws a row from that list by flattened index. OnDestroy unsubscribes from the
 * event and drops the references.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GSProto;
using FenbeNex;

public class UIFightTeamApply : MonoBehaviour
{
    public LMGridScript mGrid;
    public GameObject mNoApplyInfoObj;

    public List<TeamApplyInfo> mTeamApplyList = new List<TeamApplyInfo>();

    private bool mIsSelf;

    public void init(bool isSelf)
    {
        mIsSelf = isSelf;
        // These handlers are added without being removed first, so each call to init adds another
        // subscription.
        mGrid.onSetCell += HandleSetCell;
        mGrid.onCellClick += HandleCellClick;

        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYLIST, HandleRefreshFightTeamApplyListEvent);
    }
    public void SetDisPlay()
    {
        if(mTeamApplyList.Count > 0)
        {
            mNoApplyInfoObj.SetActive(false);
        }else
        {
            mNoApplyInfoObj.SetActive(true);
        }
        mGrid.SetCount(mTeamApplyList.Count);
    }

    void HandleRefreshFightTeamApplyListEvent(int iEventID, object args)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem sys = actor.GetSubSystem<FightTeamSystem>();
        if (sys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }
        // Replaces this copy with the system's current list. Rows therefore change only when this
        // event fires, not when mTeamApplyList is edited from outside.
        mTeamApplyList.Clear();
        mTeamApplyList.AddRange(sys.mTeamApply);
        SetDisPlay();
    }
    void HandleSetCell(LMBaseCellScript cell)
    {
        // Computes row × mCacheCol + col. For example, row 1 with 2 columns and col 0 gives index
        // 2.
        int idx = cell.mRow * mGrid.mCacheCol + cell.mCol;
        UIFightTeamApplyItem item = cell.GetComponent<UIFightTeamApplyItem>();
        if (item != null)
        {
            item.SetDisPlay(mTeamApplyList[idx], mIsSelf);
        }
    }
    void HandleCellClick(int row, int col, GameObject obj)
    {
        int i = row * mGrid.mCacheCol + col;
    }
    void OnDestroy()
    {
        // Checks with GetInstanceWithoutCreate so the event manager is not created during
        // teardown.
        if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYLIST, HandleRefreshFightTeamApplyListEvent);
        }
        mTeamApplyList.Clear();
        mTeamApplyList = null;
        mNoApplyInfoObj = null;

        mGrid.onSetCell -= HandleSetCell;
        mGrid.onCellClick -= HandleCellClick;

        mGrid = null;
    }
}
