/*
 * Shows one player's profile in a two-tab panel: tab 0 holds profile details and tab 1 holds
 * achievements, and mTabIndex decides which one SetDisplay draws. Open subscribes to global
 * events, hooks the tab and grid callbacks, resets to tab 0 and asks for achievement red-dot
 * state. Server replies come back as events. A player-info refresh stores the data on TankSystem
 * and asks for the player's fight team, and that reply fills in the team fields, rebuilds the tab
 * labels and redraws. Achievement replies are sorted into mAchievementList, which backs the grid
 * through HandleSetCell, and OnDestroy removes the handlers that Open added.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GSProto;

using EventNotify = System.Action<int, object>;
using FenbeNex;

public class UIPlayerInfo : MonoBehaviour
{
    public UIHeadPortrait mPlayerPortrait;
    public UISprite mSpriteSex;
    public UILabel mLabelAge;
    public UILabel mLabelName;
    public UILabel mLabelFightTeam;
    public UILabel mLabelDan;
    public UILabel mLabelRank;
    public UILabel mLabelCapNum;
    public UILabel mLabelFocus;
    public UILabel mLabelKD;
    public UILabel mLabelFan;
    public UILabel mLabelUUID;
    public UILabel mLabelDes;
    public UILabel mTime;
    public UISprite mSpriteFocus;
    public UILabel mLabelIsFocus;
    public UISprite mSpriteDan;
    public UISprite mSpriteRank;
    public UILabel mLabelTeamGood;
    public UILabel mLabelGood;
    public UILabel mLabelSignature;
    public UISprite mSpriteFightTeamBtn;
    public UISprite mSpriteXiu;
    
    public GameObject[] mDanStars;
    public GameObject[] mDanMaxStars;
    public GameObject[] mRankStars;
    public GameObject[] mRankMaxStars;
    

    public GameObject mActionWidget;

    public UITextureInfo mTextureInfo;


    public UIInput mSignInput;

    public UILabel mLabelTeamSegmentPoint;

    public GameObject mAchievementRedObj;

    public GameObject mRoot;
    public GameObject mAchievementObj;
    public UITabList mTabList;

    public UILabel mLabelLevel;
    public UILabel mLabelExp;
    public UISlider mSliderExp;


    /// <summary>
    /// Selects the panel that SetDisplay draws. HandleTabEvent sets it, the fight-team reply forces
    /// it to tab 0, and the achievement reply forces it to tab 1.
    /// </summary>
    private enPlayerInfoTab mTabIndex;
    /// <summary>
    /// UUID of the player being viewed. It is used for every query this panel sends and is compared
    /// with the local player's UUID to decide whether the red dot applies.
    /// </summary>
    public string mStrUUID = string.Empty;
    
   
    public LMGridScript mGrid;

    /// <summary>
    /// When true, OnFightTeamClick only closes this panel and does not open the fight-team detail
    /// view.
    /// </summary>
    private bool bIsFightTeam;
    /// <summary>
    /// Achievements in display order: claimable first, then in progress, then claimed.
    /// HandleSetCell indexes into it, so the grid count must come from its Count.
    /// </summary>
    private  List<GSProto.AchievementItem> mAchievementList = new  List<GSProto.AchievementItem>();

    /// <summary>
    /// Starts true and is set to false once the last list cell has been filled, so later grid
    /// refreshes show cells at once without the fade-in.
    /// </summary>
    private bool IsListTween = true;
	// Use this for initialization
	void Start () {
	    // Passes a fixed texture name to the texture holder once, when the component starts.
	    mTextureInfo.SetDisplay("bj_1", false, null);
	}
	
	void OnDestroy()
	{
	    // Teardown uses the non-creating accessor and skips unsubscribing when no event manager
	    // exists, so destroying the panel does not bring one into being.
	    if (GlobalEventManager.GetInstanceWithoutCreate() != null)
	    {
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandlePlayerInfoRefreshEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFocusRefreshEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_UUID_QUEUE, HandleFightTeamUUIDRefreshEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT, HandlePlayerRefreshAchievementEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENT_RECEIVE,HandleAchievementReceiveEvent);
	    }
	    mSpriteSex = null;
        mPlayerPortrait = null;
        mLabelName = null;
        mLabelFightTeam = null;
        mLabelDan = null;
        mLabelRank = null;
        mLabelCapNum = null;
        mLabelKD = null;
        mLabelAge = null;
        mLabelFocus = null;
        mLabelFan = null;
        mLabelUUID = null;
        mLabelDes = null;
        mTime = null;
        mSpriteFocus = null;
        mLabelIsFocus = null;
        mSpriteDan = null;
        mSpriteRank = null;
        mLabelTeamGood = null;
        mLabelGood = null;
        mSpriteFightTeamBtn = null;

        for (int i = 0; i < mDanStars.Length; ++i)
        {
            mDanStars[i] = null;
        }
	    mDanStars = null;

	    for (int i = 0; i < mRankStars.Length; ++i)
	    {
	        mRankStars[i] = null;
	    }
        mRankStars = null;

	    for (int i = 0; i < mDanMaxStars.Length; ++i)
	    {
	        mDanMaxStars[i] = null;
	    }
	    mDanMaxStars = null;

	    for (int i = 0; i < mRankMaxStars.Length; ++i)
	    {
	        mRankMaxStars[i] = null;
	    }
	    mRankMaxStars = null;
	    mActionWidget = null;
        mTextureInfo = null;
        mSignInput = null;
        mLabelTeamSegmentPoint = null;
        mLabelSignature = null;
        mRoot = null;
        mAchievementObj = null;
        // Removes the tab and grid callbacks that Open added before the references are cleared.
        // These two lines expect mTabList and mGrid to still be assigned.
        mTabList.onTabDelegate -= HandleTabEvent;
        mTabList = null;
        mGrid.onSetCell -= HandleSetCell;
        mGrid = null;
	    mAchievementList.Clear();
	    mAchievementList = null;
        mAchievementRedObj = null;
        mLabelLevel = null;
        mLabelExp = null;
        mSliderExp = null;
        

	}
	
    /// <summary>
    /// Must be called before the panel shows anything, since it wires every callback. IsFightTeam
    /// is kept in bIsFightTeam for the fight-team button.
    /// </summary>
    public void Open(string strUUID, bool IsFightTeam=false)
    {
        bIsFightTeam = IsFightTeam;

        // Removing the handlers before adding them keeps a second Open from subscribing them twice;
        // OnDestroy removes one of each.
        GlobalEventManager.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandlePlayerInfoRefreshEvent);
        GlobalEventManager.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFocusRefreshEvent);
        GlobalEventManager.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_UUID_QUEUE, HandleFightTeamUUIDRefreshEvent);
        GlobalEventManager.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT, HandlePlayerRefreshAchievementEvent);
        GlobalEventManager.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);
        GlobalEventManager.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENT_RECEIVE, HandleAchievementReceiveEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandlePlayerInfoRefreshEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFocusRefreshEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_UUID_QUEUE, HandleFightTeamUUIDRefreshEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT, HandlePlayerRefreshAchievementEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENT_RECEIVE, HandleAchievementReceiveEvent);

        // The UUID is stored before the actor checks, so it is set even when Open returns early,
        // but in that case the tab and grid callbacks are not hooked.
        mStrUUID = strUUID;
	    
        Actor actorSelf = GameManager.GetInstance().GetActor();
	    if (actorSelf == null)
	    {
            Debug.Log("actor is null!");
	        return;
	    }

        PlayerSystem playerSys = actorSelf.GetSubSystem<PlayerSystem>();
	    if (playerSys == null)
	    {
            Debug.Log("PlayerSys is null!");
	        return;
	    }
        
        // These are plain delegate additions with no prior removal, unlike the global events
        // above.
        mTabList.onTabDelegate += HandleTabEvent;
        mGrid.onSetCell += HandleSetCell;

        // Resets to the profile tab on every open, so the panel never reopens on the achievement
        // tab.
        mTabIndex = enPlayerInfoTab.enPlayerInfoTab_0;
        mTabList.SetDisplay(0);
        mTabList.OnTapClick((int)mTabIndex);


        // Two red-dot requests are sent, with 0 and 1 as their arguments.
        // HandleAchievementRedEvent handles the replies.
        int iAchievementRedNoramal = 0;
        int iAchievementRedAll = 1;

        playerSys.SendAchievementRedRequest(iAchievementRedNoramal);
        playerSys.SendAchievementRedRequest(iAchievementRedAll);

    }

    /// <summary>
    /// Redraws only from data already cached: TankSystem.mPlayInfoData for tab 0 and
    /// mAchievementList for tab 1. Any other tab value draws nothing.
    /// </summary>
    public void SetDisplay()
    {
        if (mTabIndex == enPlayerInfoTab.enPlayerInfoTab_0)
        {
            Actor actorSelf = GameManager.GetInstance().GetActor();
            if (actorSelf == null)
            {
                Debug.Log("actor is null!");
                return;
            }
            TankSystem tankSys = actorSelf.GetSubSystem<TankSystem>();
            if (tankSys == null)
            {
                Debug.Log("tankSys is null!");
                return;
            }

            PlayerSystem playerSys = actorSelf.GetSubSystem<PlayerSystem>();
            if (playerSys == null)
            {
                Debug.Log("playerSys is null!");
                return;
            }

            // The viewed player's data, as stored by HandlePlayerInfoRefreshEvent. It is compared
            // below with the local player's own data to choose between the self view and the
            // other-player view.
            PlayInfoData data = tankSys.mPlayInfoData;

            if (data == null)
            {
                Debug.Log("Data is null!");
                return;
            }

            //从本地存储拿到本人数据
            PlayInfoData _ActorInfoData = actorSelf.GetPlayInfoData();

            if (_ActorInfoData == null)
            {
                Debug.Log("actorInfoData is null!");
                return;
            }

            Debug.Log("UUID:"+data.mUUID);
            //如果是本人
            if (data.mUUID == _ActorInfoData.mUUID)
            {
                mActionWidget.SetActive(false);
                mTime.gameObject.SetActive(false);
                mLabelUUID.gameObject.SetActive(true);
                mLabelDes.text = LocManager.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_MYDES);
                BoxCollider boxCollider = mSignInput.GetComponent<BoxCollider>();
                if (boxCollider != null)
                {
                    boxCollider.enabled = true;
                }
                BoxCollider portraitCollider = mPlayerPortrait.GetComponent<BoxCollider>();
                if (portraitCollider != null)
                {
                    portraitCollider.enabled = true;
                }
                BoxCollider playerNameCollider = mLabelName.GetComponent<BoxCollider>();
                if (playerNameCollider != null)
                {
                    playerNameCollider.enabled = true;
                }
                mSpriteXiu.gameObject.SetActive(true);
            }
            //不是本人
            else
            {
                // Viewing someone else turns those colliders off, hides the edit marker and shows
                // the action widget with online state and focus button.
                mLabelUUID.gameObject.SetActive(true);
                BoxCollider boxCollider = mSignInput.GetComponent<BoxCollider>();
                if (boxCollider != null)
                {
                    boxCollider.enabled = false;
                }
                
                mLabelDes.text = LocManager.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_OTHERDES);

                BoxCollider portraitCollider = mPlayerPortrait.GetComponent<BoxCollider>();
                if (portraitCollider != null)
                {
                    portraitCollider.enabled = false;
                }
                BoxCollider playerNameCollider = mLabelName.GetComponent<BoxCollider>();
                if (playerNameCollider != null)
                {
                    playerNameCollider.enabled = false;
                }
               
                mSpriteXiu.gameObject.SetActive(false);
                mActionWidget.SetActive(true);

                // A value of 0 is shown as online. Any other value is formatted by GameManager as
                // a time description.
                if (data.mLastOnLineDsc == 0)
                {
                    mTime.text = LocManager.GetInstance().GetText(enLanguage.KEY_FANSSTATE_ONLINE);
                }
                else
                {
                    mTime.text = GameManager.GetInstance().GetDscTimeOnLineDes(data.mLastOnLineDsc);
                }

                // The focus button's sprite and caption follow mIsFocus, the same flag that
                // OnFocusBtnClick uses to choose between follow and confirm-unfollow.
                if (data.mIsFocus)
                {
                    mSpriteFocus.spriteName = "anniu_5";
                    mLabelIsFocus.text = LocManager.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_FOCUSBTNDES);
                }
                else
                {
                    mSpriteFocus.spriteName = "anniu_1";
                    mLabelIsFocus.text = LocManager.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_NEEDFOCUSBTNDES);
                }
                
            }

            string strName = data.mName;
            mLabelName.text = strName;

            // An empty signature clears the input and puts the localized placeholder into
            // mLabelSignature. A null signature is not equal to string.Empty, so it takes the else
            // branch instead.
            if (data.mSignature == string.Empty)
            {
                mSignInput.value = string.Empty;
                mLabelSignature.text = LocManager.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_SIGNATURE);
            }
            else
            {
                mSignInput.value = data.mSignature;
            }
            
            mPlayerPortrait.SetDisplay(PlayerFactory.GetInstance().GetHeadPortraitIcon(data.mPortraitID));
           
            //段位信息
            int iSegmentId = data.mSegmentID;
            // Every segment and team-segment field below is updated only when the segment id is
            // found. When it is missing, the labels, icons and stars keep their previous values.
            FenbeNex.SegmentItem segmentItem = SegmentManager.GetInstance().GetSegmentItem(iSegmentId);
            if (segmentItem != null)
            {
                int iSegmentStars = data.mSegmentStars;
                
                // Lights the first mSegmentStars star objects. For example, 3 stars with 5 objects
                // makes indices 0 to 2 active and 3 to 4 inactive. A star count larger than the
                // array simply lights every object.
                for (int i = 0; i < mDanStars.Length; i++)
                {
                    if (i < iSegmentStars)
                    {
                        mDanStars[i].SetActive(true);
                    }
                    else
                    {
                        mDanStars[i].SetActive(false);
                    }
                }

                int iMaxSegmentStars = segmentItem.mMaxStar;
                // The same rule applied to the segment's maximum, so the outline row shows how
                // many stars the segment can hold.
                for (int i = 0; i < mDanMaxStars.Length; i++)
                {
                    if (i < iMaxSegmentStars)
                    {
                        mDanMaxStars[i].SetActive(true);
                    }
                    else
                    {
                        mDanMaxStars[i].SetActive(false);
                    }
                }

                mLabelDan.text = LocManager.GetInstance().GetText((enLanguage)segmentItem.mName);
                string strSegmentIconName = segmentItem.mSegmentIcon;
                mSpriteDan.spriteName = strSegmentIconName;

                //小队段位信息
                int iTeamSegmentId = data.mTeamSegmentID;
                FenbeNex.TeamSegmentItem teamSegmentItem =
                    TeamSegmentManager.GetInstance().GetSegmentItem(iTeamSegmentId);

                // The team segment is read only inside the personal-segment branch, so a missing
                // personal segment also leaves the team display unchanged.
                if (teamSegmentItem != null)
                {
                    mLabelRank.text = LocManager.GetInstance().GetText((enLanguage) teamSegmentItem.mName) + " " +
                                      LocManager.GetInstance().GetText((enLanguage) teamSegmentItem.mNameDes);
                    string strTeamSegmentIconName = teamSegmentItem.mSegmentIcon;
                    mSpriteRank.spriteName = strTeamSegmentIconName;

                    int iTeamSegmentStars = data.mTeamSegmentStars;

                    for (int i = 0; i < mRankStars.Length; i++)
                    {
                        if (i < iTeamSegmentStars)
                        {
                            mRankStars[i].SetActive(true);
                        }
                        else
                        {
                            mRankStars[i].SetActive(false);
                        }
                    }

                    // mMaxScore from the team segment config is used as the count of maximum star
                    // objects to show.
                    int iTeamMaxSegmentStars = teamSegmentItem.mMaxScore;
                    for (int i = 0; i < mRankMaxStars.Length; i++)
                    {
                        if (i < iTeamMaxSegmentStars)
                        {
                            mRankMaxStars[i].SetActive(true);
                        }
                        else
                        {
                            mRankMaxStars[i].SetActive(false);
                        }
                    }

                    // Only the last two digits of the team star value are shown. For example, 245
                    // displays as 45.
                    mLabelTeamSegmentPoint.text = string.Format(LocManager.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_TEAMSEGMENT_POINT), data.mTeamSegmentStars % 100);

                }
            }

            if (data.mSex == true)
            {
                mSpriteSex.spriteName = "ico_nan";
            }
            else
            {
                mSpriteSex.spriteName = "ico_nv";
            }

            mLabelUUID.text = data.mUUID;

            mLabelAge.text =  data.mAge.ToString();
            
            // The level cap is a string from the global table. int.Parse throws if that string is
            // not a plain integer, and the throw stops the redraw here.
            int iMaxLevel = int.Parse(GameManager.GetInstance().GetGlobalstrByKey((enGlobal.KEY_PLAYERMAXLEVEL)));
            // A level equal to the cap shows MAX. Levels from 1 up to the cap show LV.n, and 0 or
            // below shows LV.1.
            if (data.mPlayerLevel == iMaxLevel)
            {
                mLabelLevel.text = GameTool.GetInstance().GetColorStr(enGameColor.enGameColor_9) + "MAX" +
                                   GameTool.GetInstance().GetColorStrEnd();
            }
            else if (data.mPlayerLevel > 0)
            {
                mLabelLevel.text = GameTool.GetInstance().GetColorStr(enGameColor.enGameColor_10) + "LV." + data.mPlayerLevel+ GameTool.GetInstance().GetColorStrEnd();
            }
            else
            {
                mLabelLevel.text = GameTool.GetInstance().GetColorStr(enGameColor.enGameColor_10) + "LV.1" +
                                   GameTool.GetInstance().GetColorStrEnd();
            }

            // Experience is shown against the requirement of the current level. For example, 150
            // of 300 shows "150/300" and puts the slider at 0.5. Nothing changes when the level
            // has no ExpItem.
            ExpItem expItem = PlayerFactory.GetInstance().GetExpItem(data.mPlayerLevel);
            if (expItem != null)
            {
                mLabelExp.text = data.mCurPlayerExp + "/" + expItem.mPlayerExp;
                mSliderExp.value = ((float)data.mCurPlayerExp / (float)expItem.mPlayerExp);
            }


            // A team name shows in a white button. A null or empty name darkens the button to
            // black and shows the no-team text.
            if (data.mFightTeam != null && data.mFightTeam != string.Empty)
            {
                mSpriteFightTeamBtn.color = new Color(1, 1, 1, 1);
                mLabelFightTeam.text = data.mFightTeam;
            }
            else
            {
                mSpriteFightTeamBtn.color = new Color(0, 0, 0, 1);
                mLabelFightTeam.text = LocManager.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_NOTEAM);
            }

            mLabelCapNum.text = data.mCapNum.ToString();
            
            // A survival value of zero shows as "0", and any other value uses two decimals, so 1.5
            // shows as "1.50".
            if (data.mSurvival == 0)
            {
                mLabelKD.text = "0";
            }
            else
            {
                mLabelKD.text = data.mSurvival.ToString("f2");
            }

            mLabelFocus.text = data.mFocusNum.ToString();
            mLabelFan.text = data.mFanNum.ToString();
            mLabelTeamGood.text = data.mTeamGoodNum.ToString();
            mLabelGood.text = data.mGoodNum.ToString();

            // Shows the profile root and hides the achievement area. The tab 1 branch does the
            // reverse.
            mAchievementObj.SetActive(false);
            mRoot.SetActive(true);

        }
        else if (mTabIndex == enPlayerInfoTab.enPlayerInfoTab_1)
        {
            // Sets the grid size to the sorted list's count, which drives HandleSetCell for each
            // visible cell.
            mGrid.SetCount(mAchievementList.Count);
            mAchievementObj.SetActive(true);
            mRoot.SetActive(false);
        }

    }


    public void OnCloseEvent()
    {
        // Closes the panel through its singleton wrapper. OnFightTeamClick also calls this before
        // opening another view.
        UIPlayerInfoSgl.PopHidden();
    }

    public void OnHeadPortraitClick()
    {

    }

    public void OnPlayerNameClick()
    {

    }

    /// <summary>
    /// Opens the viewed player's fight team, using the team UUID filled in by
    /// HandleFightTeamUUIDRefreshEvent.
    /// </summary>
    public void OnFightTeamClick()
    {
        Actor actorSelf = GameManager.GetInstance().GetActor();
        if (actorSelf == null)
        {
            Debug.Log("actor is null");
        }
        TankSystem tankSys = actorSelf.GetSubSystem<TankSystem>();
        if (tankSys == null)
        {
            Debug.Log("tankSystem is null");
        }

        PlayInfoData data = tankSys.mPlayInfoData;

        if (data == null)
        {
            Debug.Log("Data is null!");
            return;
        }

        //从本地存储拿到本人数据
        PlayInfoData _ActorInfoData = actorSelf.GetPlayInfoData();

        if (_ActorInfoData == null)
        {
            Debug.Log("actorInfoData is null!");
            return;
        }

        //没战队
        if (data.mFightTeamUUID == string.Empty)
        {
            return;
        }

        // This panel is closed first in both cases. The detail view opens only when the panel was
        // not itself opened from a fight-team context.
        OnCloseEvent();
        if (!bIsFightTeam)
        {
            UIFightTeamDetailSgl.GetInstance().Open(data.mFightTeamUUID, false, enTypeFightTeamDetail.enTypeFightTeamDetail_Info);
        }
    }

    public void OnSignatureClick()
    {

    } 

    /// <summary>
    /// Follows or unfollows the viewed player. The displayed state is refreshed later through
    /// HandleFocusRefreshEvent, not here.
    /// </summary>
    public void OnFocusBtnClick()
    {
        Actor actorSelf = GameManager.GetInstance().GetActor();

        if (actorSelf == null)
        {
            Debug.Log("actor is null");
        }

        PlayerSystem playerSys = actorSelf.GetSubSystem<PlayerSystem>();

        if (playerSys == null)
        {
            Debug.Log("playerSystem is null");
        }

        TankSystem tankSys = actorSelf.GetSubSystem<TankSystem>();
        if (tankSys == null)
        {
            Debug.Log("tankSys is null!");
            return;
        }

        PlayInfoData playData = tankSys.mPlayInfoData;

        //查看的玩家没有关注
        if (!playData.mIsFocus)
        {
            //发协议关注
            playerSys.SendFollowRequest(tankSys.mPlayInfoData.mUUID,!tankSys.mPlayInfoData.mIsFocus);
        }
        //已经关注
        else
        {
            //发协议取消关注
            MessageBoxData _MsgBoxData = new MessageBoxData();
            _MsgBoxData.mMessageBoxType = enMessageBoxType.enType_YES_NO;
            _MsgBoxData.mTitle = LocManager.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);
            _MsgBoxData.mContent = LocManager.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCELFOCUSDES);
            _MsgBoxData.mLeftBtnDes = LocManager.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
            _MsgBoxData.mRightBtnDes = LocManager.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_RIGHTBTNDES);

            // Unfollowing needs confirmation. The message box calls HandleCancelFocus with the
            // button the user chose.
            UIMessageBoxSgl.GetInstance().Open(_MsgBoxData, HandleCancelFocus, enMessageGetMoreType.enType_Diamond);
        }
    } 

    /// <summary>
    /// Asks the matches system to watch the viewed player, identified by the UUID in TankSystem's
    /// cached data. It returns quietly when a subsystem is missing.
    /// </summary>
    public void OnWatchClick()
    {
        Actor actorSelf = GameManager.GetInstance().GetActor();
        if (actorSelf == null)
        {
            return;
        }

        MatchesSystem matchesSys = actorSelf.GetSubSystem<MatchesSystem>();
        if (matchesSys == null)
        {
            return;
        }

        TankSystem tankSys = actorSelf.GetSubSystem<TankSystem>();
        if (tankSys == null)
        {
            Debug.Log("tankSys is null!");
            return;
        }

        PlayInfoData playData = tankSys.mPlayInfoData;
        matchesSys.SendWatchPlayerReq(playData.mUUID);
    }

    public void JoinFightClick()
    {
        // The join button only shows a not-open warning tip for 3 seconds.
        SampleTipsSgl.GetInstance().Open(LocManager.GetInstance().GetText(enLanguage.KEY_FUNC_NOOPEN), null,
            3f, TipsType.Warn);
    }

    public void OnSaveSign()
    {
        string strSign = mSignInput.value;
        
        // The input is cut to 60 through SubInputString and written back, so the field, the
        // request and the saved copies all hold the cut text.
        mSignInput.value = GameTool.GetInstance().SubInputString(strSign, 60);
        strSign = mSignInput.value;
        // 判断是否含有敏感词
        if (mSignInput.value != null && LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(mSignInput.value))
        {
            SampleTipsSgl.GetInstance().Open(LocManager.GetInstance().GetText(enLanguage.KEY_INPUT_RESERVED_WORLDS), null, 3f, TipsType.Warn);
            return;
        }
        
        Actor actorSelf = GameManager.GetInstance().GetActor();
        if (actorSelf == null)
        {
            return;
        }

        PlayerSystem playerSys = actorSelf.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            return;
        }

        //从本地存储拿到本人数据
        PlayInfoData data = actorSelf.GetPlayInfoData();

        // Starts at 0, and one of the two branches below always overwrites it.
        int iSex = 0;

        if (data.mSex == true)
        {
            iSex = (int)enTypePlayerSex.Male;
        }
        else
        {
            iSex = (int)enTypePlayerSex.Female;
        }

        // The other profile fields are resent unchanged from local data along with the new
        // signature. Sex is converted from a bool to the enTypePlayerSex value the request expects.
        playerSys.SendChangePlayerInfoRequest(data.mPortraitID, data.mName, data.mAge, iSex, strSign);

        // The trimmed value is saved to prefs, and the request and local data use the same
        // trimmed text in strSign.
        PlayerPrefs.SetString("Signature", mSignInput.value);

        // The local copy gets the new signature and is written back with SetPlayInfoData, so the
        // self view shows it without waiting for the server.
        data.mSignature = strSign;
        actorSelf.SetPlayInfoData(data);

        SampleTipsSgl.GetInstance().Open(LocManager.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_SIGNCHANGE), null,
            3f, TipsType.Warn);


    }


    /// <summary>
    /// Callback from the unfollow confirmation. Only YES sends the unfollow request, with false
    /// meaning stop following, and the message box is popped for either choice.
    /// </summary>
    public void HandleCancelFocus(enClickType type)
    {
       
        if (type == enClickType.enType_YES)
        {
            Actor actorSelf = GameManager.GetInstance().GetActor();

            if (actorSelf == null)
            {
                Debug.Log("actor is null");
            }

            PlayerSystem playerSys = actorSelf.GetSubSystem<PlayerSystem>();

            if (playerSys == null)
            {
                Debug.Log("playerSystem is null");
            }

            TankSystem tankSys = actorSelf.GetSubSystem<TankSystem>();
            if (tankSys == null)
            {
                Debug.Log("tankSys is null!");
                return;
            }
            //发协议取消关注
            playerSys.SendFollowRequest(tankSys.mPlayInfoData.mUUID, false);
        }

        UIMessageBoxSgl.PopHidden();


    }

    /// <summary>
    /// Reply to the team request sent from HandlePlayerInfoRefreshEvent. It finishes the profile
    /// refresh chain by filling in the team and redrawing.
    /// </summary>
    void HandleFightTeamUUIDRefreshEvent(int iEventID, object args)
    {
        EventArgs_FightTeamQUEUEUUID _eventArgs = (EventArgs_FightTeamQUEUEUUID)args;

        Actor actorSelf = GameManager.GetInstance().GetActor();
        if (actorSelf == null)
        {
            Debug.Log("actor is null");
        }

        TankSystem tankSys = actorSelf.GetSubSystem<TankSystem>();
        if (tankSys == null)
        {
            Debug.Log("tankSys is null");
        }

        PlayInfoData data = tankSys.mPlayInfoData;

        if (data == null)
        {
            Debug.Log("Data is null!");
            return;
        }

        //从本地存储拿到本人数据
        PlayInfoData _ActorInfoData = actorSelf.GetPlayInfoData();

        if (_ActorInfoData == null)
        {
            Debug.Log("actorInfoData is null!");
            return;
        }

        if (tankSys.mPlayInfoData != null)
        {
            // A result of 0 copies the team UUID and name into the cached data. Any other result
            // clears both to empty, which makes the team button dark and inert.
            if (_eventArgs.data.iResult == 0)
            {
                tankSys.mPlayInfoData.mFightTeamUUID = _eventArgs.data.strFightTeamUUID;
                tankSys.mPlayInfoData.mFightTeam = _eventArgs.data.strFightTeamName;
            }
            else
            {
                tankSys.mPlayInfoData.mFightTeamUUID = string.Empty;
                tankSys.mPlayInfoData.mFightTeam = string.Empty;
            }
        }
      
        // Forces the profile tab because this reply always comes from a profile refresh.
        mTabIndex = enPlayerInfoTab.enPlayerInfoTab_0;

        //如果是本人
        if (_ActorInfoData.mUUID == data.mUUID)
        {
            // The first tab's caption depends on whose profile this is. The second tab is always
            // achievements.
            int[] tabStr = new int[] { (int)enLanguage.KEY_PLAYERINFO_GRARDE, (int)enLanguage.KEY_PLAYERINFO_ACHIEVEMENT };
            mTabList.SetTabList(tabStr);
        }
        //不是本人
        else
        {
            int[] tabStr = new int[] { (int)enLanguage.KEY_PLAYERINFO_WATCHRECORD, (int)enLanguage.KEY_PLAYERINFO_ACHIEVEMENT };
            mTabList.SetTabList(tabStr);
        }

        // Redraws only after the team data is in place, so the team button and label never show
        // stale values from a previous player.
        SetDisplay(); 
    }

    /// <summary>
    /// Reply to an achievement query. It switches to the achievement tab, rebuilds mAchievementList
    /// in display order and redraws.
    /// </summary>
    void HandlePlayerRefreshAchievementEvent(int iEventID, object args)
    {
        EventArgs_PlayerAchievemnetQueue _eventArgs = (EventArgs_PlayerAchievemnetQueue) args;
        if (_eventArgs.data != null)
        {
            mTabIndex = enPlayerInfoTab.enPlayerInfoTab_1;
            List<GSProto.AchievementItem> achievementItems = _eventArgs.data.szAchievementList;
            List<GSProto.AchievementItem> achievementReceiveItems = new List<GSProto.AchievementItem>();
            List<GSProto.AchievementItem> achievementReceivedItems = new List<GSProto.AchievementItem>();
            List<GSProto.AchievementItem> achievementDoingItems = new List<GSProto.AchievementItem>();
            // Each item is compared with its config's maximum progress. For example, 10 of 10
            // unclaimed is claimable, 3 of 10 is in progress and 10 of 10 claimed is done. Items
            // with no config entry are dropped.
            for (int i = 0; i < achievementItems.Count; i++)//按照领取，未完成，已领取排序
            {
                FenbeNex.AchievementItem _Item =
                    PlayerFactory.GetInstance().GetAchievementItem(achievementItems[i].iAchievementID);

                if (_Item != null)
                {
                    if (achievementItems[i].iCurProgress >= _Item.mMaxProgress)
                    {
                        if (achievementItems[i].bGetReward)
                        {
                            achievementReceivedItems.Add(achievementItems[i]);
                        }
                        else
                        {
                            achievementReceiveItems.Add(achievementItems[i]);
                        }
                    }
                    else
                    {
                        achievementDoingItems.Add(achievementItems[i]);
                    }
                }
            }
            // The list is rebuilt from scratch on each reply in the order claimable, in progress,
            // claimed, so the A, B, C items above display in that order.
            mAchievementList.Clear();
            mAchievementList.AddRange(achievementReceiveItems);
            mAchievementList.AddRange(achievementDoingItems);
            mAchievementList.AddRange(achievementReceivedItems);
            //成就是否有红点
            if (achievementReceiveItems.Count > 0)
            {
                mAchievementRedObj.SetActive(true);
            }
            else
            {
                mAchievementRedObj.SetActive(false);
            }
            SetDisplay();
        }
    }


    /// <summary>
    /// Reply to a player-info query. It caches the data on TankSystem and then requests the fight
    /// team, and the display is updated only when that second reply arrives.
    /// </summary>
    void HandlePlayerInfoRefreshEvent(int iEventID, object args)
    {
        // The handler checks the event id itself and ignores anything but the player-info refresh.
        // Null player info is also ignored.
        if (iEventID != (int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH)
        {
            return;
        }
        EventArgs_PlayerInfoRefreshInfo _eventArgs = (EventArgs_PlayerInfoRefreshInfo)args;
        if (_eventArgs.mPlayerInfo == null) return;

        Actor actorSelf = GameManager.GetInstance().GetActor();
        if (actorSelf == null)
        {
            Debug.Log("actor is null!");
            return;
        }

        TankSystem tankSys = actorSelf.GetSubSystem<TankSystem>();
        if (tankSys == null)
        {
            Debug.Log("tankSys is null!");
            return;
        }

        // The cached data is replaced wholesale, so SetDisplay and the button handlers always act
        // on the latest queried player.
        tankSys.mPlayInfoData = _eventArgs.mPlayerInfo;
       
        FightTeamSystem fightSys = actorSelf.GetSubSystem<FightTeamSystem>();
        if (fightSys != null)
        {
            fightSys.SendTeamQueueUUIDRequest(tankSys.mPlayInfoData.mUUID, enFightTeamOperation.enFightTeamOperation_OpenPlayerInfo);
        }
       
    }

    /// <summary>
    /// Grid callback for one cell. It maps the cell's row and column to a list index and fills that
    /// cell from mAchievementList.
    /// </summary>
    void HandleSetCell(LMBaseCellScript cell)
    {
        // Row-major index. For example, row 2, column 1 in a grid of 3 cached columns gives 2 * 3
        // + 1 = 7.
        int iIndex = cell.mRow * mGrid.mCacheCol+cell.mCol;

        UIAchievementItemScript achievementItemScript = cell.GetComponent<UIAchievementItemScript>();
        if (achievementItemScript != null)
        {
            achievementItemScript.SetDisPlay(mAchievementList[iIndex], mStrUUID, iIndex);

            //刚刚弹出来加渐显动画
            if (IsListTween)
            {
                // UIWidget and TweenAlpha are added when missing, so any cell prefab can fade.
                // Alpha is set to 0 first so the cell starts hidden.
                UIWidget widget = achievementItemScript.GetComponent<UIWidget>();
                if (widget == null)
                {
                    widget = achievementItemScript.gameObject.AddComponent<UIWidget>();
                }
                widget.alpha = 0;

                TweenAlpha tween = achievementItemScript.GetComponent<TweenAlpha>();
                if (tween == null)
                {
                    tween = achievementItemScript.gameObject.AddComponent<TweenAlpha>();
                }
                tween.from = 0;
                tween.to = 1;
                tween.duration = 0.2f;
                // Cells fade in one after another. For example, index 4 starts after 0.1 + 4 *
                // 0.05 = 0.3 seconds and takes 0.2 seconds.
                tween.delay = 0.1f + iIndex * 0.05f;
                tween.PlayForward();
            }

            // Reaching the last index ends the first-show animation for all later fills.
            if (iIndex == mAchievementList.Count-1)
            {
                IsListTween = false;
            }
            
        }
    }

    /// <summary>
    /// A follow change re-queries the viewed player, and the normal refresh chain then redraws the
    /// focus button and counts.
    /// </summary>
    void HandleFocusRefreshEvent(int iEventID, object args)
    {
        Actor actorSelf = GameManager.GetInstance().GetActor();
	    if (actorSelf == null)
	    {
	        Debug.Log("actor is null");
	    }

        PlayerSystem playerSys = actorSelf.GetSubSystem<PlayerSystem>();
	    if (playerSys == null)
	    {
	        Debug.Log("playerSys is null");
	    }

        playerSys.SendQueryPlayerInfoRequest(mStrUUID);

    }

    //标签处理
    void HandleTabEvent(int index)
    {
        // The tab index is stored before the actor checks, so SetDisplay uses the new tab even
        // when no request can be sent.
        mTabIndex = (enPlayerInfoTab)index;

        Actor actorSelf = GameManager.GetInstance().GetActor();
        if (actorSelf == null)
        {
            Debug.Log("actor is null!");
            return;
        }

        PlayerSystem playerSys = actorSelf.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("PlayerSys is null!");
            return;
        }

        // Each tab sends a query for the viewed UUID, and the display changes only when the
        // matching reply event arrives.
        if (mTabIndex == enPlayerInfoTab.enPlayerInfoTab_0)
        {
            playerSys.SendQueryPlayerInfoRequest(mStrUUID);
        }
        else if (mTabIndex == enPlayerInfoTab.enPlayerInfoTab_1)
        {
            playerSys.SendQueryAchievementRequest(mStrUUID, enAchievementItemType.enAchievementItemType_Normal);
        }
    }

    /// <summary>
    /// Applies a red-dot reply only while the panel shows the local player's own profile. For
    /// anyone else the dot is hidden.
    /// </summary>
    void HandleAchievementRedEvent(int iEventID, object args)
    {
        Actor actorSelf = GameManager.GetInstance().GetActor();
        if (actorSelf == null)
        {
            Debug.Log("actor is null");
            return;
        }

        PlayInfoData playerInfoData = actorSelf.GetPlayInfoData();
        if (playerInfoData == null)
        {
            Debug.Log("playInfoData is null");
            return;
        }

        //如果是本人
        if (playerInfoData.mUUID == mStrUUID)
        {
            EventArgs_AchievementeRed eventArgs = (EventArgs_AchievementeRed) args;
            if (eventArgs.data != null)
            {
                mAchievementRedObj.SetActive(eventArgs.data.bIsRed);
            }
        }
        else
        {
            
            mAchievementRedObj.SetActive(false);
        }
    }

    /// <summary>
    /// Reply to a reward claim. It shows the rewards parsed from the achievement config's reward
    /// CSV, then schedules a fresh achievement query.
    /// </summary>
    void HandleAchievementReceiveEvent(int iEventID, object args)
    {
        EventArgs_AchievementeReceive eventArgs=(EventArgs_AchievementeReceive)args;
        if (eventArgs.data != null)
        {
            FenbeNex.AchievementItem _AchievementItem =
                PlayerFactory.GetInstance().GetAchievementItem(eventArgs.data.iAchievementID);

            List<AwardUnit> lstUnit =
                ItemFactory.GetInstance().CSVStringToAwardUnitList(_AchievementItem.mReward);
            UIRewardsShowSgl.GetInstance().Open(lstUnit, string.Empty, string.Empty, null);

            //延迟
            Invoke("SendAchievementQuery", 0.3f);

        }
    }

    /// <summary>
    /// Re-requests the normal achievement list for the viewed UUID, so a just-claimed item moves to
    /// the claimed group and the red dot updates.
    /// </summary>
    void SendAchievementQuery()
    {
        //请求个人成就
        Actor actorSelf = GameManager.GetInstance().GetActor();
        if (actorSelf == null)
        {
            Debug.Log("actor is null!");
            return;
        }

        PlayerSystem playerSys = actorSelf.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("PlayerSys is null!");
            return;
        }
        playerSys.SendQueryAchievementRequest(mStrUUID, enAchievementItemType.enAchievementItemType_Normal);

    }
    
}
