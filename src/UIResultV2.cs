/*
 * Fills in the end-of-match result screen from a GSProto.CMD_GAME_FINISH_SC message and handles
 * the buttons on it. Open must be called first: it stores the message in mData and seeds the
 * per-player like and friend-request maps. It then sets the header, the score or rank block and
 * the level-up preview according to the game rule, calls RefreshList, and schedules TrySegUp two
 * seconds later. RefreshList redraws the player list for the tab in mIndex, which BtnLeftClick and
 * BtnRightClick switch between the local side and the other side. In championship matches a
 * once-per-second SubTime countdown calls ChamContinue by itself at zero, and every leaving path
 * clears TankActorManager and loads the UILogin scene.
 */
using System.Collections.Generic;
using System.Text;

using UnityEngine;
using UnityEngine.SceneManagement;

public class UIResultV2 : MonoBehaviour
{
    // 胜利胜利侧翼
    public UISprite mWingLeft;
    public UISprite mWingRight;
    // 画框下面显示战斗结果
    public UILabel mLblResult;
    // 画框下面的排名
    public GameObject mObjRanking;
    /// <summary>
    /// The rank reads as three labels side by side: localized left text, then the iRank number,
    /// then localized right text.
    /// </summary>
    public UILabel mRankingLeft;
    public UILabel mRankingNum;
    public UILabel mRankingRight;
    // 画框下面的队伍分数
    public GameObject mTeamPoint;
    /// <summary>
    /// In OnePKOne this label gets the local player's kill count, and in Team and BossFight the
    /// local side's score, with the blue label getting the opponent's; only in Championship do the
    /// two labels hold the raw red and blue scores.
    /// </summary>
    public UILabel mTeamPointRed;
    public UILabel mTeamPointBlue;
    // 玩家分数,钱,连杀
    public UILabel mMyPoint;
    public UILabel mMyMoney;
    /// <summary>
    /// Holds the streak text from UIKill.GetKillContent followed by " +" and the extra gold, or is
    /// empty when iExternGold is zero or less.
    /// </summary>
    public UILabel mMultiKill;
    // 左侧队伍颜色框
    public UISprite mColorBoard;
    // 左侧队伍按钮控制左侧所有人的显示
    public UIButton mMyTeamBtn;
    /// <summary>
    /// RefreshList colours this white when its tab is selected and a light blue of (141, 182, 237)
    /// out of 255 when not; the other team label always gets the opposite colour.
    /// </summary>
    public UILabel mMyTeamBtnDes;
    public UIButton mOtherTeamBtn;
    public UILabel mOtherTeamBtnDes;
    // 1v1显示
    public GameObject mOneVSOne;
    /// <summary>
    /// In OnePKOne, RefreshList puts the local player in this slot and the opponent in mOneVSOneP2,
    /// whatever order memberList has.
    /// </summary>
    public UIResultItem mOneVSOneP1;
    public UIResultItem mOneVSOneP2;
    // 多人显示
    public GameObject mObjMultiPlayer;
    /// <summary>
    /// Slots are filled from index 0 and the unused tail is hidden, then the container is shifted
    /// right by 102 units per unused slot; in team rules the array needs at least as many slots as
    /// either side has players.
    /// </summary>
    public UIResultItem[] mMultiPlayers;
    // 再来一局 战役继续  返回
    public UIButton mMoreBtn;
    public UIButton mChamContinueBtn;
    /// <summary>
    /// Shows the localized continue text with the remaining count in brackets, written by Open and
    /// again on each SubTime tick.
    /// </summary>
    public UILabel mChamContinueBtnDes;
    public UIButton mBackBtn;
    // 分享
    public UIButton mShareBtn;
    // 战斗级阶段信息
    public UISprite mSptUpLevel;
    /// <summary>
    /// Text comes from KEY_RESULTV2_LEVELDES with the predicted level filled in as its format
    /// argument.
    /// </summary>
    public UILabel mLblUpLevel;
    public UILabel mLblUpExp;
    // 奖励显示 / 机器人局无奖励提示
    public GameObject mAwardsGos;
    public GameObject mRobotNoAward;

    /// <summary>
    /// Set by Open; RefreshList, TrySegUp, OnShare and isMyFriend all read it, so none of them can
    /// run before Open.
    /// </summary>
    public GSProto.CMD_GAME_FINISH_SC mData = null;

    /// <summary>
    /// 0 lists players whose iSide equals result.iSelfSide and 1 lists all others; RefreshList also
    /// uses it to mark which team button is selected.
    /// </summary>
    public int mIndex = 0;

