/*
 * Runs the room hero-selection panel that WildSelectHeroSgl opens after a create-room or join-room
 * response. Either Open subscribes to the room select-tank event, rebinds the grid callbacks, sets
 * the mode title, and sizes the grid to the actor's owned tanks. The grid then calls HandleSetCell
 * to fill cells and HandleCellClick on taps. A tap plays a sound and sends a select-tank request,
 * and when the select-tank event is raised HandleSelectTankEvent sends fast-join or room-start
 * according to the stored room rule. OnCloseEvent sends quit-room and pops the panel, and
 * OnDestroy unsubscribes and drops references.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GSProto;

public class WildSelectHeroScript : MonoBehaviour {

    public LMGridScript mGrid;

    public UILabel mFightModelName;

    /// <summary>
    /// Set only by the create-room Open; the join-room Open leaves it as it was.
    /// HandleSelectTankEvent sends it in the fast-join request.
    /// </summary>
    private GameSecondType mGameSecondType;
    /// <summary>
    /// Room rule from the latest Open; HandleSelectTankEvent chooses which request to send from
    /// this value.
    /// </summary>
    private RoomGameRule mMapType = RoomGameRule.enRoomGameRule_Team;
    /// <summary>
    /// Owned tanks in the order the tank system returns them. A cell's row-major index points into
    /// this list, so the grid count must match its length.
    /// </summary>
    private List<TankItemInfo> mUseHeroItemInfoList = new List<TankItemInfo>();

    /// <summary>
    /// 打开创建房间成功后的界面
    /// </summary>
    /// <param name="resp"></param>
    public void Open(CMD_CREATE_ROOM_SC resp)
    {
        // The subscription lasts until OnDestroy removes it.
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_SELECT_TANK,HandleSelectTankEvent);

        // Removing before adding keeps one copy of each handler when Open runs again on the same
        // panel. Removing a handler that is not attached leaves the delegate unchanged.
        mGrid.onSetCell -= HandleSetCell;
        mGrid.onSetCell += HandleSetCell;

        mGrid.onCellClick -= HandleCellClick;
        mGrid.onCellClick += HandleCellClick;

        mGameSecondType = (GameSecondType)resp.iGameSecondType;
        Debug.Log("roomID:"+resp.iRoomID);
        mMapType = (RoomGameRule)resp.iRule;
        // Team training and training both show title 3, and normal shows title 2. Any other second
        // type leaves the label text from before.
        switch (mGameSecondType)
        {
            //组队训练
            case GameSecondType.GameSecondType_TeamTraining:
                {
                    mFightModelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHOOSE_TITLE3);
                    break;
                }
            //排位训练
            case GameSecondType.GameSecondType_Training:
                {
                    mFightModelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHOOSE_TITLE3);
                    break;
                }
            //排位
            case GameSecondType.GameSecondType_Normal:
                {
                    mFightModelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHOOSE_TITLE2);
                    break;
                }

        }

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
            if (tankSystem != null)
            {
                // Keeps only entries with mIsGet true, e.g. 6 tanks of which 4 are owned gives a
                // grid of 4 cells. Clearing first stops a repeat Open from appending duplicates.
                List<TankItemInfo> tempList = new List<TankItemInfo>();

                tempList.AddRange(tankSystem.GetTankItemInfoList(Type_Card.Type_Card_None));
                mUseHeroItemInfoList.Clear();
                for (int i = 0; i < tempList.Count; i++)
                {
                    if (tempList[i].mIsGet == true)
                    {
                        mUseHeroItemInfoList.Add(tempList[i]);
                    }
                }

                mGrid.SetCount(mUseHeroItemInfoList.Count);
            }
        }
    }
    /// <summary>
    /// 打开加入房间成功后的界面
    /// </summary>
    /// <param name="resp"></param>
    public void Open(CMD_JOIN_ROOM_SC resp)
    {
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_SELECT_TANK, HandleSelectTankEvent);

        mGrid.onSetCell -= HandleSetCell;
        mGrid.onSetCell += HandleSetCell;

        mGrid.onCellClick -= HandleCellClick;
        mGrid.onCellClick += HandleCellClick;

        mMapType = (RoomGameRule)resp.roomInfo.iRule;
        // Here the title comes from the room rule rather than the second type: Misc gives title 3
        // and Team gives title 2, while other rules leave the label as it was.
        switch (mMapType)
        {
            //残局
            case RoomGameRule.enRoomGameRule_Misc:
                {
                    mFightModelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHOOSE_TITLE3);
                    break;
                }
            //排位
            case RoomGameRule.enRoomGameRule_Team:
                {
                    mFightModelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHOOSE_TITLE2);
                    break;
                }

        }

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
            if (tankSystem != null)
            {
                List<TankItemInfo> tempList = new List<TankItemInfo>();
                tempList.AddRange(tankSystem.GetTankItemInfoList(Type_Card.Type_Card_None));
                mUseHeroItemInfoList.Clear();
                for (int i = 0; i < tempList.Count; i++)
                {
                    if (tempList[i].mIsGet == true)
                    {
                        mUseHeroItemInfoList.Add(tempList[i]);
                    }
                }
                mGrid.SetCount(mUseHeroItemInfoList.Count);
            }
        }

    }

    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="cell"></param>
    private void HandleSetCell(LMBaseCellScript cell)
    {
        // Row-major index: with mCacheCol 4, the cell at row 2, column 1 maps to 2 * 4 + 1 = 9 in
        // mUseHeroItemInfoList.
        int iIndex = cell.mRow * mGrid.mCacheCol + cell.mCol;
        WildHeroItemScript heroItemScript = (WildHeroItemScript)cell;
        if (heroItemScript != null)
        {
            heroItemScript.SetDisPlay(mUseHeroItemInfoList[iIndex], false, false);
        }
    }

    /// <summary>
    /// 点击界面切换英雄
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    /// <param name="obj"></param>
    private void HandleCellClick(int row, int col, GameObject obj)
    {
        int iIndex = row * mGrid.mCacheCol + col;
        // The hero ID comes from the clicked cell's component, not from the computed index.
        WildHeroItemScript heroItemScript = obj.GetComponent<WildHeroItemScript>();
        if (heroItemScript != null)
        {

            FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(heroItemScript.iHeroID);

            //主界面的音效随机播放一个
            string sfx_main = tankItem.mSfxStart;
            // An empty second sound falls back to the first one.
            string sfx_leisure = tankItem.mSfxStart2 != string.Empty ? tankItem.mSfxStart2 : tankItem.mSfxStart;
            // Random.Range(0, 0) on ints returns 0, which is below 1, so this picks sfx_main each
            // time.
            string random = UnityEngine.Random.Range(0, 0) < 1 ? sfx_main : sfx_leisure;
            // If the chosen name is empty, the generic select-hero sound plays instead.
            if (random != string.Empty)
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(random, null);
            else
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SELECT_HERO, null);

            // Only sends the choice; the room follow-up happens in HandleSelectTankEvent when the
            // select-tank event is raised.
            LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SendRoomSelectTankRequest(heroItemScript.iHeroID);
        }
    }

    /// <summary>
    /// 往服务器发离开房间的协议
    /// </summary>
    public void OnCloseEvent()
    {
        // Quit-room carries an empty body, and the panel is popped right after sending without
        // waiting for a reply.
        CSMessage request = new CSMessage()
        {
            iCmd = (int)GAMECMD.CMD_QUIT_ROOM,
            quitRoom = new CMD_QUIT_ROOM_CS()
        };
        PBNetworkWrapper.SendData(request, false);
        WildSelectHeroSgl.PopHidden();
    }

    /// <summary>
    /// 切换英雄之后
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
    private void HandleSelectTankEvent(int iEventID,object args)
    {
        // One request is filled by whichever branch applies. Nothing is sent for other rules, or
        // while the tank system's mQueueStatus is true.
        CSMessage request = new CSMessage();

        if (mMapType == RoomGameRule.enRoomGameRule_Misc)
        {
            bool queueStatus = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().mQueueStatus;
            if (!queueStatus)
            {
                // Misc rooms ask for a fast join with an empty name and the stored second game
                // type.
                request.iCmd = (int)GAMECMD.CMD_FAST_JOINGAME;
                request.fastJoinGame = new CMD_FAST_JOINGAME_CS();
                request.fastJoinGame.strName = string.Empty;
                request.fastJoinGame.iGameSecondType = (int)mGameSecondType;
                PBNetworkWrapper.SendData(request, false);
            }
        }
        else if (mMapType == RoomGameRule.enRoomGameRule_Team || mMapType == RoomGameRule.enRoomGameRule_Survive || mMapType == RoomGameRule.enRoomGameRule_Defense ||
            mMapType == RoomGameRule.enRoomGameRule_DIYChampionship || mMapType == RoomGameRule.enRoomGameRule_Commander || mMapType == RoomGameRule.enRoomGameRule_StarFight)
        {
            // Team, survive, defense, DIY championship, commander and star-fight rooms send a
            // room-start command with no body when not queued.
            bool queueStatus = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().mQueueStatus;
            if (!queueStatus)
            {
                queueStatus = false;
                request.iCmd = (int)GAMECMD.CMD_ROOM_START;
                PBNetworkWrapper.SendData(request, false);
            }
        }


    }

    void OnDestroy()
    {
        // Skips unsubscribing when no event manager instance exists, without creating one.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_SELECT_TANK, HandleSelectTankEvent);
        }

        mUseHeroItemInfoList.Clear();
        mUseHeroItemInfoList = null;

        // Clearing the grid callbacks drops the grid's references to this panel's handlers before
        // mGrid is released.
        mGrid.onSetCell = null;
        mGrid.onCellClick = null;
        mGrid = null;
        
        mFightModelName = null;
    }
}
