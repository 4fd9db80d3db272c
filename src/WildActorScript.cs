/*
 * Fills the profile tab of a player's info panel from a WildActorInfo and handles the follow and
 * head-portrait actions. Data arrives in one of two ways. WildActorInfoScript may call
 * RealSetDisplay with its cached info. Or SetDisplay sends its own player query and hides
 * mInfoObj, and HandleFocusRefreshEvent later builds a fresh WildActorInfo from the reply, passes
 * it to RealSetDisplay and shows mInfoObj again. RealSetDisplay records mUUID and mFollow, which
 * HandleFollowEvent and HandlePlayerHeadSettingEvent read later. A head pick comes back through
 * EVENT_HEADITEM_SELECT, which redraws the portrait, hands the id to WildActorInfoObj and closes
 * the selector.
 */
using UnityEngine;
using System.Collections.Generic;

public class WildActorScript : MonoBehaviour {

    public WildRoleScript mWildRoleScript;
    public UITextureInfo mHeadUITextureInfo;
    public UILabel mNameUILabel;
    public UILabel mTeamNameUILabel;
    public UILabel mMemUILabel;
    public UILabel mCubNumUILabel;

	public UILabel mPlayerLevelUILabel;
	public UILabel mPlayerLevelDesUILabel;
	public UISprite mPlayerLevelUISprite;

    //战绩
    public UILabel mSuccUILabel;
    public UILabel mASuccUILabel;

    public UILabel mMaxCubCntUILabel;
    public UILabel mUseHeroNumUILabel;
    

    public UILabel mChijiUILabel;
    public UILabel mMVPUILabel;
    public UILabel mUpHeroUILabel;
    public UILabel mKDAUILabel;


    public UILabel mBattleUILabel;

    public UILabel mFollowUILabel;
    public GameObject mFollowGameObject;

    public UILabel mLabelUUID;
    public UILabel mLabelBindAccount;

    public GameObject mIc_setup02Obj;

    /// <summary>
    /// Optional; SetDisplay plays its OpenWindow state only when this is assigned.
    /// </summary>
    public Animator mRoot;

    //异步数据
    public GameObject mInfoObj;
    /// <summary>
    /// Owner panel; it receives the picked head id so its cached info stays in step with the
    /// portrait shown here.
    /// </summary>
    public WildActorInfoScript WildActorInfoObj;

	public WildSeasonLevelScript mSeasonLevel;
	public UILabel mLabelSeasonLevel;


    /// <summary>
    /// UUID of the player currently shown, set by RealSetDisplay. It is the follow target and
    /// decides whether the head-setting actions apply.
    /// </summary>
    string mUUID = string.Empty;
    /// <summary>
    /// Follow state from the last RealSetDisplay; HandleFollowEvent sends its negation and
    /// HandleFollowFaEvent labels by it.
    /// </summary>
    bool mFollow = false;


	/// <summary>
	/// Unsubscribes all three handlers when an event manager exists, then drops the inspector
	/// references.
	/// </summary>
	void OnDestroy()
    {
        if (GlobalEventManager.GetInstanceWithoutCreate() != null)
        {
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandleFocusRefreshEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_HEADITEM_SELECT, HandleHeadItemSelectEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFollowFaEvent);
        }

        

        mWildRoleScript = null;
        mHeadUITextureInfo = null;
        mNameUILabel = null;
        mTeamNameUILabel = null;
        mMemUILabel = null;
        mCubNumUILabel = null;

        mPlayerLevelUILabel = null;
        mPlayerLevelDesUILabel = null;
        mPlayerLevelUISprite = null;

        //战绩
        mSuccUILabel = null;
        mASuccUILabel = null;

        mMaxCubCntUILabel = null;
        mUseHeroNumUILabel = null;


        mFollowUILabel = null;
        mFollowGameObject = null;

        mIc_setup02Obj = null;
        mLabelUUID = null;
        mLabelBindAccount = null;

        mRoot = null;

        mInfoObj = null;
        mChijiUILabel = null;
        mMVPUILabel = null;
        mUpHeroUILabel = null;
        mKDAUILabel = null;

        WildActorInfoObj = null;

