/*
 * Runs the UI of the tile-map editing scene as a singleton. It shows a grid of available building
 * tiles, the action bar for a selected building, currency counters, erase and move-all controls,
 * and a numbered tutorial. Start subscribes the handlers to GlobalEventManager, lays out the
 * panels for the editor or preview state, then calls DoGuide, whose SetDisplay rebuilds
 * mMapBuildList from TileMapEditorManager.AvailableTiles and sizes the grid. Most buttons raise
 * events or call TileMapEditorManager, and the map side answers through events handled here.
 * mGuideStep and bGuideFinish are shared by all the tutorial methods and gate the edit and
 * change-model buttons.
 */
using GSProto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WildEditMapScript : LMMonoSignleton<WildEditMapScript>
{
    #region 属性变量UI object
    /// <summary>
    /// Recycling grid of tile cells. Its onSetCell callback is hooked to HandleSetCell in Start and
    /// removed in OnDestroy, and SetDisplay sets its cell count.
    /// </summary>
    public LMGridScript mGrid;
    public GameObject mBtnDelete;
    public GameObject mBtnInfo;
    public GameObject mBtnCancelLvUp;
    public GameObject mBtnLvUp;
    public GameObject mBtnspeed;
    public UILabel mLabelLevel;
    public GameObject mBtnEraseOff;
    public GameObject mBtnEraseOn;
    public GameObject mBtnRemoveAll;
    public GameObject mBtnMoveAll;
    public GameObject mBtnSave;
    public GameObject mBtnCancel;

    /// <summary>
    /// Panel holding the four shift buttons. OnBtnMoveAll shows it while hiding mSpritBg, mRight
    /// and mLeftTop, and OnBtnMoveAllConfirm reverses both.
    /// </summary>
    public GameObject mMoveAll;
    public GameObject mBtnMoveAllConfirm;
    public GameObject mBtnMoveAllLeftTop;
    public GameObject mBtnMoveAllRightTop;
    public GameObject mBtnMoveAllLeftBottom;
    public GameObject mBtnMoveAllRightBottom;

    public GameObject mSpritBg;
    public GameObject mRight;
    public GameObject mLeftTop;
    public GameObject mRightTop;
    public Transform mTop;
    public Transform mBottom;
    public GameObject mBottomObj;
    /// <summary>
    /// Holder for the selected building's action buttons. SetBtnParent parks hidden buttons under
    /// it and moves shown ones into mBottomGrid.
    /// </summary>
    public GameObject mBuildInfo;
    /// <summary>
    /// Floating level-up panel that SetLvUpInfoPosition places over the upgrading building. Update
    /// reads its WildLvUpInfoScript for the speed-up diamond price.
    /// </summary>
    public GameObject mLvUpInfo;

    public UILabel mLabelSteel;
    public UILabel mLabelEnergy;
    public UILabel mLabelGold;
    public UILabel mLabelDiamond;
    public UILabel mLabelSpeedUpDiamond;
    public GameObject mBtnRoot;

    public Camera EditUICamera;

    public UIGrid mBottomGrid;

    /// <summary>
    /// Right-hand panel. OnBtnRight moves it between local x 0 and local x 202 by reconfiguring the
    /// vPosition tween.
    /// </summary>
    public Transform mRightPosition;
    public TweenPosition vPosition;

    public GameObject mBackBtn;
    public GameObject mChangeBaseBtn;
    public GameObject mChangeModelBtn;
    public GameObject mEditBtn;
    public GameObject mEditRedBtn;
    public GameObject mEditContinueBtn;
    public UILabel mTitle;
    public GameObject mRedTips;
    public GameObject mRedTipsParent;
    public GameObject mBtnRightImg;

    public GameObject mGuideArrow;

    public UISprite mChangeModelSprite;
    public UILabel mChangeModelLabel;

    public WildBattleInfoScript mBattleInfoObj;

    public Animator mBattleGuideChat;
    public UILabel mBattleGuideChatDes;
    /// <summary>
    /// Holds one object per tutorial step. DoBattleGuideStep(n) activates element n - 1 and hides
    /// the rest, so the array needs at least 15 elements to cover every step this class requests.
    /// </summary>
    public GameObject[] mEditGuideStep;
    public UILoading mLoading;

    public GameObject mBuildingPosObj;
    public UILabel mLeftBuildingNum;
    public UILabel mBubblesLabel;
    #endregion

    #region 属性变量Common
    /// <summary>
    /// Block id of the building last selected in HandleShowDeleteBtnEvent. OnBtnInfo and
    /// OnBtnUpgrade pass it to WildBuildInfoSgl.
    /// </summary>
    private int mSelectBlockID;

    /// <summary>
    /// Snapshot of the TileMapEditorManager.AvailableTiles values, rebuilt by SetDisplay.
    /// HandleSetCell reads it by cell index, and the guide methods scan its m_type values.
    /// </summary>
    private List<TileMapCell> mMapBuildList = new List<TileMapCell>();
    private bool isShowBtn = false;
    /// <summary>
    /// True from OnBtnChangeModel until HandleShowMenuEvent handles the model-change end event.
    /// While it is true, SetLvUpInfoPosition keeps mLvUpInfo hidden.
    /// </summary>
    private bool isChangeModel = false;

    private WildModelInfo mInfo;
    #endregion

    #region 属性变量，新手引导
    /// <summary>
    /// False while the tower tutorial of the current map mode is running. In that state
    /// OnBtnChangeModel does nothing and OnBtnEdit works only at step 2.
    /// </summary>
    public bool bGuideFinish = true;

    /// <summary>
    /// Current tutorial step. 0 means no step has been chosen yet; otherwise it runs from 1 to 15
    /// and matches mEditGuideStep[step - 1]. SetDisplay picks a first step only while this is 0.
    /// </summary>
    public int mGuideStep = 0;
    #endregion

    #region 属性setget
    private Camera mEidtCamera;
    /// <summary>
    /// Looks up the child named EidtCamera on first access and caches its Camera. If that child is
    /// missing, transform.Find returns null and the GetComponent call throws.
    /// </summary>
    public Camera EidtCamera
    {
        get
        {
            if (mEidtCamera == null)
            {
                mEidtCamera = transform.Find("EidtCamera").GetComponent<Camera>();
            }
            return mEidtCamera;
        }
    }
    #endregion

    #region system function

    void Awake()
    {
        // Clears the UIRootCacheManager singleton in Awake, before this object's Start runs.
        LMMonoSignleton<UIRootCacheManager>.GetInstance().Clear();
    }

    void Start()
    {
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayBGM(enSound.KEY_BGM_EDIT, true);
        LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3);
        // Each handler is removed before it is added, so re-running this setup leaves a single
        // registration rather than two. OnDestroy removes the same sixteen events.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, HandleShowDeleteBtnEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, HandleShowDeleteBtnEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_ERASE_ON_OFF, HandleEraseBtnEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_ERASE_ON_OFF, HandleEraseBtnEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_REMOVEALL_BTN_STATE, HandleRemoveAllBtnEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_REMOVEALL_BTN_STATE, HandleRemoveAllBtnEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL_BTN_STATE, HandleMoveAllBtnsEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL_BTN_STATE, HandleMoveAllBtnsEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_INIT_ACAILABLE_TILES, HandleInitAvailableTilesEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_INIT_ACAILABLE_TILES, HandleInitAvailableTilesEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SAVE_BTN_STATE, HandleMoveSaveBtnStateEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SAVE_BTN_STATE, HandleMoveSaveBtnStateEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_LVUP, HandleBuildingLvUpInfo);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_LVUP, HandleBuildingLvUpInfo);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_POS_SYNC, HandleBuildingLvUpPos);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_POS_SYNC, HandleBuildingLvUpPos);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleCurrencyRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleCurrencyRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CHANGE_MODEL_END, HandleShowMenuEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CHANGE_MODEL_END, HandleShowMenuEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_GUILD_STATE, HandleGuildFinish);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_GUILD_STATE, HandleGuildFinish);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, HandleCreateRoomEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, HandleCreateRoomEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_TEAM_QUEUE, HandleTeamQueueEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_TEAMQUEUE, HandleQuitTeamQueueEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_TEAMQUEUE, HandleQuitTeamQueueEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_CHOOSE_POS_SYNC, HandleBuildingPos);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_CHOOSE_POS_SYNC, HandleBuildingPos);

        // Hooked before SetUIByModel and DoGuide, so HandleSetCell is in place before SetDisplay
        // sizes the grid.
        mGrid.onSetCell += HandleSetCell;

        // Order matters here. The panels are first laid out for the current state.
        // HandleShowMenuEvent then labels the model button and runs OnBtnBottom and OnBtnRight to
        // place the sliding panels. DoGuide runs last: it picks a tutorial step and, unless it
        // returns early, fills the grid through SetDisplay.
        SetUIByModel(TileMapEditorManager.m_state);
        HandleShowMenuEvent();
        DoGuide();
    }

    void OnDestroy()
    {
        // GetInstanceWithoutCreate is null-checked so that teardown does not depend on the event
        // manager still existing.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, HandleShowDeleteBtnEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_ERASE_ON_OFF, HandleEraseBtnEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_REMOVEALL_BTN_STATE, HandleRemoveAllBtnEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL_BTN_STATE, HandleMoveAllBtnsEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_INIT_ACAILABLE_TILES, HandleInitAvailableTilesEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SAVE_BTN_STATE, HandleMoveSaveBtnStateEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_LVUP, HandleBuildingLvUpInfo);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_POS_SYNC, HandleBuildingLvUpPos);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleCurrencyRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CHANGE_MODEL_END, HandleShowMenuEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_GUILD_STATE, HandleGuildFinish);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, HandleCreateRoomEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_TEAM_QUEUE, HandleTeamQueueEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_TEAMQUEUE, HandleQuitTeamQueueEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_CHOOSE_POS_SYNC, HandleBuildingPos);
        }

        // The grid callback is detached before mGrid is cleared; in the reverse order the -= would
        // run on a null mGrid and throw.
        mGrid.onSetCell -= HandleSetCell;
        mGrid = null;
        mMapBuildList.Clear();
        mMapBuildList = null;
        mBtnDelete = null;
        mBtnInfo = null;
        mBtnCancelLvUp = null;
        mBtnLvUp = null;
        mBtnspeed = null;
        mLabelLevel = null;
        mBtnEraseOff = null;
        mBtnEraseOn = null;
        mBtnRemoveAll = null;
        mBtnMoveAll = null;
        mBtnSave = null;
        mBtnCancel = null;
        mMoveAll = null;
        mBtnMoveAllConfirm = null;
        mBtnMoveAllLeftTop = null;
        mBtnMoveAllRightTop = null;
        mBtnMoveAllLeftBottom = null;
        mBtnMoveAllRightBottom = null;
        mBattleInfoObj = null;
        mSpritBg = null;
        mRight = null;
        mLeftTop = null;
        mTop = null;
        mBottom = null;
        mBuildInfo = null;
        mLvUpInfo = null;
        mLabelSteel = null;
        mLabelEnergy = null;
        mLabelGold = null;
        mLabelDiamond = null;
        mLabelSpeedUpDiamond = null;
        mBtnRoot = null;
        EditUICamera = null;
        mBottomGrid = null;
        mRightPosition = null;
        vPosition = null;
        mBottomObj = null;
        mBackBtn = null;
        mChangeBaseBtn = null;
        mChangeModelBtn = null;
        mTitle = null;
        mRedTips = null;
        mRedTipsParent = null;
        mBtnRightImg = null;
        mLoading = null;
    }

    void Update()
    {
        // Every frame in which TileMapEditorManager reports a non-zero upgrading block id, the
        // speed-up price label is refreshed from WildLvUpInfoScript. The label therefore tracks
        // whatever price that script computes each frame.
        if (LMMonoSignleton<TileMapEditorManager>.GetInstance().GetUpgradingBlockId() != 0)
        {
            WildLvUpInfoScript obj = mLvUpInfo.GetComponent<WildLvUpInfoScript>();
            int leftTimeNeed = obj.GetLeftTimeNeedDiamond();
            mLabelSpeedUpDiamond.text = leftTimeNeed.ToString();
        }
    }

    public void Open()
    {
        // Appends every value of AvailableTiles without clearing the list first; a null dictionary
        // leaves the list unchanged. Calling this twice without SetDisplay's Clear would list each
        // tile twice, so SetDisplay is the normal entry point.
        if (LMMonoSignleton<TileMapEditorManager>.GetInstance().AvailableTiles != null)
        {
            //Grid使用，放到最后读取                            
            foreach (TileMapCell info in LMMonoSignleton<TileMapEditorManager>.GetInstance().AvailableTiles.Values)
            {
                mMapBuildList.Add(info);
            }
        }
    }

    void HandleInitAvailableTilesEvent(int iEventID, object args)
    {
        // Rebuilds the tile grid each time the map side announces its available tiles.
        SetDisplay();
    }

    #endregion

    #region 新手引导

    /// <summary>
    /// Hides every step object, then picks the tutorial state for the map mode. The first battle
    /// guide jumps to chat step 7 and the upgrade guide to step 10; both return before SetDisplay.
    /// The tower guide resets mGuideStep to 0 and clears bGuideFinish so that SetDisplay chooses a
    /// starting step. With no guide active, the tutorial counts as finished.
    /// </summary>
    public void DoGuide()
    {
        //先取消全部引导
        for (int i = 0; i < mEditGuideStep.Length; i++)
        {
            mEditGuideStep[i].SetActive(false);
        }
        if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
        {
            if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefense))
            {
                DoBattleGuideStep(7);
                return;
            }
            else if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefenseUpgrade))
            {
                DoBattleGuideStep(10);
                return;
            }
            else if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefenseTower))
            {
                mGuideStep = 0;
                bGuideFinish = false;
            }
            else
            {
                bGuideFinish = true;
            }
        }
        else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
        {
            if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommander))
            {
                DoBattleGuideStep(7);
                return;
            }
            else if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommanderUpgrade))
            {
                DoBattleGuideStep(10);
                return;
            }
            else if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommanderTower))
            {
                mGuideStep = 0;
                bGuideFinish = false;
            }
            else
            {
                bGuideFinish = true;
            }
        }

        SetDisplay();
    }

    public void SetDisplay()
    {
        mMapBuildList.Clear();
        Open();
        // The grid always has at least ten cells. Example: 4 available tiles give 10 cells, and
        // HandleSetCell draws the 6 extra cells blank; 13 tiles give 13 cells.
        if (mMapBuildList.Count > 10)
        {
            mGrid.SetCount(mMapBuildList.Count);
        }
        else
        {
            mGrid.SetCount(10);
        }
        Debug.Log(mMapBuildList.Count);
        mRedTips.SetActive(mMapBuildList.Count > 0);

        // Called with the default iEventID of 0, so the counters jump straight to their values
        // instead of animating.
        HandleCurrencyRefreshEvent();

        //引导相关，发现引导，直接跳出.升级提示逻辑
        if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
        {
            // While a chat-step guide is active, this returns without choosing a step. In the
            // upgrade guide it also removes that guide once the base level is above 1. Otherwise
            // bGuideFinish is set again here, so a tower guide that DoGuide did not see still
            // starts below.
            if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefense)) return;
            else if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefenseUpgrade))
            {
                if (LMMonoSignleton<TileMapEditorManager>.GetInstance().BaseHandler.BaseParam.base_lv > 1)
                {
                    LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattleDefenseUpgrade, true);
                }
                return;
            }
            else if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefenseTower)) bGuideFinish = false;
            else bGuideFinish = true;
        }
        else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
        {
            if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommander)) return;
            else if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommanderUpgrade))
            {
                if (LMMonoSignleton<TileMapEditorManager>.GetInstance().BaseHandler.BaseParam.base_lv > 1)
                {
                    LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattleCommanderUpgrade, true);
                }
                return;
            }
            else if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommanderTower)) bGuideFinish = false;
            else bGuideFinish = true;
        }

        // Picks the first tower-tutorial step only when none has been chosen yet. Scanning in list
        // order, the first unlocked tile of type 100 leads to step 1 and the first of type 110 to
        // step 2; with neither, it goes to step 5. Example: types [110 locked, 100 unlocked] give
        // step 1.
        if (!bGuideFinish && mGuideStep == 0)
        {
            for (int i = 0; i < mMapBuildList.Count; i++)
            {
                if (mMapBuildList[i].m_type == 100 && !mMapBuildList[i].m_buildingLock)
                {
                    DoBattleGuideStep(1);
                    return;
                }
                else if (mMapBuildList[i].m_type == 110 && !mMapBuildList[i].m_buildingLock)
                {
                    DoBattleGuideStep(2);
                    return;
                }
            }

            DoBattleGuideStep(5);
        }
    }

    /// <summary>
    /// Lays out the top-level panels for the editor or preview state; any other state changes
    /// nothing. The editor state hides the change-base, change-model, edit and back buttons.
    /// Preview shows all of them except the red edit button. The title text depends on both state
    /// and map mode. mTitle and the four toggled buttons must be assigned, because only the first
    /// panels are null-checked.
    /// </summary>
    public void SetUIByModel(eTileMapEitorState type)
    {
        if (type == eTileMapEitorState.eETMES_Editor)
        {
            if (mSpritBg != null)
            {
                mSpritBg.SetActive(true);
            }
            if (mRight != null)
            {
                mRight.SetActive(true);
            }
            if (mLeftTop != null)
            {
                mLeftTop.SetActive(true);
            }
            if (mBackBtn != null)
            {
                mBackBtn.SetActive(false);
            }
            if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
            {
                mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD2);
            }
            else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
            {
                mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD3);
            }
            mChangeBaseBtn.SetActive(false);
            mChangeModelBtn.SetActive(false);
            mEditBtn.SetActive(false);
            mEditRedBtn.SetActive(false);
        }
        else if (type == eTileMapEitorState.eETMES_Preview)
        {
            if (mSpritBg != null)
            {
                mSpritBg.SetActive(true);
            }
            if (mRight != null)
            {
                mRight.SetActive(true);
            }
            if (mBackBtn != null)
            {
                mBackBtn.SetActive(true);
            }
            if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
            {
                mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD8);
            }
            else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
            {
                mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD9);
            }
            mChangeBaseBtn.SetActive(true);
            mChangeModelBtn.SetActive(true);
            mEditBtn.SetActive(true);
            mEditRedBtn.SetActive(false);
        }
    }
    #endregion

    #region private function

    /// <summary>
    /// 刷新Grid数据
    /// </summary>
    /// <param name="cell"></param>
    private void HandleSetCell(LMBaseCellScript cell)
    {
        //换算实际位置
        int realIndex = cell.mRow * mGrid.mCacheCol + cell.mCol;
        WildEditMapItemScript item = cell.GetComponent<WildEditMapItemScript>();
        if (item != null)
        {
            // Cells map to list entries row by row: realIndex = mRow * mCacheCol + mCol. Example:
            // row 2, column 3 in a 5-column grid gives 13. With 12 tiles (indices 0 to 11) that
            // index is past the end, so the cell is shown with an empty TileMapCell(0, 0, false).
            if (realIndex > mMapBuildList.Count - 1)
            {
                item.SetDisPlay(new TileMapCell(0, 0, false), true);
            }
            else
            {
                item.SetDisPlay(mMapBuildList[realIndex], true);
            }
        }
    }
    #endregion

    #region UI button

    /// <summary>
    /// The two erase buttons form a toggle pair. Pressing the off button shows the on button and
    /// turns erasing on in TileMapEditorManager, and OnBtnEraseOn undoes both. HandleEraseBtnEvent
    /// keeps the pair in step when the map side changes the state.
    /// </summary>
    public void OnBtnEraseOff()
    {
        mBtnEraseOff.SetActive(false);
        mBtnEraseOn.SetActive(true);

        LMMonoSignleton<TileMapEditorManager>.GetInstance().SetEraseState(true);
    }

    public void OnBtnEraseOn()
    {
        mBtnEraseOff.SetActive(true);
        mBtnEraseOn.SetActive(false);

        LMMonoSignleton<TileMapEditorManager>.GetInstance().SetEraseState(false);
    }

    /// <summary>
    /// Asks for confirmation first; HandleRemoveAll removes all blocks only on a YES click.
    /// </summary>
    public void OnBtnRemoveAll()
    {
        MessageBoxData data = new MessageBoxData();
        data.mMessageBoxType =


            enMessageBoxType.enType_OK_CANCEL;
        data.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_7);
        data.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
        data.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RESULT_OK);
        data.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_17);
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(data, HandleRemoveAll);
    }

    /// <summary>
    /// Enters move-all mode: shows the shift panel, hides the other panels and raises the move-all
    /// on/off event with true. OnBtnMoveAllConfirm is the matching exit and raises the same event
    /// with false.
    /// </summary>
    public void OnBtnMoveAll()
    {
        if (mMoveAll != null)
        {
            mMoveAll.SetActive(true);
        }
        if (mSpritBg != null)
        {
            mSpritBg.SetActive(false);
        }
        if (mRight != null)
        {
            mRight.SetActive(false);
        }
        if (mLeftTop != null)
        {
            mLeftTop.SetActive(false);
        }

        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL_ON_OFF, true);
    }

    /// <summary>
    /// 保存按钮
    /// </summary>
    public void OnBtnSave()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SAVE);
    }

    /// <summary>
    /// 取消按钮
    /// </summary>
    public void OnBtnCancel()
    {
        // Leaves editing at once when the map is unchanged. Otherwise a confirmation dialog passes
        // the choice to HandleBtnCancel, which raises the same cancel event only on YES.
        bool ischange = LMMonoSignleton<TileMapEditorManager>.GetInstance().IsMapdataChanged();
        if (ischange)
        {
            MessageBoxData data = new MessageBoxData();
            data.mMessageBoxType =
                enMessageBoxType.enType_OK_CANCEL;
            data.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_18);
            data.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
            data.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RESULT_OK);
            data.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_11);
            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(data, HandleBtnCancel);
        }
        else
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CANCEL);
        }
    }

    /// <summary>
    /// In the editor state, Back switches model through OnBtnChangeModel, which first saves unsaved
    /// changes and is blocked while the tutorial runs. In preview it raises the cancel event.
    /// </summary>
    public void OnBtnBack()
    {
        if (TileMapEditorManager.m_state == eTileMapEitorState.eETMES_Editor)
        {
            OnBtnChangeModel();
        }
        else if (TileMapEditorManager.m_state == eTileMapEitorState.eETMES_Preview)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CANCEL);
        }
    }

    /// <summary>
    /// Each dialog callback first hides the message box, then acts only on a YES click; any other
    /// click just closes the box.
    /// </summary>
    void HandleBtnCancel(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CANCEL);
        }
    }

    void HandleRemoveAll(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            LMMonoSignleton<TileMapEditorManager>.GetInstance().RemoveAllBlocks();
        }
    }

    /// <summary>
    /// 确认移动
    /// </summary>
    public void OnBtnMoveAllConfirm()
    {
        if (mMoveAll != null)
        {
            mMoveAll.SetActive(false);
        }
        if (mSpritBg != null)
        {
            mSpritBg.SetActive(true);
        }
        if (mRight != null)
        {
            mRight.SetActive(true);
        }
        if (mLeftTop != null)
        {
            mLeftTop.SetActive(true);
        }

        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL_ON_OFF, false);
    }

    /// <summary>
    /// 向左上偏移按钮
    /// </summary>
    public void OnBtnMoveAllLeftTop()
    {
        // Each shift button raises EVENT_MAP_EDIT_MOVEALL with one eBlockMoveDir, and this one
        // sends eBMD_Right. The other pairs are right-top with Up, left-bottom with Down and
        // right-bottom with Left. HandleMoveAllBtnsEvent greys these same four buttons using bits
        // 1, 2, 4 and 8.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL, eBlockMoveDir.eBMD_Right);
    }

    /// <summary>
    /// 向右上偏移按钮
    /// </summary>
    public void OnBtnMoveAllRightTop()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL, eBlockMoveDir.eBMD_Up);
    }

    /// <summary>
    /// 向左下偏移按钮
    /// </summary>
    public void OnBtnMoveAllLeftBottom()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL, eBlockMoveDir.eBMD_Down);
    }

    /// <summary>
    /// 向右下偏移按钮
    /// </summary>
    public void OnBtnMoveAllRightBottom()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL, eBlockMoveDir.eBMD_Left);
    }

    /// <summary>
    /// 拆除建筑
    /// </summary>
    public void OnBtnDelete()
    {
        // Deletes the selected block, then raises the show-delete event again with a fresh
        // EventArgs_BuildingParam so that HandleShowDeleteBtnEvent re-runs. That handler hides
        // mBuildInfo unless blockID is above 0.
        LMMonoSignleton<TileMapEditorManager>.GetInstance().DeleteCurBlock(true);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam());
    }

    /// <summary>
    /// 建筑信息
    /// </summary>
    public void OnBtnInfo()
    {
        // mSelectBlockID is whatever HandleShowDeleteBtnEvent last stored. OnBtnUpgrade opens the
        // same panel with true instead of false.
        LMMonoSignleton<WildBuildInfoSgl>.GetInstance().Open(this.mSelectBlockID, false);
    }

    /// <summary>
    /// 建筑升级
    /// </summary>
    public void OnBtnUpgrade()
    {
        LMMonoSignleton<WildBuildInfoSgl>.GetInstance().Open(this.mSelectBlockID, true);
    }

    /// <summary>
    /// 取消升级
    /// </summary>
    public void OnBtnCancelUpgrade()
    {
        // Yes/no dialog without a close button. Only YES, handled in SendUpgradeCancel, raises the
        // upgrade-cancel event.
        MessageBoxData data = new MessageBoxData();
        data.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD39);
        data.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NO);
        data.mMessageBoxType = enMessageBoxType.enType_YES_NO;
        data.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_YES);
        data.mShowClose = false;
        data.mMessageBoxShowType = enMessageBoxShowType.enType_MapEdit;
        data.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD38);
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(data, SendUpgradeCancel);
    }

    void SendUpgradeCancel(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_CANCEL);
        }
    }

    /// <summary>
    /// 即时完成
    /// </summary>
    public void OnBtnSpeedUp()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_IMMEDIATE);
    }

    public void OnBtnRight()
    {
        // In preview, the right panel slides to local x 202, the red tips are shown and the arrow
        // scale is set to 1. In any other state the panel slides back to x 0, the tips are hidden
        // and the arrow is mirrored with x scale -1. The x check skips the 0.15 s tween when the
        // panel already sits at its start position, so repeated calls do not replay it.
        if (TileMapEditorManager.m_state == eTileMapEitorState.eETMES_Preview)
        {
            if (vPosition != null)
            {
                if (mRightPosition.localPosition.x == 0)
                {
                    vPosition.to = new Vector3(202, mRightPosition.localPosition.y, mRightPosition.localPosition.z);
                    vPosition.from = mRightPosition.localPosition;
                    vPosition.duration = 0.15f;
                    vPosition.ResetToBeginning();
                    vPosition.PlayForward();
                }
            }
            mRedTipsParent.SetActive(true);
            mBtnRightImg.transform.localScale = Vector3.one;
        }
        else
        {
            if (vPosition != null)
            {
                if (mRightPosition.localPosition.x != 0)
                {
                    vPosition.to = new Vector3(0, mRightPosition.localPosition.y, mRightPosition.localPosition.z);
                    vPosition.from = mRightPosition.localPosition;
                    vPosition.duration = 0.15f;
                    vPosition.ResetToBeginning();
                    vPosition.PlayForward();
                }
            }
            mRedTipsParent.SetActive(false);
            mBtnRightImg.transform.localScale = new Vector3(-1, 1, 1);
        }
    }

    public void OnBtnBottom()
    {
        // In the editor state, the bottom panel is tweened from mBottom up to mTop when it rests
        // at mBottom, and HandleGuildFinish then advances tutorial steps 3 and 4. In other states
        // the panel goes back down when it rests at mTop. Unity's Vector3 == tolerates tiny
        // differences, so a panel stopped mid-tween matches neither end and is left alone.
        if (TileMapEditorManager.m_state == eTileMapEitorState.eETMES_Editor)
        {
            SetUIByModel(TileMapEditorManager.m_state);
            TweenPosition vPosition = mBottomObj.gameObject.GetComponent<TweenPosition>();
            if (vPosition != null)
            {
                if (mBottomObj.transform.localPosition == mBottom.transform.localPosition)
                {
                    vPosition.to = mTop.transform.localPosition;
                    vPosition.from = mBottom.transform.localPosition;
                    vPosition.duration = 0.15f;
                    vPosition.ResetToBeginning();
                    vPosition.PlayForward();
                    HandleGuildFinish();
                }
            }
        }
        else
        {
            TweenPosition vPosition = mBottomObj.gameObject.GetComponent<TweenPosition>();
            if (vPosition != null)
            {
                if (mBottomObj.transform.localPosition == mTop.transform.localPosition)
                {
                    vPosition.to = mBottom.transform.localPosition;
                    vPosition.from = mTop.transform.localPosition;
                    vPosition.duration = 0.15f;
                    vPosition.ResetToBeginning();
                    vPosition.PlayForward();
                }
            }
        }
    }

    public void BtnBottomFinish()
    {
        // Runs at tutorial step 2 once the bottom panel has reached mTop. The first listed tile of
        // type 100 leads to step 3 and the first of type 110 to step 4; otherwise it goes to step
        // 5. Unlike the scan in SetDisplay, this one ignores m_buildingLock.
        if (!bGuideFinish && mGuideStep == 2)
        {
            if (mBottomObj.transform.localPosition == mTop.transform.localPosition)
            {
                for (int i = 0; i < mMapBuildList.Count; i++)
                {
                    if (mMapBuildList[i].m_type == 100)
                    {
                        DoBattleGuideStep(3);
                        return;
                    }
                    else if (mMapBuildList[i].m_type == 110)
                    {
                        DoBattleGuideStep(4);
                        return;
                    }
                }
                DoBattleGuideStep(5);
            }
        }
    }

    /// <summary>
    /// The optional parameters let this serve both as the guide-state event handler and as a plain
    /// call from OnBtnBottom and OnBtnEdit. Steps 3 and 4 advance to 14 and 15; other steps are
    /// left as they are.
    /// </summary>
    void HandleGuildFinish(int iEventID = 0, object args = null)
    {
        if (!bGuideFinish)
        {
            if (mGuideStep == 3)
            {
                DoBattleGuideStep(14);
            }
            else if (mGuideStep == 4)
            {
                DoBattleGuideStep(15);
            }
        }
    }

    public void RightFinish()
    {
        SetUIByModel(TileMapEditorManager.m_state);
    }

    /// <summary>
    /// 编辑
    /// </summary>
    public void OnBtnEdit()
    {
        // During the tutorial this button works only at step 2. When the bottom panel sits at
        // mBottom, it tweens up, HandleGuildFinish advances step 3 or 4, and the red edit button
        // replaces the plain one. Otherwise the tween restarts from mTop whatever the current
        // position, sends the panel down, and brings back the plain button.
        if (!bGuideFinish && mGuideStep != 2)
        {
            return;
        }
        if (mBottomObj.transform.localPosition == mBottom.transform.localPosition)
        {
            TweenPosition vPosition = mBottomObj.gameObject.GetComponent<TweenPosition>();
            if (vPosition != null)
            {
                vPosition.to = mTop.transform.localPosition;
                vPosition.from = mBottom.transform.localPosition;
                vPosition.duration = 0.15f;
                vPosition.ResetToBeginning();
                vPosition.PlayForward();
                HandleGuildFinish();
            }
            mEditBtn.SetActive(false);
            mEditRedBtn.SetActive(true);
        }
        else
        {
            TweenPosition vPosition = mBottomObj.gameObject.GetComponent<TweenPosition>();
            if (vPosition != null)
            {
                vPosition.to = mBottom.transform.localPosition;
                vPosition.from = mTop.transform.localPosition;
                vPosition.duration = 0.15f;
                vPosition.ResetToBeginning();
                vPosition.PlayForward();
            }
            mEditBtn.SetActive(true);
            mEditRedBtn.SetActive(false);
        }
    }

    /// <summary>
    /// 切换基地
    /// </summary>
    public void OnBtnChangeBase()
    {
        // Loads the DIY map scene for the next mode: Defense goes to Commander, and Commander goes
        // to eMM_DiyChampionship. Any other mode does nothing.
        if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
        {
            LMMonoSignleton<LoginManager>.GetInstance().LoadDiyMapScene(eMapMode.eBMD_Commander);
        }
        else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
        {
            LMMonoSignleton<LoginManager>.GetInstance().LoadDiyMapScene(eMapMode.eMM_DiyChampionship);
        }
    }

    /// <summary>
    /// 战斗
    /// </summary>
    public void OnBtnBattle()
    {
        // At step 6, the tower guide for the mode is removed (in Commander mode, every guide),
        // bGuideFinish is set and the step-6 object at index 5 is hidden. At step 8 in Defense
        // mode, the guide moves on to step 9. After that, Defense shows the battle info panel,
        // hides the bottom panel and queries battle columns. Commander hides the info panel and
        // opens tank selection.
        if (mGuideStep == 6)
        {
            if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
            {
                LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattleDefenseTower, true);
            }
            else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
            {
                LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattleCommanderTower, true);
                LMMonoSignleton<GuideManager>.GetInstance().ReMoveAllGuide();
            }
            bGuideFinish = true;
            mEditGuideStep[mGuideStep - 1].SetActive(false);
        }
        else if (mGuideStep == 8)
        {
            if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
            {
                DoBattleGuideStep(9);
            }
        }

        if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
        {
            mBattleInfoObj.gameObject.SetActive(true);
            mBottomObj.SetActive(false);
            SendQueryColumnRequest();
        }
        else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
        {
            mBattleInfoObj.gameObject.SetActive(false);
            LMMonoSignleton<UISelectTankSgl>.GetInstance().Open();
        }
    }

    /// <summary>
    /// The building-position panel's buttons: confirm, cancel, continue building.
    /// </summary>
    public void OnBtnBuildConfirm()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK_CONFIRM);
    }

    public void OnBtnBuildCancel()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK_CANCEL);
    }

    public void OnBtnBuildContinue()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK_CONTINUE);
    }

    /// <summary>
    /// Reverses the panel swap that OnBtnBattle makes in Defense mode.
    /// </summary>
    public void OnBackEditSceneByBattle()
    {
        mBattleInfoObj.gameObject.SetActive(false);
        mBottomObj.SetActive(true);
    }

    public void SendQueryColumnRequest()
    {
        // Sends the request through the actor's PlayerSystem when both exist. It shows the login
        // UI's net tips whether or not the request was sent, and HandleBattleRefreshEvent hides
        // them again.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
            if (playerSystem != null)
            {
                playerSystem.SendBattleColumnRequest();
            }
        }

        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    void HandleBattleRefreshEvent(int iEventID, object args)
    {
        // Commander mode does not use the battle info panel, so the refresh is ignored there,
        // including the net-tips hide at the end.
        if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
        {
            return;
        }
        EventArgs_BattleColumnEvent evt = (EventArgs_BattleColumnEvent)args;

        List<FenbeNex.GameEntryItem> gameEntryItemList = new List<FenbeNex.GameEntryItem>();
        gameEntryItemList.AddRange(LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList());

        // Position 2 of the game entry list selects the entry whose rule data is shown. That list
        // therefore needs at least three entries, or the indexing throws.
        int ruleId = 2;
        List<RuleInfo> ruleInfoList = new List<RuleInfo>();
        int ruleInfoIndex = 0;

        // Keeps, in order, only the rule infos whose id has a game entry, and records where the
        // one matching that entry landed. Example: ids [5, 9, 12], with entries for 5 and 12 and
        // entry 2 having id 12, give ruleInfoList [5, 12] and ruleInfoIndex 1.
        for (int i = 0; i < evt.data.szRuleInfo.Count; i++)
        {
            FenbeNex.GameEntryItem value = LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(evt.data.szRuleInfo[i].iId);
            if (value != null)
            {
                ruleInfoList.Add(evt.data.szRuleInfo[i]);
                if (gameEntryItemList[ruleId].mID == evt.data.szRuleInfo[i].iId)
                {
                    ruleInfoIndex = ruleInfoList.Count - 1;
                }
            }
        }

        // ruleInfoIndex stays 0 when nothing matched, so the id is compared again before the panel
        // is filled. The remaining seconds, gold, iron and iHaveGetSource (stored as iCurEnergy)
        // come from the matched rule info.
        if (mBattleInfoObj != null && ruleInfoList.Count > 0 && gameEntryItemList[ruleId].mID == ruleInfoList[ruleInfoIndex].iId)
        {
            var modelInfo = new WildModelInfo();
            modelInfo.iCurDscTime = ruleInfoList[ruleInfoIndex].iResetRemaindSec;
            modelInfo.iCurGold = ruleInfoList[ruleInfoIndex].iHaveGetGold;
            modelInfo.iCurEnergy = ruleInfoList[ruleInfoIndex].iHaveGetSource;
            modelInfo.iCurIron = ruleInfoList[ruleInfoIndex].iHaveGetIron;
            modelInfo.bIsFirstWin = false;
            modelInfo.bIsOpen = TypeModeState.TypeModeState_Normal;
            modelInfo.iCurColumnID = gameEntryItemList[ruleId].mID;
            modelInfo.iCurModID = gameEntryItemList[ruleId].mModeID;
            mBattleInfoObj.Open(modelInfo);
            mBattleInfoObj.gameObject.SetActive(true);
        }

        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
        }
    }

    void HandleQuitTeamQueueEvent(int iEventID, object args)
    {
        EventArgs_RoomInfo proto = (EventArgs_RoomInfo)args;
        CMD_QUIT_TEAMQUEUE_SC evt = proto.mQuitTeamQueueSC;

        // Only hides the waiting dialog; the quit response itself is not read further.
        UIWaitVSSgl.PopHidden();
    }

    /// <summary>
    /// 切换经典模式
    /// </summary>
    public void OnBtnChangeModel()
    {
        // Blocked while the tutorial runs. In the editor state, unsaved map changes are saved
        // through the save event before the change-model event is raised with 1; preview raises it
        // with 0. isChangeModel then keeps the level-up panel hidden until the change-end event
        // reaches HandleShowMenuEvent.
        if (!bGuideFinish)
        {
            return;
        }
        if (TileMapEditorManager.m_state == eTileMapEitorState.eETMES_Editor)
        {
            bool ischange = LMMonoSignleton<TileMapEditorManager>.GetInstance().IsMapdataChanged();
            if (ischange)
            {
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SAVE);
            }
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CHANGE_MODEL, 1);
        }
        else if (TileMapEditorManager.m_state == eTileMapEitorState.eETMES_Preview)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CHANGE_MODEL, 0);
        }
        isChangeModel = true;
    }
    #endregion

    #region event
    /// <summary>
    /// 选中拥有建筑消息
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
    void HandleShowDeleteBtnEvent(int iEventID, object args)
    {
        // A blockID above 0 means a building is selected and fills the action bar; 0 or less only
        // hides mBuildInfo. The battle info panel is closed in either case.
        EventArgs_BuildingParam param = (EventArgs_BuildingParam)args;
        mBattleInfoObj.gameObject.SetActive(false);
        bool bShow = param.blockID > 0;

        isShowBtn = bShow;
        bool editModel = false;
        if (TileMapEditorManager.m_state == eTileMapEitorState.eETMES_Editor)
        {
            editModel = true;
        }

        if (bShow)
        {
            // Selecting block 100 at step 3 or block 110 at step 4 advances the tutorial to step
            // 14 or 15, just as opening the bottom panel does through HandleGuildFinish.
            if (!bGuideFinish)
            {
                if (mGuideStep == 3 && param.blockID == 100)
                {
                    DoBattleGuideStep(14);
                }
                else if (mGuideStep == 4 && param.blockID == 110)
                {
                    DoBattleGuideStep(15);
                }
            }
            // Every action button is first parked back under mBuildInfo, so only the ones chosen
            // below end up in mBottomGrid, which is repositioned at the end.
            ClearBtnParent();
            mSelectBlockID = param.blockID;
            mBuildInfo.SetActive(true);

            var blockData = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(param.blockID);
            string sInfoText = string.Empty;

            var blockItemData = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(param.blockID);

            // Buildings with level-up data get a label formatted from the RESERVED_1454 text with
            // the tank item's name and the building level. This branch needs blockItemData to be
            // non-null.
            if (blockData != null)
            {
                sInfoText = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.RESERVED_1454),
                    LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)blockItemData.mNameLocID),
                    blockData.mBuildingLevel);

                // A next building id of 0 takes this branch. Info is always shown, Delete only in
                // the editor, and building type 7 loses Delete in either case.
                if (blockData.mNextBuildingId == 0)
                {
                    if (editModel)
                    {
                        SetBtnParent(mBtnInfo.gameObject, true);
                        SetBtnParent(mBtnDelete.gameObject, true);
                    }
                    else
                    {
                        SetBtnParent(mBtnInfo.gameObject, true);
                    }

                    if (blockData.mBuildingType == 7)
                    {
                        SetBtnParent(mBtnDelete.gameObject, false);
                    }
                }
                else
                {
                    // An upgrading building gets Info, cancel-upgrade and speed-up in preview, but
                    // only Info in the editor.
                    if (param.bUpgrading)
                    {
                        if (editModel)
                        {
                            SetBtnParent(mBtnInfo.gameObject, true);
                        }
                        else
                        {
                            SetBtnParent(mBtnInfo.gameObject, true);
                            SetBtnParent(mBtnCancelLvUp.gameObject, true);
                            SetBtnParent(mBtnspeed.gameObject, true);
                        }
                    }
                    else
                    {
                        // For a building that is not upgrading, the editor offers Info and Delete.
                        // Preview offers Info and Upgrade and shows guide step 12 when the upgrade
                        // guide is active. Preview drops Upgrade again while any block is
                        // upgrading, that is, while GetUpgradingBlockId is non-zero.
                        if (editModel)
                        {
                            SetBtnParent(mBtnInfo.gameObject, true);
                            SetBtnParent(mBtnDelete.gameObject, true);
                        }
                        else
                        {
                            if ((TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander && LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommanderUpgrade)) ||
                                (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense && LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefenseUpgrade)))
                            {
                                DoBattleGuideStep(12);
                            }
                            SetBtnParent(mBtnInfo.gameObject, true);
                            SetBtnParent(mBtnLvUp.gameObject, true);
                            if (LMMonoSignleton<TileMapEditorManager>.GetInstance().GetUpgradingBlockId() != 0)
                            {
                                SetBtnParent(mBtnLvUp.gameObject, false);
                            }
                        }

                        // Building type 7 never keeps Delete, even in the editor.
                        if (blockData.mBuildingType == 7)
                        {
                            SetBtnParent(mBtnDelete.gameObject, false);
                        }
                    }
                }
                mLabelLevel.text = sInfoText;
                mLabelLevel.gameObject.SetActive(true);
            }
            else
            {
                // Blocks without level-up data fall back to the PlayerFactory block item's name,
                // or to an empty label when no item is found. The label ends up active in both
                // modes.
                var item = LMMonoSignleton<PlayerFactory>.GetInstance().GetBlockItem(param.blockID);

                if (item != null)
                {
                    sInfoText = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mBlockName);
                }

                if (editModel)
                {
                    SetBtnParent(mBtnInfo.gameObject, true);
                    SetBtnParent(mBtnDelete.gameObject, true);
                    mLabelLevel.gameObject.SetActive(false);
                }
                else
                {
                    SetBtnParent(mBtnInfo.gameObject, true);
                    mLabelLevel.gameObject.SetActive(false);
                }
                mLabelLevel.text = sInfoText;
                mLabelLevel.gameObject.SetActive(true);
            }
            mBottomGrid.Reposition();
        }
        else
        {
            mBuildInfo.SetActive(false);
        }
    }

    /// <summary>
    /// Runs at Start and on the model-change end event. It clears isChangeModel and sets the
    /// change-model button's sprite and label by map mode. It then re-places the bottom and right
    /// panels for the current state through OnBtnBottom and OnBtnRight.
    /// </summary>
    void HandleShowMenuEvent(int iEventID = 0, object args = null)
    {
        isChangeModel = false;
        if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
        {
            mChangeModelSprite.spriteName = "btn_blue_M";
            mChangeModelLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD9);
        }
        else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
        {
            mChangeModelSprite.spriteName = "btn_green_M";
            mChangeModelLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD8);
        }
        OnBtnBottom();
        OnBtnRight();
    }


    /// <summary>
    /// Showing a button adds it to mBottomGrid; hiding it moves it back under mBuildInfo, so hidden
    /// buttons do not take a grid slot. The grid is not repositioned here; HandleShowDeleteBtnEvent
    /// calls Reposition once after all the moves.
    /// </summary>
    void SetBtnParent(GameObject obj, bool isShow)
    {
        obj.SetActive(isShow);
        if (isShow)
        {
            mBottomGrid.AddChild(obj.transform);
        }
        else
        {
            obj.transform.SetParent(mBuildInfo.transform);
        }
    }

    void ClearBtnParent()
    {
        SetBtnParent(mBtnInfo.gameObject, false);
        SetBtnParent(mBtnDelete.gameObject, false);
        SetBtnParent(mBtnCancelLvUp.gameObject, false);
        SetBtnParent(mBtnLvUp.gameObject, false);
        SetBtnParent(mBtnspeed.gameObject, false);
    }

    /// <summary>
    /// 展示橡皮檫按钮事件
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
    void HandleEraseBtnEvent(int iEventID, object args)
    {
        // args must be a boxed bool. True shows the on button and hides the off button.
        bool _erase = (bool)args;
        mBtnEraseOff.SetActive(!_erase);
        mBtnEraseOn.SetActive(_erase);
    }

    //改变按钮置灰
    private void ChangeBtnUnusable(GameObject go, bool bUsable)
    {
        // Null objects and objects without a UIButton are ignored. Otherwise, usable hides the
        // child named Mask and enables the button, and unusable shows the mask and disables it.
        // The Mask child must exist, or Find returns null and the call throws.
        if (go == null) return;
        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            if (bUsable)
            {
                go.transform.Find("Mask").gameObject.SetActive(false);
                btn.enabled = true;
            }
            else
            {
                go.transform.Find("Mask").gameObject.SetActive(true);
                btn.enabled = false;
            }
        }
    }

    void HandleRemoveAllBtnEvent(int iEventID, object args)
    {
        // True from the map side greys the remove-all button, because the flag is inverted before
        // it reaches ChangeBtnUnusable.
        bool _erase = (bool)args;
        ChangeBtnUnusable(mBtnRemoveAll, !_erase);
    }

    void HandleMoveAllBtnsEvent(int iEventID, object args)
    {
        // args is a direction bit mask: 1 is left-top, 2 right-top, 4 left-bottom and 8
        // right-bottom, and a set bit keeps that button usable. Example: 5 (binary 0101) leaves
        // left-top and left-bottom usable and greys the other two; 0 greys all four.
        int _dir = (int)args;
        ChangeBtnUnusable(mBtnMoveAllLeftTop, (_dir & 1) != 0);
        ChangeBtnUnusable(mBtnMoveAllRightTop, (_dir & 2) != 0);
        ChangeBtnUnusable(mBtnMoveAllLeftBottom, (_dir & 4) != 0);
        ChangeBtnUnusable(mBtnMoveAllRightBottom, (_dir & 8) != 0);
    }

    void HandleMoveSaveBtnStateEvent(int iEventID, object args)
    {
        // Unlike the remove-all flag, this one is not inverted: true makes Save usable.
        bool _erase = (bool)args;
        ChangeBtnUnusable(mBtnSave, _erase);
    }

    void HandleBuildingLvUpInfo(int iEventID, object args)
    {
        // When shown, the panel is moved over the building, and its WildLvUpInfoScript gets the
        // block id and the current and max times. When hidden, the building action bar is hidden
        // with it. Nothing happens if mLvUpInfo is unassigned.
        EventArgs_BuildingLvUpInfo data = (EventArgs_BuildingLvUpInfo)args;
        if (mLvUpInfo != null)
        {
            mLvUpInfo.SetActive(data.bShow);
            if (data.bShow)
            {
                SetLvUpInfoPosition(data.pos);
                WildLvUpInfoScript obj = mLvUpInfo.GetComponent<WildLvUpInfoScript>();
                if (obj != null)
                {
                    obj.SetDisplay(data.blockID, data.curTime, data.maxTime);
                }
            }
            else
            {
                mLvUpInfo.SetActive(false);
                mBuildInfo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Re-places the level-up panel at the screen position carried by the event.
    /// </summary>
    void HandleBuildingLvUpPos(int iEventID, object args)
    {
        EventArgs_UpgradingBuildingPosSync data = (EventArgs_UpgradingBuildingPosSync)args;
        SetLvUpInfoPosition(data.pos);
    }

    /// <summary>
    ///  判断是否正在升等级，是的时候显示等级,参数是等级建筑ID
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
    void HandleBuildingPos(int iEventID, object args)
    {
        // args is a boxed int block id. A value above 0 opens the building-position panel;
        // anything else closes it.
        int data = (int)args;
        SetBuildingPosition(data);
    }

    /// <summary>
    /// 合计刷新数值
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
    void HandleCurrencyRefreshEvent(int iEventID = 0, object args = null)
    {
        // Updates the four counters from the actor's PlayInfoData. A call with iEventID 0, such as
        // the one from SetDisplay, sets each value at once. An event call animates to the value
        // with a sound: the gem sound for diamonds and the coin sound for the rest. Labels without
        // WildNumAnimationScript are skipped, and nothing changes when there is no actor or no
        // data.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            PlayInfoData info = actor.GetPlayInfoData();
            if (info != null)
            {
                WildNumAnimationScript goldNum = mLabelGold.GetComponent<WildNumAnimationScript>();
                if (goldNum != null)
                {
                    if (iEventID == 0)
                    {
                        goldNum.SetCurNum(info.mGold);
                    }
                    else
                    {
                        goldNum.SetNum(info.mGold, enSound.KEY_COIN);
                    }
                }

                WildNumAnimationScript diamondNum = mLabelDiamond.GetComponent<WildNumAnimationScript>();
                if (diamondNum != null)
                {
                    if (iEventID == 0)
                    {
                        diamondNum.SetCurNum(info.mDiamond);
                    }
                    else
                    {
                        diamondNum.SetNum(info.mDiamond, enSound.KEY_GEM);
                    }
                }

                WildNumAnimationScript ironNum = mLabelSteel.GetComponent<WildNumAnimationScript>();
                if (ironNum != null)
                {
                    if (iEventID == 0)
                    {
                        ironNum.SetCurNum(info.mIron);
                    }
                    else
                    {
                        ironNum.SetNum(info.mIron, enSound.KEY_COIN);
                    }
                }

                WildNumAnimationScript sourceNum = mLabelEnergy.GetComponent<WildNumAnimationScript>();
                if (sourceNum != null)
                {
                    if (iEventID == 0)
                    {
                        sourceNum.SetCurNum(info.mSource);
                    }
                    else
                    {
                        sourceNum.SetNum(info.mSource, enSound.KEY_COIN);
                    }
                }
            }
        }
    }

    void HandleCreateRoomEvent(int iEventID, object args)
    {
        EventArgs_RoomInfo evt = (EventArgs_RoomInfo)args;

        CMD_CREATE_ROOM_SC proto = evt.mCreateRoomSC;
        // Opens the battle-room UI only when the event carries a create-room response.
        if (proto != null)
        {
            LMMonoSignleton<UIWildOnBattleSgl>.GetInstance().Open(proto);
        }
    }

    void HandleTeamQueueEvent(int iEventID, object args)
    {
        // Opens the waiting dialog with the seconds already waited and the current fight rule,
        // then clears the actor's TankSystem queue flag. A missing actor or TankSystem is logged,
        // and the flag is then left unchanged.
        EventArgs_RoomInfo evt = (EventArgs_RoomInfo)args;

        CMD_TEAM_QUEUE_SC proto = evt.mTeamQueueSC;
        if (proto != null)
        {
            LMMonoSignleton<UIWaitVSSgl>.GetInstance().Open(proto.iWaitedSecond, (int)LoginManager.GetInstance().mFightRule);
            Actor actorInfo = GameManager.GetInstance().GetActor();
            if (actorInfo == null)
            {
                Debug.Log("Actor is Null");
                return;
            }
            TankSystem mTankSystem = actorInfo.GetSubSystem<TankSystem>();
            if (mTankSystem == null)
            {
                Debug.Log("TankSystem is Null");
                return;
            }
            mTankSystem.mQueueStatus = false;
        }
    }
    #endregion

    void SetLvUpInfoPosition(Vector3 position)
    {
        // position is a screen point. Its z is zeroed so only the screen x and y decide where
        // EditUICamera places it, and the panel is then raised 30 local units. Example: a building
        // at screen (400, 300) puts the panel at the UI-world point for (400, 300), plus 30 on
        // local y.
        position.z = 0;
        Vector3 temppos = EditUICamera.ScreenToWorldPoint(position);
        mLvUpInfo.transform.position = temppos;
        mLvUpInfo.transform.localPosition = new Vector3(
            mLvUpInfo.transform.localPosition.x,
            mLvUpInfo.transform.localPosition.y + 30f,
            mLvUpInfo.transform.localPosition.z);

        // Suppressed while a model change is pending, so the panel stays hidden during the switch
        // even though HandleBuildingLvUpInfo has just activated it.
        if (!isChangeModel)
        {
            mLvUpInfo.SetActive(true);
        }
        else
        {
            mLvUpInfo.SetActive(false);
        }
    }

    void SetBuildingPosition(int bloclID)
    {
        // A positive id swaps the main panels for the building-position panel and shows
        // AvailableTiles m_num over GetBlockMaxNum. Example: m_num 2 and max 5 show "2/5" with the
        // continue button usable. An id missing from AvailableTiles shows "0/max" and greys
        // continue. Zero or a negative id restores the main panels.
        bool showpos = bloclID > 0;
        mBuildingPosObj.SetActive(showpos);
        mSpritBg.gameObject.SetActive(!showpos);
        mRight.SetActive(!showpos);
        mLeftTop.SetActive(!showpos);
        mRightTop.SetActive(!showpos);
        if (showpos)
        {
            int num = 0;
            int maxnum = 0;
            if (LMMonoSignleton<TileMapEditorManager>.GetInstance().AvailableTiles.ContainsKey(bloclID))
            {
                num = LMMonoSignleton<TileMapEditorManager>.GetInstance().AvailableTiles[bloclID].m_num;
            }
            maxnum = LMMonoSignleton<TileMapEditorManager>.GetInstance().GetBlockMaxNum(bloclID);
            mLeftBuildingNum.text = num.ToString() + "/" + maxnum.ToString();

            ChangeBtnUnusable(mEditContinueBtn, !(num == 0));
        }
    }

    #region 战斗新手引导

    public void OnBattleGuideChat()
    {
        // Advances chat steps when the chat is clicked. Step 1 goes to 2 if any listed tile is of
        // type 100 or 110, and to 6 otherwise. Step 5 goes to 6, step 7 to 8 and step 10 to 11;
        // other steps ignore the click.
        if (mGuideStep == 1)
        {
            for (int i = 0; i < mMapBuildList.Count; i++)
            {
                if (mMapBuildList[i].m_type == 100)
                {
                    DoBattleGuideStep(2);
                    return;
                }
                else if (mMapBuildList[i].m_type == 110)
                {
                    DoBattleGuideStep(2);
                    return;
                }
            }
            DoBattleGuideStep(6);
        }
        else if (mGuideStep == 5)
        {
            DoBattleGuideStep(6);
        }
        else if (mGuideStep == 7)
        {
            DoBattleGuideStep(8);
        }
        else if (mGuideStep == 10)
        {
            DoBattleGuideStep(11);
        }
    }

    public void DoBattleGuideStep(int iStep)
    {
        // Records the step and shows only its object. iStep must lie between 1 and the length of
        // mEditGuideStep, because the object at iStep - 1 is read before anything else.
        mGuideStep = iStep;
        GameObject obj = mEditGuideStep[iStep - 1];
        for (int i = 0; i < mEditGuideStep.Length; i++)
        {
            mEditGuideStep[i].SetActive(false);
        }
        mEditGuideStep[iStep - 1].SetActive(true);

        switch (iStep)
        {
            // Steps 1, 5, 7 and 10 put mode-specific text into the shared chat and replay its
            // GuideStart animation from the start, but only when the step object carries an
            // Animator. Other map modes leave the text empty.
            case 1:
                string content = string.Empty;
                if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
                {
                    content = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME1);
                }
                else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
                {
                    content = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME3);
                }
                mBattleGuideChatDes.text = content;

                Animator chatAni = obj.transform.GetComponent<Animator>();
                if (chatAni != null)
                {
                    mBattleGuideChat.Play("GuideStart", -1, 0);
                }
                break;
            // Steps 2 to 4, 8, 9, 12 and 13 only show their object. Steps 14 and 15 fall outside
            // the switch and do the same.
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                string content5 = string.Empty;
                if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
                {
                    content5 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME2);
                }
                else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
                {
                    content5 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME4);
                }
                mBattleGuideChatDes.text = content5;

                Animator chatAni5 = obj.transform.GetComponent<Animator>();
                if (chatAni5 != null)
                {
                    mBattleGuideChat.Play("GuideStart", -1, 0);
                }
                break;
            // Step 6 sets the bubble text instead of the chat; OnBtnBattle later closes the tower
            // guide from this step.
            case 6:
                if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
                {
                    mBubblesLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME22);
                }
                else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
                {
                    mBubblesLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME23);
                }
                break;
            case 7:
                string content7 = string.Empty;
                if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
                {
                    content7 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME27);
                }
                else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
                {
                    content7 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME28);
                }
                mBattleGuideChatDes.text = content7;
                Animator chatAni7 = obj.transform.GetComponent<Animator>();
                if (chatAni7 != null)
                {
                    mBattleGuideChat.Play("GuideStart", -1, 0);
                }
                break;
            case 8:
                break;
            case 9:
                break;
            case 10:
                string content10 = string.Empty;
                if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Defense)
                {
                    content10 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME29);
                }
                else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
                {
                    content10 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME30);
                }
                mBattleGuideChatDes.text = content10;

                Animator chatAni10 = obj.transform.GetComponent<Animator>();
                if (chatAni10 != null)
                {
                    mBattleGuideChat.Play("GuideStart", -1, 0);
                }
                break;
            // Places the click marker over the base. The base's world position goes to screen
            // space through the map camera, z is zeroed, and the UI camera maps it back into UI
            // world space. A step object without a SpriteClick child is left as it is.
            case 11:
                Vector3 selfpos11 = LMMonoSignleton<TileMapEditorManager>.GetInstance().CurrentCamera.WorldToScreenPoint(LMMonoSignleton<TileMapEditorManager>.GetInstance().BaseHandler.transform.position);
                selfpos11.z = 0;
                Vector3 itempos11 = EditUICamera.ScreenToWorldPoint(selfpos11);
                Transform objclick11 = obj.transform.Find("SpriteClick");
                if (objclick11 != null)
                {
                    objclick11.transform.position = itempos11;
                }
                break;
            case 12:
                break;
            case 13:
                break;
        }
    }

    public void OpenBattleLoading()
    {
        // Starts the loading screen only if it exists and is not already active; a call while it
        // is active does nothing.
        if (mLoading != null && !mLoading.gameObject.activeSelf)
        {
            mLoading.SetDisplay();
        }
    }

    public void OnChooseBuilding(GameObject go)
    {
        // The clicked object's name carries the choice. "true" starts the upgrade and moves
        // tutorial steps 14 and 15 on to 4 and 5. "false" raises the not-enough-cost event, and
        // any other name closes the building panel.
        if (go.name == "true")
        {
            if (mGuideStep == 14)
            {
                DoBattleGuideStep(4);
            }
            else if (mGuideStep == 15)
            {
                DoBattleGuideStep(5);
            }
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_BEGIN);
        }
        else if (go.name == "false")
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BUILDING_COST_NOT_ENOUGH);
        }
        else
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BUILDING_PANEL_CLOSE);
        }
    }

    #endregion
}