    // 本次比赛的玩家点赞情况key-uuid value-bool
    private Dictionary<string,bool> mZanDic = new Dictionary<string, bool>();
    // 本次比赛的玩家发送好友请求情况
    private Dictionary<string , bool> mIsSendFriendReqDic = new Dictionary<string, bool>();
    /// <summary>
    /// Base position of the multi-player container, captured in Open before the first RefreshList;
    /// each refresh offsets from this base, not from the current position, so switching tabs does
    /// not add up shifts.
    /// </summary>
    private Vector3 mObjMultiPlayerPos = Vector3.zero;


    // 战役继续倒数时间
    private int mChamRemainTime = 10;

    /// <summary>
    /// Drops this component's references to its UI objects and the result message when Unity
    /// destroys it, clearing each slot of mMultiPlayers before the array itself.
    /// </summary>
    void OnDestroy()
    {
        mWingLeft=null;
        mWingRight=null;
        mLblResult=null;
        mObjRanking=null;
        mRankingLeft=null;
        mRankingNum=null;
        mRankingRight=null;
        mTeamPoint=null;
        mTeamPointRed=null;
        mTeamPointBlue=null;
        mMyPoint=null;
        mMyMoney=null;
        mMultiKill=null;
        mColorBoard=null;
        mMyTeamBtn=null;
        mMyTeamBtnDes=null;
        mOtherTeamBtn=null;
        mOtherTeamBtnDes=null;
        mOneVSOne=null;
        mOneVSOneP1=null;
        mOneVSOneP2=null;
        mObjMultiPlayer=null;
        for(var i=0;i<mMultiPlayers.Length;i++)
        {
            mMultiPlayers[i]=null;
        }
        mMultiPlayers=null;
        mMoreBtn=null;
        mChamContinueBtn=null;
        mChamContinueBtnDes=null;
        mBackBtn=null;
        mShareBtn=null;
        mSptUpLevel=null;
        mLblUpLevel=null;
        mLblUpExp=null;
        mAwardsGos=null;
        mRobotNoAward=null;

        mData=null;
    }
    /// <summary>
    /// Builds the whole screen from one finish message. Each switch on iGameRule or iGameResult
    /// logs an error and leaves its widgets untouched for a value it does not list.
    /// </summary>
    public void Open(GSProto.CMD_GAME_FINISH_SC data)
    {
        mData = data;

        // Cancels any Invoke or InvokeRepeating still pending on this component, such as an
        // earlier countdown or TrySegUp, before new ones are scheduled below.
        CancelInvoke();

        // 游客奖励优化
        if (mData.result.bInAI == true)
        {
            // Matches with bInAI set hide the award group and show the no-award notice instead;
            // all other matches show the awards.
            mAwardsGos.SetActive(false);
            mRobotNoAward.SetActive(true);
        }
        else
        {
            mAwardsGos.SetActive(true);
            mRobotNoAward.SetActive(false);
        }
        if (data.result.iGameRule == (int)GSProto.RoomGameRule.enRoomGameRule_Championship)
        {
            // With a zero delay the first SubTime call comes almost at once and takes the count
            // from 10 to 9, so the text set below shows 10 only briefly, and ChamContinue runs on
            // the tenth call, about nine seconds later.
            InvokeRepeating("SubTime", 0f, 1f);

            mChamContinueBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RESULT_CONTINUEGAME) + "(" + mChamRemainTime + ")";
        }

        for (int iIndex = 0; iIndex < mData.memberList.Count; ++iIndex)
        {
            // Every member starts as not liked and with no friend request sent. Dictionary.Add
            // throws on a key already present, so memberList must not repeat a UUID, and since
            // neither map is cleared, a second Open on the same instance throws for members
            // already added.
            mZanDic.Add(mData.memberList[iIndex].strUUID, false);
        }
        for (int iIndex = 0; iIndex < mData.memberList.Count; ++iIndex)
        {
            mIsSendFriendReqDic.Add(mData.memberList[iIndex].strUUID, false);
        }
        // Captured before RefreshList moves the container, so the offsets always start from the
        // layout position.
        mObjMultiPlayerPos = mObjMultiPlayer.transform.localPosition;

        // 侧边
        switch ((GSProto.enGameResule)data.result.iGameResult)
        {
            // Win and Draw use the same wing sprite; Fail uses a different one.
            case GSProto.enGameResule.enGameResule_Win:
                {
                    mWingLeft.spriteName = "js_diban5";
                    mWingRight.spriteName = "js_diban5";
                    break;
                }
            case GSProto.enGameResule.enGameResule_Fail:
                {
                    mWingLeft.spriteName = "js_diban6";
                    mWingRight.spriteName = "js_diban6";
                    break;
                }
            case GSProto.enGameResule.enGameResule_Draw:
                {
                    mWingLeft.spriteName = "js_diban5";
                    mWingRight.spriteName = "js_diban5";
                    break;
                }
            default:
                {
                    Debug.LogError("未知类型");
                    break;
                }
        }

