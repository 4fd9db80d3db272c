/*
 * Drives the detail panel for one selected battle column. Open stores a WildModelInfo, fills the
 * name and description from the matching game entry, lays out up to three resource progress bars,
 * and picks button visibility and panel widths from the mode ID and isFriendBattle. When a reset
 * time is given, Open also starts a countdown that ticks once per second. When the countdown runs
 * out, it asks the PlayerSystem for fresh column data and stops. The click handlers build
 * CMD_CREATE_ROOM requests from the stored mInfo, so Open has to run first. Start and OnDestroy
 * switch the main camera blur on and off for the panel's lifetime.
 */
using GSProto;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("Scripts/WildApp/WildBattleInfoScript")]
public class WildBattleInfoScript : MonoBehaviour
{
    public UILabel mLabelMapName;
    public UILabel mLabelModelName;
    public UILabel mLabelDes;
    public GameObject mCreateRoomObj;
    public GameObject mDiymapObj;
    public GameObject mFightObj;
    public UISprite mDiymapInfoObj;
    /// <summary>
    /// Set from the inspector. It changes which mode IDs show the create-room button and which
    /// width pair Open applies.
    /// </summary>
    public bool isFriendBattle = false;
    public TweenScale HitSprite;
    public GameObject mLine;

    bool bIsTeam = false;
    /// <summary>
    /// Looked up on the first OnClickBattle that needs it, reused by later clicks, and cleared in
    /// OnDestroy.
    /// </summary>
    PlayerSystem playerSys;
    /// <summary>
    /// The column last passed to Open. Every click handler and TankCountOk read its iCurModID,
    /// bIsOpen or iCurColumnID.
    /// </summary>
    WildModelInfo mInfo;
    public UIProgressBar mGoldProgressBar;
    public UILabel mLabelTimeDsc;
    public UILabel mLabelGoldDes;
    public UIProgressBar mSteelProgressBar;
    public UILabel mLabelSteelDes;
    public UIProgressBar mEnergyProgressBar;
    public UILabel mLabelEnergyDes;

    public UIGrid mGrid;
    /// <summary>
    /// Seconds left on the countdown shown in mLabelTimeDsc. Each DscTime call displays it and then
    /// lowers it by one.
    /// </summary>
    int mDscTime = 0;

    /// <summary>
    /// Caps copied from the game entry in Open. A cap of zero or less hides that resource's bar and
    /// leaves its label untouched.
    /// </summary>
    int mGoldLimit;
    int mSteelLimit;
    int mEnergyLimit;

    // Use this for initialization
    void Start()
    {
        // Blurs the main camera while the panel exists. OnDestroy sends the matching event with
        // mBlur false.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_MAIN_CAMERA_BLUR, new EventArgs_Blur_Up() { mBlur = true });
    }

    public void DisplayInfo(WildModelInfo info)
    {
    }

