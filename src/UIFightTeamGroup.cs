/*
 * Shows the team's groups in a grid with one cell per allowed group slot, using the local player's
 * FightTeamSystem for the slot count and the group data. init wires the grid callbacks and
 * subscribes to two global events. A full refresh copies the system's group list and redraws,
 * while a member change edits the matching group in the local copy and redraws. Slots past the end
 * of the copied list are drawn as empty placeholders, and OnDestroy undoes the subscriptions.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
public class UIFightTeamGroup : MonoBehaviour
{
    public LMGridScript mGrid;
    public GameObject mNoTeamTips;
 
    /// <summary>
    /// Local copy of the groups. HandleChangeFightTeamMemberListEvent edits it in place, and
    /// HandleSetCell reads it by cell index.
    /// </summary>
    public List<GSProto.TeamGroup> mTeamGroupList = new List<GSProto.TeamGroup>();
    private string mStrTeamUUID = string.Empty;
    public void init(string strTeamUUID)
    {
        mGrid.onSetCell += HandleSetCell;
        mGrid.onCellClick += HandleCellClick;
        // Kept so that each group cell can pass the team UUID on to its player slots.
        mStrTeamUUID = strTeamUUID;
        //添加刷新战队列表的监听事件
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_GROUPLIST, HandleRefreshFightTeamGroupListEvent);
        // 添加战队成员改变的监听事件
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_GROUPCHANGE,HandleChangeFightTeamMemberListEvent);
    }
    public void SetDisPlay()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null == actor)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();
        if (null == fightTeamSys)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }
        // The grid gets iDirectorMaxCount cells, not one per loaded group. With a limit of zero
        // the no-team tip is shown and the grid is empty.
        if (fightTeamSys.mPlayerTeamInfo.iDirectorMaxCount > 0)
        {
            mNoTeamTips.SetActive(false);
        }
        else
        {
            mNoTeamTips.SetActive(true);
        }
        
        mGrid.SetCount(fightTeamSys.mPlayerTeamInfo.iDirectorMaxCount);
    }
    void HandleRefreshFightTeamGroupListEvent(int iEventID, System.Object args)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null == actor)
        {
            Debug.Log("actor is null");
        }
        FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();
        if (null == fightTeamSys)
        {
            Debug.Log("fightTeamSys is null");
        }
        // The list is replaced rather than merged, so groups removed on the system side also
        // disappear here.
        mTeamGroupList.Clear();
        mTeamGroupList.AddRange(fightTeamSys.mTeamGroup);

        SetDisPlay();
    }
    void HandleChangeFightTeamMemberListEvent(int iEventID,System.Object args)
    {
        EventArgs_Team_GroupChange info = (EventArgs_Team_GroupChange)args;
        if (info.data != null)
        {
            for (int i = 0; i < mTeamGroupList.Count;++i)
            {
                // Groups are matched by strGroupID. An add appends the member; a removal drops the
                // first member with the same strUUID and stops.
                if (mTeamGroupList[i].strGroupID == info.data.strGroupID)
                {
                    if (info.data.isAdd)
                    {
                        mTeamGroupList[i].stTeamGroupMember.Add(info.data.groupMember);
                    }
                    else
                    {
                        for (int j = 0; j < mTeamGroupList[i].stTeamGroupMember.Count; ++j)
                        {
                            if (mTeamGroupList[i].stTeamGroupMember[j].strUUID == info.data.groupMember.strUUID)
                            {
                                mTeamGroupList[i].stTeamGroupMember.RemoveAt(j);
                                break;
                            }
                        }
                    }
                }
            }
            // Redraws whenever the event carries data, even when no group matched.
            SetDisPlay();
        }
    }
    void HandleSetCell(LMBaseCellScript cell)
    {
        int index = cell.mRow * mGrid.mCacheCol + cell.mCol;
        UIFightTeamGroupItem item = cell.GetComponent<UIFightTeamGroupItem>();
        if (null != item)
        {
            // Example: a limit of 3 with 1 loaded group shows that group in cell 0 and
            // placeholders in cells 1 and 2.
            if (index < mTeamGroupList.Count)
            {
                item.SetDisPlay(mTeamGroupList[index],mStrTeamUUID,index);
            }
            else
            {
                item.SetDisPlay(null, mStrTeamUUID, index, true);
            }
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
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_GROUPLIST, HandleRefreshFightTeamGroupListEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_GROUPCHANGE, HandleChangeFightTeamMemberListEvent);
        }
        // Events are unsubscribed before the list is nulled, so a later refresh event does not
        // reach this handler.
        mTeamGroupList.Clear();
        mTeamGroupList = null;
        mGrid.onSetCell -= HandleSetCell;
        mGrid.onCellClick -= HandleCellClick;
        mGrid = null;
        mNoTeamTips = null;
    }
}
