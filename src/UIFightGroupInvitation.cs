/*
 * Lists team members who can be invited into a group and shows them in a grid. Open hooks the
 * grid's cell callbacks, subscribes to the invitation-list refresh event, and then asks
 * FightTeamSystem for the list for this team and group UUID. When the event arrives, its member
 * list replaces mTeamMemberList, and SetDisPlay sizes the grid, which calls HandleSetCell to bind
 * a member to each cell. OnDestroy removes the event subscription and the grid hooks.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;

public class UIFightGroupInvitation : MonoBehaviour
{
    public LMGridScript mGrid = null;
    public GameObject mGroupNoItemObj;

    bool mIsSelf = false;

    public List<TeamMember> mTeamMemberList = new List<TeamMember>();
    /// <summary>
    /// Group UUID from Open. It is sent with the list request and passed to every item cell.
    /// </summary>
    string mStrGroupUUID = string.Empty;

	public void Open(string strGroupUUID) 
    {
        mStrGroupUUID = strGroupUUID;
        // Handlers are added with +=, so calling Open twice on the same instance registers them
        // twice.
        mGrid.onSetCell += HandleSetCell;
        mGrid.onCellClick += HandleCellClick;
        // Subscribing before the request is sent means the handler is in place when the response
        // event is raised.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_INVITATIONLIST, HandleRefreshFightTeamMemberListEvent);
        Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mainActor == null)
        {
            Debug.Log("actor is null");
        }

        FightTeamSystem fightTeamSys = mainActor.GetSubSystem<FightTeamSystem>();
        if (fightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
        }
        fightTeamSys.SendCanInvitationListRequest(fightTeamSys.mPlayerTeamInfo.strTeamUUID, mStrGroupUUID);
	}

    public void SetDisPlay()
    {
        // The empty-state object shows only when the list has no entries.
        if (mTeamMemberList.Count > 0)
        {
            mGroupNoItemObj.SetActive(false);
        }
        else
        {
            mGroupNoItemObj.SetActive(true);
        }
        mGrid.SetCount(mTeamMemberList.Count);
    }

    void HandleRefreshFightTeamMemberListEvent(int iEventID, System.Object args)
    {
        // The argument is cast directly, so this event must carry an
        // EventArgs_Team_InvitationList.
        EventArgs_Team_InvitationList arg = (EventArgs_Team_InvitationList)args;
        mTeamMemberList.Clear();
        mTeamMemberList.AddRange(arg.data.szMemberList);
        SetDisPlay();
    }
    void HandleSetCell(LMBaseCellScript cell)
    {
        // The index is row-major. For example, with mCacheCol 2, the cell at row 3, column 1 binds
        // entry 3*2+1 = 7.
        int index = cell.mRow * mGrid.mCacheCol + cell.mCol;
        UIFightGroupInvitationItem tmpCell = cell.GetComponent<UIFightGroupInvitationItem>();
        if (tmpCell != null)
        {
            tmpCell.SetDisPlay(mTeamMemberList[index], mStrGroupUUID);
        }
    }
    void HandleCellClick(int row, int col, GameObject obj)
    {
        int index = row * mGrid.mCacheCol + col;
    }
    public void OnCloseClick()
    {
        UIFightGroupInvitationSgl.PopHidden();
    }

    private void OnDestroy()
    {

        // The global event manager may already be gone at teardown, so the non-creating lookup is
        // checked before unsubscribing.
        if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null) {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_INVITATIONLIST, HandleRefreshFightTeamMemberListEvent);
        }
        
        mTeamMemberList.Clear();

        mTeamMemberList = null;
        mGrid.onSetCell -= HandleSetCell;
        mGrid.onCellClick -= HandleCellClick;
        mGrid = null;
        mGroupNoItemObj = null;
    }
}
