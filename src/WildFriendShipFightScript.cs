/*
 * Drives the friendly-fight mode selection panel. Start shows each game entry's image on the slot
 * given by its friendship order, wires every slot's click to SelectBattleMode, and places visible
 * slots 350 units apart by that order. RefreshGameModes, run at start and on each open-funcs query
 * event, gives each slot a state: all open in an alpha build, otherwise tank limit, then level
 * limit, then normal. ModeOpenState applies the same ordering to one mode when it is clicked. A
 * language change only asks PlayerSystem to resend the battle column request.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GSProto;
using FenbeNex;


/// <summary>
/// 选择模式界面
/// </summary>
public class WildFriendShipFightScript : MonoBehaviour
{
    //模式标题
    public UILabel[] mLabelModels;
    //模式列表
    public UIGrid mGameModeGrid;
    //详细栏相关
    public WildBattleInfoScript mBattleInfoScript;
    /// <summary>
    /// Hidden on every slot refresh.
    /// </summary>
    public UIButton mHideButton;

    //当前模式的列
    public List<WildModelItemScript> mGameModes = new List<WildModelItemScript>();

    //当前选中流派
    public int mWildColumnIndex = 0;

    //当前的栏ID
    private int mCurColumnID = 0;

    //数据源
    private List<GameEntryItem> mGameEntryList = new List<GameEntryItem>();

    //当前坦克数目
    private int mTankCount = 0;
    /// <summary>
    /// Holds the result of the last ModeOpenState call; it is returned unchanged when no player
    /// data is available.
    /// </summary>
    public TypeModeState bIsOpen = TypeModeState.TypeModeState_LevelLimit;

    /// <summary>
    /// Open level of the last mode checked by ModeOpenState; read by the level-limit tip in
    /// SelectBattleMode.
    /// </summary>
    private int mOpenLevel = 1;

    void Start()
    {
        List<GameEntryItem> gameEntryItemList = LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList();
		if (gameEntryItemList != null) {
			for (int i = 0; i < gameEntryItemList.Count; ++i)
			{
				// Accepts orders from 1 to the number of title labels. With 3 labels, orders 1 to
				// 3 pass, while 0 and 4 are skipped. An entry with order 2 sets the background of
				// mGameModes[1].
				if (gameEntryItemList[i].mFriendShipOrder != 0 && gameEntryItemList[i].mFriendShipOrder < mLabelModels.Length + 1)
				{
					// 显示标签图片，不读取后台数据
					mGameModes[gameEntryItemList[i].mFriendShipOrder - 1].mSpriteBg.spriteName = gameEntryItemList[i].mModeImage;

					mGameEntryList.Add(gameEntryItemList[i]);

				}
			}
		}



	    // Turning the grid off leaves slot placement to the localPosition assignments in the loop
	    // below.
	    mGameModeGrid.enabled = false;
        //生成布局
        for (int i = 0; i < mGameModes.Count; ++i)
        {
            // Replaces each title label with the slot's own label. mLabelModels must be at least
            // as long as mGameModes, or this index goes out of range.
            mLabelModels[i] = mGameModes[i].mLabelTitle;

            mGameModes[i].mWildColumnID = i;

            mGameModes[i].selectMode = new WildModelItemScript.LoadModeOnClick(SelectBattleMode);
            // Slots past the end of the entry list still get the click handler, but they get no
            // order or mode data.
            if (gameEntryItemList == null || i >= gameEntryItemList.Count)
            {
                continue;
            }

            // Slot i takes its data from list position i, but its on-screen position comes from
            // the entry's order. An entry at position 0 with order 3 is placed at x = 700.
            mGameModes[i].mShipOrder = gameEntryItemList[i].mFriendShipOrder;
            //名字
            if (gameEntryItemList != null)
            {
                mGameModes[i].mModeID = gameEntryItemList[i].mModeID;
            }

            // An order of 0 or less hides the slot.
            if (gameEntryItemList[i].mFriendShipOrder <= 0)
            {
                //暂时隐藏掉
                mGameModes[i].gameObject.SetActive(false);
            }
            else
            {
                mGameModes[i].transform.localPosition = new Vector2(((gameEntryItemList[i].mFriendShipOrder - 1) * 350), 0.0f);
            }
        }

        //语言切换消息
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, OnLanguageConfigChange);
		// Removing the handler before adding it keeps it registered at most once; the same is done
		// for the open-funcs event below.
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, OnLanguageConfigChange);
        //模式界面模式消息接受
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_QUERY_OPEN_FUNCS, HandleInitModelEvent);
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_QUERY_OPEN_FUNCS, HandleInitModelEvent);

        RefreshGameModes();
    }

    //选择对战的模式
    public void SelectBattleMode(int iWildColumnID, int ModeId)
    {
        mWildColumnIndex = iWildColumnID;
        // The column ID is used as a 1-based mode number. ModeOpenState also stores mOpenLevel,
        // which the level-limit branch then reads.
        switch (ModeOpenState(mWildColumnIndex))
        {
            case TypeModeState.TypeModeState_Normal:
                {
                    for (int i = 0; i < mGameModes.Count; ++i)
                    {
                        // Column ID 1 selects slot 0. Only that slot shows its arrow and opens its
                        // details in the info panel.
                        bool _bSelect = (i == iWildColumnID - 1);
                        mGameModes[i].ShowArrow(_bSelect);

                        if (_bSelect)
                        {
                            WildModelInfo info = mGameModes[i].GetWildModelInfo();
                            if (info != null)
                            {
                                mBattleInfoScript.Open(info);
                                mCurColumnID = info.iCurColumnID;
                            }
                        }
                    }
                }
                break;
            case TypeModeState.TypeModeState_LevelLimit:
                {
                    string _tips = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MODE_UNLOCK_DESC), mOpenLevel);
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(_tips, null, 3f, TipsType.Warn);
                }
                break;
            case TypeModeState.TypeModeState_TankLimit:
                {
                    string tips = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_23));
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(tips, null, 3f, TipsType.Warn);
                }
                break;
        }
    }

    //模式是否开启
    public TypeModeState ModeOpenState(int mModeID)
    {
        // The entry list is copied, and mModeID indexes it 1-based, so mModeID must be from 1 to
        // the list count.
        List<GameEntryItem> mGameList = new List<GameEntryItem>();
        mGameList.AddRange(LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList());

        PlayInfoData _info = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData();
        if (_info == null)
        {
            return bIsOpen;
        }
        // The player level is floored at 1 before it is compared with an entry's open level.
        int _defaultLevel = 1;
        if (_info.mPlayerLevel > _defaultLevel)
        {
            _defaultLevel = _info.mPlayerLevel;
        }

        // 第一阶段Alpha不开发
        if (BuildSystemConfig.BUILD_PHASE == "alpha")
        {
            bIsOpen = TypeModeState.TypeModeState_Normal;
        }
        // 判断坦克是否达到数目
        else if (!TankCountOk(mModeID))
        {
            // The tank-count check comes before the level check, so a mode that fails both reports
            // TankLimit.
            bIsOpen = TypeModeState.TypeModeState_TankLimit;
        }
        // 判断等级限制
        else if (_defaultLevel < mGameList[mModeID - 1].mOpenLevel)
        {
            bIsOpen = TypeModeState.TypeModeState_LevelLimit;
        }
        else
        {
            bIsOpen = TypeModeState.TypeModeState_Normal;
        }
        // Updated in every branch except the early return, even when the mode turns out to be
        // open.
        mOpenLevel = mGameList[mModeID - 1].mOpenLevel;
        return bIsOpen;
    }

    private void RefreshGameModes()
    {
        List<GameEntryItem> entyies = new List<GameEntryItem>();
        entyies.AddRange(LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList());

        Actor _actorInstance = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (_actorInstance == null)
        {
            return;
        }

        PlayInfoData _info = _actorInstance.GetPlayInfoData();
        if (_info == null)
        {
            return;
        }

        int _defaultLevel = 1;
        int _exp = 0;
        if (_info.mPlayerLevel > _defaultLevel)
        {
            _defaultLevel = _info.mPlayerLevel;
        }

        if (_info.mCurPlayerExp > _exp)
        {
            _exp = _info.mCurPlayerExp;
        }

        // Slot i is checked against entry ID i + 1 for tank count and tank requirement, while its
        // column and mode IDs come from list position i.
        for (int i = 0; i < mGameModes.Count; ++i)
        {
            WildModelItemScript _script = mGameModes[i];
            if (i <  entyies.Count)
            {
                // Reuses the info the slot already holds when there is one, so repeated refreshes
                // update the same object.
                WildModelInfo _info1 = _script.GetWildModelInfo();
                if (_info1 == null)
                {
                    _info1 = new WildModelInfo();
                }

                _info1.bIsFirstWin = false;
                // 所有模式可用
                if (BuildSystemConfig.BUILD_PHASE == "alpha")
                {
                    _info1.bIsOpen = TypeModeState.TypeModeState_Normal;
                }
                // 判断坦克是否达到数目
                else if (!TankCountOk(i + 1))
                {
                    _info1.bIsOpen = TypeModeState.TypeModeState_TankLimit;
                }
                // 判断等级限制
                else if (_defaultLevel < entyies[i].mOpenLevel)
                {
                    _info1.bIsOpen = TypeModeState.TypeModeState_LevelLimit;
                }
                else
                {
                    _info1.bIsOpen = TypeModeState.TypeModeState_Normal;
                }

                _info1.iCurColumnID = entyies[i].mID;
                _info1.iCurModID = entyies[i].mModeID;
                _info1.iTankCount = LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(i + 1).mOpenNum;
                _script.SetDisplay(_info1);
                mHideButton.gameObject.SetActive(false);

                // The slot whose friendship order is 2 gets OnLevelClick called; every other slot
                // in range has its arrow hidden.
                if (_script .mShipOrder == 2)
                {
                    _script.OnLevelClick();
                }
                else
                {
                    mGameModes[i].ShowArrow(false);
                }
            }
            else
            {
                // Slots with no matching entry are switched on rather than hidden.
                _script.gameObject.SetActive(true);
            }
        }
    }

    private void HandleInitModelEvent(int iEventID, System.Object args)
    {
        RefreshGameModes();
    }

    private bool TankCountOk(int CurColumnID)
    {
        int _num = 0;

        // Counts only tanks whose mIsGet is true and stores the count in mTankCount.
        List<TankItemInfo> _itemList = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().GetTankItemInfoList();
        for (int i = 0; i < _itemList.Count; i++)
        {
            if (_itemList[i].mIsGet == true)
            {
                _num = _num + 1;
            }
        }

        mTankCount = _num;

        // Reaching the requirement exactly passes. With 3 owned tanks, a mode needing 3 is open,
        // while one needing 5 returns false and so TankLimit.
        if (_num >= LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(CurColumnID).mOpenNum)
        {
            return true;
        }

        return false;
    }

    protected void OnLanguageConfigChange(int iEventID, System.Object args)
    {
        Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (pActor != null)
        {
            PlayerSystem pPlayerSystem = pActor.GetSubSystem<PlayerSystem>();
            if (pPlayerSystem != null)
            {
                // A language change asks the server again for the battle columns; the open-funcs
                // query event then refreshes the slots.
                pPlayerSystem.SendBattleColumnRequest();
            }
        }
    }

    //点击关闭按钮
    public void OnCloseClick()
    {
        // Closes through the singleton, so the stack pop and the destruction happen together.
        WildFriendShipFightSgl.PopHidden();
    }

    //释放对象
    void OnDestroy()
    {
        // Uses the no-create lookup and skips unsubscribing when it returns null.
        GlobalEventManager gem = LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate();
        if (gem != null)
        {
			gem.UnSubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, OnLanguageConfigChange);
			gem.UnSubscribeEvent((int)GlobalEventDef.EVENT_QUERY_OPEN_FUNCS, HandleInitModelEvent);
        }

        for (int i = 0; i < mLabelModels.Length; ++i)
        {
            mLabelModels[i] = null;
        }

        mLabelModels = null;
        mGameEntryList.Clear();
        mGameEntryList = null;
        mHideButton = null;
        mGameModeGrid = null;
    }

    public void SendQueryRoomRequest(int iRoomID)
    {
        // Builds a CMD_QUERY_ROOM message carrying only the room ID and sends it through
        // PBNetworkWrapper.
        CSMessage _msg = new CSMessage();
        _msg.iCmd = (int)GAMECMD.CMD_QUERY_ROOM;
        _msg.csQueryRoom = new CMD_QUERY_ROOM_CS();
        _msg.csQueryRoom.iRoomID = iRoomID;
        PBNetworkWrapper.SendData(_msg);
    }
}
