/*
 * Drives the championship team panel shown while waiting for a match. SetDisplay fills the fail
 * markers, the remaining-team and rank text, the reward for the current rank, the team's player
 * heads and the tank picker, all from one CMD_CHAMPIONSHIP_CLICK_ATTEND_SC snapshot kept in mData.
 * Start schedules reqData every 5 seconds to ask the server for a new snapshot, and subTime every
 * second to count mData.iRemaindSec down locally and refresh the start button label. The local
 * player is the one whose UUID matches the "UserUUID" PlayerPrefs entry, and only the leader gets
 * the invite button and an enabled start button. Tank clicks, calls and start only send requests;
 * the display changes when a new snapshot is passed to SetDisplay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GSProto;
using FenbeNex;

public class UIChampionshipOnBattleScript : MonoBehaviour
{
    public UISprite[] mSptFail;
    public UILabel mRemain;
    public UILabel mNowRomDes;
    public ChampionAwardScript mAward;
    public TankPlayerHeadScript[] mPlayers;

    public UIPanel mSelectPanel;
    public UIGrid mSelectGrid;
    public GameObject mTankSelectPfb;

    public UIButton mInvite;
    public GameObject mSearch;

    public UIButton mBtn;
    public UILabel mBtnDes;

    /// <summary>
    /// Latest server snapshot. Every display method and outgoing request reads from it, and subTime
    /// decrements its iRemaindSec in place.
    /// </summary>
    CMD_CHAMPIONSHIP_CLICK_ATTEND_SC mData;

    /// <summary>
    /// One picker item per owned tank, rebuilt on each SetSelectTank call; mOwnTankList holds the
    /// matching tank infos in the same order.
    /// </summary>
    List<BattleTankSelectItemScript> mTankItemObjList = new List<BattleTankSelectItemScript>();
    List<TankItemInfo> mOwnTankList = new List<TankItemInfo>();

    void OnDestroy()
    {
        // Unsubscribes the handler only when an event manager instance exists, so the destroyed
        // panel is not left subscribed.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((ushort)(int)GlobalEventDef.EVENT_ERRORCODE, HandleErrorCodeEvent);
        }

        for (int i = 0; i < mSptFail.Length; ++i)
            mSptFail[i] = null;
        mSptFail = null;
        mRemain = null;
        mNowRomDes = null;
        mAward = null;
        for (int i = 0; i < mPlayers.Length; ++i)
            mPlayers[i] = null;
        mPlayers = null;

        mSelectPanel = null;
        mSelectGrid = null;
        mTankSelectPfb = null;
        mInvite = null;
        mInvite = null;
        mSearch = null;

        mBtn = null;
        mBtnDes = null;
    }

    void Start()
    {
        InvokeRepeating("reqData", 0, 5f);
        InvokeRepeating("subTime", 0, 1f);

        // This subscription is removed again in OnDestroy.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((ushort)(int)GlobalEventDef.EVENT_ERRORCODE, HandleErrorCodeEvent);
    }

    public void SetDisplay(CMD_CHAMPIONSHIP_CLICK_ATTEND_SC data)
    {
        mData = data;
		// All fail markers are hidden first, then the first iFailTimes are shown; for example,
		// three sprites with iFailTimes 2 light the first two.
		for(int i=0;i<mSptFail.Length;++i)
			mSptFail[i].gameObject.SetActive(false);

		for(int i=0;i<mData.iFailTimes ;++i)
			mSptFail[i].gameObject.SetActive(true);
        mRemain.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KET_CHAM_ONBATTLE_NOWREMAINDES), mData.iRemaindTeam);
        mNowRomDes.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KET_CHAM_ONBATTLE_RANKDES), mData.iCurRank, mData.iScore);

        ChampionshipItem item = LMMonoSignleton<ChampionshipFactory>.GetInstance().GetChampionshipItem(mData.iId);
        // The reward is looked up by the championship's size id and the current rank, and a
        // missing entry hides the reward widget.
        ChampionshipAwardItem awardItem = LMMonoSignleton<ChampionshipFactory>.GetInstance().GetChampionshipAwardItem(item.mSizeID, mData.iCurRank);
        if (awardItem == null)
        {
            mAward.gameObject.SetActive(false);
        }
        else
        {
            mAward.gameObject.SetActive(true);
            mAward.SetDisplay(awardItem.mAward);
        }

        // Slot 0 always shows the leader, and the loop fills slots 1 onward with the other actors
        // in list order. For example, list [A, L, B] with leader L gives L, A, B.
        mPlayers[0].SetDisplay(mData.szActorList[indexOfLeader(mData.strLeaderUUID)], true);
        for (int i = 0, d = 1; i < mData.szActorList.Count; ++i)
        {
            if (!mData.szActorList[i].strActorUUID.Equals(mData.strLeaderUUID))
            {
                mPlayers[d].SetDisplay(mData.szActorList[i], false);
                ++d;
            }
        }

        SetSelectTank();
        setBtnDes();
    }

    /// <summary>
    /// Linear search of the actor list for the given UUID; returns its index, or -1 when it is
    /// absent.
    /// </summary>
    int indexOfLeader(string uuid)
    {
        for (int i = 0; i < mData.szActorList.Count; ++i)
        {
            if (mData.szActorList[i].strActorUUID.Equals(uuid))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Rebuilds the tank picker from the player's owned tanks and highlights the tank the local
    /// player has in the snapshot. It makes that tank current and scrolls so it is visible, then
    /// sets the invite, search and start button state.
    /// </summary>
    void SetSelectTank()
    {
        // Shifts the grid so its first cell sits flush with the panel's left edge. With a 600-wide
        // view and 100-wide items, x = -(600 - 100) / 2 = -250.
        mSelectGrid.transform.localPosition = new Vector3(-(mSelectPanel.GetViewSize().x - mTankSelectPfb.GetComponent<UIWidget>().localSize.x) / 2, mSelectGrid.transform.localPosition.y, 0);
        // Destroy only takes effect at the end of the frame, so detaching each child is what
        // lowers childCount and lets this loop, which never advances i, finish.
        for (int i = 0; i < mSelectGrid.transform.childCount; )
        {
            GameObject child = mSelectGrid.transform.GetChild(i).gameObject;
            child.transform.parent = null;
            GameObject.Destroy(child);
        }
        for (int i = 0; i < mSelectGrid.transform.childCount; )
        {
            GameObject child = mSelectGrid.GetChild(i).gameObject;
            child.transform.parent = null;
            GameObject.Destroy(child);
        }
        mTankItemObjList.Clear();
        // A null list is treated as no owned tanks, which leaves the picker empty.
        mOwnTankList = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().GetTankItemInfoList(Type_Card.Type_Card_None);
        if (mOwnTankList == null)
        {
            mOwnTankList = new List<TankItemInfo>();
        }
        if (mOwnTankList.Count > 0)
        {
            int selectIndex = 0;
            for (int i = 0; i < mOwnTankList.Count; ++i)
            {
                GameObject copyTankObj = NGUITools.AddChild(mSelectGrid.gameObject, mTankSelectPfb);
                mTankItemObjList.Add(copyTankObj.GetComponent<BattleTankSelectItemScript>());
                copyTankObj.GetComponent<BattleTankSelectItemScript>().SetDisplay(mOwnTankList[i].mTankID, OnTankClick);
                // The selected tank is the one in the local player's actor entry; a match also
                // becomes TankSystem's current tank.
                int tankID = GetActorByUUID(PlayerPrefs.GetString("UserUUID", string.Empty)).iTankId;
                if (tankID == mOwnTankList[i].mTankID)
                {
                    selectIndex = i;
                    copyTankObj.GetComponent<BattleTankSelectItemScript>().SetHighlight(true);
                    LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SetCurrentTankID(tankID);
                }
                else
                {
                    copyTankObj.GetComponent<BattleTankSelectItemScript>().SetHighlight(false);
                }
            }
            mSelectGrid.Reposition();

            // Number of whole cells the view can show; for example, a 600-wide view with 120-wide
            // cells gives 5.
            int showCount = Mathf.FloorToInt(mSelectPanel.GetViewSize().x / mSelectGrid.cellWidth);
            // When every tank fits, the panel and the clip offset move by opposite amounts, so the
            // row is centred while the visible region stays put. For example, 3 tanks from x -250
            // with 120-wide cells span -250 to -10, so moveLen = 250 - 120 = 130 puts their centre
            // at 0.
            if (showCount >= mOwnTankList.Count)
            {
                float moveLen = -mSelectGrid.transform.localPosition.x - (mOwnTankList.Count - 1) * mSelectGrid.cellWidth / 2;
                mSelectPanel.transform.localPosition = new Vector3(moveLen, mSelectPanel.transform.localPosition.y, 0);
                mSelectPanel.clipOffset = new Vector2(-moveLen, 0);
            }
            else
            {
                // A selection within the first showCount cells is already visible, so scrolling
                // resets to the start.
                if (selectIndex < showCount)
                {
                    mSelectPanel.transform.localPosition = new Vector3(0, mSelectPanel.transform.localPosition.y, 0);
                    mSelectPanel.clipOffset = Vector2.zero;
                }
                else
                {
                    // Otherwise the selected cell's right edge is aligned with the view's right
                    // edge. For example, index 7, cell 120, grid x -250, view 600 and item 100
                    // give 840 - 250 - 300 + 50 = 340.
                    float moveLen = mSelectGrid.cellWidth * selectIndex + mSelectGrid.transform.localPosition.x - mSelectPanel.GetViewSize().x / 2
                            + mTankSelectPfb.GetComponent<UIWidget>().localSize.x / 2;
                    mSelectPanel.transform.localPosition = new Vector3(-moveLen, mSelectPanel.transform.localPosition.y, 0);
                    mSelectPanel.clipOffset = new Vector2(moveLen, 0);
                }
            }
        }

        // Only the leader sees the invite button.
        if (PlayerPrefs.GetString("UserUUID", string.Empty).Equals(mData.strLeaderUUID))
        {
            mInvite.gameObject.SetActive(true);
        }
        else
        {
            mInvite.gameObject.SetActive(false);
        }

        // In the prepare state the start button replaces the search indicator, and it is clickable
        // (collider on, Normal state) only for the leader. Outside it the search indicator shows
        // and the button is hidden.
        if (mData.bPrepare)
        {
            mSearch.gameObject.SetActive(false);
            mBtn.gameObject.SetActive(true);

            if (PlayerPrefs.GetString("UserUUID", string.Empty).Equals(mData.strLeaderUUID))
            {
                mBtn.GetComponent<BoxCollider>().enabled = true;
                mBtn.SetState(UIButtonColor.State.Normal, true);
            }
            else
            {
                mBtn.GetComponent<BoxCollider>().enabled = false;
                mBtn.SetState(UIButtonColor.State.Disabled, true);
            }
        }
        else
        {
            mSearch.gameObject.SetActive(true);
            mBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Counts the remaining seconds down by one per call, stopping at zero, then refreshes the
    /// button label.
    /// </summary>
    void subTime()
    {
        if (mData != null && mData.iRemaindSec > 0)
            mData.iRemaindSec--;

        setBtnDes();
    }


    /// <summary>
    /// Asks the server to switch this team's tank in this match to id; the highlight is not changed
    /// here.
    /// </summary>
    void OnTankClick(int id)
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_CHG_TANK;
        msg.csChampionshipChgTank = new CMD_CHAMPIONSHIP_CHG_TANK_CS();

        msg.csChampionshipChgTank.strMatchId = mData.strMatchId;
        msg.csChampionshipChgTank.strTeamId = mData.strTeamId;
        msg.csChampionshipChgTank.iTankId = id;
        PBNetworkWrapper.SendData(msg);
    }


    /// <summary>
    /// Sends the call request with no payload and immediately shows a tip.
    /// </summary>
    public void OnCall()
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_CALL;
        PBNetworkWrapper.SendData(msg);

        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_CALLTIPDES));
    }


    /// <summary>
    /// A countdown from 0 to 99 seconds is appended in brackets, so 12 gives the start text
    /// followed by "(12)". Any other value, such as 120 or -1, shows the start text alone.
    /// </summary>
    void setBtnDes()
    {
        if (mData.iRemaindSec >= 0 && mData.iRemaindSec <= 99)
        {
            mBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMONBATTLE_STARTGAME) +
                "(" + mData.iRemaindSec + ")";
        }
        else
        {
            mBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMONBATTLE_STARTGAME);
        }
    }

    /// <summary>
    /// Returns the actor with the given UUID from the snapshot, or null when there is no snapshot
    /// or no match.
    /// </summary>
    FightActor GetActorByUUID(string uuid)
    {
        if (mData == null)
        {
            return null;
        }
        for (int i = 0; i < mData.szActorList.Count; ++i)
        {
            if (mData.szActorList[i].strActorUUID.Equals(uuid))
            {
                return mData.szActorList[i];
            }
        }
        return null;
    }

    public void OnStartGame()
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_CLICK_START;
        PBNetworkWrapper.SendData(msg);
    }



    /// <summary>
    /// Polled every 5 seconds from Start; the request carries an empty body.
    /// </summary>
    void reqData()
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_CLICK_ATTEND;
        msg.csChampionshipClickAttend = new CMD_CHAMPIONSHIP_CLICK_ATTEND_CS();

        PBNetworkWrapper.SendData(msg);
    }

    /// <summary>
    /// A championship game-over or weed-out error clears the whole UI root cache; other codes are
    /// ignored.
    /// </summary>
    void HandleErrorCodeEvent(int iEventID, object args)
    {
        EventArgs_ErrorCode code = (EventArgs_ErrorCode)args;
        if (code.code == ErrorCode.en_ErrorCode_Chamapionship_GameOver
            || code.code == ErrorCode.en_ErrorCode_WeedOut)
        {
            LMMonoSignleton<UIRootCacheManager>.GetInstance().Clear();
        }
    }
}
