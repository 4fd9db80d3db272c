/*
 * Drives an NGUI ranking window that shows player, valiant and hero rankings over total, monthly
 * and weekly periods, with a tab that hands off to a clan search panel. Tab and period buttons
 * record the wanted rank type and period in fields and ask PlayerSystem for a rank list. When the
 * global rank-update event fires, SetDisplay reads PlayerSystem.mRankListData into mData and sizes
 * the grid for the current type and period. The grids then call back into the cell handlers, which
 * index mData by row and column. Open must run first, since it subscribes the event, wires every
 * grid and fills the hero list that the hero tab reads.
 */
using GSProto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WildRankingListScript : MonoBehaviour
{
    /// <summary>
    /// Current-period grids (week, month, total, valiant, hero rank) are bound to HandleSetCell and
    /// HandleCellClick and read mData.szRankList; the last-week and last-month grids use the "Last"
    /// handlers and read szRankListLast instead.
    /// </summary>
    public LMGridScript mCurrentWeekGrid;

    public LMGridScript mLastWeekGrid;

    public LMGridScript mCurrentMonthGrid;

    public LMGridScript mLastMonthGrid;

    public LMGridScript mTotalGrid;

    public LMGridScript mTotalValiantGrid;

    public GameObject mHeroPrefab;

    public GameObject mPlayerPrefab;

    public GameObject mNoDataObj;

    public Animator mAnimator;

    public GameObject mCurrentWeekRankObj;

    public GameObject mLastWeekRankObj;

    public GameObject mCurrentMouthRankObj;

    public GameObject mLastMouthRankObj;

    public GameObject mTotalRankObj;

    public GameObject mTotalRankValiantObj;

    /// <summary>
    /// Period buttons. SetTapButton runs only when this array has exactly three entries: index 0 is
    /// total, 1 is week and 2 is month.
    /// </summary>
    public UISprite[] mSpriteTaps;

    public UILabel mLabelMonthDscTime;

    public UILabel mLabelWeekDscTime;

    /// <summary>
    /// Top entries of the previous week. Each name label pairs with the points label at the same
    /// index, so the points array must be at least as long as the names array.
    /// </summary>
    public UILabel[] mLastWeekLabelNames;

    public UILabel[] mLastWeekLabelPoints;

    public UILabel[] mLastMonthLabelNames;

    public UILabel[] mLastMonthLabelPoints;

    public UILabel mLastWeekNoData;

    public UILabel mLastMonthNoData;

    public GameObject mLastWeekViewObj;

    public GameObject mLastMonthViewObj;

    public UILabel mLabelMyCurrentRank;

    public UILabel mLabelMytLastRank;

    /// <summary>
    /// Hidden by Open and shown again by HandleRankRefreshEvent, so the panel stays hidden until
    /// the first rank data has arrived.
    /// </summary>
    public GameObject mRankObj;

    public GameObject mPlayerRankObj;

    public GameObject mPlayerRankValiantObj;

    public GameObject mHeroRankObj;

    public WildFightTeamSearchScript mSearchClanObj;

    /// <summary>
    /// Four rank-type tabs, indexed by SetRankTapButton as CpuCnt 0, HeroCupCnt 1, FightTeam 2 and
    /// Valiant 3.
    /// </summary>
    public UISprite[] mSpriteRankTaps;

    /// <summary>
    /// Marker moved onto whichever hero cell is clicked in the hero list.
    /// </summary>
    public GameObject mHeroSelectObj;

    /// <summary>
    /// Hero cell clicked last. It is tweened back to scale 1 when another cell is picked.
    /// </summary>
    public GameObject mSelectObj;

    public LMGridScript mHeroListGrid;

    public LMGridScript mHeroRankGrid;

    /// <summary>
    /// Hidden for the total period and shown for week and month.
    /// </summary>
    public GameObject mDesObj;

    /// <summary>
    /// Period of the pending or shown request. SetDisplay and SetTapButton branch on it.
    /// </summary>
    private RankStatPeriod mRankStatPeriodType;

    /// <summary>
    /// Tank cards from TankSystem. They are the source for the hero list cells, and entry 0
    /// supplies the hero for the default hero tab request.
    /// </summary>
    private List<TankItemInfo> mUseHeroItemInfoList = new List<TankItemInfo>();

    private WildPlayerItemScript mWildPlayerItem;

    /// <summary>
    /// Snapshot of PlayerSystem.mRankListData taken in SetDisplay. Every cell and click handler
    /// indexes into it, so it must be set before any grid is sized.
    /// </summary>
    private CMD_RANK_SC mData;

    /// <summary>
    /// Rank type that selects the panel in SetDisplay, the cell component cast in the set-cell
    /// handlers and the highlighted tab.
    /// </summary>
    private RankType mEnType = RankType.enRankType_CpuCnt;

    private WildPlayerItemScript mWildTeamItem;

    /// <summary>
    /// Hero whose cup ranking is requested. It is 0 for player-type rankings and is passed to each
    /// hero rank cell.
    /// </summary>
    private int mHeroID;

    /// <summary>
    /// When true, every filled cell fades in with a delay that grows with its index.
    /// </summary>
    private bool IsListTween = true;

    /// <summary>
    /// Prepares the window each time it is shown. Every callback is removed before it is added, so
    /// calling Open again leaves one handler per event instead of stacking duplicates; removing a
    /// delegate that is not attached is a no-op.
    /// </summary>
    public void Open()
    {
        // Hidden until the first rank update arrives.
        if (null != mRankObj)
        {
            mRankObj.SetActive(false);
        }
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_RANKUPDATE, HandleRankRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_RANKUPDATE, HandleRankRefreshEvent);
        if (null != mTotalGrid)
        {
            mTotalGrid.onSetCell -= HandleSetCell;
            mTotalGrid.onSetCell += HandleSetCell;
            mTotalGrid.onCellClick -= HandleCellClick;
            mTotalGrid.onCellClick += HandleCellClick;
        }
        if (null != mCurrentWeekGrid)
        {
            mCurrentWeekGrid.onSetCell -= HandleSetCell;
            mCurrentWeekGrid.onSetCell += HandleSetCell;
            mCurrentWeekGrid.onCellClick -= HandleCellClick;
            mCurrentWeekGrid.onCellClick += HandleCellClick;
        }
        if (null != mLastWeekGrid)
        {
            mLastWeekGrid.onSetCell -= HandleLastSetCell;
            mLastWeekGrid.onSetCell += HandleLastSetCell;
            mLastWeekGrid.onCellClick -= HandleLastCellClick;
            mLastWeekGrid.onCellClick += HandleLastCellClick;
        }
        if (null != mLastMonthGrid)
        {
            mLastMonthGrid.onSetCell -= HandleLastSetCell;
            mLastMonthGrid.onSetCell += HandleLastSetCell;
            mLastMonthGrid.onCellClick -= HandleLastCellClick;
            mLastMonthGrid.onCellClick += HandleLastCellClick;
        }
        if (null != mCurrentMonthGrid)
        {
            mCurrentMonthGrid.onSetCell -= HandleSetCell;
            mCurrentMonthGrid.onSetCell += HandleSetCell;
            mCurrentMonthGrid.onCellClick -= HandleCellClick;
            mCurrentMonthGrid.onCellClick += HandleCellClick;
        }
        if (null != mHeroListGrid)
        {
            mHeroListGrid.onSetCell -= HandleHeroListSetCell;
            mHeroListGrid.onSetCell += HandleHeroListSetCell;
            mHeroListGrid.onCellClick -= HandleHeroListCellClick;
            mHeroListGrid.onCellClick += HandleHeroListCellClick;
        }
        if (null != mHeroRankGrid)
        {
            mHeroRankGrid.onSetCell -= HandleSetCell;
            mHeroRankGrid.onSetCell += HandleSetCell;
            mHeroRankGrid.onCellClick -= HandleCellClick;
            mHeroRankGrid.onCellClick += HandleCellClick;
        }
        if (null != mTotalValiantGrid)
        {
            mTotalValiantGrid.onSetCell -= HandleSetCell;
            mTotalValiantGrid.onSetCell += HandleSetCell;
            mTotalValiantGrid.onCellClick -= HandleCellClick;
            mTotalValiantGrid.onCellClick += HandleCellClick;
        }
        // Loads the player's tank cards into the hero list grid. Its cells are filled by
        // HandleHeroListSetCell from this list.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null != actor)
        {
            TankSystem subSystem = actor.GetSubSystem<TankSystem>();
            if (null != subSystem)
            {
                mUseHeroItemInfoList.Clear();
                mUseHeroItemInfoList.AddRange(subSystem.GetTankItemInfoList(Type_Card.Type_Card_Tank));
                mHeroListGrid.SetCount(mUseHeroItemInfoList.Count);
            }
        }
        // Selects the player tab and sends the weekly request as the default view. The reply
        // arrives through the rank-update event subscribed above.
        OnPlayerRankClick();
        if (null != mAnimator)
        {
            mAnimator.Play("OpenWindow");
        }
    }

    /// <summary>
    /// Rebuilds the visible rank panel from the latest PlayerSystem data. For CpuCnt and Valiant it
    /// hides every period panel, then enables only the one for mRankStatPeriodType. For HeroCupCnt
    /// it fills the hero rank grid instead. Any other type, such as FightTeam, leaves the panels
    /// untouched. A self rank of 0 shows the out-of-ranking text; any other value is formatted into
    /// the my-rank text, so a rank of 15 produces the localized string with 15 inserted.
    /// </summary>
    public void SetDisplay()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null != actor)
        {
            PlayerSystem subSystem = actor.GetSubSystem<PlayerSystem>();
            if (null != subSystem)
            {
                mData = subSystem.mRankListData;
                // Valiant shares the player panels and the player prefab; the cell handlers pick
                // the grading display for it.
                if (mEnType == RankType.enRankType_CpuCnt || mEnType == RankType.enRankType_Valiant)
                {
                    mCurrentWeekRankObj.SetActive(false);
                    mCurrentMouthRankObj.SetActive(false);
                    mTotalRankObj.SetActive(false);
                    mLastWeekRankObj.SetActive(false);
                    mLastMouthRankObj.SetActive(false);
                    mLastMonthViewObj.SetActive(false);
                    mLastWeekViewObj.SetActive(false);
                    if (mRankStatPeriodType == RankStatPeriod.enRankStatPeriod_forever)
                    {
                        // The prefab set here must carry the component that HandleSetCell casts to
                        // for mEnType, which for these types is WildPlayerItemScript.
                        mTotalGrid.mCell = mPlayerPrefab;
                        mTotalRankObj.SetActive(true);
                        if (mData.szRankList.Count > 0)
                        {
                            mTotalGrid.SetCount(mData.szRankList.Count);
                            int iSelfRank = mData.iSelfRank;
                            if (iSelfRank == 0)
                            {
                                mLabelMyCurrentRank.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_OUTRANK);
                            }
                            else
                            {
                                mLabelMyCurrentRank.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_MYRANK), iSelfRank);
                            }
                            mNoDataObj.SetActive(false);
                        }
                        else
                        {
                            // An empty list shows the no-data object and clears the grid's earlier
                            // rows.
                            mTotalGrid.SetCount(0);
                            mNoDataObj.SetActive(true);
                        }
                        mLabelMyCurrentRank.gameObject.SetActive(true);
                        mLabelMytLastRank.gameObject.SetActive(false);
                    }
                    else if (mRankStatPeriodType == RankStatPeriod.enRankStatPeriod_month)
                    {
                        // Remaining hours of the current period, converted to display text.
                        mLabelMonthDscTime.text = LMMonoSignleton<GameTool>.GetInstance().GetDscTimeByHour(mData.iRankStatPeriodRemainHours);
                        mCurrentMonthGrid.mCell = mPlayerPrefab;
                        mCurrentMouthRankObj.SetActive(true);
                        if (mData.szRankList.Count > 0)
                        {
                            mCurrentMonthGrid.SetCount(mData.szRankList.Count);
                            int iSelfRank2 = mData.iSelfRank;
                            if (iSelfRank2 == 0)
                            {
                                mLabelMyCurrentRank.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_OUTRANK);
                            }
                            else
                            {
                                mLabelMyCurrentRank.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_MYRANK), iSelfRank2);
                            }
                            mNoDataObj.SetActive(false);
                        }
                        else
                        {
                            mNoDataObj.SetActive(true);
                        }
                        // The month branch also fills the last-month grid and its summary labels
                        // from szRankListLast. Those stay loaded, so OnLastMonthRankClick can
                        // later show them without another request.
                        if (mData.szRankListLast.Count > 0)
                        {
                            mLastMonthGrid.SetCount(mData.szRankListLast.Count);
                            int iSelfRankLast = mData.iSelfRankLast;
                            if (iSelfRankLast == 0)
                            {
                                mLabelMytLastRank.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_OUTRANK);
                            }
                            else
                            {
                                mLabelMytLastRank.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_MYRANK), iSelfRankLast);
                            }
                            // Fills the summary labels from the top of last month's list. With
                            // three labels and two entries, labels 0 and 1 read like "1. name" and
                            // "2. name" with their points, and label 2 is blanked.
                            for (int i = 0; i < mLastMonthLabelNames.Length; i++)
                            {
                                if (i < mData.szRankListLast.Count)
                                {
                                    mLastMonthLabelNames[i].text = mData.szRankListLast[i].iRankPos + ". " + mData.szRankListLast[i].strName;
                                    mLastMonthLabelPoints[i].text = mData.szRankListLast[i].iRankData.ToString();
                                }
                                else
                                {
                                    mLastMonthLabelNames[i].text = string.Empty;
                                    mLastMonthLabelPoints[i].text = string.Empty;
                                }
                            }
                            mLastMonthNoData.gameObject.SetActive(false);
                            mLastMonthViewObj.SetActive(true);
                            mLastWeekViewObj.SetActive(false);
                        }
                        else
                        {
                            // No previous-month data: every summary label is blanked and the
                            // no-data label is shown.
                            for (int j = 0; j < mLastMonthLabelNames.Length; j++)
                            {
                                mLastMonthLabelNames[j].text = string.Empty;
                                mLastMonthLabelPoints[j].text = string.Empty;
                            }
                            mLastMonthNoData.gameObject.SetActive(true);
                            mLastMonthViewObj.SetActive(false);
                        }
                        // The current-rank label is the one shown by default; OnLastWeekRankClick
                        // and OnLastMonthRankClick swap to the last-rank label.
                        mLabelMyCurrentRank.gameObject.SetActive(true);
                        mLabelMytLastRank.gameObject.SetActive(false);
                    }
                    else if (mRankStatPeriodType == RankStatPeriod.enRankStatPeriod_week)
                    {
                        // Same layout as the month branch, applied to the week grids, labels and
                        // views.
                        mLabelWeekDscTime.text = LMMonoSignleton<GameTool>.GetInstance().GetDscTimeByHour(mData.iRankStatPeriodRemainHours);
                        mCurrentWeekGrid.mCell = mPlayerPrefab;
                        mCurrentWeekRankObj.SetActive(true);
                        if (mData.szRankList.Count > 0)
                        {
                            mCurrentWeekGrid.SetCount(mData.szRankList.Count);
                            int iSelfRank3 = mData.iSelfRank;
                            if (iSelfRank3 == 0)
                            {
                                mLabelMyCurrentRank.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_OUTRANK);
                            }
                            else
                            {
                                mLabelMyCurrentRank.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_MYRANK), iSelfRank3);
                            }
                            mNoDataObj.SetActive(false);
                        }
                        else
                        {
                            mNoDataObj.SetActive(true);
                        }
                        if (mData.szRankListLast.Count > 0)
                        {
                            mLastWeekGrid.SetCount(mData.szRankListLast.Count);
                            int iSelfRankLast2 = mData.iSelfRankLast;
                            if (iSelfRankLast2 == 0)
                            {
                                mLabelMytLastRank.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_OUTRANK);
                            }
                            else
                            {
                                mLabelMytLastRank.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RANKING_MYRANK), iSelfRankLast2);
                            }
                            // Same fill rule as the monthly labels: entries below the list count
                            // get "pos. name" and points, and the rest are blanked.
                            for (int k = 0; k < mLastWeekLabelNames.Length; k++)
                            {
                                if (k < mData.szRankListLast.Count)
                                {
                                    mLastWeekLabelNames[k].text = mData.szRankListLast[k].iRankPos + ". " + mData.szRankListLast[k].strName;
                                    mLastWeekLabelPoints[k].text = mData.szRankListLast[k].iRankData.ToString();
                                }
                                else
                                {
                                    mLastWeekLabelNames[k].text = string.Empty;
                                    mLastWeekLabelPoints[k].text = string.Empty;
                                }
                            }
                            mLastWeekNoData.gameObject.SetActive(false);
                            mLastWeekViewObj.SetActive(true);
                            mLastMonthViewObj.SetActive(false);
                        }
                        else
                        {
                            for (int l = 0; l < mLastWeekLabelNames.Length; l++)
                            {
                                mLastWeekLabelNames[l].text = string.Empty;
                                mLastWeekLabelPoints[l].text = string.Empty;
                            }
                            mLastWeekNoData.gameObject.SetActive(true);
                            mLastWeekViewObj.SetActive(false);
                        }
                        mLabelMyCurrentRank.gameObject.SetActive(true);
                        mLabelMytLastRank.gameObject.SetActive(false);
                    }
                }
                else if (mEnType == RankType.enRankType_HeroCupCnt)
                {
                    // Hero rankings use the hero prefab, whose cells HandleSetCell casts to
                    // WildHeroRankItemScript.
                    mHeroRankGrid.mCell = mHeroPrefab;
                    if (mData.szRankList.Count > 0)
                    {
                        mHeroRankGrid.SetCount(mData.szRankList.Count);
                        mNoDataObj.SetActive(false);
                    }
                    else
                    {
                        mHeroRankGrid.SetCount(0);
                        mNoDataObj.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stores hero, type and period before sending the request. SetDisplay and the cell handlers
    /// read these fields when the update event arrives, so they must describe the request in
    /// flight.
    /// </summary>
    private void SendRankRequest(int iHeroID, RankType enType, RankStatPeriod periodType)
    {
        mHeroID = iHeroID;
        mEnType = enType;
        mRankStatPeriodType = periodType;
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null != actor)
        {
            PlayerSystem subSystem = actor.GetSubSystem<PlayerSystem>();
            if (null != subSystem)
            {
                subSystem.SendRankRequest(mEnType, mHeroID, mRankStatPeriodType);
            }
        }
    }

    /// <summary>
    /// Switches to the valiant ranking. It has only a total period, so this goes through
    /// OnTotalRankClick.
    /// </summary>
    public void OnPlayerRankValiantClick()
    {
        mHeroID = 0;
        mEnType = RankType.enRankType_Valiant;
        OnTotalRankClick();
    }

    /// <summary>
    /// Player cup ranking for the current month.
    /// </summary>
    public void OnPlayerRankOnMonthsClick()
    {
        mHeroID = 0;
        mEnType = RankType.enRankType_CpuCnt;
        OnMonthsClick();
    }

    /// <summary>
    /// Player cup ranking for the current week.
    /// </summary>
    public void OnPlayerRankOnWeekClick()
    {
        mHeroID = 0;
        mEnType = RankType.enRankType_CpuCnt;
        OnWeekClick();
    }

    /// <summary>
    /// Shows the player tab. mEnType is set before SetRankTapButton so that tab 0 is highlighted,
    /// and the weekly request follows.
    /// </summary>
    public void OnPlayerRankClick()
    {
        mHeroID = 0;
        mEnType = RankType.enRankType_CpuCnt;
        mPlayerRankObj.SetActive(true);
        mHeroRankObj.SetActive(false);
        mPlayerRankValiantObj.SetActive(false);
        mSearchClanObj.gameObject.SetActive(false);
        SetRankTapButton();
        OnWeekClick();
    }

    /// <summary>
    /// Requests the all-time ranking of the first owned tank. The hero list must hold at least one
    /// entry, or indexing element 0 throws. SendRankRequest sets mEnType to HeroCupCnt before
    /// SetRankTapButton reads it, which highlights tab 1.
    /// </summary>
    public void OnHeroRankClick()
    {
        SendRankRequest(mUseHeroItemInfoList[0].mTankID, RankType.enRankType_HeroCupCnt, RankStatPeriod.enRankStatPeriod_forever);
        mPlayerRankObj.SetActive(false);
        mHeroRankObj.SetActive(true);
        mSearchClanObj.gameObject.SetActive(false);
        mPlayerRankValiantObj.SetActive(false);
        SetRankTapButton();
    }

    /// <summary>
    /// Hands the query to the clan search panel; no rank request is sent here. mEnType is set first
    /// so SetRankTapButton highlights tab 2.
    /// </summary>
    public void OnSearchClanClick()
    {
        mEnType = RankType.enRankType_FightTeam;
        mPlayerRankObj.SetActive(false);
        mHeroRankObj.SetActive(false);
        mSearchClanObj.gameObject.SetActive(true);
        mPlayerRankValiantObj.SetActive(false);
        mSearchClanObj.SendQueryFightTeamInfoRequest();
        SetRankTapButton();
    }

    /// <summary>
    /// Only swaps visible panels and labels. It shows the last-week data already loaded by the
    /// weekly refresh and sends nothing.
    /// </summary>
    public void OnLastWeekRankClick()
    {
        mCurrentWeekRankObj.SetActive(false);
        mCurrentMouthRankObj.SetActive(false);
        mTotalRankObj.SetActive(false);
        mLastWeekRankObj.SetActive(true);
        mLastMouthRankObj.SetActive(false);
        mLabelMyCurrentRank.gameObject.SetActive(false);
        mLabelMytLastRank.gameObject.SetActive(true);
    }

    /// <summary>
    /// Counterpart of OnLastWeekRankClick for the month, showing data loaded by the monthly
    /// refresh.
    /// </summary>
    public void OnLastMonthRankClick()
    {
        mCurrentWeekRankObj.SetActive(false);
        mCurrentMouthRankObj.SetActive(false);
        mTotalRankObj.SetActive(false);
        mLastWeekRankObj.SetActive(false);
        mLastMouthRankObj.SetActive(true);
        mLabelMyCurrentRank.gameObject.SetActive(false);
        mLabelMytLastRank.gameObject.SetActive(true);
    }

    /// <summary>
    /// Requests the all-time ranking for the current type and hero. Unlike the week and month
    /// handlers, it passes mHeroID instead of 0.
    /// </summary>
    public void OnTotalRankClick()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null != actor)
        {
            PlayerSystem subSystem = actor.GetSubSystem<PlayerSystem>();
            if (null != subSystem)
            {
                subSystem.SendRankRequest(mEnType, mHeroID, RankStatPeriod.enRankStatPeriod_forever);
            }
        }
        // The period field is updated after the send. It still holds before SetDisplay runs on the
        // update event, provided nothing else changes it in between.
        mRankStatPeriodType = RankStatPeriod.enRankStatPeriod_forever;
        if (mSpriteTaps.Length == 3)
        {
            SetTapButton();
        }
        mDesObj.SetActive(false);
    }

    /// <summary>
    /// Monthly request for the current type, always with hero 0.
    /// </summary>
    public void OnMonthsClick()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null != actor)
        {
            PlayerSystem subSystem = actor.GetSubSystem<PlayerSystem>();
            if (null != subSystem)
            {
                subSystem.SendRankRequest(mEnType, 0, RankStatPeriod.enRankStatPeriod_month);
            }
        }
        mRankStatPeriodType = RankStatPeriod.enRankStatPeriod_month;
        if (mSpriteTaps.Length == 3)
        {
            SetTapButton();
        }
        mDesObj.SetActive(true);
    }

    /// <summary>
    /// Weekly request for the current type, always with hero 0. This is the default view chosen by
    /// OnPlayerRankClick.
    /// </summary>
    public void OnWeekClick()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null != actor)
        {
            PlayerSystem subSystem = actor.GetSubSystem<PlayerSystem>();
            if (null != subSystem)
            {
                subSystem.SendRankRequest(mEnType, 0, RankStatPeriod.enRankStatPeriod_week);
            }
        }
        mRankStatPeriodType = RankStatPeriod.enRankStatPeriod_week;
        if (mSpriteTaps.Length == 3)
        {
            SetTapButton();
        }
        mDesObj.SetActive(true);
    }

    /// <summary>
    /// Resets all three period buttons to the blue sprite, then marks the active period yellow:
    /// total at 0, week at 1, month at 2.
    /// </summary>
    private void SetTapButton()
    {
        mSpriteTaps[0].spriteName = "btn_blue_S";
        mSpriteTaps[1].spriteName = "btn_blue_S";
        mSpriteTaps[2].spriteName = "btn_blue_S";
        if (mRankStatPeriodType == RankStatPeriod.enRankStatPeriod_forever)
        {
            mSpriteTaps[0].spriteName = "btn_yellow_S";
        }
        else if (mRankStatPeriodType == RankStatPeriod.enRankStatPeriod_week)
        {
            mSpriteTaps[1].spriteName = "btn_yellow_S";
        }
        else if (mRankStatPeriodType == RankStatPeriod.enRankStatPeriod_month)
        {
            mSpriteTaps[2].spriteName = "btn_yellow_S";
        }
    }

    /// <summary>
    /// Resets four tabs to "tabbar_selected12", so mSpriteRankTaps needs at least four entries. It
    /// then passes the index for mEnType to setTapSpriteName; an unmatched type leaves all tabs
    /// reset and their depths unchanged.
    /// </summary>
    private void SetRankTapButton()
    {
        mSpriteRankTaps[0].spriteName = "tabbar_selected12";
        mSpriteRankTaps[1].spriteName = "tabbar_selected12";
        mSpriteRankTaps[2].spriteName = "tabbar_selected12";
        mSpriteRankTaps[3].spriteName = "tabbar_selected12";
        if (mEnType == RankType.enRankType_CpuCnt)
        {
            setTapSpriteName(0);
        }
        else if (mEnType == RankType.enRankType_HeroCupCnt)
        {
            setTapSpriteName(1);
        }
        else if (mEnType == RankType.enRankType_FightTeam)
        {
            setTapSpriteName(2);
        }
        else if (mEnType == RankType.enRankType_Valiant)
        {
            setTapSpriteName(3);
        }
    }

    /// <summary>
    /// Gives the chosen tab the "tabbar_selected11" sprite and depth 12. Every other tab gets depth
    /// 9, so in NGUI the selected tab draws over its neighbours.
    /// </summary>
    private void setTapSpriteName(int index)
    {
        for (int i = 0; i < mSpriteRankTaps.Length; i++)
        {
            if (i == index)
            {
                mSpriteRankTaps[i].spriteName = "tabbar_selected11";
                mSpriteRankTaps[i].depth = 12;
            }
            else
            {
                mSpriteRankTaps[i].depth = 9;
            }
        }
    }

    /// <summary>
    /// Fills one hero list cell. The flat index is row times the grid's cached column count plus
    /// column, so with 4 columns the cell at row 2, column 1 shows list entry 9.
    /// </summary>
    private void HandleHeroListSetCell(LMBaseCellScript cell)
    {
        int index = cell.mRow * mHeroListGrid.mCacheCol + cell.mCol;
        WildHeroGroupItemScript wildHeroGroupItemScript = (WildHeroGroupItemScript)cell;
        if (wildHeroGroupItemScript != null)
        {
            wildHeroGroupItemScript.SetDisplay(mUseHeroItemInfoList[index], null);
        }
    }

    /// <summary>
    /// Moves the selection marker onto the clicked hero cell, offsets it by (24, -50) in local
    /// space, and enlarges that cell to 1.1 while shrinking the previous one back to 1. It then
    /// requests that hero's all-time ranking, taking the hero ID from the clicked GameObject's
    /// name, which must parse as an integer.
    /// </summary>
    private void HandleHeroListCellClick(int row, int col, GameObject obj)
    {
        if (null != obj)
        {
            mHeroSelectObj.transform.position = obj.transform.position;
            mHeroSelectObj.transform.localPosition += new Vector3(24f, -50f, 0f);
            if (mSelectObj == null)
            {
                setAnimation(obj, new Vector3(1.1f, 1.1f, 1f), 0.2f);
            }
            else
            {
                setAnimation(obj, new Vector3(1.1f, 1.1f, 1f), 0.2f);
                setAnimation(mSelectObj, new Vector3(1f, 1f, 1f), 0.2f);
            }
            mSelectObj = obj;
            SendRankRequest(int.Parse(obj.name), RankType.enRankType_HeroCupCnt, RankStatPeriod.enRankStatPeriod_forever);
        }
    }

    /// <summary>
    /// Scales an object from its current scale to Point over time seconds with NGUI's TweenScale,
    /// adding the component on first use. Since from is the current scale, a tween interrupted
    /// mid-way restarts from where it stopped instead of jumping.
    /// </summary>
    public void setAnimation(GameObject Obj, Vector3 Point, float time = 0f)
    {
        if (Obj.GetComponent<TweenScale>() == null)
        {
            Obj.AddComponent<TweenScale>();
        }
        TweenScale component = Obj.GetComponent<TweenScale>();
        component.from = Obj.transform.localScale;
        component.to = Point;
        component.duration = time;
        // The curve runs from value 0 at time 0 to value 1 at time 1, with slope 1 leaving the
        // start and entering the end.
        component.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
        component.enabled = true;
        // Restarts the tween from its from value, so a reused component plays again each call.
        component.ResetToBeginning();
    }

    /// <summary>
    /// Fills one current-period cell from mData.szRankList, choosing the cell component and display
    /// mode by mEnType. CpuCnt and FightTeam pass false with cup mode; Valiant passes true with
    /// grading mode; HeroCupCnt passes mHeroID to the hero cell. The index always uses mTotalGrid's
    /// cached column count, whichever grid raised the callback.
    /// </summary>
    private void HandleSetCell(LMBaseCellScript cell)
    {
        int index = cell.mRow * mTotalGrid.mCacheCol + cell.mCol;
        if (mEnType == RankType.enRankType_CpuCnt)
        {
            WildPlayerItemScript wildPlayerItemScript = (WildPlayerItemScript)cell;
            if (wildPlayerItemScript != null)
            {
                wildPlayerItemScript.SetDisPlay(mData.szRankList[index], false, PlayerRankingMode.CupRankingMode);
            }
        }
        else if (mEnType == RankType.enRankType_FightTeam)
        {
            WildPlayerItemScript wildPlayerItemScript2 = (WildPlayerItemScript)cell;
            if (wildPlayerItemScript2 != null)
            {
                wildPlayerItemScript2.SetDisPlay(mData.szRankList[index], false, PlayerRankingMode.CupRankingMode);
            }
        }
        else if (mEnType == RankType.enRankType_Valiant)
        {
            WildPlayerItemScript wildPlayerItemScript3 = (WildPlayerItemScript)cell;
            if (wildPlayerItemScript3 != null)
            {
                wildPlayerItemScript3.SetDisPlay(mData.szRankList[index], true, PlayerRankingMode.GradingRankingMode);
            }
        }
        else if (mEnType == RankType.enRankType_HeroCupCnt)
        {
            WildHeroRankItemScript wildHeroRankItemScript = (WildHeroRankItemScript)cell;
            if (wildHeroRankItemScript != null)
            {
                wildHeroRankItemScript.SetDisPlay(mData.szRankList[index], mHeroID);
            }
        }
        if (IsListTween)
        {
            // A UIWidget is added when missing so TweenAlpha has an alpha to drive. Alpha is set
            // to 0 first so the cell stays invisible while it waits for its delay.
            UIWidget uIWidget = cell.GetComponent<UIWidget>();
            if (uIWidget == null)
            {
                uIWidget = cell.gameObject.AddComponent<UIWidget>();
            }
            uIWidget.alpha = 0f;
            TweenAlpha tweenAlpha = cell.GetComponent<TweenAlpha>();
            if (tweenAlpha == null)
            {
                tweenAlpha = cell.gameObject.AddComponent<TweenAlpha>();
            }
            tweenAlpha.from = 0f;
            tweenAlpha.to = 1f;
            tweenAlpha.duration = 0.1f;
            // Each cell waits 0.05 seconds per index, then fades over 0.1 seconds. Cell 10 starts
            // at 0.5 s and is fully visible at 0.6 s, giving a top-to-bottom cascade.
            tweenAlpha.delay = (float)index * 0.05f;
            tweenAlpha.PlayForward();
        }
    }

    /// <summary>
    /// Same as HandleSetCell but reads mData.szRankListLast for the previous week or month. It has
    /// no Valiant branch, so Valiant cells are left unfilled apart from the fade.
    /// </summary>
    private void HandleLastSetCell(LMBaseCellScript cell)
    {
        int index = cell.mRow * mTotalGrid.mCacheCol + cell.mCol;
        if (mEnType == RankType.enRankType_CpuCnt)
        {
            WildPlayerItemScript wildPlayerItemScript = (WildPlayerItemScript)cell;
            if (wildPlayerItemScript != null)
            {
                wildPlayerItemScript.SetDisPlay(mData.szRankListLast[index], false, PlayerRankingMode.CupRankingMode);
            }
        }
        else if (mEnType == RankType.enRankType_FightTeam)
        {
            WildPlayerItemScript wildPlayerItemScript2 = (WildPlayerItemScript)cell;
            if (wildPlayerItemScript2 != null)
            {
                wildPlayerItemScript2.SetDisPlay(mData.szRankListLast[index], false, PlayerRankingMode.CupRankingMode);
            }
        }
        else if (mEnType == RankType.enRankType_HeroCupCnt)
        {
            WildHeroRankItemScript wildHeroRankItemScript = (WildHeroRankItemScript)cell;
            if (wildHeroRankItemScript != null)
            {
                wildHeroRankItemScript.SetDisPlay(mData.szRankListLast[index], mHeroID);
            }
        }
        if (IsListTween)
        {
            UIWidget uIWidget = cell.GetComponent<UIWidget>();
            if (uIWidget == null)
            {
                uIWidget = cell.gameObject.AddComponent<UIWidget>();
            }
            uIWidget.alpha = 0f;
            TweenAlpha tweenAlpha = cell.GetComponent<TweenAlpha>();
            if (tweenAlpha == null)
            {
                tweenAlpha = cell.gameObject.AddComponent<TweenAlpha>();
            }
            tweenAlpha.from = 0f;
            tweenAlpha.to = 1f;
            tweenAlpha.duration = 0.1f;
            tweenAlpha.delay = (float)index * 0.05f;
            tweenAlpha.PlayForward();
        }
    }

    /// <summary>
    /// Opens the ranked entry's detail through WildActorSgl using its UUID from szRankList. The
    /// index follows the same row-and-column rule as HandleSetCell, and a click does nothing unless
    /// the clicked object has the cell component expected for mEnType. FightTeam clicks are
    /// ignored.
    /// </summary>
    private void HandleCellClick(int row, int col, GameObject obj)
    {
        int num = row * mTotalGrid.mCacheCol + col;
        if (mEnType == RankType.enRankType_CpuCnt || mEnType == RankType.enRankType_Valiant)
        {
            WildPlayerItemScript component = obj.GetComponent<WildPlayerItemScript>();
            if (null != component)
            {
                LMMonoSignleton<WildActorSgl>.GetInstance().Open(mData.szRankList[num].strUUID);
            }
        }
        else if (mEnType == RankType.enRankType_HeroCupCnt)
        {
            WildHeroRankItemScript component2 = obj.GetComponent<WildHeroRankItemScript>();
            if (null != component2)
            {
                LMMonoSignleton<WildActorSgl>.GetInstance().Open(mData.szRankList[num].strUUID);
            }
        }
    }

    /// <summary>
    /// Previous-period version of HandleCellClick. It reads szRankListLast and handles only CpuCnt
    /// and HeroCupCnt.
    /// </summary>
    private void HandleLastCellClick(int row, int col, GameObject obj)
    {
        int num = row * mTotalGrid.mCacheCol + col;
        if (mEnType == RankType.enRankType_CpuCnt)
        {
            WildPlayerItemScript component = obj.GetComponent<WildPlayerItemScript>();
            if (null != component)
            {
                LMMonoSignleton<WildActorSgl>.GetInstance().Open(mData.szRankListLast[num].strUUID);
            }
        }
        else if (mEnType == RankType.enRankType_HeroCupCnt)
        {
            WildHeroRankItemScript component2 = obj.GetComponent<WildHeroRankItemScript>();
            if (null != component2)
            {
                LMMonoSignleton<WildActorSgl>.GetInstance().Open(mData.szRankListLast[num].strUUID);
            }
        }
    }

    /// <summary>
    /// The event arguments are ignored; SetDisplay re-reads PlayerSystem's stored rank data. The
    /// panel hidden by Open is revealed here on the first update.
    /// </summary>
    private void HandleRankRefreshEvent(int iEventID, object args)
    {
        SetDisplay();
        if (null != mRankObj)
        {
            mRankObj.SetActive(true);
        }
    }

    public void OnCloseClick()
    {
        OnCloseCallBack();
    }

    /// <summary>
    /// Closes the window through WildRankingListSgl.PopHidden.
    /// </summary>
    public void OnCloseCallBack()
    {
        WildRankingListSgl.PopHidden();
    }

    /// <summary>
    /// Unsubscribes from the rank-update event if the manager instance still exists, then drops
    /// grid callbacks and references. Grid callbacks are assigned null rather than removed with -=,
    /// which clears every handler on those grids, not only this script's.
    /// </summary>
    private void OnDestroy()
    {
        if (null != LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate())
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_RANKUPDATE, HandleRankRefreshEvent);
        }
        if (null != mTotalGrid)
        {
            mTotalGrid.onSetCell = null;
            mTotalGrid.onCellClick = null;
        }
        mTotalGrid = null;
        if (null != mCurrentMonthGrid)
        {
            mCurrentMonthGrid.onSetCell = null;
            mCurrentMonthGrid.onCellClick = null;
        }
        mCurrentMonthGrid = null;
        if (null != mCurrentWeekGrid)
        {
            mCurrentWeekGrid.onSetCell = null;
            mCurrentWeekGrid.onCellClick = null;
        }
        mCurrentWeekGrid = null;
        if (null != mLastWeekGrid)
        {
            mLastWeekGrid.onSetCell = null;
            mLastWeekGrid.onCellClick = null;
        }
        mLastWeekGrid = null;
        if (null != mLastMonthGrid)
        {
            mLastMonthGrid.onSetCell = null;
            mLastMonthGrid.onCellClick = null;
        }
        mLastMonthGrid = null;
        mData = null;
        mWildPlayerItem = null;
        mWildTeamItem = null;
        mHeroPrefab = null;
        mPlayerPrefab = null;
        mNoDataObj = null;
        mAnimator = null;
        mCurrentWeekRankObj = null;
        mLastWeekRankObj = null;
        mCurrentMouthRankObj = null;
        mLastMouthRankObj = null;
        mTotalRankObj = null;
        // Array slots are nulled one by one before the array reference itself; later loops do the
        // same for the label and tab arrays.
        for (int i = 0; i < mSpriteTaps.Length; i++)
        {
            mSpriteTaps[i] = null;
        }
        mSpriteTaps = null;
        mLabelMonthDscTime = null;
        mLabelWeekDscTime = null;
        for (int j = 0; j < mLastWeekLabelNames.Length; j++)
        {
            mLastWeekLabelNames[j] = null;
        }
        mLastWeekLabelNames = null;
        for (int k = 0; k < mLastWeekLabelPoints.Length; k++)
        {
            mLastWeekLabelPoints[k] = null;
        }
        mLastWeekLabelPoints = null;
        for (int l = 0; l < mLastMonthLabelNames.Length; l++)
        {
            mLastMonthLabelNames[l] = null;
        }
        mLastMonthLabelNames = null;
        for (int m = 0; m < mLastMonthLabelPoints.Length; m++)
        {
            mLastMonthLabelPoints[m] = null;
        }
        mLastMonthLabelPoints = null;
        mLastWeekNoData = null;
        mLastMonthNoData = null;
        mLastWeekViewObj = null;
        mLastMonthViewObj = null;
        mLabelMyCurrentRank = null;
        mLabelMytLastRank = null;
        mRankObj = null;
        mPlayerRankObj = null;
        mHeroRankObj = null;
        for (int n = 0; n < mSpriteRankTaps.Length; n++)
        {
            mSpriteRankTaps[n] = null;
        }
        mSpriteRankTaps = null;
        mSelectObj = null;
        mHeroListGrid.onSetCell = null;
        mHeroRankGrid.onSetCell = null;
        mHeroListGrid.onCellClick = null;
        mHeroRankGrid.onCellClick = null;
        mHeroListGrid = null;
        mHeroRankGrid = null;
        // The hero list is cleared before its reference is dropped.
        mUseHeroItemInfoList.Clear();
        mUseHeroItemInfoList = null;
        mHeroSelectObj = null;
        mPlayerRankValiantObj = null;
    }
}