		mLabelSeasonLevel = null;
		mSeasonLevel = null;
    }


    //显示数据
	public void SetDisplay(string uuid)
    {
        mLabelUUID.mForceNoArabic = true;
        mLabelBindAccount.mForceNoArabic = true;

        // These subscriptions let the reply to the query below reach HandleFocusRefreshEvent, and
        // a follow response reach HandleFollowFaEvent.
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandleFocusRefreshEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FOCUSREFRESH, HandleFollowFaEvent);

        
        // An empty uuid sends no query, so mInfoObj stays hidden until some player-info reply
        // arrives.
        if (uuid != string.Empty)
        {
            GSProto.CSMessage msg = new GSProto.CSMessage();
            msg.iCmd = (int)GSProto.GAMECMD.CMD_QUERY_PLAYERINFO;
            msg.csPlayerInfo = new GSProto.CMD_QUERY_PLAYERINFO_CS();
            msg.csPlayerInfo.strUUID = uuid;
            PBNetworkWrapper.SendData(msg, false);

            if (UILogin.GetInstanceWithoutCreate() != null)
            {
                UILogin.GetInstanceWithoutCreate().ShowNetTips();
            }
        }

        // Hidden until HandleFocusRefreshEvent has drawn the reply, so the content appears only
        // once filled.
        mInfoObj.SetActive(false);

        if (mRoot != null)
        {
            mRoot.Play("OpenWindow");
        }
    }


    /// <summary>
    /// 外面调用
    /// </summary>
    /// <param name="info"></param>
    public void RealSetDisplay(WildActorInfo info)
    {
        // Unsubscribing first means that calling this on every refresh still leaves exactly one
        // head-select handler.
        GlobalEventManager.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_HEADITEM_SELECT, HandleHeadItemSelectEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_HEADITEM_SELECT, HandleHeadItemSelectEvent);

        if (info != null)
        {
            mUUID = info.strUUID;

            // Shown as uuid@zone, so UUID 123 in zone 5 gives 123@5. The zone reads -1 when no
            // ZoneId has been stored.
            int iZoneID = PlayerPrefs.GetInt(LocalConstKey.ZoneId, -1);
            mLabelUUID.text = string.Format("{0}{1}{2}", info.strUUID, "@", iZoneID);

            // The bound-account label is shown only for the local player with a stored SSO id. Its
            // text is the SSO type, then '*', then the id, with SSOGooglePrefix used when no type
            // is stored.
            string strSSOAccId = PlayerPrefs.GetString(LocalConstKey.SSOUserID, string.Empty);
            mLabelBindAccount.gameObject.SetActive(info.bLocal && (strSSOAccId != string.Empty));

            if(info.bLocal)
            {
                string strSSOType = PlayerPrefs.GetString(LocalConstKey.SSOType, string.Empty);

                if (strSSOAccId != string.Empty)
                {
                    if (strSSOType == string.Empty)
                    {
                        strSSOType = LocalConstKey.SSOGooglePrefix;
                    }
                    mLabelBindAccount.text = strSSOType + "*" + strSSOAccId;
                }
            }
            

            int iHeadID = info.iHeadID;

            mNameUILabel.text = info.strActorName;

			// A missing or empty team name falls back to the localized KEY_PLAYER_TITLE2 text.
			if (info.strTeamName == null || (info.strTeamName != null && info.strTeamName.Length == 0))
            {
				mTeamNameUILabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYER_TITLE2);
            }
            else
            {
                mTeamNameUILabel.text = info.strTeamName;
            }

			// Head id 0 is drawn with portrait 1.
			if (info.iHeadID == 0)
            {
                mHeadUITextureInfo.SetDisplay(PlayerFactory.GetInstance().GetHeadPortraitIcon(1));
            }
            else
            {
                mHeadUITextureInfo.SetDisplay(PlayerFactory.GetInstance().GetHeadPortraitIcon(info.iHeadID));
            }

			mCubNumUILabel.text = info.iCubNum.ToString();


			// Level is at least 1, so a zero or negative level still looks up the level-1 exp row.
			int iLevel = 1;
			if(info.iActorLevel > iLevel){
				iLevel = info.iActorLevel;
			}

			mPlayerLevelUILabel.text = iLevel.ToString();
			FenbeNex.ExpItem item = PlayerFactory.GetInstance().GetExpItem(iLevel);
			if(item != null){
				// At or above the level's exp requirement, the bar is full and reads max.
				// Otherwise the bar's x scale is the fraction earned, so 30 of 120 shows 30/120
				// and scales to 0.25. If no exp row exists for the level, the label and bar are
				// left as they were.
				if(info.iExp >= item.mPlayerExp){
					mPlayerLevelDesUILabel.text = "max";
					mPlayerLevelUISprite.transform.localScale = new Vector3(1,1,1);
				}else{
					mPlayerLevelDesUILabel.text = info.iExp + "/" + item.mPlayerExp;
					mPlayerLevelUISprite.transform.localScale = new Vector3((float)(info.iExp)/(float)(item.mPlayerExp),1,1);
				}
			}

			//Season Point
			mSeasonLevel.SetDisplay(info.iSeasonPoints, false, true);
			// Points map to a season level and then to its localized name; without a matching
			// level row the name label is left unchanged.
			int iSeasonLevel = PlayerFactory.GetInstance().GetPlayerSeasonPointLevelByNum(info.iSeasonPoints);
			FenbeNex.SeasonPointlevelItem pItemInfo = PlayerFactory.GetInstance().GetSeasonPointLevelItemByLevel(iSeasonLevel);
			if(pItemInfo != null){
				mLabelSeasonLevel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(pItemInfo.mSeasonLevelNameLoc);
			}


            

            mSuccUILabel.text = info.iSuccessCount.ToString();

            mChijiUILabel.text = info.iChijiCount.ToString();
            mMVPUILabel.text = info.iMVPCount.ToString();
            mUpHeroUILabel.text = info.iUPHeroCount.ToString();
            // Format 0.## drops trailing zeros, so 2.4 shows 2.4 and 3 shows 3.
            mKDAUILabel.text = info.iKDA.ToString("0.##");

            mBattleUILabel.text = info.iBattleCount.ToString();

            // Zero battles show 0% without dividing. Otherwise the percent format scales and
            // rounds, so 7 wins in 15 battles is 0.467 and shows 47%.
            if (info.iBattleCount == 0)
            {
                mASuccUILabel.text = "0%";
            }
            else
            {
                mASuccUILabel.text = ((float)info.iSuccessCount / (float)info.iBattleCount).ToString("0%");
            }

           
            mMaxCubCntUILabel.text = info.iMaxCubCount.ToString();

            mFollowGameObject.SetActive(!info.bLocal);
            mFollowGameObject.SetActive(false);

            // Kept so HandleFollowEvent can request the opposite state.
            mFollow = info.bFollow;

            if (info.bFollow == true)
            {
				mFollowUILabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_FOCUSBTNDES);
            }
            else
            {
				mFollowUILabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_NEEDFOCUSBTNDES);
            }

            //头像修改按键
            Actor actor = GameManager.GetInstance().GetActor();
            if (actor != null)
            {
                PlayInfoData pinfo = actor.GetPlayInfoData();
                if (pinfo != null)
                {
                    // The head-setting button shows only when the shown UUID is the local
                    // player's.
                    if (pinfo.mUUID == mUUID)
                    {
                        mIc_setup02Obj.SetActive(true);
                    }
                    else
                    {
                        mIc_setup02Obj.SetActive(false);
                    }
                }
            }
        }

        // The hero list goes to WildRoleScript after the labels are filled.
        if (mWildRoleScript != null)
        {
            mWildRoleScript.OpenWithData(info.mHeroList);
        }
    }


    //点击关注
    public void HandleFollowEvent()
    {
        // Asks the server to flip the follow state for mUUID. mFollow itself is not changed here;
        // the label is updated when the focus-refresh event arrives.
        GSProto.CSMessage msg = new GSProto.CSMessage();
        msg.iCmd = (int)GSProto.GAMECMD.CMD_FOLLOW;
        msg.csFollow = new GSProto.CMD_FOLLOW_CS();
        msg.csFollow.strUUID = mUUID;
        msg.csFollow.bIsFollow = !mFollow;
        

        PBNetworkWrapper.SendData(msg, false);
        if (UILogin.GetInstanceWithoutCreate() != null)
        {
            UILogin.GetInstanceWithoutCreate().ShowNetTips();
        }
    }


    //关闭
    public void HandleCloseEvent()
    {
        
    }



    
    //头像设置
    public void HandlePlayerHeadSettingEvent()
    {
        // Opens the head selector only when the shown player is the local one; for anyone else
        // this does nothing.
        Actor actor = GameManager.GetInstance().GetActor();
        if (actor != null)
        {
            PlayInfoData pinfo = actor.GetPlayInfoData();
            if (pinfo != null)
            {
                if (pinfo.mUUID == mUUID)
                {
                    WildActorHeadSelectSgl.GetInstance().Open();
                }
            }
        }
    }

    private void HandleHeadItemSelectEvent(int iEventID, object args)
    {
        // Applies a head picked in the selector. It redraws the portrait, stores the id in the
        // owner's cached info so a later tab-1 redraw keeps it, then closes the selector.
        EventArgs_PlayerHeadSelect agrsPlayer = (EventArgs_PlayerHeadSelect)args;

        int iHeadId = agrsPlayer.iHeadIconID;

        if (mHeadUITextureInfo != null)
        {
            mHeadUITextureInfo.SetDisplay(PlayerFactory.GetInstance().GetHeadPortraitIcon(iHeadId));
        }
        if (WildActorInfoObj != null)
        {
            WildActorInfoObj.setmHeadUITextureId(iHeadId);
        }

        WildActorHeadSelectSgl.PopHidden();
    }


    //需要刷新
    private void HandleFollowFaEvent(int iEventID, object args)
    {
        // mFollow is not updated by the follow request, so the label shows the state opposite to
        // it, which is the one HandleFollowEvent asked for.
        if (mFollow == false)
        {
			mFollowUILabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_FOCUSBTNDES);
        }
        else
        {
			mFollowUILabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERINFO_NEEDFOCUSBTNDES);
        }
    }


    private void HandleFocusRefreshEvent(int iEventID, object args)
    {
        // Builds a new WildActorInfo from the reply rather than reusing one. Unlike
        // WildActorInfoScript's handler, the success count sums iWinFirstCnt, and the battle, MVP,
        // mode-4, upgrade and KDA fields are not filled, so they keep what a new WildActorInfo
        // holds.
        EventArgs_PlayerInfoRefreshInfo agrsPlayer = (EventArgs_PlayerInfoRefreshInfo)args;
        GSProto.CMD_QUERY_PLAYERINFO_SC cmd = agrsPlayer.mPlayerInfoRes;

        WildActorInfo actor = new WildActorInfo();
        actor.strUUID = cmd.actorBaseInfo.strUUID;
        actor.strActorName = cmd.actorBaseInfo.strActorName;
        actor.strTeamName = cmd.accountSegmentInfo.strTeamName;
        actor.iCubNum = cmd.accountSegmentInfo.iCup;
        actor.iHeadID = cmd.actorBaseInfo.iHeadId;
        actor.iActorLevel = cmd.accountSegmentInfo.iPlayerLevel;
        actor.iExp = cmd.accountSegmentInfo.iPlayerExp;
        actor.bFollow = cmd.bIsFollow;
        actor.iMaxCubCount = cmd.accountSegmentInfo.accMaxRecord;
		actor.iSeasonPoints = cmd.accountSegmentInfo.iValiantPoint;

        int iWinCount = 0;
        List<GSProto.ActorFightRecord> fightList = cmd.accountSegmentInfo.szActorFightRecord;
        for (int i = 0; i < fightList.Count; i++)
        {
            iWinCount += fightList[i].iWinFirstCnt;
        }
        actor.iSuccessCount = iWinCount;

        actor.mHeroList.Clear();
        List<GSProto.TankInfo> listTank = cmd.szTankList;

        Actor playerActor = GameManager.GetInstance().GetActor();
        if (playerActor == null)
        {
            Debug.LogError("Actor is null ！！！");
        }
        actor.bLocal = playerActor.GetPlayInfoData().mUUID.Equals(cmd.actorBaseInfo.strUUID);

        TankSystem tankSys = playerActor.GetSubSystem<TankSystem>();
        if (tankSys != null)
        {
            actor.mHeroList.AddRange(tankSys.GetTankItemInfoListByHeroInfo(listTank));
        }


        RealSetDisplay(actor);

        // Reveals the content that SetDisplay hid while waiting.
        mInfoObj.SetActive(true);

    }




}
