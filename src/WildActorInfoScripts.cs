/*
 * Shows a player's profile panel with three tabs (profile, collection, mail) and keeps the data
 * those tabs draw from. WildActorInfoSgl.Open or WildActorSgl.Open creates the panel once and
 * calls SetDisplay with a UUID. SetDisplay subscribes to the player-info and mail-notice events,
 * then sends the player query and a mail red-point request. The player-info reply lands in
 * HandleFocusRefreshEvent, which rebuilds the shared wildActorInfo and opens tab 1, handing that
 * object to InfoObj; the collection tab hands the same object to CollectionObj. Closing pops the
 * UI stack entry and destroys the singleton, whose OnDestroy destroys the panel.
 */
using UnityEngine;
using System.Collections.Generic;

using GSProto;

public class WildActorInfoScript : MonoBehaviour {



    /// <summary>
    /// Tab states: Tap2 is the mail tab and Tap3 the collection tab, while mSpriteTabBgs is indexed
    /// in button order; SetTapButton maps one to the other.
    /// </summary>
    public enum enTypeWildSetDetailTap
    {
        enTypeWildSetDetailTap1,
        enTypeWildSetDetailTap2,
		enTypeWildSetDetailTap3,
    };

    

    /// <summary>
    /// Selected-state backgrounds of the tab buttons: index 0 is profile, 1 is collection and 2 is
    /// mail. SetTapButton reads indices 0 to 2, so the array needs at least three entries.
    /// </summary>
    public UISprite[] mSpriteTabBgs;
    /// <summary>
    /// Collection tab button, shown only when the panel displays the local player.
    /// </summary>
    public GameObject CollectionTapObj;
	public WildCollectionFlagScript CollectionObj;


    public GameObject MailObj;


    //关联数据
    public WildActorScript InfoObj;

    /// <summary>
    /// One instance is reused for every reply. HandleFocusRefreshEvent overwrites its fields and
    /// clears its lists each time, and both data tabs receive this same object.
    /// </summary>
    WildActorInfo wildActorInfo = new WildActorInfo();


    public GameObject mMailRedObj;



    /// <summary>
    /// Currently selected tab. It starts on tab 1, and OnTap3Click compares against it to skip
    /// reselecting the mail tab.
    /// </summary>
    enTypeWildSetDetailTap mEnType = enTypeWildSetDetailTap.enTypeWildSetDetailTap1;
    