    /// <summary>
    /// Refreshes every widget from info and keeps it in mInfo. A null info is stored, but the
    /// widgets and any running countdown are left as they were.
    /// </summary>
    public void Open(WildModelInfo info)
    {
        mInfo = info;
        if (info != null)
        {
            // The entry is looked up by column ID, not mode ID. If no entry is found, the labels,
            // limits and bars keep their previous contents, but the mode-based layout below still
            // runs.
            FenbeNex.GameEntryItem item = LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(info.iCurColumnID);
            if (item != null)
            {
                mLabelModelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mModeNameID);
                mLabelDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mModeDesID);
            }
            if(item != null)
            {
                mGoldLimit = item.mGoldLimit;
                mSteelLimit = item.mIronLimit;
                mEnergyLimit = item.mSourceLimit;
                // Bars are laid out right to left. Energy always sits at x 0, iron moves 158 left
                // if energy is visible, and gold moves 158 left for each visible bar after it.
                // Example: all three limits positive gives gold -316, iron -158, energy 0. Only
                // gold and energy visible gives gold -158 and energy 0.
                float goldposx = 0;
                float ironposx = 0;

                if (mGoldLimit > 0)
                {
                    // The float casts make this a fractional value, e.g. 300 gold of a 1200 limit
                    // gives 0.25. The limit check above keeps the divisor non-zero.
                    mGoldProgressBar.value = (float)mInfo.iCurGold / (float)mGoldLimit;
                    mLabelGoldDes.text = mInfo.iCurGold + "/" + mGoldLimit;
                }

                if (mSteelLimit > 0)
                {
                    mSteelProgressBar.value = (float)mInfo.iCurIron / (float)mSteelLimit;
                    mLabelSteelDes.text = mInfo.iCurIron + "/" + mSteelLimit;
                    goldposx -= 158;
                }

                if (mEnergyLimit > 0)
                {
                    mEnergyProgressBar.value = (float)mInfo.iCurEnergy / (float)mEnergyLimit;
                    mLabelEnergyDes.text = mInfo.iCurEnergy + "/" + mEnergyLimit;
                    goldposx -= 158;
                    ironposx -= 158;
                }
                mGoldProgressBar.transform.localPosition = new Vector2(goldposx, 0);
                mSteelProgressBar.transform.localPosition = new Vector2(ironposx, 0);
                mEnergyProgressBar.transform.localPosition = new Vector2(0, 0);
                
                // Bars with a non-positive limit are hidden, which is why they add no offset in
                // the layout above.
                mGoldProgressBar.gameObject.SetActive(mGoldLimit > 0);
                mSteelProgressBar.gameObject.SetActive(mSteelLimit > 0);
                mEnergyProgressBar.gameObject.SetActive(mEnergyLimit > 0);
            }
            // Mode IDs 1, 5 and 8 always show the create-room button. Modes 4, 7, 9 and 10 show it
            // only when isFriendBattle is set. Mode 9 is switched on again below in either case.
            bool bIsCreateRoom = (mInfo.iCurModID == 1) ||
                   (mInfo.iCurModID == 5) ||
                   (isFriendBattle && mInfo.iCurModID == 10) ||
                   (isFriendBattle && mInfo.iCurModID == 9) ||
                   (mInfo.iCurModID == 8) ||
                   (isFriendBattle && mInfo.iCurModID == 4) ||
                   (isFriendBattle && mInfo.iCurModID == 7);

