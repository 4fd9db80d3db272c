/*
 * Shows the wild-mode daily-task list in a recycled grid. Open hides the grid and requests both
 * day-task and achievement data. When the refresh event arrives, the tasks are reordered and the
 * grid is resized, and the grid calls HandleSetCell to fill each visible cell by index. A day-task
 * event for a listed task plays that item's animation, sends player-system requests and asks for
 * fresh data after 0.3 s.
 */
using System;
using System.Collections.Generic;
using GSProto;
using UnityEngine;


public class WildDayTaskScript : MonoBehaviour
{
    public LMGridScript mGrid;
    public GameObject mGuideArrowObj;

    /// <summary>
    /// The display order that HandleSetCell indexes into; it is rebuilt on each refresh event.
    /// </summary>
    private List<DayTaskData> mDayTaskList = new List<DayTaskData>();
    bool bFindCanRecviceObj = false;
    /// <summary>
    /// True until the last index has been filled once, so only the first pass fades in.
    /// </summary>
    private bool IsListTween = true;

    void Start()
	{
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHDAILYTASK, HandlePlayerRefreshDailyTaskEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_DAYTASK_REQ, HandleAchievementReceiveEvent);

        mGrid.onSetCell += new LMGridScript.OnSetCell(HandleSetCell);
        
    }

    public void Hide()
    {
        mGrid.gameObject.SetActive(false);
	}

    public void Open()
    {
        mGrid.gameObject.SetActive(false);
        DataReq();
    }

	public void OnCloseClick()
	{
        WildDayTaskSgl.PopHidden();
    }
    private void HandlePlayerRefreshDailyTaskEvent(int iEventID, object args)
    {
        // The args cast assumes this event always carries EventArgs_PlayerDailyTaskQueue.
        EventArgs_PlayerDailyTaskQueue eventArgs = ((EventArgs_PlayerDailyTaskQueue)args) as EventArgs_PlayerDailyTaskQueue;
        if (eventArgs.data != null)
        {
            mDayTaskList.Clear();
            List<DayTaskData> tempList  = new List<DayTaskData>();
            List<DayTaskData> EndList = new List<DayTaskData>();
            tempList.AddRange(eventArgs.data.stTaskDataList);
            // First pass moves every task of type 1 to the front in server order; i is stepped
            // back after each removal so the task that shifts into slot i is not skipped.
            for(int i = 0; i< tempList.Count; i++)
            {
                FenbeNex.DayTaskItem LODayTaskItem = LMMonoSignleton<DailyTaskFactory>.GetInstance().GetDayTaskItem(tempList[i].iTaskID);
                if(LODayTaskItem.mType == 1)
                {
                    mDayTaskList.Add(tempList[i]);
                    tempList.Remove(tempList[i]);
                    i--;
                }
            }
            // Second pass puts tasks whose status is CanGetReward next and everything else last.
            // Example: [A type 1, B claimable, C other, D type 1] becomes [A, D, B, C].
            for (int i = 0; i < tempList.Count; i++)
            {
                FenbeNex.DayTaskItem LODayTaskItem = LMMonoSignleton<DailyTaskFactory>.GetInstance().GetDayTaskItem(tempList[i].iTaskID);
                if (tempList[i].iGetRewardStatus == (int)GetRewardStatus.en_GetRewardStatus_CanGetReward)
                {
                    mDayTaskList.Add(tempList[i]);
                }
                else
                {
                    EndList.Add(tempList[i]);
                }
            }
            mDayTaskList.AddRange(EndList);

            mGrid.gameObject.SetActive(true);          
            bFindCanRecviceObj = false;
            // SetCount comes after the list is ready, because the grid fills its cells from
            // mDayTaskList through HandleSetCell.
            mGrid.SetCount(mDayTaskList.Count);
        }
    }

    /// <summary>
    /// Requests both day-task and achievement data; the day-task reply comes back through the
    /// refresh event.
    /// </summary>
    private void DataReq()
    {
        CSMessage cs = new CSMessage();
        cs.iCmd = (int)GAMECMD.CMD_DAY_TASK_REQ;
        PBNetworkWrapper.SendData(cs);

        CSMessage cs1 = new CSMessage();
        cs1.iCmd = (int)GAMECMD.CMD_PLAYERINFO_ACHIEVEMENT;
        PBNetworkWrapper.SendData(cs1);
    }

    private void HandleAchievementReceiveEvent(int iEventID, object args)
    {
        EventArgs_DayTaskReq tEventArgs = ((EventArgs_DayTaskReq)args) as EventArgs_DayTaskReq;
        List<LMBaseCellScript> listObject = mGrid.GetListData();
        // Only list items whose task ID matches the event trigger the requests and the animation;
        // the data request below runs in every case.
        for (int i = 0; i < listObject.Count; i++)
        {
            UIDayTaskItemScript tItemScript = (UIDayTaskItemScript)listObject[i];
            if (tItemScript != null && tItemScript.GetDayTaskID() == tEventArgs.iTaskID)
            {
                SendRedInfo();
                tItemScript.PlayAnimation();
            }
        }
        Invoke("DataReq", 0.3f);
       
    }
    private void SendRedInfo()
    {
        Actor m_LocalActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        int typeValue = 0;
        if (null != m_LocalActor)
        {
            PlayerSystem mPlayerSystem = m_LocalActor.GetSubSystem<PlayerSystem>();
            if (null != mPlayerSystem)
            {
                mPlayerSystem.SendAchievementRedRequest(typeValue);
                mPlayerSystem.SendTaskRedRequest();
            }
        }
    }
    private void HandleSetCell(LMBaseCellScript cell)
    {
        Actor m_LocalActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (m_LocalActor == null)
        {
            Debug.Log("actor is null!");
            return;
        }

        PlayInfoData m_PlayInfoData = m_LocalActor.GetPlayInfoData();
        if (m_PlayInfoData == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }

        // Converts the cell's row and column to a list index: with 3 columns, row 2, column 1 is
        // index 7.
        int iIndex = cell.mRow * mGrid.mCacheCol + cell.mCol;
        UIDayTaskItemScript taskCell = cell.GetComponent<UIDayTaskItemScript>();
        if(null != taskCell)
        {
            taskCell.SetDisPlay(mDayTaskList[iIndex], iIndex);

            if (IsListTween)
            {
                UIWidget widget = taskCell.GetComponent<UIWidget>();
                if (null == widget)
                {
                    widget = taskCell.gameObject.AddComponent<UIWidget>();
                }
                widget.alpha = 0;
                TweenAlpha ta = taskCell.GetComponent<TweenAlpha>();
                if (null == ta)
                {
                    ta = taskCell.gameObject.AddComponent<TweenAlpha>();
                }
                ta.from = 0;
                ta.to = 1;
                ta.duration = 0.2f;
                // Each item fades in over 0.2 s after 0.1 s plus 0.05 s per index: index 4 starts
                // at 0.3 s.
                ta.delay = 0.1f + iIndex * 0.05f;
                ta.PlayForward();
            }

            if (iIndex == mDayTaskList.Count - 1)
            {
                IsListTween = false;
            }
        }
    }
    void OnDestroy()
	{
        // Stops any pending delayed DataReq so it does not run after this object is gone.
        base.CancelInvoke();
        // A new delegate for the same method compares equal, so this removes the handler added in
        // Start.
        mGrid.onSetCell -= new LMGridScript.OnSetCell(HandleSetCell);
        mGrid = null;
        mDayTaskList.Clear();
        mDayTaskList = null;
        mGuideArrowObj = null;
        if (null != LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate())
		{
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHDAILYTASK, HandlePlayerRefreshDailyTaskEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_DAYTASK_REQ, HandleAchievementReceiveEvent);
        }
    }
}
