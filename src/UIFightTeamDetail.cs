/*
 * Drives the fight-team detail screen. Open records which team and tab to show, hides the Group
 * and Apply tabs when the team is not the player's own, initialises the five panels and calls
 * SetDisPlay. SetDisPlay restyles the tab row, shows the one panel matching mEnType and asks
 * FightTeamSystem for that tab's data. The tab click handlers and the invitation-answer event only
 * change mEnType and call it again. The screen's global events are subscribed in Open and removed
 * in OnDestroy, and the quit-team event closes the screen through UIFightTeamDetailSgl.PopHidden.
 */
using UnityEngine;


public class UIFightTeamDetail : MonoBehaviour
{
    public UIFightTeamDetailInfo mFightTeamDetailInfo;
    public UIFightTeamMember mFightTeamMember;
    public UIFightTeamGroup mFightTeamGroup;
    public UIFightTeamHonor mFightTeamHonor;
    public UIFightTeamApply mFightTeamApply;
    public GameObject mRedPointObj;
    public UILabel mLabelFightTeamName;

    /// <summary>
    /// Tab backgrounds, icons and labels, each indexed by the integer value of
    /// enTypeFightTeamDetail. SetDisPlay walks mSpriteTaps and indexes the other two arrays with
    /// the same index, so all three need at least as many entries.
    /// </summary>
    public UISprite[] mSpriteTaps;
    public UISprite[] mSpriteTapIcons;
    public UILabel[] mLabelTaps;

    /// <summary>
    /// The tab being shown. It is set by Open and by each tab click handler, and read by
    /// SetDisPlay.
    /// </summary>
    enTypeFightTeamDetail mEnType;

    /// <summary>
    /// Team UUID passed to Open; only the Info request for another team uses it.
    /// </summary>
    string mStrTeamUUID = string.Empty;
    /// <summary>
    /// True when the opened team UUID equals the player's own. It decides tab visibility, the panel
    /// modes and which cached team the requests use.
    /// </summary>
    bool isSelf;
    Vector3 mHonorTapPos;

    void Awake()
    {
        // The Honor tab's own place, given back when the reused screen shows the player's own team.
        mHonorTapPos = mSpriteTaps[3].parent.transform.localPosition;
    }

