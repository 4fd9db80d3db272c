/*
 * Shows the player's normal-type achievement list in a grid and keeps it current through global
 * events. Open hides the grid and asks PlayerSystem for the list.
 * HandlePlayerRefreshAchievementEvent rebuilds mAchievementList with claimable entries first, then
 * shows the grid and sets its count, and the grid calls HandleSetCell to fill each cell. When a
 * reward is received, matching cells animate, red-dot requests go out, and a fresh query follows
 * after a short delay.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;
using FenbeNex;

public class WildAchievementScript : MonoBehaviour {
    public LMGridScript mGrid;
    /// <summary>
    /// Filled only by HandlePlayerRefreshAchievementEvent, with finished but unclaimed entries
    /// first; HandleSetCell reads it by cell index.
    /// </summary>
    private List<GSProto.AchievementItem> mAchievementList = new List<GSProto.AchievementItem>();
    private bool IsListTween = true;

    //向导箭头
    public GameObject mGuideArrowObj;
    bool bFindCanRecviceObj;


    void Start()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT, HandlePlayerRefreshAchievementEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENT_RECEIVE, HandleAchievementReceiveEvent);
        mGrid.onSetCell += HandleSetCell;
    }

    public void Hide()
    {
        mGrid.gameObject.SetActive(false);
    }

    public void Open()
    {
        // The grid stays hidden until a refresh event with data shows it again; a missing actor,
        // PlayerSystem or play info data leaves it hidden and sends nothing.
        mGrid.gameObject.SetActive(false);
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null!");
            return;
        }

        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("PlayerSys is null!");
            return;
        }

        PlayInfoData playInfoData = actor.GetPlayInfoData();
        if (playInfoData == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }

        playerSys.SendQueryAchievementRequest(playInfoData.mUUID, enAchievementItemType.enAchievementItemType_Normal);
    }

    public void OnCloseClick()
    {
        WildAchievementSgl.PopHidden();
    }

    //刷新成就
    void HandlePlayerRefreshAchievementEvent(int iEventID, object args)
    {
        EventArgs_PlayerAchievemnetQueue eventArg = (EventArgs_PlayerAchievemnetQueue)args;
        if (eventArg.data != null)
        {
            mAchievementList.Clear();
            // Entries are drained from a working copy. Claimable ones move to mAchievementList in
            // their original order, and whatever remains is appended after them.
            List<GSProto.AchievementItem> tmpList = new List<GSProto.AchievementItem>();
            tmpList.AddRange(eventArg.data.szAchievementList);
            for (int i = 0; i < tmpList.Count; i++)
            {
                FenbeNex.AchievementItem item = LMMonoSignleton<PlayerFactory>.GetInstance().GetAchievementItem(tmpList[i].iAchievementID);
                if (item == null)
                {
                    // An ID with no local definition stops the rebuild; the grid is set to the
                    // entries moved to the list so far.
                    mGrid.SetCount(mAchievementList.Count);
                    return;
                }

                // Example: with A done and unclaimed, B in progress, C done and claimed, and D
                // done and unclaimed, the final order is A, D, B, C.
                bool readyget = tmpList[i].iCurProgress >= item.mMaxProgress;
                if (readyget && !tmpList[i].bGetReward)
                {
                    mAchievementList.Add(tmpList[i]);
                    // Removing the entry shifts later ones down one place, so i is stepped back to
                    // check the entry that now sits at the same index.
                    tmpList.Remove(tmpList[i]);
                    i--;
                }
            }
            mAchievementList.AddRange(tmpList);
            mGrid.gameObject.SetActive(true);
            bFindCanRecviceObj = false;

            mGrid.SetCount(mAchievementList.Count);
        }
    }

    void HandleAchievementRedEvent(int iEventID, object args)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }

        PlayInfoData playInfoData = actor.GetPlayInfoData();
        if (playInfoData == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }
    }

    void HandleAchievementReceiveEvent(int iEventID, object args)
    {
        EventArgs_AchievementeReceive eventArg = (EventArgs_AchievementeReceive)args;
        if (eventArg.data != null)
        {
            List<LMBaseCellScript> iCellList = mGrid.GetListData();
            // Every cell whose achievement ID matches the received one plays its animation, and
            // red-dot requests are sent once for each match.
            for (int i = 0; i < iCellList.Count; i++)
            {
                UIAchievementItemScript singleItem = (UIAchievementItemScript)iCellList[i];
                if (singleItem != null && singleItem.GetAchievementItem().iAchievementID == eventArg.data.iAchievementID)
                {
                    SendRedInfo();
                    singleItem.PlayAnimation();
                }
            }
            //延时0.3s，网络和NGUI上显示同步
            Invoke("SendAchievementQuery", 0.3f);
        }
    }

    /// <summary>
    /// Sends an achievement red-dot request with type 0 and a task red-dot request, but only when
    /// both the actor and its PlayerSystem exist.
    /// </summary>
    void SendRedInfo()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        int type = 0;
        if (actor != null)
        {
            PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
            if (playerSys != null)
            {
                playerSys.SendAchievementRedRequest(type);
                playerSys.SendTaskRedRequest();
            }
        }
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks the delayed refresh. It repeats Open's
    /// query without hiding the grid and also requests red-dot data.
    /// </summary>
    void SendAchievementQuery()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null!");
            return;
        }

        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("PlayerSys is null!");
            return;
        }

        PlayInfoData playInfoData = actor.GetPlayInfoData();
        if (playInfoData == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }
        playerSys.SendQueryAchievementRequest(playInfoData.mUUID, enAchievementItemType.enAchievementItemType_Normal);
        //也会发送成就红点请求
        int type = 0;
        playerSys.SendAchievementRedRequest(type);
    }

    void HandleSetCell(LMBaseCellScript cell)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null!");
            return;
        }

        PlayInfoData playInfoData = actor.GetPlayInfoData();
        if (playInfoData == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }

        // Maps the cell's row and column to a list index; with mCacheCol 3, row 2 and column 1
        // give 2 * 3 + 1 = 7.
        int idx = cell.mRow * mGrid.mCacheCol + cell.mCol;
        UIAchievementItemScript script = cell.GetComponent<UIAchievementItemScript>();
        if (script != null)
        {
            // idx is used without a bounds check, so the grid must only request positions below
            // mAchievementList.Count.
            script.SetDisPlay(mAchievementList[idx], playInfoData.mUUID, idx);
            if (IsListTween)
            {
                UIWidget widget = script.GetComponent<UIWidget>();
                if (widget == null)
                {
                    widget = script.gameObject.AddComponent<UIWidget>();
                }
                widget.alpha = 0;
                TweenAlpha tweenAlpha = script.GetComponent<TweenAlpha>();
                if (tweenAlpha == null)
                {
                    tweenAlpha = script.gameObject.AddComponent<TweenAlpha>();
                }
                tweenAlpha.from = 0;
                tweenAlpha.to = 1;
                tweenAlpha.duration = 0.2f;
                // Cells fade in one after another: index 7 starts after 0.1 + 7 * 0.05 = 0.45
                // seconds and is fully visible 0.2 seconds later.
                tweenAlpha.delay = 0.1f + idx * 0.05f;
                tweenAlpha.PlayForward();
            }
            // IsListTween starts true and nothing here sets it back, so once the last entry's cell
            // is set, later fills, including those after a refresh, skip the fade.
            if (idx == mAchievementList.Count - 1)
            {
                IsListTween = false;
            }
        }
    }
    void OnDestroy()
    {
        // Cancels a pending SendAchievementQuery so it cannot run after this object is gone.
        CancelInvoke();
        mGrid.onSetCell -= HandleSetCell;
        mGrid = null;
        mAchievementList.Clear();
        mAchievementList = null;
        mGuideArrowObj = null;

        // GetInstanceWithoutCreate keeps teardown from creating an event manager just to
        // unsubscribe; if none exists, nothing is unsubscribed.
        if (null != LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate())
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT, HandlePlayerRefreshAchievementEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENT_RECEIVE, HandleAchievementReceiveEvent);
        } 
    }
}
