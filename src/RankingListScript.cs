/*
 * Drives the ranking window. Open subscribes to the rank-update and focus-refresh events, wires
 * the grid and tab callbacks, builds the four tabs and asks PlayerSystem for the current tab's
 * ranking. When the rank-update event arrives, SetDisplay copies PlayerSystem.mRankListData into
 * mPlayerInfoList, resizes the grid and writes the own-rank line. The grid's cell callback fills
 * each RankingListItemScript by its computed index and, after a tab change, fades the rows in one
 * after another. Clicks open player or team details, press start and end toggle row highlighting,
 * and OnDestroy removes the subscriptions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GSProto;

public class RankingListScript : MonoBehaviour
{
    public LMGridScript mGrid;
    public UITabList mTabList;
    public UILabel mLabelNameDes;
    public UILabel mLabelTitleRankDes;
    public UILabel mLabelTitleItemDes;
    public UILabel mLabelMyRankDes;
    public UILabel mLabelNoInfo;
    public UITextureInfo mTextureBg;
    /// <summary>
    /// Current tab. Its int value also serves as the tab index in mTabList and as the RankType sent
    /// with each request.
    /// </summary>
    private enRankingTab enType = enRankingTab.enRankingTab_Segment;
    /// <summary>
    /// True while new rows should fade in; a tab change sets it and filling the last entry's cell
    /// clears it.
    /// </summary>
    private bool IsListTween = true;
    /// <summary>
    /// Entries of the ranking now shown, read by the flattened row*columns+column cell index.
    /// </summary>
    private List<RankPlayerInfo> mPlayerInfoList  = new List<RankPlayerInfo>();
    void Start()
    {
        mTextureBg.SetDisplay("bj_1", false, null);
    }
    public void Open()
    {
        // These event subscriptions are paired with the UnSubscribeEvent calls in OnDestroy.
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_RANKUPDATE, HandleRankRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFocusRefreshEvent);
        // Grid callbacks for filling, clicking and pressing cells; OnDestroy removes them again.
        mGrid.onSetCell += HandleSetCell;
        mGrid.onCellClick += HandleCellClick;
        mGrid.onCellPressStart += HandlePressStart;
        mGrid.onCellPressEnd += HandlePressEnd;
        mTabList.onTabDelegate += HandleTabEvent;
        // The tab order matches the enRankingTab values, because the selected tab index is cast
        // straight to enRankingTab and then to RankType.
        int[] array = new int[(int)enRankingTab.enRankingTab_Count] { (int)enLanguage.KEY_RANKING_SENTIMENT, (int)enLanguage.KEY_RANKING_SEGMENT, (int)enLanguage.KEY_RANKING_TEAMSEGMENT, (int)enLanguage.KEY_RANKING_FIGHTTEAM };
        mTabList.SetTabList(array);
        // Headers are set and the tab highlighted before the request, so they match the tab while
        // the list is still empty.
        SetRankingList(this.enType);
        mTabList.SetDisplay((int)enType);

        Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mActor == null)
        {
            Debug.Log("actor is null");
        }
        PlayerSystem playerSys = mActor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("FanSys is null");
        }
        // The request asks from position 0 over the forever statistics period; the list is drawn
        // only later, when the rank-update event calls SetDisplay.
        playerSys.SendRankRequest((RankType)enType, 0, RankStatPeriod.enRankStatPeriod_forever);
    }
    /// <summary>
    /// Rebuilds the list from PlayerSystem.mRankListData, which holds the latest server reply for
    /// the tab last requested.
    /// </summary>
    public void SetDisplay()
    {
        Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mActor == null)
        {
            Debug.Log("actor is null");
        }
        PlayerSystem playerSys = mActor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("FanSys is null");
        }
        PlayInfoData playInfoData = mActor.GetPlayInfoData();
        if (playInfoData == null)
        {
            Debug.Log("playInfoData is null");
        }
        CMD_RANK_SC rankData = playerSys.mRankListData;
        // The whole list is replaced, not merged, so no entries from a previous tab remain.
        mPlayerInfoList.Clear();//重置数据
        mPlayerInfoList.AddRange(rankData.szRankList);
        // If the grid sits above y = -45, for example at y = 0, a SpringPanel on it is aimed at
        // (0, -45, 0) and enabled to pull the list back to its start; at y = -100 nothing happens.
        if (mGrid.transform.localPosition.y > -45f)
        {
            SpringPanel springPaneler = mGrid.GetComponent<SpringPanel>();
            if (springPaneler != null)
            {
                springPaneler.target = new Vector3(0f, -45f, 0f);
                springPaneler.enabled = true;
            }
        }
        // Cell filling through HandleSetCell indexes mPlayerInfoList, which is why the list is
        // refilled before the count is set.
        mGrid.SetCount(mPlayerInfoList.Count);//设置排行榜
        if (enType == enRankingTab.enRankingTab_FightTeam)//战队排行榜
        {
            // An empty team UUID means the player has no team, so only the no-team text is shown.
            if (playInfoData.mFightTeamUUID == string.Empty)//无战队
            {
                mLabelMyRankDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_NOMYTEAM); ;
            }
            else//有战队
            {
                // The not-ranked text is written first and stays unless the scan below finds the
                // player's team.
                mLabelMyRankDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_NOMYTEAMRANK);
                // The first entry whose team UUID matches gives a one-based place: a match at i =
                // 2 shows 3.
                for (int i = 0; i < mPlayerInfoList.Count; i++)
                {
                    if (mPlayerInfoList[i].sFightTeamUUID == playInfoData.mFightTeamUUID)
                    {
                        mLabelMyRankDes.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_MYTEAMRANK), i + 1);
                        break; ;
                    }
                }
            }
        }
        else//其他排行榜
        {
            // The other tabs use the server's iSelfRank, where zero or below means outside the
            // list.
            if (rankData.iSelfRank > 0)
            {
                mLabelMyRankDes.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_MYRANK), rankData.iSelfRank);
            }
            else
            {
                mLabelMyRankDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_OUTRANK);
            }
        }
        // With no entries the no-people label is shown; otherwise it is hidden.
        if (mPlayerInfoList.Count > 0)
        {
            mLabelNoInfo.gameObject.SetActive(false);
        }
        else
        {
            mLabelNoInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_NOPEOPLE);
            mLabelNoInfo.gameObject.SetActive(true);
        }
    }
    //设置排行榜标题
    private void SetRankingList(enRankingTab enType)
    {
        // Only the fight-team tab gets its own name and item headers; the other tabs differ only
        // in the rank header, and an unknown tab leaves all three unchanged.
        switch (enType)
        {
            case enRankingTab.enRankingTab_Segment://个人段位排行榜
                mLabelTitleRankDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_SEGMENTDES);
                mLabelTitleItemDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_CAPDES);
                mLabelNameDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_PLAYERDES);
                break;
            case enRankingTab.enRankingTab_Sentiment://人气排行榜
                mLabelTitleRankDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_FANSNUM);
                mLabelTitleItemDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_CAPDES);
                mLabelNameDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_PLAYERDES);
                break;
            case enRankingTab.enRankingTab_TeamSegment://战队段位排行榜
                mLabelTitleRankDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANK_TEAMSEGMENTDES);
                mLabelTitleItemDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_CAPDES);
                mLabelNameDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_PLAYERDES);
                break;
            case enRankingTab.enRankingTab_FightTeam://战队排行榜
                mLabelTitleRankDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_FIGHTTEAMDES3);
                mLabelTitleItemDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_FIGHTTEAMDES4);
                mLabelNameDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_FIGHTTEAMDES2);
                break;
            default:
                break;
        }
    }
    private void HandleSetCell(LMBaseCellScript cell)
    {
        // Flattens the grid position into a list index: with mCacheCol 2, row 3 column 1 gives 7;
        // with one column, row 3 gives 3.
        int iIndex = cell.mRow * mGrid.mCacheCol + cell.mCol;
        RankingListItemScript script = cell.GetComponent<RankingListItemScript>();
        if (script != null)
        {
            // The entry is read with the flattened index, so the grid count set in SetDisplay has
            // to match mPlayerInfoList.Count.
            script.SetDisPlay(enType, iIndex, mPlayerInfoList[iIndex]);
            if (IsListTween)
            {
                //take care of widget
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
                tweenAlpha.from = 0f;
                tweenAlpha.to = 1f;
                tweenAlpha.duration = 0.2f;
                // Each row waits 0.1 s plus 0.05 s per index: index 0 starts at 0.1 s and index 4
                // at 0.3 s, then fades in over 0.2 s.
                tweenAlpha.delay = 0.1f + iIndex * 0.05f;
                tweenAlpha.PlayForward();
            }
            // Once the last entry's cell is filled, later refills are drawn without fading until
            // HandleTabEvent turns it back on; an empty list never clears the flag.
            if (iIndex == mPlayerInfoList.Count - 1)
            {
                IsListTween = false;
            }
        }
    }
	//检索列表的单元被点击。
	//行的基于0的索引。
	//专栏的基于0的索引。
	//被点击的GameObject。
    private void HandleCellClick(int row, int col, GameObject obj)
    {
        // Uses the same row*mCacheCol+col flattening as HandleSetCell.
        int iIndex = row * mGrid.mCacheCol + col;
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_CLICK);
        List<LMBaseCellScript> cellList = mGrid.GetListData();
        if (cellList != null)
        {
            // Every cached cell is unhighlighted before the detail window opens.
            for (int i = 0; i < cellList.Count; ++i)
            {
                RankingListItemScript cell = (RankingListItemScript)cellList[i];
                if (cell != null)
                {
                    cell.SetSelect(false);
                }
            }
        }
        // On the team tab the click opens team details by team UUID; on the other tabs a non-null
        // entry opens player info by player UUID.
        if (enType == enRankingTab.enRankingTab_FightTeam)
        {
            //战队详情
            RankPlayerInfo mInfo = mPlayerInfoList[iIndex];
            LMMonoSignleton<UIFightTeamDetailSgl>.GetInstance().Open(mInfo.sFightTeamUUID);
        } else
        {
            RankPlayerInfo mInfo = mPlayerInfoList[iIndex];
            if (mInfo != null)
            {
                LMMonoSignleton<UIPlayerInfoSgl>.GetInstance().Open(mInfo.strUUID);
            }
        }
    }
    private void HandlePressStart(GameObject obj)
    {
        // Highlights only the pressed cell; HandlePressEnd clears all of them again.
        RankingListItemScript script = obj.GetComponent<RankingListItemScript>();
        if (script != null)
        {
            script.SetSelect(true);
        }
    }
    private void HandleRankRefreshEvent(int iEventID, object args)
    {
        // Each rank-update event redraws the whole list from PlayerSystem's stored reply.
        SetDisplay();
    }
    private void HandlePressEnd(int row, int col, GameObject obj)
    {
        int iIndex = row * mGrid.mCacheCol + col;
        List<LMBaseCellScript> cellList = mGrid.GetListData();
        // Release clears the highlight on all cached cells, whichever cell was pressed.
        if (cellList != null)
        {
            for (int i = 0; i < cellList.Count; ++i)
            {
                RankingListItemScript cell = (RankingListItemScript)cellList[i];
                if (cell != null)
                {
                    cell.SetSelect(false);
                }
            }
        }
    }
    //关闭界面
    public void OnCloseClick()
    {
        // PopHidden destroys the singleton, and with it this window, only if UIRootCacheManager
        // pops the ranking-list entry.
        RankingListSgl.PopHidden();
    }
    //关注刷新事件
    private void HandleFocusRefreshEvent(int iEventID, object args)
    {
        Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mActor == null)
        {
            Debug.Log("actor is null");
        }
        PlayerSystem playerSys = mActor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("playerSys is null");
        }
        // A focus change asks again for the current tab, and the reply redraws it through the
        // rank-update event.
        playerSys.SendRankRequest((RankType)enType, 0, RankStatPeriod.enRankStatPeriod_forever);
    }
    //tab事件
    private void HandleTabEvent(int index)
    {
        // The tab index is cast straight to enRankingTab, which depends on the tab order built in
        // Open.
        enType = (enRankingTab)index;
        SetRankingList(this.enType);
        Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mActor == null)
        {
            Debug.Log("actor is null");
        }
        PlayerSystem playerSys = mActor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("FanSys is null");
        }
        playerSys.SendRankRequest((RankType)enType, 0, RankStatPeriod.enRankStatPeriod_forever);
        // Turns fade-in back on, so rows of the newly requested list animate in once its reply is
        // drawn.
        IsListTween = true;
    }
    void OnDestroy()
    {
        // The event manager is fetched without creating one, and handlers are removed only when it
        // still exists.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_RANKUPDATE, HandleRankRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFocusRefreshEvent);
        }
        // Grid and tab handlers are removed before the references are cleared.
        mGrid.onSetCell -= HandleSetCell;
        mGrid.onCellClick -= HandleCellClick;
        mGrid.onCellPress -= HandleCellClick;
        mGrid.onCellPressStart -= HandlePressStart;
        mGrid.onCellPressEnd -= HandlePressEnd;
        mGrid = null;
        mTabList.onTabDelegate -= HandleTabEvent;
        mTabList = null;
        mLabelTitleRankDes = null;
        mLabelMyRankDes = null;
        mLabelNoInfo = null;
        mTextureBg = null;
        mLabelNameDes = null;
        mLabelTitleItemDes = null;
        mPlayerInfoList.Clear();
        mPlayerInfoList = null;
    }
}
