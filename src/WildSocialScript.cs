/*
 * Drives the social panel's fight-team tabs. On start it subscribes to four global events, asks
 * the fight-team subsystem for the team queue UUID, and shows the search tab. When a queue-UUID
 * event carrying the OpenFightTeam operation arrives, it switches to the my-team tab if the
 * player's team UUID is non-empty. Create, quit and change-window events re-run the same label and
 * tab refresh, and OnDestroy removes the subscriptions.
 */
using UnityEngine;

public class WildSocialScript : MonoBehaviour
{
    public UILabel mMyClanLabel = null;
    public WildFightTeamSearchScript mSearchObj = null;
    public GameObject mFightCreateObj = null;
    public GameObject mFightTeamObj = null;
    public WildInvitationScript mInviteScript = null;
    public WildFightTeamIconScript mTeamIcon = null;
    public GameObject mFightTeamInfoObj = null;
    public GameObject[] mFightTeamInfoTabObj = null;

    void Start()
    {
        // Subscribing before the request below means an event raised while the request is being
        // sent is still handled.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_UUID_QUEUE, HandleFihgtTeamQueueUUIDEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_CREATE_FIGHTTEAM, HandleCreateFihtTeamFinishEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_QUIT_FIGHTTEAM, HandleQuitFihtTeamFinishEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_FIGHTTEAMINFO_CHANGEWINDOW_OPEN, HandleFightTeamInfoChangeOpenEvent);

        //发送请求获取战队信息
        Actor _actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        // These early returns also skip the search-panel activation and the tab setup at the end
        // of Start.
        if (_actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem _fightTeamSys = _actor.GetSubSystem<FightTeamSystem>();
        if (_fightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }
        PlayInfoData _playInfo = _actor.GetPlayInfoData();
        if (_playInfo != null)
        {
            // The OpenFightTeam operation tags this request; the queue-UUID handler reacts only to
            // events carrying that same operation id.
            _fightTeamSys.SendTeamQueueUUIDRequest(_playInfo.mUUID, GSProto.enFightTeamOperation.enFightTeamOperation_OpenFightTeam);
        }

        //搜索布置
        mSearchObj.gameObject.SetActive(true);
        // OnClickTabSearchClan refreshes the label again, picks page 1 instead of page 0 when the
        // player already has a team, and sends a search request.
        SetMyClanTabLabel();
        OnFightTeamInfoClick();//战队信息按钮显示
        OnClickTabSearchClan();
    }

    //战队信息按钮显示
    public void OnFightTeamInfoClick()
    {
        // Shows the team-info button only for a non-empty team UUID, passing that UUID to
        // WildFightTeamInfoScript.Open. A missing actor or play info leaves the button unchanged.
        Actor _actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (_actor != null)
        {
            PlayInfoData _playInfo = _actor.GetPlayInfoData();
            if (_playInfo != null)
            {
                if (_playInfo.mFightTeamUUID != string.Empty)
                {
                    mFightTeamInfoObj.GetComponent<WildFightTeamInfoScript>().Open(_playInfo.mFightTeamUUID);
                    mFightTeamInfoObj.SetActive(true);
                }
                else
                {
                    mFightTeamInfoObj.SetActive(false);
                }
            }
        }
    }

    void HandleFihgtTeamQueueUUIDEvent(int iEventID, object args)
    {
        // args must be a non-null EventArgs_FightTeamQUEUEUUID; any other type throws here.
        EventArgs_FightTeamQUEUEUUID _args = (EventArgs_FightTeamQUEUEUUID)args;
        // Events for other operation ids are ignored.
        if (_args.data.iOperaID == (int)GSProto.enFightTeamOperation.enFightTeamOperation_OpenFightTeam)
        {
            Actor _actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (_actor != null)
            {
                PlayInfoData _playInfo = _actor.GetPlayInfoData();
                if (_playInfo != null)
                {
                    SetMyClanTabLabel();
                    // Team members land on the my-team tab; players without a team go back through
                    // the search path.
                    if (_playInfo.mFightTeamUUID != string.Empty)
                    {
                        OnClickTabMyClan();
                    }
                    else
                    {
                        OnClickTabSearchClan();
                    }
                }
            }
        }
    }

    public void Open()
    {
        mInviteScript.Open();
    }

    public void OnSelectTeamFlagClick()
    {
        mTeamIcon.SetDisplay();
        mTeamIcon.gameObject.SetActive(true);
    }

    /// <summary>
    /// Despite its name, this selects page 1 (the team page) for a player already in a team and
    /// page 0 otherwise. The search request at the end is sent even when the actor or play info is
    /// missing.
    /// </summary>
    public void OnClickTabSearchClan()
    {
        Actor _actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (_actor != null)
        {
            PlayInfoData _playInfo = _actor.GetPlayInfoData();
            if (_playInfo != null)
            {
                SetMyClanTabLabel();
                if (_playInfo.mFightTeamUUID == string.Empty)
                {
                    //搜索页
                    LMTabControlScript tab = GetComponent<LMTabControlScript>();
                    if (tab != null)
                    {
                        tab.SelectPage(0);
                    }
                }
                else
                {
                    //战队
                    LMTabControlScript tab = GetComponent<LMTabControlScript>();
                    if (tab != null)
                    {
                        tab.SelectPage(1);
                    }
                }
            }
        }
        mSearchObj.SendFightTeamSearchRequest();
    }

    /// <summary>
    /// Always selects page 1, then shows exactly one of the team-detail and team-create panels,
    /// depending on membership. Unlike the search handler, it expects the actor and play info to be
    /// non-null.
    /// </summary>
    public void OnClickTabMyClan()
    {
        LMTabControlScript tab = GetComponent<LMTabControlScript>();
        if (tab != null)
        {
            tab.SelectPage(1);
        }

        //根据是否加入战队，打开对应面板
        Actor _actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        PlayInfoData _playInfo = _actor.GetPlayInfoData();
        bool bFlag = (_playInfo.mFightTeamUUID != string.Empty) ? true : false;
        mFightTeamObj.SetActive(bFlag);
        mFightCreateObj.SetActive(!bFlag);
        if (bFlag)
        {
            WildFightTeamDetailScript teamDetailScript = mFightTeamObj.GetComponent<WildFightTeamDetailScript>();
            if (teamDetailScript != null)
            {
                teamDetailScript.OpenFightTeamInfo();//显示战队信息
            }
        }else
        {
            WildFightTeamCreateScript teamCreateScript = mFightCreateObj.GetComponent<WildFightTeamCreateScript>();
            if (teamCreateScript != null)
            {
                teamCreateScript.SetDisplay();
            }
        }
    }

    /// <summary>
    /// Re-runs the search-tab path, which lands on page 1 if the player now has a team.
    /// </summary>
    public void OnCreateDlgClosed()
    {
        SetMyClanTabLabel();
        OnClickTabSearchClan();
    }

    public void HiddenClick()
    {
        // A successful pop destroys the WildSocialSgl holder, whose OnDestroy destroys the prefab
        // instance that contains this panel.
        WildSocialSgl.PopHidden();
    }

    //设置战队页标题名称
    void SetMyClanTabLabel()
    {
        // Members get the team title and all info tabs shown; non-members get the default title
        // and all info tabs hidden. Expects the actor, play info and mFightTeamInfoTabObj to be
        // non-null.
        Actor _actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        PlayInfoData _playInfo = _actor.GetPlayInfoData();
        if (_playInfo.mFightTeamUUID != string.Empty)
        {
            mMyClanLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE13);
            foreach (var tabObj in mFightTeamInfoTabObj)
            {
                tabObj.SetActive(true);
            }
        }
        else
        {
            mMyClanLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE2);
            foreach (var tabObj in mFightTeamInfoTabObj)
            {
                tabObj.SetActive(false);
            }
        }
    }
    
    void HandleCreateFihtTeamFinishEvent(int iEventID, object args)
    {
        // A non-null args is taken as a finished create and opens the my-team tab. The label and
        // info button are refreshed in either case.
        if (args != null)
        {
            OnClickTabMyClan();
        }
        SetMyClanTabLabel();
        OnFightTeamInfoClick();
    }

    void HandleQuitFihtTeamFinishEvent(int iEventID, object args)
    {
        // With the UUID now empty, the search path moves the tabs back to page 0 and re-sends the
        // search.
        SetMyClanTabLabel();
        OnClickTabSearchClan();
    }

    void HandleFightTeamInfoChangeOpenEvent(int iEventID, object args)
    {
        // Forces the create panel open and hides the team and info panels, regardless of
        // membership.
        mFightTeamObj.SetActive(false);
        mFightCreateObj.SetActive(true);
        mFightTeamInfoObj.SetActive(false);
        WildFightTeamCreateScript teamCreateScript = mFightCreateObj.GetComponent<WildFightTeamCreateScript>();
        if (teamCreateScript != null)
        {
            teamCreateScript.SetDisplay();
        }
    }

    void OnDestroy()
    {
        // Checks for an existing manager without creating one; each handler removed here matches
        // one subscribed in Start.
        if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_FIGHTTEAM_UUID_QUEUE, HandleFihgtTeamQueueUUIDEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_CREATE_FIGHTTEAM, HandleCreateFihtTeamFinishEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_QUIT_FIGHTTEAM, HandleQuitFihtTeamFinishEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_FIGHTTEAMINFO_CHANGEWINDOW_OPEN, HandleFightTeamInfoChangeOpenEvent);
        }
        mMyClanLabel = null;
        mSearchObj = null;
        mFightCreateObj = null;
        mFightTeamObj = null;
        mInviteScript = null;
        mTeamIcon = null;
        mFightTeamInfoObj = null;
        mFightTeamInfoTabObj = null;
    }
}
