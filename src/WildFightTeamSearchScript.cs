/*
 * Team search panel. It listens for the global team-list refresh and team-search events, puts the
 * received teams into one shared list, and sizes the grid from it. The grid's cell callback then
 * fills each cell from that list by row and column. Buttons send a paged list query, a search by
 * the typed name or an empty search through FightTeamSystem, and clicking a cell opens the team
 * info panel with that cell's UUID. Cells fade in during the first fill only.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WildFightTeamSearchScript : MonoBehaviour
{
    public UIInput mInput;

    public LMGridScript mGrid;

    /// <summary>
    /// Shared list behind every grid cell. The refresh event replaces it, and the search event
    /// clears and refills its contents.
    /// </summary>
    private GSProto.CMD_GET_TEAMLIST_SC mTeamInfo = new GSProto.CMD_GET_TEAMLIST_SC();

    //队伍名字最大字数限制
    public int iMaxNameCount = 12;

    //当前页数
    private int iCurrentPage = 1;

    //List动画
    private bool IsListTween = true;

    public UIScrollView mScrollView;

    void Start()
    {
        // Events are subscribed here and removed in OnDestroy. The grid callbacks are hooked here
        // too, so mGrid must be assigned before Start.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAMLIST, HandleRefreshFightTeamEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_SEARCH_FIGHTTEAM, HandleSearchFightTeamEvent);
        mGrid.onSetCell += HandleSetCell;
        mGrid.onSetCellFinish += HandleSetCellFinish;
        mGrid.onCellClick += HandleCellClick;
        SetDisplay();
    }

    //显示
    public void SetDisplay()
    {
    }

    /// <summary>
    /// 发送查询战队请求
    /// </summary>
    public void SendFightTeamSearchRequest()
    {
        Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mActor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem mFightTeamSys = mActor.GetSubSystem<FightTeamSystem>();
        if (mFightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }
        // Sends the search with an empty name; the typed text is used only by
        // OnFightTeamSearchClick.
        mFightTeamSys.SendFightTeamSearchRequest(string.Empty);
    }

    //查询全量战队信息
    public void SendQueryFightTeamInfoRequest()
    {
        Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mActor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem mFightTeamSys = mActor.GetSubSystem<FightTeamSystem>();
        if (mFightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }
        // Queries the page in iCurrentPage, which this class never changes from 1.
        mFightTeamSys.SendQueryFightTeamInfoRequest(iCurrentPage);
    }

    //动画播放
    void HandleSetCell(LMBaseCellScript cell)
    {
        // Cells are mapped row by row. With mCacheCol 2, row 3 col 1 is index 7, which must lie
        // inside szTeamList.
        int index = cell.mRow * mGrid.mCacheCol + cell.mCol;
        WildFightTeamItemScript mFightItem = cell.gameObject.GetComponent<WildFightTeamItemScript>();
        if (mFightItem != null)
        {
            mFightItem.SetDisPlay(mTeamInfo.szTeamList[index], index);
            // Each cell starts transparent and fades in over 0.1 s after a delay of 0.1 + 0.05 ×
            // index. For example, index 4 waits 0.3 s, so the cells appear one after another.
            if (IsListTween == true)
            {
                UIWidget mWidget = mFightItem.GetComponent<UIWidget>();
                if (mWidget == null)
                {
                    mWidget = mFightItem.gameObject.AddComponent<UIWidget>();
                }
                mWidget.alpha = 0;
                TweenAlpha mAlpha = mFightItem.GetComponent<TweenAlpha>();
                if (mAlpha == null)
                {
                    mAlpha = mFightItem.gameObject.AddComponent<TweenAlpha>();
                }
                mAlpha.from = 0;
                mAlpha.to = 1;
                mAlpha.duration = 0.1f;
                mAlpha.delay = 0.1f + index * 0.05f;
                mAlpha.PlayForward();
            }
            // Once the last list entry is filled the fade is switched off for good, so later fills
            // show cells at once.
            if (index == mTeamInfo.szTeamList.Count - 1)
            {
                IsListTween = false;
            }
        }
    }

    void HandleSetCellFinish()
    {
    }

    //搜索战队
    public void OnFightTeamSearchClick()
    {
        string str = mInput.value;
        // The text passes through SubInputString with the 12 limit, and a reserved word blocks the
        // search with a tip.
        str = LMMonoSignleton<GameTool>.GetInstance().SubInputString(str, iMaxNameCount);
        if (str != null && LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(str))
        {
            string tipsStr = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_DESSAVE);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(tipsStr, null, 3, TipsType.Warn);
            return;
        }
        // The processed text is written back to the input before the empty check, so the field
        // shows what is sent.
        mInput.value = str;
        string iStr = mInput.value;
        if (iStr == null || iStr.Length == 0)
        {
            string tips = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INPUTNAMENONULLTIPS);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(tips, null, 3, TipsType.Warn);
            return;
        }
        Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mActor == null)
        {
            UnityEngine.Debug.Log("actor is null");
            return;
        }
        FightTeamSystem mFightTeamSys = mActor.GetSubSystem<FightTeamSystem>();
        if (mFightTeamSys == null)
        {
            UnityEngine.Debug.Log("fightTeamSys is null");
            return;
        }
        mFightTeamSys.SendFightTeamSearchRequest(mInput.value);
    }

    //cell事件
    private void HandleCellClick(int row, int col, GameObject obj)
    {
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_CLICK, null);
        int cellIndex = row * mGrid.mCacheCol + col;
        // The UUID comes from the clicked cell's component, set by its last SetDisPlay.
        WildFightTeamItemScript mItemScript = obj.GetComponent<WildFightTeamItemScript>();
        LMMonoSignleton<WildFightTeamInfoSgl>.GetInstance().Open(mItemScript.mUUID);
    }
    //刷新队伍列表事件
    void HandleRefreshFightTeamEvent(int iEventID, object args)
    {
        EventArgs_FightTeamListInfo mFightInfo = (EventArgs_FightTeamListInfo)args;
        // The received list replaces the shared one outright, and the grid is resized to its
        // count.
        mTeamInfo = mFightInfo.data;
        mGrid.SetCount(mTeamInfo.szTeamList.Count);
    }
    //查询战队事件
    void HandleSearchFightTeamEvent(int iEventID, object args)
    {
        EventArgs_FightTeamSearch mInfo = (EventArgs_FightTeamSearch)args;
        // An empty result only shows a tip and leaves the current list and grid unchanged.
        if (mInfo.data.Count == 0)
        {
            string noTips = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_NOSEARCHTIP);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(noTips, null, 3, TipsType.Warn);
        }
        else
        {
            mTeamInfo.szTeamList.Clear();
            // A null first entry counts as no result: the list stays cleared and the grid is
            // emptied.
            if (mInfo.data[0] == null)
            {
                mGrid.SetCount(0);
            }
            else
            {
                mTeamInfo.szTeamList.AddRange(mInfo.data);
                mGrid.SetCount(mInfo.data.Count);
            }
        }
    }
    void OnDestroy()
    {
        // The manager is checked without creating it, so teardown never creates a new event
        // manager.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAMLIST, HandleRefreshFightTeamEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_SEARCH_FIGHTTEAM, HandleSearchFightTeamEvent);
        }
        // Assigning null removes every handler on these grid delegates, not only the ones added by
        // this class.
        mGrid.onSetCell = null;
        mGrid.onSetCellFinish = null;
        mGrid.onCellClick = null;
        mInput = null;
        mGrid = null;
    }
}