            mCreateRoomObj.SetActive(bIsCreateRoom);
            // The line and fight objects are always hidden by Open. No code in this class turns
            // them back on.
            mLine.SetActive(false);
            mFightObj.SetActive(false);
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            // Mode 9 shows the create-room button on both panels, and while the GuideBattleDefense
            // guide step is active it also shows HitSprite.
            if (mInfo.iCurModID == 9)
            {
                mDiymapObj.SetActive(false);
                if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefense))
                {
                    HitSprite.gameObject.SetActive(true);
                }
                mCreateRoomObj.SetActive(true);
                if (!isFriendBattle)
                {
                    // Each width pair sets the description background and the label inside it. The
                    // regular panel uses 700/680 and the friend panel 882/870.
                    mDiymapInfoObj.width = 700;
                    mLabelDes.width = 680;
                }
                else
                {
                    mDiymapInfoObj.width = 882;
                    mLabelDes.width = 870;
                }
            }
            else
            {
                mDiymapObj.SetActive(false);
                mFightObj.SetActive(false);
                // Modes 4 and 7 get a wider regular panel (892 background, 840 label) than the
                // other modes. On the friend panel every mode uses 882/870.
                if (mInfo.iCurModID == 4 ||
                    mInfo.iCurModID == 7)
                {
                    if (!isFriendBattle)
                    {
                        mDiymapInfoObj.width = 892;
                        mLabelDes.width = 840;
                    }
                    else
                    {
                        mDiymapInfoObj.width = 882;
                        mLabelDes.width = 870;
                    }
                }
                else
                {
                    if (!isFriendBattle)
                    {
                        mDiymapInfoObj.width = 700;
                        mLabelDes.width = 680;
                    }
                    else
                    {
                        mDiymapInfoObj.width = 882;
                        mLabelDes.width = 870;
                    }
                }

            }
            // A reset time of 0 hides the countdown label. Any other value shows the label and
            // restarts the countdown from that value.
            if (info.iCurDscTime == 0)
            {
                mLabelTimeDsc.gameObject.SetActive(false);
            }
            else
            {
                mLabelTimeDsc.gameObject.SetActive(true);
                // Cancels a countdown started by an earlier Open, so reopening with another column
                // doesn't leave two repeating calls lowering mDscTime.
                CancelInvoke();
                mDscTime = info.iCurDscTime;
                // The first DscTime call runs at once, and the rest follow every second.
                InvokeRepeating("DscTime", 0, 1);
            }
        }
    }

    /// <summary>
    /// Shows mDscTime formatted by GameTool, then lowers it. Zero is still displayed, so a start of
    /// 3 shows 3, 2, 1, 0. On the fifth call mDscTime is -1, so this method requests fresh column
    /// data and stops repeating.
    /// </summary>
    void DscTime()
    {
        if (mDscTime >= 0)
        {
            mLabelTimeDsc.text = LMMonoSignleton<GameTool>.GetInstance().GetDscTimeBySecond(mDscTime);
            mDscTime--;
        }
        else
        {
            // Without an actor no request is sent, but the repetition is still cancelled.
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor != null)
            {
                var playersys = actor.GetSubSystem<PlayerSystem>();
                playersys.SendBattleColumnRequest();
            }
            CancelInvoke();
        }
    }
    /// <summary>
    /// Opens tank selection only when enough tanks are owned for the current column. Otherwise it
    /// shows a three-second warning tip.
    /// </summary>
    public void OnClickInitialskill()
    {
        if (TankCountOk())
        {
            LMMonoSignleton<UISelectTankSgl>.GetInstance().Open();
        }
        else
        {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_23), null, 3.0f, TipsType.Warn);
        }
    }
    /// <summary>
    /// Counts the owned entries (mIsGet) in the Type_Card_None tank list and compares the count
    /// with the mOpenNum of mInfo's game entry. An equal count passes, so 5 owned against mOpenNum
    /// 5 is true and 4 is false. Open must have run first, since this reads mInfo.iCurColumnID.
    /// </summary>
    bool TankCountOk()
    {
        int mTankCount = 0;
        List<TankItemInfo> list = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().GetTankItemInfoList(Type_Card.Type_Card_None);
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].mIsGet == true)
            {
                mTankCount++;
            }
        }
        if (mTankCount >= LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(mInfo.iCurColumnID).mOpenNum)
        {
            return true;
        }
        else
        {
            return false;
        }

    }
    /// <summary>
    /// Only modes 9 and 10 load the map-editing scene, each with its own eMapMode. Other modes and
    /// a null mInfo do nothing.
    /// </summary>
    public void OnClickDiyMap()
    {
        if (mInfo != null)
        {
            if (mInfo.iCurModID == 9)
            {
                LMMonoSignleton<LoginManager>.GetInstance().LoadDiyMapScene(eMapMode.eMM_DiyChampionship);
            }
            else if (mInfo.iCurModID == 10)
            {
                LMMonoSignleton<LoginManager>.GetInstance().LoadDiyMapScene(eMapMode.eBMD_Commander);
            }
        }
    }
    /// <summary>
    /// Sends a create-room request for a player room with the Softing third type. Each listed mode
    /// gets its own rule and second type: 2 for modes 4 and 6, and 3 for modes 1, 5, 7, 8 and 10.
    /// Any other mode ID matches no branch, so the rule and second type are not assigned.
    /// </summary>
    public void OnClickPractice()
    {
        CSMessage req = new CSMessage();
        req.iCmd = (int)GAMECMD.CMD_CREATE_ROOM;
        req.createRoom = new CMD_CREATE_ROOM_CS();
        if (mInfo.iCurModID == 1)
        {
            req.createRoom.iRule = 1;
            req.createRoom.iGameSecondType = 3;
        }
        else if (mInfo.iCurModID == 4)
        {
            req.createRoom.iRule = 4;
            req.createRoom.iGameSecondType = 2;
        }
        else if (mInfo.iCurModID == 5)
        {
            req.createRoom.iRule = 5;
            req.createRoom.iGameSecondType = 3;
        }
        else if (mInfo.iCurModID == 10)
        {
            req.createRoom.iRule = 10;
            req.createRoom.iGameSecondType = 3;
        }
        else if (mInfo.iCurModID == 6)
        {
            req.createRoom.iRule = 6;
            req.createRoom.iGameSecondType = 2;
        }
        else if (mInfo.iCurModID == 7)
        {
            req.createRoom.iRule = 7;
            req.createRoom.iGameSecondType = 3;
        }
        else if (mInfo.iCurModID == 8)
        {
            req.createRoom.iRule = 8;
            req.createRoom.iGameSecondType = 3;
        }
        req.createRoom.iRoomType = (int)RoomType.RoomType_PlayerRoom;
        req.createRoom.iGameThirdType = (int)enRoomGameThirdType.enRoomGameThirdType_Softing;
        PBNetworkWrapper.SendData(req);
    }
    /// <summary>
    /// Sends a create-room request with second type 0 and the Softing third type, but only when the
    /// column's state is TypeModeState_Normal. Any other state makes the click do nothing.
    /// </summary>
    public void OnClickBattle()
    {
        if (mInfo.bIsOpen == TypeModeState.TypeModeState_Normal)
        {
            CSMessage req = new CSMessage();

            req.iCmd = (int)GAMECMD.CMD_CREATE_ROOM;
            req.createRoom = new CMD_CREATE_ROOM_CS();
            if (mInfo.iCurModID == 1)
            {
                req.createRoom.iRule = 1;
            }
            else if (mInfo.iCurModID == 4)
            {
                req.createRoom.iRule = 4;
            }
            else if (mInfo.iCurModID == 5)
            {
                req.createRoom.iRule = 5;
            }
            else if (mInfo.iCurModID == 6)
            {
                req.createRoom.iRule = 6;
            }
            else if (mInfo.iCurModID == 7)
            {
                req.createRoom.iRule = 7;
            }
            else if (mInfo.iCurModID == 8)
            {
                req.createRoom.iRule = 8;
            }
            else if (mInfo.iCurModID == 9)
            {
                req.createRoom.iRule = 9;
            }
            else if (mInfo.iCurModID == 10)
            {
                // Mode 10 also needs enough tanks and a map edited for the commander rule. Failing
                // either check shows its own warning tip and returns before anything is sent.
                if(TankCountOk() == true)
                {
                    if (playerSys == null)
                    {
                        playerSys = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<PlayerSystem>();
                    }
                    if (playerSys.IsEditMap(GSProto.RoomGameRule.enRoomGameRule_Commander))
                    {
                        req.createRoom.iRule = 10;
                    }
                    else
                    {
                        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_10), null, 3.0f, TipsType.Warn);
                        return;
                    }
                }
                else
                {
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_23), null, 3.0f, TipsType.Warn);
                    return;
                }
            }
            req.createRoom.iGameSecondType = 0;
            // During the GuideBattleDefense guide on mode 9, or the GuideBattleOil guide on mode
            // 1, the room type is 1 instead of RoomType_PlayerRoom.
            if ((mInfo.iCurModID == 9 &&
                 LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefense) == true)
                || (mInfo.iCurModID == 1 &&
                    LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleOil) == true))
            {
                req.createRoom.iRoomType = 1;
            }
            else
            {
                req.createRoom.iRoomType = (int)RoomType.RoomType_PlayerRoom;
            }
            req.createRoom.iGameThirdType = (int)enRoomGameThirdType.enRoomGameThirdType_Softing;

            PBNetworkWrapper.SendData(req);
            // Stops any playing voice only after the request has been sent, so the early returns
            // above leave it playing.
            LMMonoSignleton<LMAudioSgl>.GetInstance().StopPlayVoice();
        }
    }

    /// <summary>
    /// While the GuideBattleCommanderTower guide is active, clicks on mode 9 are ignored before any
    /// state check.
    /// </summary>
    public void OnClickCreateRoom()
    {
        if(mInfo.iCurModID == 9 &&
                 LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommanderTower) == true)
        {
            return;
        }
        // Follows the same flow as OnClickBattle, but uses third type No and always a player room.
        // Mode 10 checks only the tank count, not the edited map. Mode 7 has no branch here, so
        // its rule is not assigned.
        if (mInfo.bIsOpen == TypeModeState.TypeModeState_Normal)
        {
            CSMessage req = new CSMessage();
            req.iCmd = (int)GAMECMD.CMD_CREATE_ROOM;
            req.createRoom = new CMD_CREATE_ROOM_CS();

            if (mInfo.iCurModID == 1)
            {
                req.createRoom.iRule = 1;
            }
            else if (mInfo.iCurModID == 4)
            {
                req.createRoom.iRule = 4;
            }
            else if (mInfo.iCurModID == 5)
            {
                req.createRoom.iRule = 5;
            }
            else if (mInfo.iCurModID == 6)
            {
                req.createRoom.iRule = 6;
            }
            else if (mInfo.iCurModID == 8)
            {
                req.createRoom.iRule = 8;
            }
            else if (mInfo.iCurModID == 9)
            {
                req.createRoom.iRule = 9;
            }
            else if (mInfo.iCurModID == 10)
            {
                if(TankCountOk() == true)
                {
                    req.createRoom.iRule = 10;
                }
                else
                {
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_23), null, 3.0f, TipsType.Warn);
                    return;
                }
            }
            req.createRoom.iGameSecondType = 0;

            req.createRoom.iRoomType = (int)RoomType.RoomType_PlayerRoom;
            req.createRoom.iGameThirdType = (int)enRoomGameThirdType.enRoomGameThirdType_No;
            PBNetworkWrapper.SendData(req);
            LMMonoSignleton<LMAudioSgl>.GetInstance().StopPlayVoice();
        }
    }

    /// <summary>
    /// Builds the friend-battle request with room type 1 and third type No. Unlike the other
    /// handlers, it does nothing when mInfo is null. Mode 10 requires both enough tanks and an
    /// edited commander map, as in OnClickBattle.
    /// </summary>
    public void OnFriendShipClick()
    {
        if (mInfo != null && mInfo.bIsOpen == TypeModeState.TypeModeState_Normal)
        {
            CSMessage req = new CSMessage();
            req.iCmd = (int)GAMECMD.CMD_CREATE_ROOM;
            req.createRoom = new CMD_CREATE_ROOM_CS();

            if (mInfo.iCurModID == 1)
            {
                req.createRoom.iGameSecondType = 3;
                req.createRoom.iRule = 1;
            }
            else if (mInfo.iCurModID == 4)
            {
                req.createRoom.iGameSecondType = 2;
                req.createRoom.iRule = 4;
            }
            else if (mInfo.iCurModID == 5)
            {
                req.createRoom.iGameSecondType = 3;
                req.createRoom.iRule = 5;
            }
            else if (mInfo.iCurModID == 6)
            {
                req.createRoom.iGameSecondType = 2;
                req.createRoom.iRule = 6;
            }
            else if (mInfo.iCurModID == 7)
            {
                req.createRoom.iGameSecondType = 3;
                req.createRoom.iRule = 7;
            }
            else if (mInfo.iCurModID == 8)
            {
                req.createRoom.iGameSecondType = 3;
                req.createRoom.iRule = 8;
            }
            else if (mInfo.iCurModID == 10)
            {
                Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                if (TankCountOk() == true)
                {
                    if (actor.GetSubSystem<PlayerSystem>().IsEditMap(GSProto.RoomGameRule.enRoomGameRule_Commander))
                    {
                        req.createRoom.iGameSecondType = 2;
                        req.createRoom.iRule = 10;
                    }
                    else
                    {
                        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_10), null, 3.0f, TipsType.Warn);
                        return;
                    }
                }
                else
                {
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHELL_NAME_23), null, 3.0f, TipsType.Warn);
                    return;
                }
            }
            else if (mInfo.iCurModID == 9)
            {
                req.createRoom.iGameSecondType = 3;
                req.createRoom.iRule = 9;
            }

            req.createRoom.iRoomType = 1;
            req.createRoom.iGameThirdType = (int)enRoomGameThirdType.enRoomGameThirdType_No;
            PBNetworkWrapper.SendData(req);
        }
    }

    /// <summary>
    /// Undoes the camera blur requested in Start, then drops the widget and data references held by
    /// this panel.
    /// </summary>
    void OnDestroy()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_MAIN_CAMERA_BLUR, new EventArgs_Blur_Up() { mBlur = false });

        playerSys = null;
        mLabelMapName = null;
        mLabelModelName = null;
        mLabelDes = null;
        mInfo = null;
        mCreateRoomObj = null;
        mDiymapObj = null;
        mDiymapInfoObj = null;
        HitSprite = null;
        mFightObj = null;
        mLine = null;

        mGoldProgressBar = null;
        mLabelGoldDes = null;
        mSteelProgressBar = null;
        mLabelSteelDes = null;
        mEnergyProgressBar = null;
        mLabelEnergyDes = null;
        mLabelTimeDsc = null;
    }
}