    /// <summary>
    /// Subscribes the screen-level events on every call, after removing them, so the one removal in
    /// OnDestroy leaves none; the singleton only builds the prefab once, so repeat opens reuse this
    /// component.
    /// </summary>
    public void Open(string strTeamUUID,bool bRedPoint, enTypeFightTeamDetail enType)
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_QUIT_FIGHTTEAM, HandleQuitFightTeamEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYREDPOINT, HandleFightTeamApplyRedEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_INVITATION_ANSWER, HandleFightTeamInvitationAnswerEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_QUIT_FIGHTTEAM, HandleQuitFightTeamEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYREDPOINT, HandleFightTeamApplyRedEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_INVITATION_ANSWER, HandleFightTeamInvitationAnswerEvent);

        mStrTeamUUID = strTeamUUID;
        mEnType = enType;
        Actor a = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (a == null)
        {
            Debug.Log("Actor is null");
        }
        
        PlayInfoData pPlayInfoData = a.GetPlayInfoData();
        if (pPlayInfoData != null)
        {            
            // Viewing another team hides the Group and Apply tabs and moves the Honor tab into the
            // Group tab's slot, so only Info, Member and Honor stay reachable; one's own team shows
            // them again, with Honor back in its own slot.
            if(pPlayInfoData.mFightTeamUUID != strTeamUUID)
            {                
                mSpriteTaps[3].parent.transform.localPosition = mSpriteTaps[2].parent.transform.localPosition;
                mSpriteTaps[2].parent.gameObject.SetActive(false);
                mSpriteTaps[4].parent.gameObject.SetActive(false);
                isSelf = false;
            }
            else
            {
                mSpriteTaps[3].parent.transform.localPosition = mHonorTapPos;
                mSpriteTaps[2].parent.gameObject.SetActive(true);
                mSpriteTaps[4].parent.gameObject.SetActive(true);
                isSelf = true;
            }
        }
        // Each panel is told whether it shows the player's own team, and the Info panel subscribes
        // its refresh event here. The Group panel always gets the player's own team UUID,
        // whichever team was opened.
        mFightTeamDetailInfo.Init(isSelf);
        mFightTeamApply.init(isSelf);
        mFightTeamMember.init(isSelf);
        mFightTeamGroup.init(pPlayInfoData.mFightTeamUUID);
        mFightTeamHonor.init();

        // Initial state of the red point; HandleFightTeamApplyRedEvent updates it while the screen
        // stays open.
        mRedPointObj.SetActive(bRedPoint);

        // Shows the requested tab and sends its first data request.
        SetDisPlay();
    }

    /// <summary>
    /// Puts the screen on the tab in mEnType and sends the matching request to FightTeamSystem.
    /// Every call sends a fresh request, including a repeat click on the current tab.
    /// </summary>
    public void SetDisPlay()
    {        
        // Every panel is activated once and then deactivated, before only the selected one is
        // activated again further down.
        mFightTeamDetailInfo.gameObject.SetActive(true);
        mFightTeamMember.gameObject.SetActive(true);
        mFightTeamGroup.gameObject.SetActive(true);
        mFightTeamHonor.gameObject.SetActive(true);
        mFightTeamApply.gameObject.SetActive(true);
        mFightTeamDetailInfo.gameObject.SetActive(false);
        mFightTeamMember.gameObject.SetActive(false);
        mFightTeamGroup.gameObject.SetActive(false);
        mFightTeamHonor.gameObject.SetActive(false);
        mFightTeamApply.gameObject.SetActive(false);

        Actor a = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (a == null)
        {
            Debug.Log("Actor is null");
        }

        PlayInfoData pPlayInfoData = a.GetPlayInfoData();
        // Example: with mEnType at Member, the Member tab gets sprite anniu_3, a dark grey label
        // (49/255 on each channel, about 0.19) and its selected icon. Every other tab gets
        // anniu_4, a light blue label (141, 182, 237 out of 255) and its unselected icon. Hidden
        // tabs are restyled too.
        for (int i = 0; i < mSpriteTaps.Length; ++i)
        {
            if (i == (int)mEnType)
            {
                mSpriteTaps[i].spriteName = "anniu_3";
                mLabelTaps[i].color = new Color(49.0f / 255.0f, 49.0f / 255.0f, 49.0f / 255.0f);
                mSpriteTapIcons[i].spriteName = GetStrFightTeamTapIcon((enTypeFightTeamDetail)i, true);
            }
            else
            {
                mSpriteTaps[i].spriteName = "anniu_4";      
                mLabelTaps[i].color = new Color(141.0f / 255.0f, 182.0f / 255.0f, 237.0f / 255.0f);
                mSpriteTapIcons[i].spriteName = GetStrFightTeamTapIcon((enTypeFightTeamDetail)i, false);
            }
        }
        // Only one branch runs. An mEnType outside these five values leaves every panel hidden and
        // sends nothing.
        if (mEnType == enTypeFightTeamDetail.enTypeFightTeamDetail_Info)
        {
            mFightTeamDetailInfo.gameObject.SetActive(true);
            FightTeamSystem pFightTeamSys = a.GetSubSystem<FightTeamSystem>();
            // The own team's detail request carries an empty string instead of a UUID. The Info
            // panel draws whatever team info the system holds when
            // EVENT_UI_REFRESH_FIGHTTEAM_DETAIL reaches it.
            if (isSelf)
            {
                pFightTeamSys.SendFightTeamDetailRequest(string.Empty);
            }
            else
            {
                pFightTeamSys.SendFightTeamDetailRequest(mStrTeamUUID);
            }
        }
        else if (mEnType == enTypeFightTeamDetail.enTypeFightTeamDetail_Member)
        {
            mFightTeamMember.gameObject.SetActive(true);
            FightTeamSystem pFightTeamSys = a.GetSubSystem<FightTeamSystem>();
            // The member list UUID comes from the system's cached team info rather than from
            // mStrTeamUUID, so it names whichever team that cache last held.
            if (isSelf)
            { 
                pFightTeamSys.SendMemberListRequest(pFightTeamSys.mPlayerTeamInfo.strTeamUUID);
            }
            else
            {
                pFightTeamSys.SendMemberListRequest(pFightTeamSys.mOtherTeamInfo.strTeamUUID);
            }
        }
        else if (mEnType == enTypeFightTeamDetail.enTypeFightTeamDetail_Group)
        {
            mFightTeamGroup.gameObject.SetActive(true);
            FightTeamSystem pFightTeamSys = a.GetSubSystem<FightTeamSystem>();
            // The squads are always the player's own team's, as the group panel is given; this tab
            // is hidden for other teams, though a squad invitation answered over one switches here.
            pFightTeamSys.SendGroupListRequest(pPlayInfoData.mFightTeamUUID);
        }
        else if (mEnType == enTypeFightTeamDetail.enTypeFightTeamDetail_Honor)
        {
            mFightTeamHonor.gameObject.SetActive(true);
            FightTeamSystem pFightTeamSys = a.GetSubSystem<FightTeamSystem>();
            // The honor request takes no team argument, so it is the same for own and other teams.
            pFightTeamSys.SendHonorListRequest();            
        }
        else if (mEnType == enTypeFightTeamDetail.enTypeFightTeamDetail_Apply)
        {
            mFightTeamApply.gameObject.SetActive(true);
            FightTeamSystem pFightTeamSys = a.GetSubSystem<FightTeamSystem>();
            // Apply is only reachable for the own team, so it always uses the cached player team
            // UUID.
            pFightTeamSys.SendApplyListRequest(pFightTeamSys.mPlayerTeamInfo.strTeamUUID);
        }
    }

    /// <summary>
    /// Each tab handler below only sets mEnType and calls SetDisPlay. Adding a tab therefore means
    /// a new enum value, a new branch in SetDisPlay and a new icon pair in GetStrFightTeamTapIcon.
    /// </summary>
    public void OnInfoClick()
    {
        mEnType = enTypeFightTeamDetail.enTypeFightTeamDetail_Info;
        SetDisPlay();
    }

    public void OnMemberClick()
    {
        mEnType = enTypeFightTeamDetail.enTypeFightTeamDetail_Member;
        SetDisPlay();
    }

    public void OnGroupClick()
    {
        mEnType = enTypeFightTeamDetail.enTypeFightTeamDetail_Group;
        SetDisPlay();
    }

    public void OnHonorClick()
    {
        mEnType = enTypeFightTeamDetail.enTypeFightTeamDetail_Honor;
        SetDisPlay();
    }

    public void OnApplyClick()
    {
        mEnType = enTypeFightTeamDetail.enTypeFightTeamDetail_Apply;
        SetDisPlay();
    }

    /// <summary>
    /// Maps a tab and its selected state to an icon sprite name, one pair per tab; for example,
    /// Member selected gives ico_zd3 and unselected gives ico_zd4. Any value outside the five cases
    /// returns null.
    /// </summary>
    public string GetStrFightTeamTapIcon(enTypeFightTeamDetail enType, bool isSelect)
    {
        string strPath = null;
        switch (enType)
        {
            case enTypeFightTeamDetail.enTypeFightTeamDetail_Info:
                if (isSelect)
                {
                    strPath = "ico_zd1";                    
                }
                else
                {
                    strPath = "ico_zd2"; 
                }
                break;
            case enTypeFightTeamDetail.enTypeFightTeamDetail_Member:
                if (isSelect)
                {
                    strPath = "ico_zd3";
                }
                else
                {
                    strPath = "ico_zd4";
                }
                break;
            case enTypeFightTeamDetail.enTypeFightTeamDetail_Group:
                if (isSelect)
                {
                    strPath = "ico_zd5";
                }
                else
                {
                    strPath = "ico_zd6";
                }
                break;
            case enTypeFightTeamDetail.enTypeFightTeamDetail_Honor:
                if (isSelect)
                {
                    strPath = "ico_zd7";
                }
                else
                {
                    strPath = "ico_zd8";
                }
                break;
            case enTypeFightTeamDetail.enTypeFightTeamDetail_Apply:
                if (isSelect)
                {
                    strPath = "ico_zd9";
                }
                else
                {
                    strPath = "ico_zd10";
                }
                break;
        }
        return strPath;
    }

    /// <summary>
    /// PopHidden removes the screen's stack entry and destroys the singleton. The singleton's
    /// OnDestroy then destroys the prefab instance, which runs this component's OnDestroy.
    /// </summary>
    public void OnCloseEvent()
    {
        UIFightTeamDetailSgl.PopHidden();
    }

    /// <summary>
    /// Leaving the team shows a three-second warning and then closes the screen.
    /// </summary>
    void HandleQuitFightTeamEvent(int iEventID, object args)
    {
        string str = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_QUIT_FIGHTTEAMDES);       
        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(str, null, 3.0f, TipsType.Warn);
        OnCloseEvent();        
    }

    void HandleFightTeamApplyRedEvent(int iEventID, object args)
    {
        // The args must be EventArgs_FightTeamApplyRed; any other type makes this cast throw.
        EventArgs_FightTeamApplyRed pEventArg = (EventArgs_FightTeamApplyRed)args;
        mRedPointObj.SetActive(pEventArg.data.bIsRed);
    }

    void HandleFightTeamInvitationAnswerEvent(int iEventID, object args)
    {
        // Switches to the Group tab, which sends a new group list request.
        OnGroupClick();
    }
    void OnDestroy()
    {        
        // GetInstanceWithoutCreate means teardown never creates an event manager just to
        // unsubscribe.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_QUIT_FIGHTTEAM, HandleQuitFightTeamEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYREDPOINT, HandleFightTeamApplyRedEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_INVITATION_ANSWER, HandleFightTeamInvitationAnswerEvent);
        }

        // References are cleared after unsubscribing; the array elements are nulled one by one
        // before the arrays themselves.
        mFightTeamDetailInfo = null;
        mFightTeamMember = null;
        mFightTeamGroup = null;
        mFightTeamHonor = null;
        mFightTeamApply = null;

        for(int i = 0; i < mSpriteTaps.Length;++i)
        {
            mSpriteTaps[i] = null;
        }
        mSpriteTaps = null;
        for (int i = 0; i < mSpriteTapIcons.Length; ++i)
        {
            mSpriteTapIcons[i] = null;
        }
        mSpriteTapIcons = null;
        for (int i = 0; i < mLabelTaps.Length; ++i)
        {
            mLabelTaps[i] = null;
        }
        mLabelTaps = null;

        mLabelFightTeamName = null;
    }
}
