/*
 * Shows the Info tab of the fight-team detail screen, for either the player's own team or another
 * team, and handles that tab's buttons. Init records the mode and subscribes to the detail refresh
 * event. HandleRefreshFightTeamInfoEvent copies FightTeamSystem's cached own or other team data
 * into mMyData or mOtherData and calls SetDisPlay, which sets button visibility and fills the
 * labels. The exit, apply and expand-capacity handlers check local state, then either show a tip
 * or open a message box whose callback sends the request to FightTeamSystem. The championship
 * button sends its query straight to the network wrapper.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;

public class UIFightTeamDetailInfo : MonoBehaviour
{
    public UITextureInfo mFightTeamFlag;
    public UILabel mLabelCapNum;
    public UILabel mLabelName;
    public UILabel mLabelGroup;
    public UILabel mLabelRank;
    public UILabel mLabelMember;
    public UILabel mLabelFightTeamDeclaration;
    public UILabel mLabelTeamName;
    public UILabel mLabelCapLevel;
    public GameObject mChangeBtn;
    public GameObject mSelfBtn;
    public GameObject mOtherBtn;
    public UISprite mSpriteApplyBtnBg;
    public UILabel mLabelApplyBtn;
    public GameObject mMemberAddBtn;

    /// <summary>
    /// Latest own-team and other-team data, filled only by the refresh handler. SetDisPlay fills no
    /// labels while the field for the current mode is still null, and the exit, change and expand
    /// flows read mMyData.
    /// </summary>
    public CMD_TEAM_GET_PLAYER_TEAM_INFO_SC mMyData;
    public CMD_TEAM_GET_TEAMINFO_SC mOtherData;
    /// <summary>
    /// True when the panel shows the player's own team; set by Init and used to choose both the
    /// data source and the layout.
    /// </summary>
    bool mIsSelf;

    /// <summary>
    /// Called by the detail screen on every Open with the current mode; the subscription is removed
    /// in OnDestroy.
    /// </summary>
    public void Init(bool isSelf)
    {
        mIsSelf = isSelf;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_DETAIL, HandleRefreshFightTeamInfoEvent);
    }

    /// <summary>
    /// Redraws from whichever data matches mIsSelf; it runs after every refresh event.
    /// </summary>
    public void SetDisPlay()
    {
        if (!mIsSelf)
        {
            mChangeBtn.SetActive(false);
            mSelfBtn.SetActive(false);
            mOtherBtn.SetActive(true);
            mMemberAddBtn.SetActive(false);

            Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (pActor == null)
            {
                Debug.Log("actor is null");
                return;
            }

            // The other-team button stays shown only while the player belongs to no team (an empty
            // mFightTeamUUID). A missing actor returns before any label is filled.
            PlayInfoData pPlayInfoData = pActor.GetPlayInfoData();
            if(pPlayInfoData != null)
            {
                if(pPlayInfoData.mFightTeamUUID != string.Empty)
                {
                    mOtherBtn.SetActive(false);
                }
            }

            // The apply button is restyled only when iColdTime is 0: anniu_1 with the join text if
            // bCanApply, otherwise anniu_5 with the already-applied text. With a cold time above 0
            // the button keeps its previous look, and OnSendApplyClick reads the label text back
            // as its state.
            if(mOtherData != null && mOtherData.iColdTime == 0)
            {
                if (mOtherData.bCanApply)
                {
                    mSpriteApplyBtnBg.spriteName = "anniu_1";
                    mLabelApplyBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_APPLYJOINBTNDES);
                }
                else
                {
                    mSpriteApplyBtnBg.spriteName = "anniu_5";
                    mLabelApplyBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_HASAPPLY);
                }
            }
		
            if (mOtherData != null)
            {
                // A flag ID with no factory entry leaves the previous flag texture in place.
                FenbeNex.TeamFlagItem pFlagItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(mOtherData.iTeamFlagID);
                if (pFlagItem != null)
                {
                    mFightTeamFlag.SetDisplay(pFlagItem.mIcon, true, null);
                }
                mLabelCapLevel.text = mOtherData.iTeamLevel.ToString();
                mLabelCapNum.text = mOtherData.iTeamCupNum.ToString();
                mLabelName.text = mOtherData.strCaptainName;
                mLabelTeamName.text = mOtherData.strTeamName;
                // Counts are shown as current/maximum; for example, 3 of 5 gives "3/5".
                mLabelGroup.text = mOtherData.iDirectorCount + "/" + mOtherData.iDirectorMaxCount;
                
                mLabelRank.text = mOtherData.iTeamRank.ToString();
                mLabelMember.text = mOtherData.iMemberCount.ToString() +"/" + mOtherData.iMemberMaxCount;
                // An empty notice falls back to the localized default declaration text.
                if (mOtherData.strTeamNotice != string.Empty)
                {
                    mLabelFightTeamDeclaration.text = mOtherData.strTeamNotice;
                }
                else
                {
                    mLabelFightTeamDeclaration.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_DEFULTNOTICEDES);
                }
            }
        }
        else
        {
            // Both buttons start visible here, and the rights check below may hide them again.
            // Without mMyData they stay as set here.
            mChangeBtn.SetActive(true);
            mSelfBtn.SetActive(true);
            mMemberAddBtn.SetActive(false);
            mOtherBtn.SetActive(false);            
            
            if (mMyData != null)
            {
                FenbeNex.TeamFlagItem pFlagItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(mMyData.iTeamFlagID);
                if (pFlagItem != null)
                {
                    mFightTeamFlag.SetDisplay(pFlagItem.mIcon, true, null);
                }
                mLabelCapLevel.text = mMyData.iTeamLevel.ToString();
                mLabelCapNum.text = mMyData.iTeamCupNum.ToString();
                mLabelName.text = mMyData.strCaptainName;
                mLabelGroup.text = mMyData.iDirectorCount + "/" + mMyData.iDirectorMaxCount;
                
                mLabelRank.text = mMyData.iTeamRank.ToString();
                mLabelMember.text = mMyData.iMemberCount.ToString() + "/" + mMyData.iMemberMaxCount;
                if(mMyData.strTeamNotice != string.Empty)
                {
                    mLabelFightTeamDeclaration.text = mMyData.strTeamNotice;
                }
                else
                {
                    mLabelFightTeamDeclaration.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_DEFULTNOTICEDES);
                }
                mLabelTeamName.text = mMyData.strTeamName;
                // Right value 1 shows the change and add-member buttons, 2 shows only add-member,
                // and any other value shows neither. Right 1 is also the value OnExitFightTeam
                // treats with the captain texts.
                if(mMyData.iSelfRight == 1)
                {
                    mChangeBtn.SetActive(true);
                    mMemberAddBtn.SetActive(true);
                }
                else if(mMyData.iSelfRight == 2)
                {
                    mChangeBtn.SetActive(false);
                    mMemberAddBtn.SetActive(true);
                }
                else
                {
                    mChangeBtn.SetActive(false);
                    mMemberAddBtn.SetActive(false);
                }

                
                // Even with the right, add-member is hidden when the level's group entry has
                // mNextMaxMemberNum 0. OnExpandCapacityClick uses the same test to show the
                // max-level tip.
                FenbeNex.TeamGroupItem mItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamGroupItem(mMyData.iTeamLevel);                
                if(mItem != null)
                {
                    if (mItem.mNextMaxMemberNum == 0)
                    {
                        mMemberAddBtn.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Takes whatever the system has cached when the event arrives, so one handler serves both
    /// modes. The field for the other mode is left untouched.
    /// </summary>
    void HandleRefreshFightTeamInfoEvent(int iEventID, object args)
    {
        Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if(pActor == null)
        {
            Debug.Log("actor is null");
        }
        FightTeamSystem mFightTeamSys = pActor.GetSubSystem<FightTeamSystem>();
        if(mFightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");            
        }

        if (mIsSelf)
        {        
            mMyData = mFightTeamSys.mPlayerTeamInfo;
        }
        else
        {
            mOtherData = mFightTeamSys.mOtherTeamInfo;
        }
        SetDisPlay();
    }

    public void OnExitFightTeam()
    {
        Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (pActor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem pFightTeamSys = pActor.GetSubSystem<FightTeamSystem>();
        if (pFightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }

        MessageBoxData pData = new MessageBoxData();
        pData.mMessageBoxType = enMessageBoxType.enType_OK;
        pData.mMessageBoxShowType = enMessageBoxShowType.enType_Common;
        pData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);

        // The exit text depends on mMyData's rights and member count. A right other than 1 gets
        // the plain exit text, and right 1 alone in the team (iMemberCount 1) gets the captain
        // exit text. Right 1 with more members, for example 3, only sees a warning tip, and no box
        // opens.
        if (mMyData.iSelfRight != 1)
        {
            pData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_EXITFIGHTTEAMTIPS);
        }
        else
        {
            if(mMyData.iMemberCount == 1)
            {
                pData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_CAPTAINEXITFIGHTTEAMTIPS);
            }
            else
            {
                string strTips = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_CAPTAINNOEXITTIP);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strTips, null, 3.0f, TipsType.Warn);                
                return;
            }
        }

        // The box's only button is the middle one; its answer goes to HandleExitFightTeamEvent.
        pData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(pData, HandleExitFightTeamEvent, enMessageGetMoreType.enType_Diamond); ;
    }

    /// <summary>
    /// The box is hidden first, whatever was clicked. Only YES sends the quit request, for the team
    /// UUID cached in FightTeamSystem. The detail screen closes on EVENT_UI_QUIT_FIGHTTEAM, not
    /// here.
    /// </summary>
    public void HandleExitFightTeamEvent(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (pActor == null)
            {
                Debug.Log("actor is null");
                return;
            }
            FightTeamSystem pFightTeamSys = pActor.GetSubSystem<FightTeamSystem>();
            if (pFightTeamSys == null)
            {
                Debug.Log("fightTeamSys is null");
                return;
            }

            pFightTeamSys.SendQuitFightTeamRequest(pFightTeamSys.mPlayerTeamInfo.strTeamUUID);            
        }
    }

    public void OnSendApplyClick()
    {
        // The button's label doubles as its state. Only the join text leads on; any other text,
        // such as the already-applied one, shows the sending-cooldown tip below.
        if (mLabelApplyBtn.text == LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_APPLYJOINBTNDES))
        {
            if (mOtherData != null)
            {
                // A remaining cold time is formatted by GetDscTimeAfterDes into the cold-time
                // text, and nothing is sent.
                if (mOtherData.iColdTime > 0)
                {
                    string mStrText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_COLDTIME);
                    string s = LMMonoSignleton<GameManager>.GetInstance().GetDscTimeAfterDes(mOtherData.iColdTime);
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(string.Format(mStrText, s), null, 3.0f, TipsType.Warn);
                }
                else
                {
                    Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                    if (pActor == null)
                    {
                        Debug.Log("actor is null");
                        return;
                    }
                    FightTeamSystem pFightTeamSys = pActor.GetSubSystem<FightTeamSystem>();
                    if (pFightTeamSys == null)
                    {
                        Debug.Log("fightTeamSys is null");
                        return;
                    }

                    PlayInfoData pPlayInfoData = pActor.GetPlayInfoData();
                    if (pPlayInfoData != null)
                    {
                        // The player's mTeamSegmentID must be strictly greater than the global
                        // KEY_FIGHTTEAM_OPENFUNCTION value, which int.Parse reads and which throws
                        // if that setting is not an integer. With a setting of 3, segment 3 is
                        // refused and segment 4 sends.
                        if (pPlayInfoData.mTeamSegmentID > int.Parse(LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_FIGHTTEAM_OPENFUNCTION)))
                        {
                            // The request targets the other-team UUID cached in FightTeamSystem
                            // rather than mOtherData. The sent tip shows at once, without waiting
                            // for a reply.
                            pFightTeamSys.SendApplyJoinFightTeamRequest(pFightTeamSys.mOtherTeamInfo.strTeamUUID);
                            string strTex = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_SENDDES);
                            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strTex, null, 3.0f, TipsType.Warn);
                        }
                        else
                        {
                            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_OPENFUNCTION), null, 3.0f, TipsType.Warn);
                        }
                    }
                }
            }
        }
        else
        {
            string mStrText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_SENDCDDES);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(mStrText, null, 3.0f, TipsType.Warn);
        }
    }

    public void OnCapHelpClick()
    {
        string strTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_CAPHELPTITLEDES);
        string strTex = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_CAPHELPCONTEXTDES);
        LMMonoSignleton<UIHelpSgl>.GetInstance().Open(strTitle, strTex);    
    }

    /// <summary>
    /// Hands the current own-team data to the change-info screen as it stands.
    /// </summary>
    public void OnChangeFightTeamClick()
    {
        LMMonoSignleton<FightTeamChangeInfoSgl>.GetInstance().Open(mMyData);
    }
    
    public void OnExpandCapacityClick()
    {        
        Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (pActor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem pFightTeamSys = pActor.GetSubSystem<FightTeamSystem>();
        if (pFightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }

        // Expansion is priced from the group table entry for the own team's level.
        // mNextMaxMemberNum 0 gives the max-level tip, otherwise a cost box opens; a level with no
        // entry does nothing.
        FenbeNex.TeamGroupItem mItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamGroupItem(pFightTeamSys.mPlayerTeamInfo.iTeamLevel);

        if (mItem != null)
        {
            if(mItem.mNextMaxMemberNum != 0)
            {
                MessageBoxData pData = new MessageBoxData();
                pData.mMessageBoxType = enMessageBoxType.enType_OK;
                pData.mMessageBoxShowType = enMessageBoxShowType.enType_Cost;
                pData.strCostXml = mItem.mUpCost.ToString();
                pData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);

                // mUpCost is turned into an item list, and only its first item is shown. For
                // example, a first item with Count 200 puts "200" directly followed by the item's
                // name into the first placeholder, and the new member cap into the second.
                List <GameItem> mGameItemList = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToItemList(mItem.mUpCost.ToString());
                string itemNmae = LMMonoSignleton<LocManager>.GetInstance().GetText(mGameItemList[0].itemData.mNameLocID);
                string mStrText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_EXPANDCAPACITY_COSTTIPS);
                pData.mContent = string.Format(mStrText, mGameItemList[0].Count + itemNmae, mItem.mNextMaxMemberNum);
                pData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
                LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(pData, HandleCostExpandCapacity, enMessageGetMoreType.enType_Diamond); ;
            }
            else
            {
                string strTips = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_MAXLEVELTIS);
                (LMMonoSignleton<SampleTipsSgl>.GetInstance() as SampleTipsSgl).Open(strTips, null, 3.0f, TipsType.Warn);
            }
        }        
    }

    /// <summary>
    /// Hides the box and, on YES, looks the price up again from the current team level rather than
    /// reusing what the box showed.
    /// </summary>
    public void HandleCostExpandCapacity(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (pActor != null)
            {
                FightTeamSystem pFightTeamSys = pActor.GetSubSystem<FightTeamSystem>();
                if (pFightTeamSys != null)
                {
                    FenbeNex.TeamGroupItem mItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamGroupItem(pFightTeamSys.mPlayerTeamInfo.iTeamLevel);
                    if (mItem != null)
                    {
                        List<GameItem> mGameItemList = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToItemList(mItem.mUpCost.ToString());
                        if (mGameItemList.Count > 0)
                        {
                            // Item IDs 1007, 1008 and 1009 select the gold, gem and cocoa-bean
                            // units, and any other ID keeps the gold default. CheckMoney is asked
                            // for the first item's Count in that unit.
                            enMonetaryUnitType enUnitType = enMonetaryUnitType.enMonetaryUnitType_Gold;
                            if (mGameItemList[0].itemData.mID == 1007)
                            {
                                enUnitType = enMonetaryUnitType.enMonetaryUnitType_Gold;
                            }
                            else if (mGameItemList[0].itemData.mID == 1008)
                            {
                                enUnitType = enMonetaryUnitType.enMonetaryUnitType_GEM;
                            }
                            else if (mGameItemList[0].itemData.mID == 1009)
                            {
                                enUnitType = enMonetaryUnitType.enMonetaryUnitType_CocoaBeans;
                            }
                            if (LMMonoSignleton<GameManager>.GetInstance().CheckMoney(enUnitType, mGameItemList[0].Count))
                            {                                
                                // Sends the own team's UUID from mMyData with the new member cap.
                                // A shortage shows a tip naming the missing item instead.
                                pFightTeamSys.SendExpandCapacityListRequest(mMyData.strTeamUUID, mItem.mNextMaxMemberNum);
                            }
                            else
                            {
                                string itemNmae = LMMonoSignleton<LocManager>.GetInstance().GetText(mGameItemList[0].itemData.mNameLocID);
                                string mStrText = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_EXPANDCAPACITY_NOCOSTTIPS), itemNmae);
                                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(mStrText, null, 3.0f, TipsType.Warn);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sends a championship list query straight through PBNetworkWrapper rather than
    /// FightTeamSystem, with query type 1 and page 0.
    /// </summary>
    public void OnChampionshipClick()
    {
        CSMessage message = new CSMessage()
        {
            iCmd = 11200,
            csQueryChampionshipList = new CMD_CHAMPIONSHIP_QUERY_LIST_CS()
            {
                iQueryTyep = 1,
                iReqPage = 0,
            }
        };
        PBNetworkWrapper.SendData(message, false);
    }

    void OnDestroy()
    {
        // GetInstanceWithoutCreate means teardown never creates an event manager just to
        // unsubscribe.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_DETAIL, HandleRefreshFightTeamInfoEvent);
        }
       
        mFightTeamFlag = null;
        mLabelCapNum = null;
        mLabelName = null;
        mLabelGroup = null;
        mLabelRank = null;
        mLabelMember = null;
        mLabelFightTeamDeclaration = null;
        mChangeBtn = null;
        mSelfBtn = null;
        mOtherBtn = null;
        mSpriteApplyBtnBg = null;
        mLabelApplyBtn = null;
        mMyData = null;
        mLabelTeamName = null;
        mOtherData = null;
        mMemberAddBtn = null;
        mLabelCapLevel = null;
    }
}
