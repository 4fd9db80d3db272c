/*
 * Fills one row of the player list grid from a PlayInfoData: head, sex icon and name, then the
 * groups for the tab number passed in, over an alternating background that SetSelect can swap for
 * a highlight. A row may be set again for another player, so SetDisPlay first hides every group
 * and resets the invite state when the UUID changes. In the team-fight source an online player's
 * state shows an invite button, and OnBtnClick sends one invitation for the row's player to the
 * current battle room.
 */
using FenbeNex;
using UnityEngine;

public class UIFansItem : LMBaseCellScript
{
    public GameObject mPlayerBaseInfoObj;
    public GameObject mLevelObj;
    public GameObject mCapObj;
    public GameObject mStateObj;
    public GameObject mFightTypeObj;
    public GameObject mFightRecordObj;
    public GameObject mFansObj;

    // 账户状态
    public UILabel mLabelStateDes;
    public GameObject mStateBtnObj;
    public UISprite mSpriteBtn;

    // PlayerInfo
    public UIHeadPortrait mHeadPortrait;
    public UISprite mSpritePlayerSex;
    public UILabel mLabelPlayerName;

    // 等级信息
    public UISprite mSpriteDan;
    public UISprite mSpriteRank;
    public UILabel mLabelDan;
    public UILabel mLabelRank;

    // 战斗类型
    public UILabel mLabelFightType;

    // 实力
    public UILabel mLabelCapNum;

    // 战绩
    public UILabel mLabelKillNum;
    public UILabel mLabelDeadNum;
    // 粉丝数
    public UILabel mLabelFansNum;

    // 背景
    public UISprite mSpriteBg;

    private bool mBtnClick = false;
    /// <summary>
    /// Index within the page; its parity picks the background, and SetSelect(false) uses it to
    /// restore that background.
    /// </summary>
    private int mIndex;
    /// <summary>
    /// Highest segment known for the player, the larger of mMaxSegmentID and mSegmentID; OnBtnClick
    /// compares it with the team-fight start segment.
    /// </summary>
    private int iMaxSegement;
    private enFansSrc mEnType = enFansSrc.enFansSrc_MainMenu;
    private string mUUID = string.Empty;
    public void SetDisPlay(int iFanType, int iIndex, PlayInfoData data, enFansSrc enType)
    {
        if (data != null)
        {
            // Example: mMaxSegmentID 3 with mSegmentID 5 gives 5.
            iMaxSegement = data.mMaxSegmentID;

            if (data.mSegmentID > iMaxSegement)
            {
                iMaxSegement = data.mSegmentID;
            }
            // Every group is hidden first so a reused row keeps none of the groups from another
            // tab; only those for iFanType are turned on below.
            init();
            // Stored before SetState runs, since SetState reads it to choose between label and
            // invite button.
            mEnType = enType;
            mIndex = iIndex;
            if (mUUID != data.mUUID)
            {
                mBtnClick = false;
                if (mSpriteBtn != null)
                {
                    mSpriteBtn.color = Color.white;
                }
            }
            mUUID = data.mUUID;

            mHeadPortrait.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(data.mPortraitID));
            mSpritePlayerSex.spriteName = GetStrSexIcon(data.mSex);
            mLabelPlayerName.text = data.mName;
            mPlayerBaseInfoObj.SetActive(true);

            // Tabs 0 and 1 show level, mCapNum and state; tab 2 shows level, mCapNum and fan count
            // but no state; tab 3 shows game mode, kills, deaths and state. Any other value shows
            // only the base info.
            if (iFanType == 0)
            {
                SetLevel(data);
                mLevelObj.SetActive(true);
                mLabelCapNum.text = data.mCapNum.ToString();
                mCapObj.SetActive(true);
                SetState(data);
                mStateObj.SetActive(true);
            }
            else if (iFanType == 1)
            {
                SetLevel(data);
                mLevelObj.SetActive(true);
                mLabelCapNum.text = data.mCapNum.ToString();
                mCapObj.SetActive(true);
                SetState(data);
                mStateObj.SetActive(true);
            }
            else if (iFanType == 2)
            {
                SetLevel(data);
                mLevelObj.SetActive(true);
                mLabelCapNum.text = data.mCapNum.ToString();
                mCapObj.SetActive(true);
                mLabelFansNum.text = data.mFanNum.ToString();
                mFansObj.SetActive(true);
            }
            else if (iFanType == 3)
            {
                mLabelFightType.text = GetStrTypeDes(data.mModel);
                mFightTypeObj.SetActive(true);
                mLabelKillNum.text = data.mKillNum.ToString();
                mLabelDeadNum.text = data.mDeadNum.ToString();
                mFightRecordObj.SetActive(true);
                SetState(data);
                mStateObj.SetActive(true);
            }
        }

