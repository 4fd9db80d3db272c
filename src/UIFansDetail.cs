/*
 * Drives a paged player list with up to four tabs, whose rows are UIFansItem cells in an
 * LMGridScript. Open subscribes the global events and the grid and tab delegates, builds the tab
 * list for the source screen, and asks PlayerSystem for the current tab and page plus red notices.
 * SetDisPlay, run on the fans-refresh event or from the paging buttons, copies one page from
 * PlayerSystem into playInfoData and sets the grid count, after which the grid calls HandleSetCell
 * for each cell. Paging and tab handlers either redraw from pages PlayerSystem already holds or
 * send a new query.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;
using FenbeNex;

public class UIFansDetail : MonoBehaviour
{
    public LMGridScript mGrid;
    /// <summary>
    /// Rows requested per page, passed as the count argument of GetFansListByCurrentPage.
    /// </summary>
    public int mNum = 7;

    public UITabList mTabList;
    public UILabel mLabelTitle1;
    public UILabel mLabelTitle2;
    public UILabel mLabelTitle3;
    public UILabel mLabelTitle4;
    public UILabel mLabelNoInfo;
    public UILabel mLabelPageDes;
    public UITextureInfo mTextureBg;

    public GameObject mFollowRedObj;
    public GameObject mFollowerRedObj;
    public GameObject mRivalObj;

    /// <summary>
    /// enFansTab value of the shown tab, which is sent in queries and passed to rows; mSelectTapID
    /// is instead the position in the tab list.
    /// </summary>
    private enFansTab mTabIndex = enFansTab.enFansTab_0;
    private int mSelectTapID = 0;
    /// <summary>
    /// Maps a tab-list position to an enFansTab value. The team-fight source shows two tabs, so
    /// position 1 maps to tab 3; the main menu maps positions 0 to 3 directly.
    /// </summary>
    private int[] menType;
    /// <summary>
    /// Zero-based page index; the page label shows it plus one, e.g. index 0 reads 1/iMaxPage.
    /// </summary>
    private int iCurrentPage;
    private int iMaxPage;
    /// <summary>
    /// When true, filled cells fade in; HandleSetCell clears it after the last row and
    /// HandleTabEvent sets it again, so only the first fill after a tab change animates.
    /// </summary>
    private bool IsListTween = true;
    /// <summary>
    /// Rows of the page on screen, indexed by grid cell index in HandleSetCell and HandleCellClick.
    /// </summary>
    private List<PlayInfoData> playInfoData = new List<PlayInfoData>();
    private enFansSrc mSrc = enFansSrc.enFansSrc_MainMenu;
    private bool mSubscribed = false;
    /// <summary>
    /// Subscriptions made here are removed in OnDestroy; further Open calls do not subscribe the
    /// handlers again.
    /// </summary>
    public void Open(enFansSrc enType)
    {
        mSrc = enType;
        if (!mSubscribed)
        {
            mSubscribed = true;
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FANSREFRESH, HandleFansRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFocusRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REDNOTICE, HandleRedNoticeEvent);
            mGrid.onSetCell += new LMGridScript.OnSetCell(HandleSetCell);
            mGrid.onCellClick += new LMGridScript.OnCellClick(HandleCellClick);
            mGrid.onCellPressStart += new LMGridScript.OnCellPressStart(HandlePressStart);
            mGrid.onCellPressEnd += new LMGridScript.OnCellPressEnd(HandlePressEnd);
            mTabList.onTabDelegate += new UITabList.OnTabDelegate(HandleTabEvent);
        }
        Actor actor = GameManager.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
        }
        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("FanSys is null");
        }
        // Tab captions are set with zero counts here; SetDisPlay rebuilds the same list with
        // counts from mQueryFollowData when it runs.
        switch (mSrc)
        {
            case enFansSrc.enFansSrc_TeamFight:
                int[] temcmdTypeList = new int[] { (int)enLanguage.KEY_FANSDETAIL_TABLIST0, (int)enLanguage.KEY_FANSDETAIL_TABLIST3 };
                int[] temcmdNumList = new int[] { 0, 0 };
                menType = new int[] { 0, 3 };
                mTabList.SetTabList(temcmdTypeList, temcmdNumList);
                mTabList.SetDisplay(mSelectTapID);
                break;
            case enFansSrc.enFansSrc_MainMenu:
            default:
                int[] cmdTypeList = new int[] { (int)enLanguage.KEY_FANSDETAIL_TABLIST0, (int)enLanguage.KEY_FANSDETAIL_TABLIST1, (int)enLanguage.KEY_FANSDETAIL_TABLIST2, (int)enLanguage.KEY_FANSDETAIL_TABLIST3 };
                int[] cmdNumList = new int[] { 0, 0, 0, 0 };
                menType = new int[] { 0, 1, 2, 3 };
                mTabList.SetTabList(cmdTypeList, cmdNumList);
                mTabList.SetDisplay(mSelectTapID);
                break;
        }

        // Neither mTabIndex nor iCurrentPage is reset here, so a repeated Open on this component
        // queries the tab and page last viewed.
        playerSys.SendQueryFollowsRequest(mTabIndex, iCurrentPage);
        playerSys.SendRedNoticeRequest();
    }

    public void SetDisPlay()
    {
        Actor actor = GameManager.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
        }
        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("FanSys is null");
        }
        // The list is replaced rather than appended, so the grid count below matches the rows of
        // the current page.
        playInfoData.Clear();
        playInfoData.AddRange(playerSys.GetFansListByCurrentPage((int)mTabIndex, iCurrentPage, mNum));
        if (playInfoData.Count > 0)
        {
            mLabelNoInfo.gameObject.SetActive(false);
            mGrid.SetCount(playInfoData.Count);
        }
        else
        {
            // SetCount still runs on an empty page, so the grid is set to zero rows before the
            // empty-state text is shown.
            mGrid.SetCount(playInfoData.Count);
            if (mTabIndex == enFansTab.enFansTab_0)
            {
                mLabelNoInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANS_NOMUTUALFOLLOWING);
            }
            else if (mTabIndex == enFansTab.enFansTab_1)
            {
                mLabelNoInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANS_NOFOCUS);
            }
            else if (mTabIndex == enFansTab.enFansTab_2)
            {
                mLabelNoInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANS_NOFANS);
            }
            else if (mTabIndex == enFansTab.enFansTab_3)
            {
                mLabelNoInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANS_NOENEMY);
            }

            mLabelNoInfo.gameObject.SetActive(true);
        }

        mTextureBg.SetDisplay("bj_1", false, null);
        // iTotalPage also bounds OnPageRightBtnClick, so it is refreshed here on every redraw.
        iMaxPage = playerSys.mQueryFollowData.iTotalPage;
        mLabelPageDes.text = (iCurrentPage + 1).ToString() + "/" + iMaxPage;

        // Column headers: tabs 0 and 1 use the same four titles, tab 2 differs only in the fourth
        // column (TITLE7), and tab 3 uses TITLE2 and TITLE3 for the middle columns.
        if (mTabIndex == enFansTab.enFansTab_0)
        {
            mLabelTitle1.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE1);
            mLabelTitle2.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE5);
            mLabelTitle3.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE6);
            mLabelTitle4.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE4);
        }
        else if (mTabIndex == enFansTab.enFansTab_1)
        {
            mLabelTitle1.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE1);
            mLabelTitle2.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE5);
            mLabelTitle3.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE6);
            mLabelTitle4.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE4);
        }
        else if (mTabIndex == enFansTab.enFansTab_2)
        {
            mLabelTitle1.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE1);
            mLabelTitle2.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE5);
            mLabelTitle3.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE6);
            mLabelTitle4.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE7);
        }
        else if (mTabIndex == enFansTab.enFansTab_3)
        {
            mLabelTitle1.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE1);
            mLabelTitle2.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE2);
            mLabelTitle3.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE3);
            mLabelTitle4.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSDETAIL_TITLE4);
        }

        // Tab counts come from szNavList, whose order differs from the tab order: tab 0 reads
        // entry 2, tab 1 entry 0, tab 2 entry 1 and tab 3 entry 3. The team-fight source shows
        // only entries 2 and 3, for tabs 0 and 3; szNavList needs at least four entries.
        switch (mSrc)
        {
            case enFansSrc.enFansSrc_TeamFight:
                int[] temcmdTypeList = new int[] { (int)enLanguage.KEY_FANSDETAIL_TABLIST0, (int)enLanguage.KEY_FANSDETAIL_TABLIST3 };
                int[] temcmdNumList = new int[] { playerSys.mQueryFollowData.szNavList[2].iNum, playerSys.mQueryFollowData.szNavList[3].iNum };
                menType = new int[] { 0, 3 };
                mTabList.SetTabList(temcmdTypeList, temcmdNumList);
                mTabList.SetDisplay(mSelectTapID);
                break;
            case enFansSrc.enFansSrc_MainMenu:
            default:
                int[] cmdTypeList = new int[] { (int)enLanguage.KEY_FANSDETAIL_TABLIST0, (int)enLanguage.KEY_FANSDETAIL_TABLIST1, (int)enLanguage.KEY_FANSDETAIL_TABLIST2, (int)enLanguage.KEY_FANSDETAIL_TABLIST3 };
                int[] cmdNumList = new int[] { playerSys.mQueryFollowData.szNavList[2].iNum, playerSys.mQueryFollowData.szNavList[0].iNum, playerSys.mQueryFollowData.szNavList[1].iNum, playerSys.mQueryFollowData.szNavList[3].iNum };
                menType = new int[] { 0, 1, 2, 3 };
                mTabList.SetTabList(cmdTypeList, cmdNumList);
                mTabList.SetDisplay(mSelectTapID);
                break;
        }
    }

    /// <summary>
    /// PlayerSystem holds a block of pages starting at the zero-based iCurBeginPage;
    /// iBaseCurrenPage is that start as a one-based page. Stepping before the block requests the
    /// block five pages earlier. Example: iCurBeginPage 5 gives base 6; from index 5 the click
    /// moves to index 4, one-based page 5 is below 6, so page 0 is requested and SetDisPlay is not
    /// called here. Inside the block the page is drawn at once; on index 0 the index stays 0.
    /// </summary>
    public void OnPageLeftBtnClick()
    {
        Actor actor = GameManager.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
        }
        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("data is null");
        }
        int iBaseCurrenPage = playerSys.mQueryFollowData.iCurBeginPage + 1;
        if ((iCurrentPage + 1) > 1)
        {
            iCurrentPage--;
        }

        if ((iCurrentPage + 1) < iBaseCurrenPage)
        {
            playerSys.SendQueryFollowsRequest(mTabIndex, iBaseCurrenPage - 6);
        }
        else
        {
            SetDisPlay();
        }
    }

    /// <summary>
    /// The arithmetic treats the held block as five pages, one-based base to base+4. Stepping past
    /// it requests the block starting at zero-based page base+4, the page just after. Example:
    /// iCurBeginPage 0 gives base 1; from index 4 the click moves to index 5, one-based page 6
    /// exceeds 5, so page 5 is requested. When index+1 already equals iMaxPage the index does not
    /// move.
    /// </summary>
    public void OnPageRightBtnClick()
    {
        Actor actor = GameManager.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
        }
        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("data is null");
        }
        int iBaseCurrenPage = playerSys.mQueryFollowData.iCurBeginPage + 1;
        if ((iCurrentPage + 1) < iMaxPage)
        {
            iCurrentPage++;
        }

        if ((iCurrentPage + 1) > (iBaseCurrenPage + 4))
        {
            playerSys.SendQueryFollowsRequest(mTabIndex, iBaseCurrenPage + 4);
        }
        else
        {
            SetDisPlay();
        }
    }

    /// <summary>
    /// Goes through UIFansDetailSgl.PopHidden, so the screen is destroyed only when
    /// UIRootCacheManager.DoPop returns true.
    /// </summary>
    public void OnCloseEvent()
    {
        UIFansDetailSgl.PopHidden();
    }

    public void OnQRCodeBoxClick()
    {
        LMMonoSignleton<UIQRCodeBoxScriptSgl>.GetInstance().Open();
    }

    /// <summary>
    /// Global events are removed only if GetInstanceWithoutCreate returns a manager; the grid and
    /// tab delegates are removed unconditionally, so mGrid and mTabList must still be set.
    /// </summary>
    void OnDestroy()
    {
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FANSREFRESH, HandleFansRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFocusRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REDNOTICE, HandleRedNoticeEvent);
        }
        playInfoData.Clear();
        playInfoData = null;
        mGrid.onSetCell -= new LMGridScript.OnSetCell(HandleSetCell);
        mGrid.onCellClick -= new LMGridScript.OnCellClick(HandleCellClick);
        mGrid.onCellPress -= new LMGridScript.OnCellPress(HandleCellClick);
        mGrid.onCellPressStart -= new LMGridScript.OnCellPressStart(HandlePressStart);
        mGrid.onCellPressEnd -= new LMGridScript.OnCellPressEnd(HandlePressEnd);
        mTabList.onTabDelegate -= new UITabList.OnTabDelegate(HandleTabEvent);
        mGrid = null;
        mTabList = null;
        mLabelTitle1 = null;
        mLabelTitle2 = null;
        mLabelTitle3 = null;
        mLabelTitle4 = null;
        mLabelNoInfo = null;
        mLabelPageDes = null;
        mTextureBg = null;
        mFollowRedObj = null;
        mFollowerRedObj = null;
        mRivalObj = null;
    }

    /// <summary>
    /// Re-requests the block PlayerSystem already holds, from its zero-based start page, without
    /// moving iCurrentPage, so the visible page index is kept.
    /// </summary>
    void HandleFocusRefreshEvent(int iEventID, object args)
    {
        Actor actor = GameManager.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
        }
        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("playerSys is null");
        }
        int iBaseCurrenPage = playerSys.mQueryFollowData.iCurBeginPage;
        playerSys.SendQueryFollowsRequest(mTabIndex, iBaseCurrenPage);
    }

    /// <summary>
    /// Redraws from whatever PlayerSystem now holds for the current tab and page.
    /// </summary>
    void HandleFansRefreshEvent(int iEventID, object args)
    {
        SetDisPlay();
    }

    void HandleSetCell(LMBaseCellScript cell)
    {
        // Cells are laid out row by row, so the index is row times mCacheCol plus column; e.g. row
        // 2, column 0 with one column is index 2, the third entry of playInfoData.
        int iIndex = cell.mRow * mGrid.mCacheCol + cell.mCol;
        UIFansItem itemInstance = cell.GetComponent<UIFansItem>();
        if (itemInstance != null)
        {
            itemInstance.SetDisPlay((int)mTabIndex, iIndex, playInfoData[iIndex], mSrc);
            if (IsListTween)
            {
                UIWidget widget = itemInstance.GetComponent<UIWidget>();
                if (widget == null)
                {
                    widget = itemInstance.gameObject.AddComponent<UIWidget>();
                }
                // Alpha starts at zero so the cell stays hidden until its delay ends; the widget
                // and tween are added only if the cell lacks them and are reused on later fills.
                widget.alpha = 0;
                TweenAlpha tween = itemInstance.GetComponent<TweenAlpha>();
                if (tween == null)
                {
                    tween = itemInstance.gameObject.AddComponent<TweenAlpha>();
                }
                tween.from = 0;
                tween.to = 1;
                tween.duration = 0.2f;
                // Rows start one after another: 0.1 s plus 0.05 s per index, e.g. index 6 starts
                // after 0.4 s, each fading over 0.2 s.
                tween.delay = 0.1f + iIndex * 0.05f;
                tween.PlayForward();
            }
            // Once the last row is set the fade is switched off, so cells set again later appear
            // without animation.
            if (iIndex == playInfoData.Count - 1)
            {
                IsListTween = false;
            }
        }
    }

    void HandlePressStart(GameObject obj)
    {
        UIFansItem item = obj.GetComponent<UIFansItem>();
        if (item != null)
        {
            item.SetSelect(true);
        }
    }

    /// <summary>
    /// Ends a press by returning every grid cell to its unselected background; every cell must be a
    /// UIFansItem, as the cast is direct.
    /// </summary>
    void HandlePressEnd(int row, int col, GameObject obj)
    {
        int index = row * mGrid.mCacheCol + col;
        List<LMBaseCellScript> iBaseDataList = mGrid.GetListData();
        if (iBaseDataList != null)
        {
            for (int i = 0; i < iBaseDataList.Count; i++)
            {
                UIFansItem item = (UIFansItem)iBaseDataList[i];
                if (item != null)
                {
                    item.SetSelect(false);
                }
            }
        }
     }

    /// <summary>
    /// A click first clears every highlight. The action depends on mSrc: from the main menu the
    /// clicked row's player info opens by UUID, from team fight a warning tip is shown instead, and
    /// other sources do nothing.
    /// </summary>
    void HandleCellClick(int row, int col, GameObject obj)
    {
        int index = row * mGrid.mCacheCol + col;
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_CLICK, null);
        List<LMBaseCellScript> iBaseDataList = mGrid.GetListData();
        if (iBaseDataList != null)
        {
            for (int i = 0; i < iBaseDataList.Count; i++)
            {
                UIFansItem item = (UIFansItem)iBaseDataList[i];
                if (item != null)
                {
                    item.SetSelect(false);
                }
            }
        }

        switch (mSrc)
        {
            case enFansSrc.enFansSrc_MainMenu:
                PlayInfoData data = playInfoData[index];
                if (data != null)
                {
                    LMMonoSignleton<UIPlayerInfoSgl>.GetInstance().Open(data.mUUID, false);
                }
                break;
            case enFansSrc.enFansSrc_TeamFight:
                string desc = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANS_INFIGHTTIPS);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(desc, null, 3.0f, TipsType.Warn);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows or hides the three red markers from PlayerSystem.mRedTips; unlike the other handlers
    /// it returns quietly when the actor or PlayerSystem is missing.
    /// </summary>
    void HandleRedNoticeEvent(int iEventID, object args)
    {
        Actor actor = GameManager.GetInstance().GetActor();
        if (actor == null)
        {
            return;
        }
        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            return;
        }

        mFollowRedObj.SetActive(playerSys.mRedTips.bNoticeFollow);
        mFollowerRedObj.SetActive(playerSys.mRedTips.bNoticeFollower);
        mRivalObj.SetActive(playerSys.mRedTips.bNoticeRival);
    }

    /// <summary>
    /// index is a tab-list position, converted through menType. The page resets to 0 and the fade
    /// is re-armed; the list is redrawn only when SetDisPlay runs again.
    /// </summary>
    void HandleTabEvent(int index)
    {
        mTabIndex = (enFansTab)menType[index];
        mSelectTapID = index;
        iCurrentPage = 0;
        Actor actor = GameManager.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
        }
        PlayerSystem playerSys = actor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("playerSys is null");
        }
        playerSys.SendQueryFollowsRequest(mTabIndex, iCurrentPage);
        playerSys.SendRedNoticeRequest();
        IsListTween = true;
    }
}
