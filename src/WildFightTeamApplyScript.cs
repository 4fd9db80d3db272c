/*
 * Lists pending join requests for the player's fight team. Open hooks the grid's cell callback and
 * subscribes to the refresh event, then asks the fight team subsystem for the list. When the
 * refresh event fires, the subsystem's request list is copied locally and the grid is resized. The
 * grid then fills each cell from that copy.
 */
using UnityEngine;
using GSProto;
using System.Collections.Generic;
using FenbeNex;

public class WildFightTeamApplyScript : MonoBehaviour
{
    public LMGridScript mGrid;
    public GameObject mNoApplyInfoObj;
    List<TeamApplyInfo> mTeamApplyList =new List<TeamApplyInfo>();

    public void Open()
    {
        Actor actor = GameManager.GetInstance().GetActor();

        if (actor == null)
        {
            return;
        }

        FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();

        if (fightTeamSys == null)
        {
            return;
        }

        PlayInfoData playInfoData = actor.GetPlayInfoData();

        // Both hooks are attached before the request is sent, so a refresh raised by the response
        // reaches this script.
        mGrid.onSetCell += HandleSetCell;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYLIST, HandleRefreshFightTeamApplyListEvent);
        fightTeamSys.SendApplyListRequest(playInfoData.mFightTeamUUID);

    }

    public void SetDisPlay()
    {
        if (mTeamApplyList.Count > 0)
        {
            mNoApplyInfoObj.SetActive(false);
        }
        else
        {
            mNoApplyInfoObj.SetActive(true);
        }

        // Resizing the grid makes it call HandleSetCell for its cells, which read from
        // mTeamApplyList.
        mGrid.SetCount(mTeamApplyList.Count);
    }

    public void OnCloseClick()
    {
        WildFightTeamApplySgl.PopHidden();
    }
    


    void HandleRefreshFightTeamApplyListEvent(int iEventID, object args)
    {
        Actor actor = GameManager.GetInstance().GetActor();

        if(actor == null)
        {
            Debug.Log("actor is null");
            return;
        }

        FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();

        if(fightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }

        mTeamApplyList.Clear();
        // Keeps a local copy, so the grid indexes a list that changes only on the next refresh
        // event.
        mTeamApplyList.AddRange(fightTeamSys.mTeamApply);

        SetDisPlay();
    }
    
    void HandleSetCell(LMBaseCellScript cell)
    {
        // The flat index is row times cached columns plus column. For example, row 2, column 1
        // with 3 columns gives 7.
        int cellIndex = cell.mRow * mGrid.mCacheCol + cell.mCol;

        WildFightTeamApplyItemScript script = cell.GetComponent<WildFightTeamApplyItemScript>();

        if(script != null)
        {
            script.SetDisPlay(mTeamApplyList[cellIndex]);
        }
    }

    void OnDestroy()
    {
        // GetInstanceWithoutCreate avoids creating the event manager again while objects are being
        // torn down.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYLIST, HandleRefreshFightTeamApplyListEvent);
        }

        mTeamApplyList.Clear();
        mTeamApplyList = null;
        mNoApplyInfoObj = null;
        mGrid.onSetCell -= HandleSetCell;
        mGrid = null;
    }
}