        // Even rows use diban_6 and odd rows diban_7. With null data mIndex is not updated, so the
        // background follows the index of the last non-null call.
        if (mIndex % 2 == 0)
        {
            mSpriteBg.spriteName = "diban_6";
        }
        else
        {
            mSpriteBg.spriteName = "diban_7";
        }
    }

    public string GetStrSexIcon(bool bIsMan)
    {
        string strIconName = string.Empty;
        if (bIsMan)
        {
            strIconName = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_PLAYERSEX_MANICON);
        }
        else
        {
            strIconName = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_PLAYERSEX_WOMANICON);
        }
        return strIconName;
    }

    /// <summary>
    /// IceBreak and OnePKOne have their own captions, the other listed rules share TYPE_0, and any
    /// rule not listed yields an empty string.
    /// </summary>
    public string GetStrTypeDes(GSProto.RoomGameRule enType)
    {
        string desc = string.Empty;
        if (enType == GSProto.RoomGameRule.enRoomGameRule_IceBreak)
        {
            desc = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_TYPE_1);
        }
        else if (enType == GSProto.RoomGameRule.enRoomGameRule_OnePKOne)
        {
            desc = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_TYPE_2);
        }
        else if (enType == GSProto.RoomGameRule.enRoomGameRule_Team)
        {
            desc = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_TYPE_0);
        }
        else if (enType == GSProto.RoomGameRule.enRoomGameRule_Championship)
        {
            desc = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_TYPE_0);
        }
        else if (enType == GSProto.RoomGameRule.enRoomGameRule_Defense)
        {
            desc = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_TYPE_0);
        }
        else if (enType == GSProto.RoomGameRule.enRoomGameRule_DIYChampionship)
        {
            desc = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_TYPE_0);
        }
        else if (enType == GSProto.RoomGameRule.enRoomGameRule_Commander)
        {
            desc = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_TYPE_0);
        }
        else if (enType == GSProto.RoomGameRule.enRoomGameRule_BossFight)
        {
            desc = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_TYPE_0);
        }
        else if (enType == GSProto.RoomGameRule.enRoomGameRule_Soccer)
        {
            desc = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_TYPE_0);
        }
        return desc;
    }

    /// <summary>
    /// The flag makes a row send only one invite; it is cleared when the row shows another player.
    /// </summary>
    public void OnBtnClick()
    {
        // The flag and the darkened button are set before any check, so even a click stopped by
        // the segment rule or a missing actor uses up the row's invite.
        if (!mBtnClick)
        {
            mBtnClick = true;
            if (mSpriteBtn != null)
            {
                mSpriteBtn.color = new Color(0, 0, 0);
            }
            // The segment rule applies only in a match room, and only then is the global value
            // parsed with int.Parse, which throws if it is not a whole number. Example: a
            // threshold of 10 and iMaxSegement 8 shows the not-open tip and sends nothing.
            if (UIOnBattleSgl.GetRoomType() == GSProto.RoomType.RoomType_MatchRoom && iMaxSegement < int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_TEAMFIGHTSTART_SEGMENT)))
            {
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_5V5_INVITATION_NOOPEN), null, 3.0f, TipsType.Warn);
                return;
            }

            Actor actor = GameManager.GetInstance().GetActor();
            if (actor == null)
            {
                return;
            }
            PlayerSystem ps = actor.GetSubSystem<PlayerSystem>();
            if (ps == null)
            {
                return;
            }
            // The invite names the room from UIOnBattleSgl.GetRoomId and this row's player UUID; a
            // tip is shown right after the request is sent.
            int iRoomID = UIOnBattleSgl.GetRoomId();
            ps.SendInvitationRequest(iRoomID, mUUID);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INVATATIONDES), null, 3.0f, TipsType.Warn);
        }
    }

    /// <summary>
    /// Highlighted rows use diban_8; deselecting restores the parity background from mIndex.
    /// </summary>
    public void SetSelect(bool isSelected)
    {
        if (isSelected)
        {
            mSpriteBg.spriteName = "diban_8";
        }
        else
        {
            if (mIndex % 2 == 0)
            {
                mSpriteBg.spriteName = "diban_6";
            }
            else
            {
                mSpriteBg.spriteName = "diban_7";
            }
        }
    }

    /// <summary>
    /// Online players in the team-fight source get the invite button in place of the label;
    /// otherwise online, offline and in-fight show a text label. For any other state only the
    /// button is hidden, and the label keeps its previous text and visibility.
    /// </summary>
    void SetState(PlayInfoData data)
    {
        if (data.mState == enTypePlayerState.enTypePlayerState_OnLine)
        {
            if (mEnType == enFansSrc.enFansSrc_TeamFight)
            {
                mLabelStateDes.gameObject.SetActive(false);
                mStateBtnObj.SetActive(true);
            }
            else
            {
                mLabelStateDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSSTATE_ONLINE);
                mLabelStateDes.gameObject.SetActive(true);
                mStateBtnObj.SetActive(false);
            }
        }
        else if (data.mState == enTypePlayerState.enTypePlayerState_OffLine)
        {
            mLabelStateDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSSTATE_OFFLINE);
            mLabelStateDes.gameObject.SetActive(true);
            mStateBtnObj.SetActive(false);
        }
        else if (data.mState == enTypePlayerState.enTypePlayerState_InFight)
        {
            mLabelStateDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSSTATE_INFIGHT);
            mLabelStateDes.gameObject.SetActive(true);
            mStateBtnObj.SetActive(false);
        }
        else
        {
            mStateBtnObj.SetActive(false);
        }
    }

    /// <summary>
    /// Looks up the personal and team segment tables; if an entry is missing, that label and icon
    /// keep their previous values. The rank label joins the team segment's name and description
    /// with a space.
    /// </summary>
    void SetLevel(PlayInfoData data)
    {
        SegmentItem item = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(data.mSegmentID);

        if (item != null)
        {
            mLabelDan.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)item.mName);
            string strIconName = item.mSegmentIcon;
            mSpriteDan.spriteName = strIconName;
        }

        FenbeNex.TeamSegmentItem teamItem = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(data.mTeamSegmentID);
        if (teamItem != null)
        {
            mLabelRank.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)teamItem.mName) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)teamItem.mNameDes);
            string strIconName = teamItem.mSegmentIcon;
            mSpriteRank.spriteName = strIconName;
        }
    }

    /// <summary>
    /// Hides every optional group, including the base info, which SetDisPlay turns back on.
    /// </summary>
    void init()
    {
        mPlayerBaseInfoObj.SetActive(false);
        mLevelObj.SetActive(false);
        mCapObj.SetActive(false);
        mStateObj.SetActive(false);
        mFightTypeObj.SetActive(false);
        mFightRecordObj.SetActive(false);
        mFansObj.SetActive(false);
    }

    void OnDestroy()
    {
        mPlayerBaseInfoObj = null;
        mLevelObj = null;
        mCapObj = null;
        mStateObj = null;
        mFightTypeObj = null;
        mFightRecordObj = null;
        mFansObj = null;
        mLabelStateDes = null;
        mStateBtnObj = null;
        mSpriteBtn = null;
        mHeadPortrait = null;
        mSpritePlayerSex = null;
        mLabelPlayerName = null;
        mSpriteDan = null;
        mSpriteRank = null;
        mLabelDan = null;
        mLabelRank = null;
        mLabelFightType = null;
        mLabelCapNum = null;
        mLabelKillNum = null;
        mLabelDeadNum = null;
        mLabelFansNum = null;
        mSpriteBg = null;
        base.OnDestroy();
    }
}