        // Team rules and OnePKOne title the frame with win, lose or draw text, while Misc, Survive
        // and StarFight use the generic result title and show a rank below it.
        switch ((GSProto.RoomGameRule)data.result.iGameRule)
        {
            case GSProto.RoomGameRule.enRoomGameRule_Team:
            case GSProto.RoomGameRule.enRoomGameRule_OnePKOne:
            case GSProto.RoomGameRule.enRoomGameRule_Championship:
            case GSProto.RoomGameRule.enRoomGameRule_Defense:
            case GSProto.RoomGameRule.enRoomGameRule_BossFight:
            case GSProto.RoomGameRule.enRoomGameRule_Soccer:
            case GSProto.RoomGameRule.enRoomGameRule_DIYChampionship:
            case GSProto.RoomGameRule.enRoomGameRule_Commander:
                {
                    switch ((GSProto.enGameResule)data.result.iGameResult)
                    {
                        case GSProto.enGameResule.enGameResule_Win:
                            {
                                mLblResult.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WIN);
                                break;
                            }
                        case GSProto.enGameResule.enGameResule_Fail:
                            {
                                mLblResult.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOSE);
                                break;
                            }
                        case GSProto.enGameResule.enGameResule_Draw:
                            {
                                mLblResult.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EVEN);
                                break;
                            }
                        default:
                            {
                                Debug.LogError("未知类型");
                                break;
                            }
                    }
                    break;
                }
            case GSProto.RoomGameRule.enRoomGameRule_Misc:
            case GSProto.RoomGameRule.enRoomGameRule_Survive:
            case GSProto.RoomGameRule.enRoomGameRule_StarFight:
                {
                    mLblResult.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RESULT_TITLE);
                    break;
                }
            default:
                {
                    Debug.LogError("未知类型");
                    break;
                }
        }

        switch ((GSProto.RoomGameRule)data.result.iGameRule)
        {
            case GSProto.RoomGameRule.enRoomGameRule_OnePKOne:
                {
                    mObjRanking.SetActive(false);
                    mTeamPoint.SetActive(true);

                    // The local player is found by comparing UUIDs with the "UserUUID" value in
                    // PlayerPrefs, and memberList needs at least two entries here. Example: if
                    // memberList[1] is the local player with 3 kills and memberList[0] has 5, red
                    // shows 3 and blue shows 5.
                    if (data.memberList[0].strUUID.Equals(PlayerPrefs.GetString("UserUUID")))
                    {
                        mTeamPointRed.text = data.memberList[0].iKillCount.ToString();
                        mTeamPointBlue.text = data.memberList[1].iKillCount.ToString();
                    }
                    else
                    {
                        mTeamPointRed.text = data.memberList[1].iKillCount.ToString();
                        mTeamPointBlue.text = data.memberList[0].iKillCount.ToString();
                    }
                    break;
                }
            case GSProto.RoomGameRule.enRoomGameRule_Team:
            case GSProto.RoomGameRule.enRoomGameRule_BossFight:
                {
                    mObjRanking.SetActive(false);
                    mTeamPoint.SetActive(true);

                    // For a blue-side local player the scores are swapped, so the red label holds
                    // the local side's score: with red at 4, blue at 7 and the player on blue, red
                    // shows 7 and blue shows 4.
                    if (TankActorManager.GetLocalPlayer().GetRoomSide() == GSProto.RoomSide.enRoomSide_Blue)
                    {
                        mTeamPointRed.text = data.result.iBlueScore.ToString();
                        mTeamPointBlue.text = data.result.iRedScore.ToString();
                    }
                    else
                    {
                        mTeamPointRed.text = data.result.iRedScore.ToString();
                        mTeamPointBlue.text = data.result.iBlueScore.ToString();
                    }
                    break;
                }
            case GSProto.RoomGameRule.enRoomGameRule_Misc:
            case GSProto.RoomGameRule.enRoomGameRule_Survive:
            case GSProto.RoomGameRule.enRoomGameRule_StarFight:
                {
                    mObjRanking.SetActive(true);
                    mTeamPoint.SetActive(false);

                    mRankingLeft.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RESULT_RANK_LEFT);
                    mRankingNum.text = data.result.iRank.ToString();
                    mRankingRight.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RESULT_RANK_RIGHT);
                    break;
                }
            // No swap here: the labels show the red and blue scores as they arrived.
            case GSProto.RoomGameRule.enRoomGameRule_Championship:
                {
                    mObjRanking.SetActive(false);
                    mTeamPoint.SetActive(true);
                    mTeamPointRed.text = data.result.iRedScore.ToString();
                    mTeamPointBlue.text = data.result.iBlueScore.ToString();
                    break;
                }
            default:
                {
                    Debug.LogError("未知类型");
                    break;
                }
        }

        // The team tab buttons and colour board show only for the rules in the second group;
        // free-for-all and one-on-one rules hide them, so the tabs cannot be switched there.
        switch ((GSProto.RoomGameRule)data.result.iGameRule)
        {
            case GSProto.RoomGameRule.enRoomGameRule_Misc:
            case GSProto.RoomGameRule.enRoomGameRule_OnePKOne:
            case GSProto.RoomGameRule.enRoomGameRule_Survive:
            case GSProto.RoomGameRule.enRoomGameRule_StarFight:
                {
                    // 左侧色块
                    mMyTeamBtn.gameObject.SetActive(false);
                    mOtherTeamBtn.gameObject.SetActive(false);
                    mColorBoard.gameObject.SetActive(false);
                    break;
                }
            case GSProto.RoomGameRule.enRoomGameRule_Team:
            case GSProto.RoomGameRule.enRoomGameRule_Championship:
            case GSProto.RoomGameRule.enRoomGameRule_Defense:
            case GSProto.RoomGameRule.enRoomGameRule_BossFight:
            case GSProto.RoomGameRule.enRoomGameRule_Soccer:
            case GSProto.RoomGameRule.enRoomGameRule_DIYChampionship:
            case GSProto.RoomGameRule.enRoomGameRule_Commander:
                {
                    // 左侧色块
                    mMyTeamBtn.gameObject.SetActive(true);
                    mOtherTeamBtn.gameObject.SetActive(true);
                    mColorBoard.gameObject.SetActive(true);
                    break;
                }
            default:
                {
                    Debug.LogError("未知类型");
                    break;
                }
        }

        // 升级情况
        int tmpPredictLevel = predictPlayerLevel(mData.result.iAddExp);
        // Shows the level-up marker only when the predicted level is above the current
        // mPlayerLevel of GameManager's actor.
        mSptUpLevel.gameObject.SetActive(tmpPredictLevel > LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mPlayerLevel);
        mLblUpLevel.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RESULTV2_LEVELDES), tmpPredictLevel);
        mLblUpExp.text = "" + mData.result.iAddExp;

        // 分数,钱
        mMyPoint.text = data.result.iCupCount.ToString();
        // The point label above gets iCupCount; this one gets the gold earned in iGetGold.
        mMyMoney.text = data.result.iGetGold.ToString();
        if (data.result.iExternGold > 0)
        {
            mMultiKill.text = UIKill.GetKillContent(data.result.iMaxContinueKill, false) + " +" + data.result.iExternGold;
        }
        else
        {
            mMultiKill.text = string.Empty;
        }

        // 分享按钮
        bool tmpIsDisableShare = false;
        // The login JSON's disable_share turns sharing off when it parses to a number above 0; a
        // null or empty value leaves sharing on, and a non-numeric value makes int.Parse throw.
        string tmpDisableShareStr = LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData.disable_share;
        if (tmpDisableShareStr != null && tmpDisableShareStr.Length > 0)
        {
            tmpIsDisableShare = int.Parse(tmpDisableShareStr) > 0;
        }
        // RefreshList, which runs next, sets the share button again for Misc, Survive and
        // StarFight, so this choice holds only for the other rules.
        mShareBtn.gameObject.SetActive(!tmpIsDisableShare);

        // Runs with mIndex as it stands, which starts at 0 and so lists the local side first.
        RefreshList();

        // Picks the entry animation through Animator bool parameters, so the Animator on this
        // object must define "OneVSOne" and "TeamVSTeam".
        switch ((GSProto.RoomGameRule)data.result.iGameRule)
        {
            case GSProto.RoomGameRule.enRoomGameRule_OnePKOne:
                {
                    this.gameObject.GetComponent<Animator>().SetBool("OneVSOne", true);
                    break;
                }
            case GSProto.RoomGameRule.enRoomGameRule_Misc:
            case GSProto.RoomGameRule.enRoomGameRule_Team:
            case GSProto.RoomGameRule.enRoomGameRule_Championship:
            case GSProto.RoomGameRule.enRoomGameRule_Survive:
            case GSProto.RoomGameRule.enRoomGameRule_Defense:
            case GSProto.RoomGameRule.enRoomGameRule_StarFight:
            case GSProto.RoomGameRule.enRoomGameRule_BossFight:
            case GSProto.RoomGameRule.enRoomGameRule_Soccer:
            case GSProto.RoomGameRule.enRoomGameRule_DIYChampionship:
            case GSProto.RoomGameRule.enRoomGameRule_Commander:
                {
                    this.gameObject.GetComponent<Animator>().SetBool("TeamVSTeam", true);
                    break;
                }
            default:
                {
                    Debug.LogError("未知类型");
                    break;
                }
        }

        // The segment change popup is delayed two seconds after the screen opens; the CancelInvoke
        // at the top of Open stops any earlier pending call.
        Invoke("TrySegUp", 2f);
    }

    /// <summary>
    /// Redraws the tab buttons and the player list for the current mIndex and game rule, then sets
    /// which bottom buttons show; called from Open and whenever a tab button changes mIndex.
    /// </summary>
    private void RefreshList()
    {
        // The selected tab gets the first sprite, white text and a disabled collider so it cannot
        // be clicked again, while the other tab stays clickable.
        if (mIndex == 0)
        {
            mMyTeamBtn.GetComponent<UISprite>().spriteName = "js_anniu3";
            mMyTeamBtn.GetComponent<BoxCollider>().enabled = false;
            mMyTeamBtnDes.color = new Color(1, 1, 1);
            mOtherTeamBtn.GetComponent<UISprite>().spriteName = "js_anniu4";
            mOtherTeamBtn.GetComponent<BoxCollider>().enabled = true;
            mOtherTeamBtnDes.color = new Color(141 / 255f, 182 / 255f, 237 / 255f);
        }
        else
        {
            mMyTeamBtn.GetComponent<UISprite>().spriteName = "js_anniu4";
            mMyTeamBtn.GetComponent<BoxCollider>().enabled = true;
            mMyTeamBtnDes.color = new Color(141 / 255f, 182 / 255f, 237 / 255f);
            mOtherTeamBtn.GetComponent<UISprite>().spriteName = "js_anniu3";
            mOtherTeamBtn.GetComponent<BoxCollider>().enabled = false;
            mOtherTeamBtnDes.color = new Color(1, 1, 1);
        }

        switch ((GSProto.RoomGameRule)mData.result.iGameRule)
        {
            case GSProto.RoomGameRule.enRoomGameRule_OnePKOne:
                {
                    mOneVSOne.SetActive(true);
                    mObjMultiPlayer.SetActive(false);

                    // Same local-player test as in Open, so P1 always shows the local player.
                    if (mData.memberList[0].strUUID.Equals(PlayerPrefs.GetString("UserUUID")))
                    {
                        mOneVSOneP1.SetDisplay(mData.memberList[0], (GSProto.RoomGameRule)mData.result.iGameRule, mData.result.iMaxContinueKill, isMyFriend(mData.memberList[0].strUUID));
                        mOneVSOneP2.SetDisplay(mData.memberList[1], (GSProto.RoomGameRule)mData.result.iGameRule, mData.result.iMaxContinueKill, isMyFriend(mData.memberList[1].strUUID));
                    }
                    else
                    {
                        mOneVSOneP1.SetDisplay(mData.memberList[1], (GSProto.RoomGameRule)mData.result.iGameRule, mData.result.iMaxContinueKill, isMyFriend(mData.memberList[1].strUUID));
                        mOneVSOneP2.SetDisplay(mData.memberList[0], (GSProto.RoomGameRule)mData.result.iGameRule, mData.result.iMaxContinueKill, isMyFriend(mData.memberList[0].strUUID));
                    }

                    break;
                }
            case GSProto.RoomGameRule.enRoomGameRule_Team:
            case GSProto.RoomGameRule.enRoomGameRule_Championship:
            case GSProto.RoomGameRule.enRoomGameRule_Defense:
            case GSProto.RoomGameRule.enRoomGameRule_BossFight:
            case GSProto.RoomGameRule.enRoomGameRule_Soccer:
            case GSProto.RoomGameRule.enRoomGameRule_DIYChampionship:
            case GSProto.RoomGameRule.enRoomGameRule_Commander:
                {
                    mOneVSOne.SetActive(false);
                    mObjMultiPlayer.SetActive(true);

                    for (int iIndex = 0; iIndex < mMultiPlayers.Length; ++iIndex)
                    {
                        mMultiPlayers[iIndex].gameObject.SetActive(false);
                    }

                    // Counts the filled slots; after the loop it equals the number of players on
                    // the chosen side.
                    int tmpDisplayIndex = 0;

                    // Both branches keep memberList order; only the side filter differs between
                    // the tabs.
                    if (mIndex == 0)
                    {
                        for (int iIndex = 0; iIndex < mData.memberList.Count; ++iIndex)
                        {
                            if (mData.memberList[iIndex].iSide == mData.result.iSelfSide)
                            {
                                mMultiPlayers[tmpDisplayIndex].gameObject.SetActive(true);
                                mMultiPlayers[tmpDisplayIndex].SetDisplay(mData.memberList[iIndex], (GSProto.RoomGameRule)mData.result.iGameRule, mData.result.iMaxContinueKill, isMyFriend(mData.memberList[iIndex].strUUID));
                                ++tmpDisplayIndex;
                            }
                        }
                    }
                    else
                    {
                        for (int iIndex = 0; iIndex < mData.memberList.Count; ++iIndex)
                        {
                            if (mData.memberList[iIndex].iSide != mData.result.iSelfSide)
                            {
                                mMultiPlayers[tmpDisplayIndex].gameObject.SetActive(true);
                                mMultiPlayers[tmpDisplayIndex].SetDisplay(mData.memberList[iIndex], (GSProto.RoomGameRule)mData.result.iGameRule, mData.result.iMaxContinueKill, isMyFriend(mData.memberList[iIndex].strUUID));
                                ++tmpDisplayIndex;
                            }
                        }
                    }

                    // Example: with 5 slots and 3 players on the chosen side, the container moves
                    // 102 * (5 - 3) = 204 units right of its base.
                    mObjMultiPlayer.transform.localPosition = mObjMultiPlayerPos + new Vector3(102 * (mMultiPlayers.Length - tmpDisplayIndex), 0, 0);

                    break;
                }
            case GSProto.RoomGameRule.enRoomGameRule_Misc:
            case GSProto.RoomGameRule.enRoomGameRule_Survive:
            case GSProto.RoomGameRule.enRoomGameRule_StarFight:
                {
                    mOneVSOne.SetActive(false);
                    mObjMultiPlayer.SetActive(true);

                    for (int iIndex = 0; iIndex < mMultiPlayers.Length; ++iIndex)
                    {
                        mMultiPlayers[iIndex].gameObject.SetActive(false);
                    }
                    // Free-for-all rules show members in memberList order, up to the slot count,
                    // so members past mMultiPlayers.Length are not shown.
                    int mTmpCount = mMultiPlayers.Length;
                    if (mMultiPlayers.Length > mData.memberList.Count)
                    {
                        mTmpCount = mData.memberList.Count;
                    }
                    for (int iIndex = 0; iIndex < mTmpCount; ++iIndex)
                    {
                        mMultiPlayers[iIndex].gameObject.SetActive(true);
                        mMultiPlayers[iIndex].SetDisplay(mData.memberList[iIndex], (GSProto.RoomGameRule)mData.result.iGameRule, mData.result.iMaxContinueKill, isMyFriend(mData.memberList[iIndex].strUUID));
                    }

                    mObjMultiPlayer.transform.localPosition = mObjMultiPlayerPos + new Vector3(102 * (mMultiPlayers.Length - mTmpCount), 0, 0);
                    // mIsGuide works as a one-shot flag: when set, the more and share buttons are
                    // hidden and the flag is cleared, so the next time this branch runs they show.
                    if (mMoreBtn != null && mShareBtn != null)
                    {
                        bool mIsGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
                        if (mIsGuide)
                        {
                            LMMonoSignleton<LoginManager>.GetInstance().mIsGuide = false;
                            mMoreBtn.gameObject.SetActive(false);
                            mShareBtn.gameObject.SetActive(false);
                        }
                        else
                        {
                            mMoreBtn.gameObject.SetActive(true);
                            mShareBtn.gameObject.SetActive(true);
                        }
                    }

                    break;
                }
            default:
                {
                    Debug.LogError("未知类型");
                    break;
                }
        }

        switch ((GSProto.RoomGameRule)mData.result.iGameRule)
        {
            case GSProto.RoomGameRule.enRoomGameRule_Misc:
            case GSProto.RoomGameRule.enRoomGameRule_Team:
            case GSProto.RoomGameRule.enRoomGameRule_OnePKOne:
            case GSProto.RoomGameRule.enRoomGameRule_Survive:
            case GSProto.RoomGameRule.enRoomGameRule_Defense:
            case GSProto.RoomGameRule.enRoomGameRule_StarFight:
            case GSProto.RoomGameRule.enRoomGameRule_BossFight:
            case GSProto.RoomGameRule.enRoomGameRule_Soccer:
            case GSProto.RoomGameRule.enRoomGameRule_DIYChampionship:
            case GSProto.RoomGameRule.enRoomGameRule_Commander:
                {
                    mBackBtn.gameObject.SetActive(true);
                    mChamContinueBtn.gameObject.SetActive(false);
                    break;
                }
            // Championship shows only the continue button, hiding both back and more.
            case GSProto.RoomGameRule.enRoomGameRule_Championship:
                {
                    mBackBtn.gameObject.SetActive(false);
                    mMoreBtn.gameObject.SetActive(false);
                    mChamContinueBtn.gameObject.SetActive(true);
                    // Sends CMD_CHAMPIONSHIP_RESULT with only the command set; because this runs
                    // on every RefreshList call, switching tabs in a championship sends it again.
                    GSProto.CSMessage resultData = new GSProto.CSMessage();
                    resultData.iCmd = (int)GSProto.GAMECMD.CMD_CHAMPIONSHIP_RESULT;
                    PBNetworkWrapper.SendData(resultData, false);
                    break;
                }
            default:
                {
                    Debug.LogError("未知类型");
                    break;
                }
        }
    }

    /// <summary>
    /// Shows the local side; if it is already selected nothing is redrawn and nothing is sent
    /// again.
    /// </summary>
    public void BtnLeftClick()
    {
        if (mIndex != 0)
        {
            mIndex = 0;
            RefreshList();
        }
    }

    /// <summary>
    /// Shows the other side, with the same guard against redrawing the tab already selected.
    /// </summary>
    public void BtnRightClick()
    {
        if (mIndex != 1)
        {
            mIndex = 1;
            RefreshList();
        }
    }

    /// <summary>
    /// Friend status comes only from friendUUIDList in the finish message; SetSendFriedReq does not
    /// change it.
    /// </summary>
    private bool isMyFriend(string uuid)
    {
        return mData.friendUUIDList.Contains(uuid);
    }

    /// <summary>
    /// Clears the actor manager before loading UILogin.
    /// </summary>
    public void BtnBackClick()
    {
        TankActorManager.Clear();
        SceneManager.LoadScene("UILogin");
    }

    /// <summary>
    /// Leaves the same way as BtnBackClick, but first sets GameManager.isOneMoreGame; that flag is
    /// the only difference between the two.
    /// </summary>
    public void BtnOneMoreClick()
    {
        LMMonoSignleton<GameManager>.GetInstance().isOneMoreGame = true;
         
        TankActorManager.Clear();
        SceneManager.LoadScene("UILogin");
    }

    /// <summary>
    /// Runs from the Invoke in Open; a segChg of 0 does nothing, and any other value opens the
    /// UISegChgSgl popup with the rule, segment and segChg values.
    /// </summary>
    private void TrySegUp()
    {
        if (mData.result.segChg != 0)
        {
            LMMonoSignleton<UISegChgSgl>.GetInstance().Open(
                (GSProto.RoomGameRule)mData.result.iGameRule,
                mData.result.segment,
                mData.result.segChg
                );
        }
    }

    /// <summary>
    /// Returns false for a UUID never recorded, since TryGetValue leaves the out value at its
    /// default of false.
    /// </summary>
    public bool isZan(string str)
    {
        bool mFlag = false;
        mZanDic.TryGetValue(str, out mFlag);

        return mFlag;
    }

    /// <summary>
    /// Updates an existing entry or adds a new one, so UUIDs outside memberList are accepted too.
    /// </summary>
    public void SetZan(string str, bool b)
    {
        if (mZanDic.ContainsKey(str))
        {
            mZanDic[str] = b;
        }
        else
        {
            mZanDic.Add(str, b);
        }
    }

    /// <summary>
    /// Same lookup as isZan, over the friend-request map.
    /// </summary>
    public bool IsSendFriedReq(string str)
    {
        bool mFlag = false;
        mIsSendFriendReqDic.TryGetValue(str, out mFlag);

        return mFlag;
    }

    /// <summary>
    /// Same update-or-add as SetZan, for friend requests.
    /// </summary>
    public void SetSendFriedReq(string str, bool b)
    {
        if (mIsSendFriendReqDic.ContainsKey(str))
        {
            mIsSendFriendReqDic[str] = b;

        }
        else
        {
            mIsSendFriendReqDic.Add(str, b);
        }

    }
    /// <summary>
    /// 战役继续
    /// </summary>
    public void ChamContinue()
    {
        // Reached from the continue button or from SubTime when the countdown ends; sets the flag,
        // then leaves as the back button does.
        LMMonoSignleton<GameManager>.GetInstance().isCSAttendResultBtnClick = true;

        TankActorManager.Clear();
        SceneManager.LoadScene("UILogin");
    }

    /// <summary>
    /// The switch only checks that the rule and result are ones it lists and logs an error
    /// otherwise; every branch is empty, so whatever it finds, CMD_DO_SHARE is sent afterwards.
    /// </summary>
    public void OnShare()
    {
        switch ((GSProto.RoomGameRule)mData.result.iGameRule)
        {
            case GSProto.RoomGameRule.enRoomGameRule_Team:
            case GSProto.RoomGameRule.enRoomGameRule_Championship:
            case GSProto.RoomGameRule.enRoomGameRule_Defense:
            case GSProto.RoomGameRule.enRoomGameRule_BossFight:
            case GSProto.RoomGameRule.enRoomGameRule_Soccer:
            case GSProto.RoomGameRule.enRoomGameRule_DIYChampionship:
            case GSProto.RoomGameRule.enRoomGameRule_Commander:
                {
                    switch ((GSProto.enGameResule)mData.result.iGameResult)
                    {
                        case GSProto.enGameResule.enGameResule_Fail:
                            {
                                break;
                            }
                        case GSProto.enGameResule.enGameResule_Win:
                            {
                                break;
                            }
                        default:
                            {
                                Debug.LogError("未知类型");
                                break;
                            }
                    }
                    break;
                }
            case GSProto.RoomGameRule.enRoomGameRule_OnePKOne:
                {
                    switch ((GSProto.enGameResule)mData.result.iGameResult)
                    {
                        case GSProto.enGameResule.enGameResule_Fail:
                            {
                                break;
                            }
                        case GSProto.enGameResule.enGameResule_Win:
                            {
                                break;
                            }
                        default:
                            {
                                Debug.LogError("未知类型");
                                break;
                            }
                    }
                    break;
                }
            case GSProto.RoomGameRule.enRoomGameRule_Misc:
            case GSProto.RoomGameRule.enRoomGameRule_Survive:
            case GSProto.RoomGameRule.enRoomGameRule_StarFight:
                {
                    break;
                }
            default:
                {
                    Debug.LogError("未知类型");
                    break;
                }
        }
        GSProto.CSMessage resultData = new GSProto.CSMessage();
        resultData.iCmd = (int)GSProto.GAMECMD.CMD_DO_SHARE;
        PBNetworkWrapper.SendData(resultData, false);
    }

    /// <summary>
    /// Called once a second by the InvokeRepeating that Open sets up in championship matches.
    /// </summary>
    private void SubTime()
    {
        // Counts down and redraws only while the count is above 0.
        if (mChamRemainTime > 0)
        {
            --mChamRemainTime;
            mChamContinueBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RESULT_CONTINUEGAME) + "(" + mChamRemainTime + ")";
        }

        // Checked on its own rather than as an else, so the call that brings the count to 0 also
        // stops the repeat and continues at once instead of waiting another second.
        if (mChamRemainTime <= 0)
        {
            CancelInvoke("SubTime");
            ChamContinue();
        }
    }

    /// <summary>
    /// Predicts the level reached after adding addExp by stepping through the per-level ExpItem
    /// requirements from PlayerFactory.
    /// </summary>
    private int predictPlayerLevel(int addExp)
    {
        int level = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mPlayerLevel;
        // No gained exp means no level change.
        if (addExp <= 0)
        {
            return level;
        }
        // At or above the ID of the max exp item no further level is predicted.
        if (level >= LMMonoSignleton<PlayerFactory>.GetInstance().GetMaxExpItem().mID)
        {
            return level;
        }
        // Each pass takes one level's mPlayerExp out of addExp. Example: at level 5 needing 100
        // and level 6 needing 200, addExp 250 beats 100 and leaves 150 at level 6, then 150 < 200
        // returns 6. The whole mPlayerExp of the starting level is charged against addExp.
        while (true)
        {
            FenbeNex.ExpItem tmpExpItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetExpItem(level);
            if (tmpExpItem == null)
            {
                // A level with no ExpItem ends the prediction at that level.
                return level;
            }
            if (addExp < tmpExpItem.mPlayerExp)
            {
                return level;
            }
            else if (addExp == tmpExpItem.mPlayerExp)
            {
                // An exact match lands on the next level with nothing left over.
                return level + 1;
            }
            else
            {
                addExp -= tmpExpItem.mPlayerExp;
                ++level;
            }
        }
    }
}