    /// <summary>
    /// Unsubscribes both handlers so the event manager keeps no callbacks into a destroyed
    /// component; this is skipped when GetInstanceWithoutCreate returns null.
    /// </summary>
    void OnDestroy()
    {

		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandleFocusRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, HandleMailNoticeEvent);
		}

		for (int i = 0; i < mSpriteTabBgs.Length; i++) {
			mSpriteTabBgs[i] = null;
		}
		mSpriteTabBgs = null;
		CollectionTapObj = null;
		CollectionObj = null;
		MailObj = null;

        //关联数据
		InfoObj = null;
		
        wildActorInfo = null;


        mMailRedObj = null;
    }


    //显示数据
    public void SetDisplay(string uuid)
    {

        // Mail notice and refresh are unsubscribed first to avoid a duplicate.
        GlobalEventManager.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, HandleMailNoticeEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, HandleMailNoticeEvent);
        GlobalEventManager.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandleFocusRefreshEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_PLAYERINFOREFRESH, HandleFocusRefreshEvent);

        Actor actor = GameManager.GetInstance().GetActor();
        
        // The collection tab button appears only when the requested UUID is the local player's.
        CollectionTapObj.SetActive(actor.GetPlayInfoData().mUUID == uuid);


        // With an empty uuid no query is sent, so wildActorInfo keeps its previous contents until
        // some later player-info reply arrives. The mail request below is sent either way.
        if (uuid != string.Empty)
        {
            // The reply comes back as EVENT_GLOBAL_CMD_PLAYERINFOREFRESH and is handled by
            // HandleFocusRefreshEvent. ShowNetTips runs only if the login UI exists.
            CSMessage msg = new CSMessage();
            msg.iCmd = (int)GAMECMD.CMD_QUERY_PLAYERINFO;
            msg.csPlayerInfo = new GSProto.CMD_QUERY_PLAYERINFO_CS();
            msg.csPlayerInfo.strUUID = uuid;
            PBNetworkWrapper.SendData(msg, false);
            if (UILogin.GetInstanceWithoutCreate() != null)
            {
                UILogin.GetInstanceWithoutCreate().ShowNetTips();
            }
        }

        // Asks for the mail red-point state; the answer arrives as EVENT_MAIL_REDPOINT and toggles
        // mMailRedObj in HandleMailNoticeEvent.
        CSMessage msgMail = new CSMessage();
        msgMail.iCmd = (int)GAMECMD.CMD_MAIL_RED_NOTICE;
        PBNetworkWrapper.SendData(msgMail, false);

    }

    /// <summary>
    /// tap1-game按键
    /// </summary>
    public void OnTap1Click()
    {
        // Always redraws the profile from the cached wildActorInfo, so calling this after a
        // refresh or a head change repaints with the latest fields.
        mEnType = enTypeWildSetDetailTap.enTypeWildSetDetailTap1;
        SetTapButton();
        CollectionObj.gameObject.SetActive(false);
        MailObj.gameObject.SetActive(false);
        InfoObj.gameObject.SetActive(true);
        InfoObj.RealSetDisplay(wildActorInfo);
    }

    /// <summary>
    /// tap2-collect
    /// </summary>
    public void OnTap2Click()
    {
        // The collection button maps to enum value Tap3, which SetTapButton turns into sprite
        // index 1.
        mEnType = enTypeWildSetDetailTap.enTypeWildSetDetailTap3;
        SetTapButton();
        CollectionObj.gameObject.SetActive(true);
        MailObj.gameObject.SetActive(false);
        InfoObj.gameObject.SetActive(false);
        CollectionObj.SetDisplay(wildActorInfo);
    }

    /// <summary>
    /// tap3-mail
    /// </summary>
    public void OnTap3Click()
    {
        // Switches only when mail is not already showing. Unlike the other two tabs, the mail view
        // receives no data from wildActorInfo.
        if (mEnType != enTypeWildSetDetailTap.enTypeWildSetDetailTap2)
        {
            mEnType = enTypeWildSetDetailTap.enTypeWildSetDetailTap2;
            SetTapButton();
            CollectionObj.gameObject.SetActive(false);
            MailObj.gameObject.SetActive(true);
            InfoObj.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Hides all three backgrounds and then shows one: Tap1 uses index 0, Tap3 (collection) uses
    /// index 1 and Tap2 (mail) uses index 2, so each highlight sits under the button that set it.
    /// </summary>
    void SetTapButton()
    {
        mSpriteTabBgs[0].gameObject.SetActive(false);
        mSpriteTabBgs[1].gameObject.SetActive(false);
        mSpriteTabBgs[2].gameObject.SetActive(false);

        if (mEnType == enTypeWildSetDetailTap.enTypeWildSetDetailTap1)
        {
            mSpriteTabBgs[0].gameObject.SetActive(true);
        }
        else if (mEnType == enTypeWildSetDetailTap.enTypeWildSetDetailTap2)
        {
            mSpriteTabBgs[2].gameObject.SetActive(true);
        }
        else if (mEnType == enTypeWildSetDetailTap.enTypeWildSetDetailTap3)
        {
            mSpriteTabBgs[1].gameObject.SetActive(true);
        }
    }



    /// <summary>
    /// WildActorScript calls this after a head pick so the cached info carries the new head; the
    /// next OnTap1Click then draws that head instead of the one from the last reply.
    /// </summary>
    public void setmHeadUITextureId(int iHeadId)
    {
        wildActorInfo.iHeadID = iHeadId;
    }



    /// <summary>
    /// Handles the player-info reply. It copies the base and season fields into wildActorInfo,
    /// derives totals, rebuilds the hero and flag lists, then opens the profile tab.
    /// </summary>
    void HandleFocusRefreshEvent(int iEventID, object args)
    {

        Actor actor = GameManager.GetInstance().GetActor();
		if (actor == null)
		{
			Debug.LogError("Actor is null ！！！");
		}


        EventArgs_PlayerInfoRefreshInfo agrsPlayer = (EventArgs_PlayerInfoRefreshInfo)args;
        GSProto.CMD_QUERY_PLAYERINFO_SC cmd = agrsPlayer.mPlayerInfoRes;


        wildActorInfo.strUUID = cmd.actorBaseInfo.strUUID;
        wildActorInfo.strActorName = cmd.actorBaseInfo.strActorName;
        wildActorInfo.strTeamName = cmd.accountSegmentInfo.strTeamName;
        wildActorInfo.iCubNum = cmd.accountSegmentInfo.iCup;
        wildActorInfo.iHeadID = cmd.actorBaseInfo.iHeadId;
        wildActorInfo.iActorLevel = cmd.accountSegmentInfo.iPlayerLevel;
		wildActorInfo.iExp = cmd.accountSegmentInfo.iPlayerExp;
        wildActorInfo.bFollow = cmd.bIsFollow;
        wildActorInfo.iMaxCubCount = cmd.accountSegmentInfo.accMaxRecord;
		wildActorInfo.iSeasonPoints = cmd.accountSegmentInfo.iValiantPoint;

        // Sums over every fight-mode record. Records {mode 1: 3 wins, 10 battles, 1 MVP} and {mode
        // 4: 2 wins, 5 battles, 0 MVP} give 5 wins, 15 battles, 1 MVP and iChijiCount 2. Mode 4 is
        // taken by assignment, so with several mode-4 records the last one counts.
        int iWinCount = 0;

        int iChijiCount = 0;
        int iBattleCount = 0;
        int iMVPCount = 0;

        List<GSProto.ActorFightRecord> fightList = cmd.accountSegmentInfo.szActorFightRecord;
        for (int i = 0; i < fightList.Count; i++)
        {
            if (fightList[i].iModeId == 4)
            {
                iChijiCount = fightList[i].iWinCount;
            }
            iWinCount += fightList[i].iWinCount;
            iBattleCount += fightList[i].iBattleCount;

            iMVPCount += fightList[i].iMVPCount;
        }


        // For each unlocked tank, adds its highest upgrade level minus one. Levels 2, 4 and 1 add
        // 3, and a tank at level 1 in all three adds 0; locked tanks add nothing.
        int iUPCount = 0;
        for (int i = 0; i < cmd.szTankList.Count; i++)
        {
            if (cmd.szTankList[i].bisLock == false)
            {

                iUPCount += Mathf.Max(cmd.szTankList[i].iSuperSkillLv, cmd.szTankList[i].iHealthLv, cmd.szTankList[i].iCommonAttackLv) - 1;
            }
        }
        wildActorInfo.iUPHeroCount = iUPCount;



        wildActorInfo.iSuccessCount = iWinCount;

        wildActorInfo.iChijiCount = iChijiCount;
        wildActorInfo.iBattleCount = iBattleCount;
        wildActorInfo.iMVPCount = iMVPCount;


        // The hero list is rebuilt only when the actor has a TankSystem; otherwise the list from
        // the previous reply stays.
        TankSystem tankSys = actor.GetSubSystem<TankSystem>();
        if (tankSys != null)
        {
            

            wildActorInfo.mHeroList.Clear();
            List<GSProto.TankInfo> listTank = cmd.szTankList;
            wildActorInfo.mHeroList.AddRange(tankSys.GetTankItemInfoListByHeroInfo(listTank));
        }
        

        // KDA is kills divided by deaths, so 12 kills and 5 deaths give 2.4. With zero deaths iKDA
        // is not written and keeps its earlier value, because wildActorInfo is reused.
        if (agrsPlayer.mPlayerInfoRes.accountSegmentInfo.iDeathCount > 0)
        {
            wildActorInfo.iKDA = (float)(agrsPlayer.mPlayerInfoRes.accountSegmentInfo.iKillCount) / (float)(agrsPlayer.mPlayerInfoRes.accountSegmentInfo.iDeathCount);
        }

        
        // bLocal tells WildActorScript whether to show the bound-account label.
        wildActorInfo.bLocal = actor.GetPlayInfoData().mUUID.Equals(agrsPlayer.mPlayerInfoRes.actorBaseInfo.strUUID);

		// Cleared first because the list belongs to the reused object, and AddRange would
		// otherwise append to the previous player's flags.
		wildActorInfo.mFlagList.Clear();
		wildActorInfo.mFlagList.AddRange (agrsPlayer.mPlayerInfoRes.actorBaseInfo.vecNationalFlag);
		wildActorInfo.strCountry = agrsPlayer.mPlayerInfoRes.actorBaseInfo.strCountry;

		// Switches to the profile tab and pushes the fresh data to InfoObj, so every reply resets
		// the panel to tab 1 even if another tab was open.
		OnTap1Click ();
    }


    void HandleMailNoticeEvent(int iEventID, object args)
    {
        EventArgs_Mail_RedNotice mailNoticeEvt = (EventArgs_Mail_RedNotice)args;
        // The event's flag directly drives the mail tab's red dot.
        mMailRedObj.SetActive(mailNoticeEvt.b);
    }

    //关闭
    public void HandleCloseEvent()
    {
        // Pops the enFuncName_WildActor entry and, only if the pop succeeds, destroys the
        // WildActorSgl singleton, whose OnDestroy destroys its panel.
        WildActorSgl.PopHidden();
    }



}


//Sgl
public class WildActorInfoSgl : LMMonoSignleton<WildActorInfoSgl>
{
    /// <summary>
    /// The panel instance under UIRootCache; it is created on the first Open and reused by later
    /// calls.
    /// </summary>
    GameObject mPrefaObj = null;
    string mPrefabPath = @"UI/WildClient/RoleInfo";

    public void Open(string uuid)
    {
        // Without a UIRootCache object nothing is created and only an error is logged.
        GameObject rootObj = GameObject.Find("UIRootCache");

        if (rootObj != null)
        {
            // First open only: instantiates the prefab as a child of the cache root and registers
            // this singleton's gameObject with UIRootCacheManager under enFuncName_WildActor.
            // Later calls skip this and only refresh the display.
            if (mPrefaObj == null)
            {
                GameObject obj = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, obj);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WildActor, gameObject, UIPriority.Default), true, UIPriority.Default);
            }

            WildActorInfoScript Script = mPrefaObj.GetComponent<WildActorInfoScript>();

            if (Script != null)
            {
                Script.SetDisplay(uuid);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }


    /// <summary>
    /// Destroying the singleton takes the panel with it, so Hidden removes both.
    /// </summary>
    void OnDestroy()
    {
        if (mPrefaObj != null)
        {
            GameObject.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }


	/// <summary>
	/// Mirrors the singleton's active state onto the panel, here and in OnDisable.
	/// </summary>
	void OnEnable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }

    void OnDisable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys the singleton only when UIRootCacheManager reports that it popped the
    /// enFuncName_WildActor entry.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_WildActor))
        {
            Hidden();
        }
    }


    public static void Hidden()
    {
        WildActorInfoSgl sgl = WildActorInfoSgl.GetInstanceWithoutCreate();
        if (sgl != null)
        {
            GameObject.Destroy(sgl.gameObject);
        }
    }


}
