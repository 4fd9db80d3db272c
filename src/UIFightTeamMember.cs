/*
 * Shows the team's member list in a grid, filled from FightTeamSystem.mTeamMember whenever the
 * member-list refresh event fires. Cells fade in one after another on the first fill. A press
 * highlights the pressed cell and releasing clears all highlights. A click clears them, plays the
 * click sound and opens the player info window for that member. mIsSelf, set by init, is passed to
 * each member cell.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class UIFightTeamMember : MonoBehaviour
{
    public LMGridScript mGrid;
    bool mIsSelf = false;
    public List<GSProto.TeamMember> mTeamMemberList = new List<GSProto.TeamMember>();
    /// <summary>
    /// True until the cell for the last index has been drawn; after that, redraws skip the fade-in.
    /// </summary>
    private bool IsListTween = true;
    public void init(bool isSelf)
    {
        mIsSelf = isSelf;
        mGrid.onSetCell += HandleSetCell;
        mGrid.onCellClick += HandleCellClick;
        mGrid.onCellPressStart += HandlePressStart;
        mGrid.onCellPressEnd += HandlePressEnd;
        //添加刷新战队列表的监听事件
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_MEMBERLIST, HandleRefreshFightTeamMemberListEvent);
    }
    public void SetDisPlay()
    {
        mGrid.SetCount(mTeamMemberList.Count);
    }
    void HandleRefreshFightTeamMemberListEvent(int iEventID, System.Object args)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null == actor)
        {
            Debug.Log("actor is null");
        }
        FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();
        if(null == fightTeamSys)
        {
            Debug.Log("fightTeamSys is null");
        }
        // Replaces the local copy with the system's current members before resizing the grid.
        mTeamMemberList.Clear();
        mTeamMemberList.AddRange(fightTeamSys.mTeamMember);

        SetDisPlay();
    }
    void HandleSetCell(LMBaseCellScript cell)
    {
        int index = cell.mRow * mGrid.mCacheCol + cell.mCol;
        UIFightTeamMemberItem item = cell.GetComponent<UIFightTeamMemberItem>();
        if (null != item)
        {
            item.SetDisPlay(mTeamMemberList[index], mIsSelf,index);

            if (IsListTween)
            {
                // Both components are reused if present and added if not. Alpha starts at 0, so
                // the cell stays hidden until its tween begins.
                UIWidget wid = item.GetComponent<UIWidget>();
                if (null == wid)
                {
                    wid = item.gameObject.AddComponent<UIWidget>();
                }
                wid.alpha = 0.0f;

                TweenAlpha tween = item.GetComponent<TweenAlpha>();
                if (null == tween)
                {
                    tween = item.gameObject.AddComponent<TweenAlpha>();
                }
                tween.from = 0.0f;
                tween.to = 1.0f;
                tween.duration = 0.2f;
                // Each cell starts 0.05 s after the previous one: index 0 starts after 0.1 s and
                // index 4 after 0.3 s, and each fades in over 0.2 s.
                tween.delay = 0.1f + index * 0.05f;
                tween.PlayForward();             
            }

            // Turning the flag off here means only the first complete fill is animated.
            if (index == (mTeamMemberList.Count - 1))
            {
                IsListTween = false;
            }
        }
    }
    void HandleCellClick(int row, int col, GameObject obj)
    {
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_CLICK);
        int index = row * mGrid.mCacheCol + col;
        List<LMBaseCellScript> l = mGrid.GetListData();
        if (null != l)
        {
            // Clears the press highlight on every cell before opening the player info window.
            for (int i = 0; i < l.Count; ++i)
            {
                UIFightTeamMemberItem l_item = (UIFightTeamMemberItem)l[i];
                if (null != l_item)
                {
                    l_item.SetSelect(false);
                }
            }
        }
        // The clicked row-major index picks the member whose strUUID is opened.
        LMMonoSignleton<UIPlayerInfoSgl>.GetInstance().Open(mTeamMemberList[index].strUUID,true);
    }
    void HandlePressStart(GameObject obj)
    {
        UIFightTeamMemberItem item = obj.GetComponent<UIFightTeamMemberItem>();
        if (null != item)
        {
            item.SetSelect(true);
        }
    }

    /// <summary>
    /// Releasing clears the highlight on every cell the grid holds, not only the pressed one.
    /// </summary>
    void HandlePressEnd(int row, int col, GameObject obj)
    {
        int index = row * mGrid.mCacheCol + col;
        List<LMBaseCellScript> l = mGrid.GetListData();
        if (null != l)
        {
            for (int i = 0; i < l.Count; ++i)
            {
                UIFightTeamMemberItem l_item = (UIFightTeamMemberItem)l[i];
                if (null != l_item)
                {
                    l_item.SetSelect(false);
                }
            }
        }
     
    }
    void OnDestroy()
    {
        if (null != LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate())
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_MEMBERLIST, HandleRefreshFightTeamMemberListEvent);
        }
        mTeamMemberList.Clear();
        mTeamMemberList = null; 
        mGrid.onSetCell -= HandleSetCell;
        mGrid.onCellClick -= HandleCellClick;
        mGrid = null; 
    }
}
