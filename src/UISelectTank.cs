/*
 * Runs the tank lineup screen, with a grid of deployed tanks (mTankGrid), a scrolling grid of the
 * remaining tanks (mLeftTankGrid) and a centre slot (mSelectTankGrid) used while swapping. Open
 * subscribes to global events and grid callbacks, then PrepareRoom rebuilds both lists from
 * TankSystem and sends a battle column request. The battle refresh event fills the gold and steel
 * progress bars and starts a reset countdown. Clicking a card highlights it and attaches the
 * button bar, and swaps run as coroutines that set IsAnimtion, which blocks further input. OnClose
 * saves the deployed order to the server and to TankSystem, and OnClickBattle calls it and then
 * asks to create a room.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class UISelectTank : MonoBehaviour
{
    /// <summary>
    /// 坦克容器
    /// </summary>
    public LMGridScript mTankGrid;

    /// <summary>
    /// 坦克上场容器
    /// </summary>
    public LMGridScript mSelectTankGrid;

    /// <summary>
    /// 坦克出的容器
    /// </summary>
    public LMGridScript mLeftTankGrid;

    public UISprite Tab1;

    public UISprite Tab2;

    /// <summary>
    /// Shows the average mEnergyPoint of the cards under mLeftTankGrid, written by
    /// RefreshConsumeLabel.
    /// </summary>
    public UILabel mConsumeLabel;

    /// <summary>
    /// Parent used during an exchange so both moving cards sit outside their grids while they cross
    /// between them.
    /// </summary>
    public UIPanel MovePanel;

    public UIPanel LeftPanel;

    public UIPanel RightPanel;

    /// <summary>
    /// Shows owned tanks over all tanks, for example "5/12".
    /// </summary>
    public UILabel Num;

    /// <summary>
    /// Button bar that setButtonState reparents under the clicked card; PrepareRoom moves it back
    /// under this object.
    /// </summary>
    public UIGrid mButtonObj;

    /// <summary>
    /// 移动速度
    /// </summary>
    public float MoveSpeed = 0.3f;

    /// <summary>
    /// 上场战车提示背景框
    /// </summary>
    public GameObject[] mBgBox;

    /// <summary>
    /// True while the swap mode started by SelectdeOnClickEvent is active, so a click on a deployed
    /// card exchanges it with mSelectTank instead of selecting it.
    /// </summary>
    public bool mLeftSelected;

    public bool mRightSelected;

    /// <summary>
    /// 动画开关
    /// </summary>
    public bool IsAnimtion;

    /// <summary>
    /// 上场战车必杀进度条
    /// </summary>
    public UIProgressBar mSteelProgressBar;

    //必杀次数
    public UILabel mLabelSteelDes;
    //金币次数
    public UILabel mLabelGoldDes;
    //金币进度条
    public UIProgressBar mGoldProgressBar;
    //提示特效
    public GameObject mHitSprite;

    /// <summary>
    /// 重置时间
    /// </summary>
    public UILabel mLabelTimeDsc;
    /// <summary>
    /// Card currently highlighted, or null; most click handlers and the depth and button helpers
    /// act on it.
    /// </summary>
    private WildHeroItemScript mSelectTank;
    private GameObject mSelectTankObj;
    /// <summary>
    /// Cell index of the last click in mLeftTankGrid, computed as row * mCacheCol + col.
    /// </summary>
    private int mIndex;
    /// <summary>
    /// Seconds left on the reset countdown; DscTime shows it and then decrements it once per
    /// second.
    /// </summary>
    private int mDscTime;

    /// <summary>
    /// 左边选择的坦克容器
    /// </summary>
    private List<TankItemInfo> mLeftItemInfoList = new List<TankItemInfo>();

    /// <summary>
    /// 上场坦克信息集合
    /// </summary>
    private List<TankItemInfo> mUseItemInfoList = new List<TankItemInfo>();

    /// <summary>
    /// 坦克信息集合
    /// </summary>
    private List<TankItemInfo> mSelectItemInfoList = new List<TankItemInfo>();

    /// <summary>
    /// 阵形类ID集
    /// </summary>
    private List<int> mTankId = new List<int>();

    /// <summary>
    /// 技能类ID集
    /// </summary>
    private List<int> mSkillId = new List<int>();

    /// <summary>
    /// World position mSelectTank had before it moved to the centre slot; BackOnClickEvent returns
    /// it there, and ExchangeAnimtion sends the swapped-in card there.
    /// </summary>
    private Vector3 SelectObjPoin;

    /// <summary>
    /// 开启面板
    /// </summary>
    public void Open()
    {
        // Removing the handlers before adding them keeps a second Open from subscribing them
        // twice, so one event never runs a handler twice.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);
        // The same unsubscribe-then-subscribe pattern is used for each event below.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyItemFinishEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_HERO_PROPERTY_UP, HandlePropLvRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_CARD_NEWS_ICON, HandleCardNewIconEvent);

        //刷新界面
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);

        //刷新界面
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyItemFinishEvent);

        //道具升级刷新界面
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_HERO_PROPERTY_UP, HandlePropLvRefreshEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_CARD_NEWS_ICON, HandleCardNewIconEvent);

        // GetInstanceWithoutCreate returns null when no login UI exists, so the net tips are
        // hidden only if one is present.
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
        }

        // Removing the grid callbacks before adding them keeps repeated Open calls from stacking
        // duplicate handlers.
        mTankGrid.onSetCell -= HandleSetTank;
        mTankGrid.onCellClick -= HandleTankClick;
        mTankGrid.onSetCell += HandleSetTank;
        mTankGrid.onCellClick += HandleTankClick;



        mLeftTankGrid.onSetCell -= HandleSetLeftTankList;
        mLeftTankGrid.onCellClick -= HandleLeftTankClick;
        mLeftTankGrid.onSetCell += HandleSetLeftTankList;
        mLeftTankGrid.onCellClick += HandleLeftTankClick;

        // PrepareRoom runs before the panel is activated, so the lists and grids are already
        // filled when it appears.
        PrepareRoom();
        gameObject.SetActive(true);
    }

    /// <summary>
    /// The centre slot and button bar start hidden; they appear only once a card is chosen or
    /// clicked.
    /// </summary>
    void Start()
    {
        mSelectTankGrid.gameObject.SetActive(false);
        mButtonObj.gameObject.SetActive(false);

    }
    /// <summary>
    /// Rebuilds both card lists from TankSystem and resets the selection state, so it is safe to
    /// call again after a purchase.
    /// </summary>
    private void PrepareRoom()
    {
        Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (player != null)
        {
            PlayerSystem playerSystem = player.GetSubSystem<PlayerSystem>();
            // Requests battle column data each time the room is prepared.
            playerSystem.SendBattleColumnRequest();

            TankSystem tankSystem = player.GetSubSystem<TankSystem>();
            if (tankSystem != null)
            {
                //战车
                List<TankItemInfo> mAllItemInfoList = tankSystem.mUseAllItemInfoList;
                mUseItemInfoList.Clear();
                mTankId.Clear();
                // mUseAllItemInfoList holds the deployed lineup; only entries with mIsGet are
                // shown, and each shown slot hides its mBgBox hint frame at the same index i.
                for (int i = 0; i < mAllItemInfoList.Count; i++)
                {
                    // mBgBox is indexed by i, so at most eight entries are handled; a ninth logs
                    // and returns from PrepareRoom before the left grid, the count label and the
                    // selection reset run.
                    if (i >= 8)
                    {
                        Debug.Log("Tnak count is out!");
                        return;
                    }
                    if (mAllItemInfoList[i].mIsGet)
                    {
                        mUseItemInfoList.Add(mAllItemInfoList[i]);
                        mTankId.Add(mAllItemInfoList[i].mTankID);

                        mBgBox[i].SetActive(false);

                    }

                }

                // SetCount triggers onSetCell for each cell, which draws it through HandleSetTank
                // from mUseItemInfoList.
                mTankGrid.SetCount(mUseItemInfoList.Count);

                List<TankItemInfo> m_list = tankSystem.GetTankItemInfoList(Type_Card.Type_Card_None);
                mLeftItemInfoList.Clear();

                // The left grid gets every tank whose mTankID is not already deployed, so no tank
                // appears in both grids.
                for (int i = 0; i < m_list.Count; i++)
                {
                    if (!mTankId.Contains(m_list[i].mTankID))
                    {
                        mLeftItemInfoList.Add(m_list[i]);
                    }

                }


                mLeftTankGrid.SetCount(mLeftItemInfoList.Count);

                int num = 0;

                // Counts owned tanks across the full list, for example 5 of 12 gives "5/12".
                for (int i = 0; i < tankSystem.GetTankItemInfoList(Type_Card.Type_Card_None).Count; i++)
                {
                    if (tankSystem.GetTankItemInfoList(Type_Card.Type_Card_None)[i].mIsGet)
                    {
                        num++;
                    }

                }

                Num.text = num + "/" + tankSystem.GetTankItemInfoList(Type_Card.Type_Card_None).Count;
            }


            mSelectTank = null;
            mLeftSelected = false;
            // The button bar may still be parented to a card from an earlier selection, so it is
            // brought back under this object and hidden.
            mButtonObj.transform.parent = transform;
            mButtonObj.gameObject.SetActive(false);
            // Re-enabling the UIGrid components lets them lay their cells out again after cards
            // were moved by hand.
            mTankGrid.mGrid.GetComponent<UIGrid>().enabled = true;
            mLeftTankGrid.mGrid.GetComponent<UIGrid>().enabled = true;


        }

        // Builds a local copy of the game entry list.
        List<FenbeNex.GameEntryItem> mGameEntryItem = new List<FenbeNex.GameEntryItem>();
        mGameEntryItem.AddRange(LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList());

        RefreshConsumeLabel();

        //特效提示
        if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommander))
        {
            mHitSprite.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 卡牌上new图标的处理
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
    private void HandleCardNewIconEvent(int iEventID, object args)
    {
        // Only the highlighted card is redrawn: its info is fetched again by iHeroID and its new
        // icon refreshed.
        if (mSelectTank != null)
        {
            Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (player != null)
            {
                TankSystem tankSystem = player.GetSubSystem<TankSystem>();
                if (tankSystem != null)
                {
                    TankItemInfo item = tankSystem.GetTankItemInfo(mSelectTank.iHeroID);

                    if (item != null)
                    {
                        mSelectTank.SetDisPlay(item, true, false);
                        mSelectTank.RefreshNewIcon();
                    }
                }
            }
        }
    }

    /// <summary>
    /// 道具升级后重新刷新界面
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
    void HandlePropLvRefreshEvent(int iEventID, System.Object args)
    {
    }


    /// <summary>
    /// A finished purchase rebuilds the whole screen, which also sends the battle column request
    /// again.
    /// </summary>
    void HandleBuyItemFinishEvent(int iEventID, System.Object args)
    {
        PrepareRoom();

    }

    void HandleBattleRefreshEvent(int iEventID, System.Object args)
    {
        // args must be an EventArgs_BattleColumnEvent; the cast throws for any other type.
        EventArgs_BattleColumnEvent e = (EventArgs_BattleColumnEvent)args;
         List<GSProto.RuleInfo> mGameFunTypeItem = new List<GSProto.RuleInfo>();
        // Keeps only the rules whose iId matches a known game entry.
        for (int i = 0; i < e.data.szRuleInfo.Count; i++)
        {   

            FenbeNex.GameEntryItem mGameEntryItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(e.data.szRuleInfo[i].iId);
            if (mGameEntryItem != null)
            {
                mGameFunTypeItem.Add(e.data.szRuleInfo[i]);
            }
        }

        List<FenbeNex.GameEntryItem> mGameEntryItemList = new List<FenbeNex.GameEntryItem>();
        mGameEntryItemList.AddRange(LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList());

        // The rule shown is the one whose iId equals the mID of the fourth game entry, so
        // GetGameEntryItemList must return at least four entries.
        int goldTime = 0, steelTime = 0, goldLimgt = 0, steelLimit = 0, remaindSec = 0;
        // The rule shown is the one of game entry 3, found by its id among the rules kept above.
        GSProto.RuleInfo ruleInfo = mGameFunTypeItem.Find(r => r.iId == mGameEntryItemList[3].mID);

        //金币
        goldTime = ruleInfo.iHaveGetGold;

        //必杀
        steelTime = ruleInfo.iHaveGetIron;

        //金币
        goldLimgt = mGameEntryItemList[3].mGoldLimit;

        //必杀
        steelLimit += mGameEntryItemList[3].mIronLimit;

        //剩余时间
        remaindSec = ruleInfo.iResetRemaindSec;

        // A remaining time of 0 hides the reset label; otherwise CancelInvoke stops any earlier
        // countdown before a new one starts, so only one DscTime repeats at a time.
        if (remaindSec == 0)
        {
            mLabelTimeDsc.gameObject.SetActive(false);
        }
        else
        {
            mLabelTimeDsc.gameObject.SetActive(true);
            CancelInvoke();
            mDscTime = remaindSec;
            // First tick runs at once, then one tick per second.
            InvokeRepeating("DscTime", 0f, 1f);
        }
        //金币
        mLabelGoldDes.text = goldTime + "/" + goldLimgt;
        // Ratio of used to allowed, clamped to 0..1; for example 3 of 10 gives 0.3, and 12 of 10
        // still gives 1.
        mGoldProgressBar.value = Mathf.Clamp01((float)goldTime / (float)goldLimgt);

        //必杀
        mLabelSteelDes.text = steelTime + "/" + steelLimit;
        mSteelProgressBar.value = Mathf.Clamp01((float)steelTime / (float)steelLimit);


        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
        }

    }

    /// <summary>
    /// 重置时间
    /// </summary>
    private void DscTime()
    {
        // Shows and then decrements, so a start of 2 displays 2, 1 and 0, and the fourth tick
        // sends a new battle column request and stops the repeat.
        if (mDscTime >= 0)
        {
            mLabelTimeDsc.text = LMMonoSignleton<GameTool>.GetInstance().GetDscTimeBySecond(mDscTime);
            mDscTime--;
        }
        else
        {
            Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();

            if (player != null)
            {
                PlayerSystem playerSystem = player.GetSubSystem<PlayerSystem>();
                playerSystem.SendBattleColumnRequest();
            }

            CancelInvoke();
        }

    }

    /// <summary>
    /// 刷新费用消耗
    /// </summary>
    private void RefreshConsumeLabel()
    {
        // Averages mEnergyPoint over the child cards of the left grid; energies 3, 4 and 5 give 12
        // / 3 = 4, shown as "4.0" by the "#0.0" format.
        float AllCost = 0;
        for (int i = 0; i < mLeftTankGrid.mGrid.transform.childCount; i++)
        {

            AllCost += mLeftTankGrid.mGrid.transform.GetChild(i).GetComponent<WildHeroItemScript>().mHeroItemInfo.mEnergyPoint;
        }
        mConsumeLabel.text = (AllCost / mLeftTankGrid.mGrid.transform.childCount).ToString("#0.0");

    }

    /// <summary>
    /// 设置战车格子显示
    /// </summary>
    /// <param name="icell"></param>
    /// <param name="iGrid"></param>
    /// <param name="iItemInfoList"></param>
    private void SetHandle(LMBaseCellScript icell, LMGridScript iGrid, List<TankItemInfo> iItemInfoList)
    {
        // Converts the cell's row and column into a list index; with mCacheCol 4, row 1 and col 2
        // give 6.
        int index = icell.mRow * iGrid.mCacheCol + icell.mCol;
        WildHeroItemScript item = (WildHeroItemScript)icell;
        // An empty list leaves the cell as it is.
        if (item != null && iItemInfoList.Count > 0)
        {
            item.SetDisPlay(iItemInfoList[index], true, false);
            item.ShowmConsumeObj(true);
            item.RefreshNewIcon(null);
        }
    }

    /// <summary>
    /// 战车上场容器刷新
    /// </summary>
    /// <param name="cell"></param>
    private void HandleSetTank(LMBaseCellScript cell)
    {
        SetHandle(cell, mTankGrid, mUseItemInfoList);

        // Adds a TweenPosition to a cell that already has one.
        if (cell.GetComponent<TweenPosition>() != null)
        {
            cell.gameObject.AddComponent<TweenPosition>();
        }
    }

    /// <summary>
    /// 战车左边容器刷新
    /// </summary>
    /// <param name="cell"></param>
    private void HandleSetLeftTankList(LMBaseCellScript cell)
    {
        SetHandle(cell, mLeftTankGrid, mLeftItemInfoList);
    }
    /// <summary>
    /// 战车选择栏
    /// </summary>
    public void SelectdeOnClickEvent()
    {

        // Chooses the highlighted card: the deployed cards start wobbling, the card is reparented
        // into the centre slot and slides to its position, and the left grid is hidden until Back
        // or an exchange restores it.
        if (mSelectTank != null)
        {
            if (!IsAnimtion)
            {
                mLeftSelected = true;
                PlayRotationAnimtion(mTankGrid, true);
                mButtonObj.gameObject.SetActive(false);
                // Stored before the move so BackOnClickEvent and ExchangeAnimtion can send a card
                // back to this spot.
                SelectObjPoin = mSelectTank.transform.position;
                mSelectTank.transform.parent = mSelectTankGrid.mGrid.transform;
                mLeftTankGrid.gameObject.SetActive(false);
                mSelectTankGrid.gameObject.SetActive(true);
                mSelectTank.mSpriteBgLight.gameObject.SetActive(false);
                StartCoroutine(SoloItmeMoveAnimtion(mSelectTank.gameObject, mSelectTankGrid.mGrid.transform.position, false));
            }
        }

    }

    /// <summary>
    /// 打开Info界面
    /// </summary>
    public void OpenInfoOnClickEvent()
    {

        // Opens the detail view that matches the card's tag; tags other than None and Skill do
        // nothing.
        if (mSelectTank.mHeroItemInfo != null)
        {
            Type_Card Tag = mSelectTank.mHeroItemInfo.mTag;
            switch (Tag)
            {
                case Type_Card.Type_Card_None:
                    LMMonoSignleton<WildRoleDetailSgl>.GetInstance().Open(mSelectTank.mHeroItemInfo);
                    break;
                case Type_Card.Type_Card_Skill:
                    LMMonoSignleton<WildSkillCardSgl>.GetInstance().Open(mSelectTank.mHeroItemInfo);
                    break;
            }
        }
    }

    /// <summary>
    /// 战车返回按钮
    /// </summary>
    public void BackOnClickEvent()
    {
        // Ends swap mode: restores the left grid, stops the wobble (PlayRotationAnimtion with
        // isPlay false), and slides the chosen card back to SelectObjPoin at normal scale.
        if (!IsAnimtion)
        {
            mLeftTankGrid.gameObject.SetActive(true);
            mSelectTankGrid.gameObject.SetActive(false);
            PlayRotationAnimtion(mTankGrid);
            mLeftSelected = false;
            mButtonObj.gameObject.SetActive(false);
            if (mSelectTank != null)
            {
                mSelectTank.transform.parent = mLeftTankGrid.mGrid.transform;
                StartCoroutine(SoloItmeMoveAnimtion(mSelectTank.gameObject, SelectObjPoin, false));
                setAnimation(mSelectTank.gameObject, new Vector2(1f, 1f), 0.2f);
                mSelectTank.mSpriteBgLight.gameObject.SetActive(false);

            }
        }

    }


    /// <summary>
    ///选择战车处理点击事件
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    /// <param name="obj"></param>
    private void HandleTankClick(int row, int col, GameObject obj)
    {
        // Clicks are ignored while a move or exchange coroutine is running.
        if (IsAnimtion)
        {
            return;
        }
        int i = row * mTankGrid.mCacheCol + col;

        //如果交换列表打开
        if (mLeftSelected)
        {
            // In swap mode the clicked deployed card trades places with mSelectTank;
            // ExchangeCellOnClickEvent receives both click handlers and the chosen card's object,
            // then ExchangeAnimtion animates the move.
            WildHeroItemScript mItem = (WildHeroItemScript)obj.GetComponent(typeof(WildHeroItemScript));
            if (mItem != null)
            {
                mSelectTank.mSpriteBgLight.gameObject.SetActive(false);
                PlayRotationAnimtion(mTankGrid);
                mItem.ExchangeCellOnClickEvent(HandleTankClick, HandleLeftTankClick, mSelectTank.gameObject);
                //播放交换动画
                StartCoroutine(ExchangeAnimtion(obj));
            }

        }
        else
        {
            // Outside swap mode, the previous card is shrunk and unlit before the clicked one
            // becomes mSelectTank and gets the button bar without the info button.
            if (mSelectTank != null && mSelectTank.gameObject != obj && obj != null)
            {
                setHandleTankClickAnimtion(mSelectTank.gameObject, mSelectTank.mSpriteBgLight.gameObject, false);
            }

            PlaySound(obj);
            mSelectTank = (WildHeroItemScript)obj.GetComponent(typeof(WildHeroItemScript));
            setHandleTankClickAnimtion(obj, obj.GetComponent<WildHeroItemScript>().mSpriteBgLight.gameObject);
            setButtonState(obj, false);
        }
    }

    /// <summary>
    /// 选择战车左边容器点击事件 
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    /// <param name="obj"></param>
    private void HandleLeftTankClick(int row, int col, GameObject obj)
    {
        if (IsAnimtion)
        {
            return;
        }

        int i = row * mLeftTankGrid.mCacheCol + col;
        mIndex = i;
        // A click on a different card unhighlights the old one and restores its chip progress
        // display; a click on the same card just plays its highlight again.
        if (mSelectTank != null)
        {

            if (mSelectTank.gameObject != obj && obj != null)
            {

                setHandleTankClickAnimtion(mSelectTank.gameObject, mSelectTank.mSpriteBgLight.gameObject, false);

                mSelectTank.mProgressChipValue.gameObject.SetActive(true);

                setHandleTankClickAnimtion(obj, obj.GetComponent<WildHeroItemScript>().mSpriteBgLight.gameObject);

                mSelectTank = obj.GetComponent<WildHeroItemScript>();
            }
            else
            {
                setHandleTankClickAnimtion(mSelectTank.gameObject, mSelectTank.mSpriteBgLight.gameObject);
            }


        }
        else
        {
            mSelectTank = obj.GetComponent<WildHeroItemScript>();
            setHandleTankClickAnimtion(mSelectTank.gameObject, mSelectTank.mSpriteBgLight.gameObject);
        }

        // Owned cards get the info button; unowned ones hide it and their chip progress display.
        if (mSelectTank.mHeroItemInfo.mIsGet)
        {
            setButtonState(obj, true);
        }
        else
        {
            setButtonState(obj, false);
            mSelectTank.mProgressChipValue.gameObject.SetActive(false);

        }
        PlaySound(obj);
        // Scrolls the left panel vertically, and not instantly, so the clicked card stays inside
        // the visible area.
        RestrictWithinView(mLeftTankGrid.GetComponent<UIPanel>(), obj.transform, false, false, true);
    }

    /// <summary>
    /// 设置按键
    /// </summary>
    /// <param name="obj"></param>
    private void setButtonState(GameObject obj, bool mShowInfo)
    {
        // Child 1 of the button bar is shown only when mShowInfo is true.
        mButtonObj.transform.GetChild(1).gameObject.SetActive(mShowInfo);
        mButtonObj.transform.parent = obj.transform;
        mButtonObj.transform.localPosition = new Vector3(0f, (-120), 0f);
        mButtonObj.transform.localScale = new Vector3(1f, 1f, 1f);
        // Deactivating and then reactivating the bar runs its disable and enable callbacks again
        // under the new parent before the grid repositions it.
        mButtonObj.gameObject.SetActive(false);
        mButtonObj.gameObject.SetActive(true);
        mButtonObj.repositionNow = true;
        setItemTexture(true);

        // The highlight frame is taller (340) when the info button row is shown and shorter (280)
        // when it is not.
        mSelectTank.mSpriteBgLight.height = mShowInfo ? 340 : 280;
    }

    /// <summary>
    /// 设置物件Depth
    /// </summary>
    /// <param name="isOnClick"></param>
    private void setItemTexture(bool isOnClick)
    {
        // Raising the depths to 2..5 from -1..2 makes the selected card's sprites draw above
        // neighbouring cards in the same panel.
        if (isOnClick)
        {
            mSelectTank.mSpriteBgLight.depth = 2;
            mSelectTank.mTextureBorder.mTexture.depth = 3;
            mSelectTank.mTextureInfo1.mTexture.depth = 4;
            mSelectTank.mConsumeObj.GetComponent<UISprite>().depth = 4;
            mSelectTank.mConsumeLabel.depth = 5;

        }
        else
        {
            mSelectTank.mSpriteBgLight.depth = -1;
            mSelectTank.mTextureBorder.mTexture.depth = 0;
            mSelectTank.mTextureInfo1.mTexture.depth = 1;
            mSelectTank.mConsumeObj.GetComponent<UISprite>().depth = 1;
            mSelectTank.mConsumeLabel.depth = 2;

        }
    }

    /// <summary>
    /// 被点击后的缩放动画
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="SelectObjLight"></param>
    private void setHandleTankClickAnimtion(GameObject obj, GameObject SelectObjLight = null, bool isOnClick = true)
    {
        // Selecting scales to 1.1 and lights the frame; deselecting scales back to 1, unlights it
        // and drops the depths, so SelectObjLight must not be null on either path.
        if (isOnClick)
        {
            setAnimation(obj, new Vector2(1.1f, 1.1f), 0.2f);
            SelectObjLight.SetActive(true);

        }
        else
        {
            setAnimation(obj, new Vector2(1f, 1f), 0.2f);
            SelectObjLight.SetActive(false);
            setItemTexture(false);
        }
    }

    /// <summary>
    /// 将物件恢复大小
    /// </summary>
    /// <param name="obj"></param>
    private void setHanleClick(GameObject obj)
    {
        // Shrinks both mSelectTank and obj to normal scale and clears the selection and mode
        // flags, but only when obj carries a WildHeroItemScript.
        WildHeroItemScript mSelectObjScript = (WildHeroItemScript)obj.GetComponent(typeof(WildHeroItemScript));

        if (mSelectObjScript != null)
        {
            setAnimation(mSelectTank.gameObject, new Vector2(1f, 1f), 0.2f);
            setAnimation(obj, new Vector2(1f, 1f), 0.2f);
            mSelectTank = null;
            mLeftSelected = false;
            mRightSelected = false;

        }
    }
    /// <summary>
    /// 将点击的item移动到中间
    /// </summary>
    /// <returns></returns>
    IEnumerator SoloItmeMoveAnimtion(GameObject obj, Vector3 position2, bool isOnClick = true)
    {
        // IsAnimtion and the disabled scroll view keep clicks and dragging from interfering until
        // the card arrives.
        IsAnimtion = true;
        mLeftTankGrid.GetComponent<UIScrollView>().enabled = false;
        // Each frame covers the MoveSpeed share (0.3) of the remaining gap, so a gap of 100
        // becomes 70, then 49 and so on until it is under 0.001 and snaps to the target.
        while (Vector3.Distance(obj.transform.position, position2) > 0.001)
        {
            obj.transform.position = Vector3.Lerp(obj.transform.position, position2, MoveSpeed);
            yield return null;
        }

        obj.transform.position = position2;
        // With isOnClick false the card ends at normal scale with its frame unlit and depths
        // reset.
        setHandleTankClickAnimtion(obj, obj.GetComponent<WildHeroItemScript>().mSpriteBgLight.gameObject, isOnClick);
        mLeftTankGrid.GetComponent<UIScrollView>().enabled = true;
        IsAnimtion = false;
    }

    /// <summary>
    /// 交换位置移动动画
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    IEnumerator ExchangeAnimtion(GameObject obj)
    {
        IsAnimtion = true;

        // position1 is the clicked deployed card's slot and position2 is the chosen card's centre
        // position; the two cards trade these positions.
        Vector3 position1 = obj.transform.position;
        Vector3 position2 = mSelectTank.transform.position;



        mLeftTankGrid.GetComponent<UIScrollView>().enabled = false;

        Transform mltransform = obj.transform.parent;
        Transform mrtransform = mLeftTankGrid.mGrid.transform;
        // Both cards move under MovePanel while they travel, and RefreshPanel makes their widgets
        // take the new parent's panel.
        obj.transform.parent = MovePanel.transform;
        mSelectTank.transform.parent = MovePanel.transform;

        RefreshPanel(obj);
        RefreshPanel(mSelectTank.gameObject);

        // One loop moves both cards toward each other's spot; it ends when obj reaches position2.
        while (Vector3.Distance(obj.transform.position, position2) > 0.001)
        {
            obj.transform.position = Vector3.Lerp(obj.transform.position, position2, MoveSpeed);
            mSelectTank.transform.position = Vector3.Lerp(mSelectTank.transform.position, position1, MoveSpeed);
            yield return null;
        }

        // The chosen card takes obj's old parent and position, so it now belongs to the deployed
        // grid.
        mSelectTank.transform.parent = mltransform;
        mSelectTank.transform.position = position1;
        setAnimation(mSelectTank.gameObject, new Vector2(1f, 1f), 0.2f);
        mLeftTankGrid.gameObject.SetActive(true);
        mSelectTankGrid.gameObject.SetActive(false);



        // The swapped-out card joins the left grid and then slides to SelectObjPoin, the spot the
        // chosen card came from.
        obj.transform.parent = mrtransform;

        RefreshPanel(obj);


        while (Vector3.Distance(obj.transform.position, SelectObjPoin) > 0.001)
        {
            obj.transform.position = Vector3.Lerp(obj.transform.position, SelectObjPoin, MoveSpeed);
            yield return null;

        }
        obj.transform.position = SelectObjPoin;

        setAnimation(obj, new Vector2(1f, 1f), 0.2f);
        RefreshPanel(mSelectTank.gameObject);
        // Clears the selection and swap mode, allows input again, and recomputes the average cost
        // for the new left grid contents.
        mSelectTank = null;
        mLeftSelected = false;
        mRightSelected = false;
        IsAnimtion = false;
        mLeftTankGrid.GetComponent<UIScrollView>().enabled = true;

        RefreshConsumeLabel();
    }

    /// <summary>
    /// 重置Panel
    /// </summary>
    /// <param name="Obj"></param>
    private void RefreshPanel(GameObject Obj)
    {
        // Toggling active off and on makes the object's widgets attach again to whatever panel is
        // now above them.
        Obj.SetActive(false);
        Obj.SetActive(true);
    }

    /// <summary>
    /// 播放坦克声音
    /// </summary>
    public void PlaySound(GameObject obj)
    {
        WildHeroItemScript mWildHeroItemScript = obj.GetComponent<WildHeroItemScript>();
        FenbeNex.TankItem mCurTank = null;
        if (mWildHeroItemScript != null)
        {
            mCurTank = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mWildHeroItemScript.iHeroID);
        }

        // Cards with no WildHeroItemScript or no matching tank data play no sound.
        if (mCurTank == null)
        {
            return;
        }

        string SoundName1 = mCurTank.mSfxStart;
        // Falls back to mSfxStart when mSfxStart2 is empty.
        string SoundName2 = (mCurTank.mSfxStart2 != string.Empty) ? mCurTank.mSfxStart2 : mCurTank.mSfxStart;

        string mCurSoundName = (UnityEngine.Random.Range(0, 100) < 100) ? SoundName1 : SoundName2;

        // An empty chosen name plays the generic select-hero sound instead.
        if (mCurSoundName != string.Empty)
        {
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(mCurSoundName);
        }
        else
        {
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SELECT_HERO);
        }
    }



    /// <summary>
    /// 缩放动画接口
    /// </summary>
    /// <param name="Obj"></param>
    /// <param name="Point"></param>
    /// <param name="time"></param>
    public void setAnimation(GameObject Obj, Vector3 Point, float time = 0f)
    {
        // Reuses one TweenScale per object, adding it on first use.
        if (Obj.GetComponent<TweenScale>() == null)
        {
            Obj.AddComponent<TweenScale>();
        }


        TweenScale mTween = Obj.GetComponent<TweenScale>();
        // Starts from the current scale, so a tween interrupted midway continues smoothly; Vector2
        // arguments convert to a Vector3 with z set to 0.
        mTween.from = Obj.transform.localScale;
        mTween.to = Point;
        mTween.duration = time;
        // Keys at (0,0) and (1,1) with slope 1 at both inner tangents give linear progress.
        mTween.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
        mTween.enabled = true;
        // ResetToBeginning restarts the tween from 'from' even if it was already playing.
        mTween.ResetToBeginning();
    }

    /// <summary>
    /// 播放抖动
    /// </summary>
    private void PlayRotationAnimtion(LMGridScript lMGridScript = null, bool isPlay = false)
    {
        // Works on the children of the grid's first child; true wobbles each between +4 and -4
        // degrees around z every 0.2 seconds, and false sets zero rotation with zero duration.
        if (isPlay)
        {
            for (int i = 0; i < lMGridScript.transform.GetChild(0).childCount; i++)
            {
                SetRotationAnimation(lMGridScript.transform.GetChild(0).GetChild(i).gameObject, new Vector3(0f, 0f, 4f), new Vector3(0f, 0f, -4f), 0.2f);

            }
        }
        else
        {
            for (int i = 0; i < lMGridScript.transform.GetChild(0).childCount; i++)
            {
                SetRotationAnimation(lMGridScript.transform.GetChild(0).GetChild(i).gameObject, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f);

            }
        }

    }

    /// <summary>
    /// 抖动动画
    /// </summary>
    /// <param name="Obj"></param>
    /// <param name="StartPoint"></param>
    /// <param name="EndPoint"></param>
    /// <param name="time"></param>
    private void SetRotationAnimation(GameObject Obj, Vector3 StartPoint, Vector3 EndPoint, float time = 0f)
    {
        // Reuses one TweenRotation per object, adding it on first use.
        if (Obj.GetComponent<TweenRotation>() == null)
        {
            Obj.AddComponent<TweenRotation>();

        }


        TweenRotation mTween = Obj.GetComponent<TweenRotation>();
        mTween.from = StartPoint;
        mTween.to = EndPoint;
        mTween.duration = time;
        // PingPong makes the rotation swing back and forth without stopping.
        mTween.style = UITweener.Style.PingPong;
        mTween.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));

        mTween.enabled = true;
        mTween.ResetToBeginning();

    }

    /// <summary>
    /// 物体显示对位置校正
    /// </summary>
    /// <param name="mPanel"></param>
    /// <param name="child"></param>
    /// <param name="instant"></param>
    /// <param name="horizontal"></param>
    /// <param name="vertical"></param>
    public bool RestrictWithinView(UIPanel mPanel, Transform child, bool instant, bool horizontal, bool vertical)
    {
        // Compares the child's bounds, in the panel's space, with the panel's clip rectangle.
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(mPanel.transform, child);
        Vector3 co = b.min;
        Vector3 cm = b.max;

        // finalClipRegion is (centre x, centre y, width, height); a region of (0, 0, 400, 600)
        // gives edges from -200 to 200 and -300 to 300.
        Vector4 cr = mPanel.finalClipRegion;
        float x = cr.z * 0.5f;
        float y = cr.w * 0.5f;
        Vector2 Cr = new Vector2(co.x, co.y);
        Vector2 Cf = new Vector2(cm.x, cm.y);
        Vector2 Co = new Vector2(cr.x - x, cr.y - y);
        Vector2 Cq = new Vector2(cr.x + x, cr.y + y);

        // With soft clipping the usable area shrinks by the softness on each side; softness (0,
        // 10) turns the y range into -290 to 290.
        if (mPanel.clipping == UIDrawCall.Clipping.SoftClip)
        {
            Co.x += mPanel.clipSoftness.x;
            Co.y += mPanel.clipSoftness.y;
            Cq.x -= mPanel.clipSoftness.x;
            Cq.y -= mPanel.clipSoftness.y;
        }

        // ConstrainRect returns the offset needed to bring the child's rectangle inside the clip
        // area.
        Vector3 constraint = NGUIMath.ConstrainRect(Cr, Cf, Co, Cq);

        // Offsets of 1 unit or less count as already visible; larger ones return true and, when
        // not instant and the scroll view uses MomentumAndSpring, spring the panel to the rounded
        // corrected position.
        if (constraint.magnitude > 1f)
        {
            if (!instant && mPanel.GetComponent<UIScrollView>().dragEffect == UIScrollView.DragEffect.MomentumAndSpring)
            {
                Vector3 pos = mPanel.transform.localPosition + constraint;
                pos.x = Mathf.Round(pos.x);
                pos.y = Mathf.Round(pos.y);
                SpringPanel.Begin(mPanel.gameObject, pos, 13f);
            }

            return true;


        }


        return false;
    }


    /// <summary>
    /// 点击开始对战
    /// </summary>
    public void OnClickBattle()
    {
        if (!IsAnimtion)
        {
            // OnClose saves the lineup and hides the screen before the create-room message is
            // sent.
            OnClose();
            GSProto.CSMessage msg = new GSProto.CSMessage();

            msg.iCmd = (int)GSProto.GAMECMD.CMD_CREATE_ROOM;
            msg.createRoom = new GSProto.CMD_CREATE_ROOM_CS();
            msg.createRoom.iRule = (int)GSProto.RoomGameRule.enRoomGameRule_Commander;

            msg.createRoom.iGameSecondType = 0;

            // During the commander battle guide a single-player PVE room is requested; otherwise a
            // normal room.
            if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommander))
            {
                msg.createRoom.iRoomType = (int)GSProto.RoomType.Room_SinglePVE;
            }
            else
            {
                msg.createRoom.iRoomType = (int)GSProto.RoomType.Room_Normal;
            }


            msg.createRoom.iGameThirdType = (int)SelectStyle.Style_0_Normal;
            PBNetworkWrapper.SendData(msg);

            LMMonoSignleton<LMAudioSgl>.GetInstance().StopPlayVoice();
        }
    }

    /// <summary>
    /// 点击关闭
    /// </summary>
    public void OnClose()
    {
        if (!IsAnimtion)
        {
            // With no player actor nothing is saved and the screen is not hidden.
            Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (player != null)
            {
                PlayerSystem playerSystem = player.GetSubSystem<PlayerSystem>();

                CommanderSystem commanderSystem = player.GetSubSystem<CommanderSystem>();
                TankSystem mTankSystem = player.GetSubSystem<TankSystem>();
                List<GSProto.TankInfoCommander> mTankInfoCommander = new List<GSProto.TankInfoCommander>();
                List<TankItemInfo> mTankItemInfo = new List<TankItemInfo>();
                // The saved lineup follows the order of the deployed grid's child transforms,
                // which reflects any exchanges made on screen.
                for (int i = 0; i < mTankGrid.mGrid.transform.childCount; i++)
                {
                    TankItemInfo item = mTankGrid.mGrid.transform.GetChild(i).GetComponent<WildHeroItemScript>().mHeroItemInfo;

                    GSProto.TankInfoCommander mTankInfo = new GSProto.TankInfoCommander();
                    mTankInfo.iTankID = item.mTankID;
                    mTankItemInfo.Add(item);
                    mTankInfoCommander.Add(mTankInfo);

                }
                commanderSystem.SendSaveTankReq(mTankInfoCommander);
                // Writing the new list back means the next PrepareRoom shows the saved lineup.
                mTankSystem.mUseAllItemInfoList = mTankItemInfo;
                UISelectTankSgl.PopHidden();
            }
        }

    }

    /// <summary>
    /// Grid callbacks are cleared and events unsubscribed so no handler runs on a destroyed panel.
    /// </summary>
    void OnDestroy()
    {
        mTankGrid.onSetCell = null;

        mTankGrid.onCellClick = null;
        mLeftTankGrid.onSetCell = null;
        mLeftTankGrid.onCellClick = null;

        mTankGrid = null;
        mSelectTankGrid = null;
        mLeftTankGrid = null;
        Tab1 = null;
        Tab2 = null;

        mSelectTank = null;
        mUseItemInfoList = null;
        mLabelGoldDes = null;
        mGoldProgressBar = null;

        mLeftItemInfoList = null;
        mSkillId = null;

        mConsumeLabel = null;
        MovePanel = null;

        Num = null;

        LeftPanel = null;
        RightPanel = null;

        mSteelProgressBar = null;
        mLabelSteelDes = null;

        mButtonObj = null;

        mLabelTimeDsc = null;


        mSelectTankObj = null;

        mBgBox = null;

        // GetInstanceWithoutCreate is used so unsubscribing during teardown does not create a new
        // event manager.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_BATTLE_REFRESH, HandleBattleRefreshEvent);

            //刷新界面
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyItemFinishEvent);

            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_CARD_NEWS_ICON, HandleCardNewIconEvent);

            //道具升级刷新界面
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_HERO_PROPERTY_UP, HandlePropLvRefreshEvent);


        }
    }
}
