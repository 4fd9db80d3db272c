/*
 * Runs the client's path from startup to a live battle: it wires network and SDK callbacks, pings
 * server zones and saves a chosen zone id, then a login state machine in Update connects to that
 * zone, asks for a router list, reconnects to one router and sends authentication. Connect
 * callbacks and replies move that machine forward. OnRecvPackage dispatches each server reply by
 * command; login replies chain further requests, and most other replies are forwarded as global
 * events. A join-game reply stores battle data in shared static holders and loads the map, and
 * CreateLocalPlayer later consumes it to spawn tanks. A ping heartbeat opens a relogin prompt
 * after ten seconds with no reply.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using GSProto;
using Facebook.Unity;
using System;

/// <summary>
/// Singleton behaviour that keeps login, zone and battle-entry state for the whole session; other
/// classes reach it through GetInstance and read or write many of its public fields directly, so
/// renaming or re-typing a public field affects callers across the program.
/// </summary>
public class LoginManager : LMMonoSignleton<LoginManager>
{
    /// <summary>
    /// Parameterless callback raised once a zone has been saved under the zone id preference, or
    /// after a full ping pass finishes.
    /// </summary>
    [HideInInspector]
    public delegate void HandleTestHostDelegate();
    /// <summary>
    /// TestHosts resets this before adding its own argument, so only the callback from the latest
    /// TestHosts call stays subscribed; OnDestroy clears it again.
    /// </summary>
    [HideInInspector]
    public HandleTestHostDelegate OnFastestHostTested;
    
    public bool mNeedLogo = true;

    /// <summary>
    /// Candidate server zones rebuilt by InitZone from the login configuration. UnityPingAll
    /// reorders this list in place by measured delay, so a zone's index is not stable across a ping
    /// pass; look zones up by id with GetNetZone instead.
    /// </summary>
    public List<NetZone> mZones = new List<NetZone>();

    /// <summary>
    /// Router server entries from the CMD_GET_RSLIST reply. Update reads them in the QueryedRs
    /// state to decide whether to keep the current connection or connect to one of them; entries
    /// may be a bare host or host:port.
    /// </summary>
    private List<string> mRsList = new List<string>();

    /// <summary>
    /// Host of the zone that Connect dialled first. Update compares it with a one-entry router list
    /// to detect that the router is the same host, in which case no second connection is made.
    /// </summary>
    private string mStrRouterServer;
    /// <summary>
    /// User UUID sent in the fast-join request; filled from preferences by OnJoinGameClick and
    /// overwritten with the server's value in CreateLocalPlayer.
    /// </summary>
    private string mStrUserUUID;
    /// <summary>
    /// The three single sign-on values decide the account type built by GetGameAccount, and a
    /// successful auth reply saves all three to preferences. On the custom build target they are
    /// filled from the SDK login message in HandleSDKMsgEvent.
    /// </summary>
    public string mSSOType = string.Empty;
    public string mSSOUserID = string.Empty;
    public string mSSOToken = string.Empty;
    /// <summary>
    /// Nickname sent in the fast-join request; OnJoinGameClick replaces it only with a non-empty
    /// saved nickname.
    /// </summary>
    private string mStrNickName;

    /// <summary>
    /// Realtime seconds when the last ping was sent; the CMD_PING reply subtracts it from the
    /// current time to get the round trip.
    /// </summary>
    private float mPingTime;
    /// <summary>
    /// Realtime seconds of the last ping reply, or of the last StartPingTick call. PingTick treats
    /// more than ten seconds past this value as a lost connection.
    /// </summary>
    private float mPongTime;

    /// <summary>
    /// Game scene data from the join-game reply.
    /// </summary>
    private GameScene mGameScene;
    /// <summary>
    /// Router picked at random from mRsList, or mStrRouterServer when the list came back empty;
    /// Update splits a host:port value before connecting.
    /// </summary>
    private string mFastRouterServer;
    /// <summary>
    /// Current step of the login state machine. Connect, OnConnectResult, SendQueryRsList,
    /// SendJoinGame, the router-list reply and SetLoginState write it; Update reads it every frame
    /// and acts only on the ConnecedRs, QueryedRs and GetedFastRs states, each of which it moves on
    /// so the action is not repeated.
    /// </summary>
    private enLoginState mLoginState;
    /// <summary>
    /// Pause flag from the previous OnApplicationPause call; comparing it with the new flag tells a
    /// resume apart from a repeated unpause.
    /// </summary>
    private bool mbPause;

    /// <summary>
    /// Queue of server notify texts, oldest first. GetBannerContent peeks the front and
    /// RemoveBannerContent removes it, so callers show one banner and then remove it.
    /// </summary>
    private List<string> mBannerList = new List<string>();

    /// <summary>
    /// Player UUID of the DIY map owner, copied from the join-game reply.
    /// </summary>
    public string mDIYMapPlayerUUID = string.Empty;
    /// <summary>
    /// Room id the client regards as current, -1 for none. Room open, create and join replies
    /// compare their room id with it and clear the room chat on a mismatch; the join-game and
    /// quit-room handlers set it back to -1.
    /// </summary>
    public int mRoomID = -1;

    /// <summary>
    /// Sent as bGuideBattle in the room-start request that follows a successful non-team room
    /// creation during a fight.
    /// </summary>
    public bool mNewPlayerGame;
    /// <summary>
    /// Spectator flag from the join-game reply. When false the battle tank id is reset before the
    /// server's tank id is applied, and CreateLocalPlayer saves the user UUID only for
    /// non-spectators.
    /// </summary>
    [HideInInspector]
    public bool mWatch;
    /// <summary>
    /// Spectator count for the game, copied from the join-game reply.
    /// </summary>
    [HideInInspector]
    public int mGameNum;
    /// <summary>
    /// Spectator count for this player, copied from the join-game reply.
    /// </summary>
    [HideInInspector]
    public int mPlayerNum;
    /// <summary>
    /// Guide flag set by the join-game reply and again by the skip-guide reply. While true, the
    /// current-state reply sends no resume, join-room or championship request, and the skip-guide
    /// reply waits for a guide battle instead of loading the main scene.
    /// </summary>
    [HideInInspector]
    public bool mIsGuide = false;
    /// <summary>
    /// Guide-finished flag copied from the join-game reply.
    /// </summary>
    [HideInInspector]
    public bool mIsGuideFin = false;
    /// <summary>
    /// Guide-battle flag copied from the join-game reply.
    /// </summary>
    [HideInInspector]
    public bool mIsGuideBattle = false;
    /// <summary>
    /// Secondary game rule, cast from the join-game reply's iSecondRule.
    /// </summary>
    [HideInInspector]
    public GameSecondType mGameSecondType;
    /// <summary>
    /// Set true when the current-state reply reports the player in a game. While true, a join-game
    /// reply also shows the battle UI's loading root, and a successful room creation immediately
    /// queues or starts the room.
    /// </summary>
    [HideInInspector]
    public bool mIsFight = false;
    [HideInInspector]
    public bool mUseSkill = false;
    /// <summary>
    /// Cleared whenever a valid join-game reply arrives.
    /// </summary>
    [HideInInspector]
    public bool mBanMove = false;
    [HideInInspector]
    public bool mLoadGameSceneFin = false;
    [HideInInspector]
    public bool mIsLoginGuideStep0Play = false;
    [HideInInspector]
    public bool mIsLoginGuideStep7Play = false;

    /// <summary>
    /// Room link parsed by HandleOpenURL. The current-state reply reads it when the player is at
    /// the begin state and, if mNeed is set, sends a join-room request instead of resuming the
    /// saved state.
    /// </summary>
    private URLParam mURLParam = new URLParam();

    // 体验服开关
    [HideInInspector]
    public bool mExperienceService = false;

    /// <summary>
    /// Read only when an auth reply fails: a positive maintenance value selects the server-busy tip
    /// instead of the login-failed tip. Int32.Parse throws if the value is not numeric.
    /// </summary>
    public LoginJosnData mLoginJsonData;
    /// <summary>
    /// Login configuration read by InitZone, the URL getters, GetRSPort, SetAnnouncement and
    /// SetLive. All of these except InitZone return a default or do nothing when it is null, so it
    /// must be set before InitZone runs.
    /// </summary>
    [HideInInspector]
    public LoginJosnData mLoginJosnData;
    /// <summary>
    /// Last home site URL returned by GetHomeSiteUrl, with any trailing slash removed.
    /// </summary>
    [HideInInspector]
    public string mHomeSiteUrl;
    /// <summary>
    /// Version data held for other classes; not read in this class.
    /// </summary>
    [HideInInspector]
    public VersionData mVersionData;

    /// <summary>
    /// Local time of the last pause. A resume more than thirty seconds later reloads the logo
    /// scene.
    /// </summary>
    public DateTime mPauseTime = DateTime.Now;

    /// <summary>
    /// Battle rule from the join-game reply. CreateLocalPlayer branches on it: the individual rules
    /// spawn tanks without sides, and the team rules colour and side tanks against the local
    /// player's side.
    /// </summary>
    [HideInInspector]
    public RoomGameRule mFightRule = RoomGameRule.enRoomGameRule_Team;
    /// <summary>
    /// Map layout id taken from the scene item of the joined scene.
    /// </summary>
    [HideInInspector]
    public string mMapLayoutID = "1001";
    /// <summary>
    /// Scene id from the join-game reply, used to look up the scene item.
    /// </summary>
    [HideInInspector]
    public int mMapID = 1;

    /// <summary>
    /// Template id from the joined scene's item.
    /// </summary>
    [HideInInspector]
    public string mSceneID = "1001";
    [HideInInspector]
    public bool mFirstSkill = true;

    /// <summary>
    /// Fortress objects in the current scene, searched by ID in PlayFortress, FinishFortress,
    /// ResetFortress and CancelFortress; only the first object with a matching ID is acted on.
    /// RealStart empties it.
    /// </summary>
    public List<SceneFortress> mStandPosList = new List<SceneFortress>();
    /// <summary>
    /// Fortress states replaced with the join-game reply's list on each join.
    /// </summary>
    public List<FortressState> mFortressList = new List<FortressState>();
    /// <summary>
    /// One record per fortress id with its side and held flag, kept by SetStandInfo. Unlike
    /// mStandPosList it records outcomes, so GetStandInfoSide can answer without a scene object.
    /// </summary>
    private List<StandInfo> mStandInfo = new List<StandInfo>();

    [HideInInspector]
    public bool mFromLogo = true;
    /// <summary>
    /// Byte count of the throwaway array allocated by PreAllocManagedHeap.
    /// </summary>
    [HideInInspector]
    public int mManagedHeapPre = 31457280; ///30M
    /// <summary>
    /// Raw text of the last news download, stored by GetSend before its hash is compared.
    /// </summary>
    [HideInInspector]
    public string mNewsJosn = string.Empty;
    /// <summary>
    /// Raw text of the last live-info download, stored by GetLiveSend.
    /// </summary>
    [HideInInspector]
    public string mLiveInfoJosn = string.Empty;
    public List<SceneFortress> mFortressPrefabList;

    /// <summary>
    /// Cleared and set to null in OnDestroy.
    /// </summary>
    private List<LMHostTester> mHostTesters = new List<LMHostTester>();

    /// <summary>
    /// Stores the delay for the zone with the matching host and port. If no zone id has been saved
    /// yet, it saves this zone's id and raises OnFastestHostTested, so the first report to arrive
    /// selects the zone and later reports only update their delay.
    /// </summary>
    private void OnHostTestCallback(string host, int port, int delay)
    {
        Debug.Log("tested: " + host + ":" + port + ", " + delay + "ms");
        // Stops at the first zone with that host and port, so a duplicate entry keeps its old
        // delay.
        for (int i = 0; i < mZones.Count; i++)
        {
            NetZone netZone = mZones[i];
            if (netZone.mServerIP == host && netZone.mPort == port)
            {
                netZone.mDelay = delay;
                if (!PlayerPrefs.HasKey(LocalConstKey.ZoneId))
                {
                    PlayerPrefs.SetInt(LocalConstKey.ZoneId, netZone.mId);
                    if (OnFastestHostTested != null)
                    {
                        OnFastestHostTested();
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Starts a ping pass over all zones and, once the pass finishes, calls the given callback.
    /// Passing null leaves no callback at all, because any earlier one is removed first. Nothing
    /// runs when mZones is null.
    /// </summary>
    public void TestHosts(HandleTestHostDelegate onFastestTested = null)
    {
        // Clearing before adding means a second call replaces the first caller's callback instead
        // of calling both.
        OnFastestHostTested = null;
        if (onFastestTested != null)
        {
            OnFastestHostTested += onFastestTested;
        }
        if (this.mZones != null)
        {
            StartCoroutine(UnityPingAll());
        }
    }

    /// <summary>
    /// Coroutine that starts one Unity Ping per zone at the same time, then checks all of them once
    /// per frame until each reports done. It then orders the zones by delay, fastest first, saves
    /// the first zone's id if none was saved before, and raises the callback.
    /// </summary>
    IEnumerator UnityPingAll()
    {
        List<Ping> pings = new List<Ping>();
        List<int> dones = new List<int>();
        for (int i = 0; i < mZones.Count; i++)
        {
            // -1 marks a zone as not yet measured; the sort below places such zones after every
            // measured one.
            mZones[i].mDelay = -1;
            pings.Add(new Ping(mZones[i].mServerIP));
        }

        // nFinished counts completed pings and dones stores their indexes, so a ping that stays
        // done on later frames is counted only once.
        int nFinished = 0;
        while (true)
        {
            for (int i = 0; i < mZones.Count; i++)
            {
                if (!dones.Contains(i) && pings[i].isDone)
                {
                    mZones[i].mDelay = pings[i].time;
                    Debug.Log("ping: " + mZones[i].mServerIP + ": " + mZones[i].mDelay + " ms");
                    dones.Add(i);
                    nFinished += 1;
                }
            }

            // The loop ends only when every zone has a finished ping; until then the coroutine
            // resumes once per frame.
            if (nFinished < mZones.Count)
            {
                yield return 1;
            }
            else
            {
                break;
            }
        }

        // sort
        for (int i = 0; i < mZones.Count; i++)
        {
            // Exchange sort: zone j moves in front of zone i when j has a delay and i has none or
            // a larger one. Delays [-1, 80, 40] become [80, -1, 40], then [40, -1, 80] for i=0,
            // then [40, 80, -1] for i=1.
            for (int j = i + 1; j < mZones.Count; j++)
            {
                if (mZones[j].mDelay >= 0
                    && (mZones[i].mDelay < 0 || mZones[j].mDelay < mZones[i].mDelay))
                {
                    NetZone temp = mZones[i];
                    mZones[i] = mZones[j];
                    mZones[j] = temp;
                }
            }
        }
        // Reads the first zone, so mZones must hold at least one zone when the pass ends.
        Debug.Log("fastest: " + mZones[0].mServerIP + ": " + mZones[0].mDelay + " ms");

        // A zone id saved earlier, including one chosen in an earlier session, is kept; the
        // callback below is raised either way.
        if (!PlayerPrefs.HasKey(LocalConstKey.ZoneId))
        {
            PlayerPrefs.SetInt(LocalConstKey.ZoneId, mZones[0].mId);
        }
        if (OnFastestHostTested != null)
        {
            OnFastestHostTested();
        }
    }

    /// <summary>
    /// Pings a single zone and, if no zone id is saved yet, saves this zone's id and raises the
    /// callback. A null zone does nothing.
    /// </summary>
    IEnumerator UnityPing(NetZone zone)
    {
        if (zone != null)
        {
            Ping p = new Ping(zone.mServerIP);
            while (!p.isDone)
            {
                yield return 1;
            }

            zone.mDelay = p.time;
            Debug.Log("ping: " + zone.mServerIP + ": " + p.time + " ms");

            if (!PlayerPrefs.HasKey(LocalConstKey.ZoneId))
            {
                PlayerPrefs.SetInt(LocalConstKey.ZoneId, zone.mId);
                if (OnFastestHostTested != null)
                {
                    OnFastestHostTested();
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds mZones from the configuration's ip_data list. In debug builds every non-null entry
    /// is taken and its locId string is used as the zone name as it stands. Otherwise only entries
    /// whose arraignment matches the mode are taken ("1" with mExperienceService, "0" without), and
    /// locId is parsed and looked up as a localized text. int.Parse throws on a non-numeric zoneId,
    /// locId or port.
    /// </summary>
    public void InitZone()
    {
        mZones.Clear();
        Debug.Log("InitZone");
        // mLoginJosnData must be non-null here; unlike the other readers, this method does not
        // check it.
        if (mLoginJosnData.build_mode == "debug")
        {
            for (int i = 0; i < mLoginJosnData.ip_data.Count; ++i)
            {
                LoginData curLoginData = mLoginJosnData.ip_data[i];
                if (curLoginData != null)
                {
                    Debug.Log("loginData.ip : " + curLoginData.ip + " | loginData.port : " + curLoginData.port);
                    mZones.Add(new NetZone(int.Parse(curLoginData.zoneId),
                        curLoginData.locId,
                        curLoginData.ip,
                        Int32.Parse(curLoginData.port)));
                }
            }
        }
        else if (this.mExperienceService)
        {
            for (int i = 0; i < mLoginJosnData.ip_data.Count; ++i)
            {
                LoginData curLoginData = mLoginJosnData.ip_data[i];
                // The experience-service branch keeps only entries marked "1"; GetRSPort applies
                // the same split when it looks for a port.
                if (curLoginData != null && curLoginData.arraignment == "1")
                {
                    int id = int.Parse(curLoginData.zoneId);
                    int locID = int.Parse(curLoginData.locId);
                    int port = int.Parse(curLoginData.port);
                    // The zone name comes from LocManager, with locId cast to an enLanguage key.
                    mZones.Add(new NetZone(id, LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)locID), curLoginData.ip, port));
                }
            }
        }
        else
        {
            for (int i = 0; i < mLoginJosnData.ip_data.Count; ++i)
            {
                LoginData curLoginData = mLoginJosnData.ip_data[i];
                if (curLoginData != null && curLoginData.arraignment == "0")
                {
                    int id = int.Parse(curLoginData.zoneId);
                    int locID = int.Parse(curLoginData.locId);
                    int port = int.Parse(curLoginData.port);
                    mZones.Add(new NetZone(id, LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)locID), curLoginData.ip, port));
                }
            }
        }
    }

    /// <summary>
    /// Returns the configured home site URL without a trailing slash and stores it in mHomeSiteUrl,
    /// or an empty string when there is no configuration or the URL is empty. Only one slash is
    /// removed: "host/path//" becomes "host/path/".
    /// </summary>
    public string GetHomeSiteUrl()
    {
        if (mLoginJosnData != null)
        {
            string homeSiteUrl = mLoginJosnData.homesite_url;
            if (homeSiteUrl != null && homeSiteUrl.Length > 0)
            {
                // The last character is '/', so LastIndexOf finds that same position and Remove
                // drops only that one character.
                if (homeSiteUrl[homeSiteUrl.Length - 1] == '/')
                {
                    mHomeSiteUrl = homeSiteUrl.Remove(homeSiteUrl.LastIndexOf("/"), 1);
                }
                else
                {
                    mHomeSiteUrl = homeSiteUrl;
                }

                return mHomeSiteUrl;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Joins the trimmed home site with the given path, so the path should start with '/'. With no
    /// home site the path is returned on its own, for example "/help".
    /// </summary>
    public string GetUrl(string strUrl)
    {
        string strHomeSite = GetHomeSiteUrl();

        return strHomeSite + strUrl;
    }

    /// <summary>
    /// Returns the feedback URL from the configuration, or an empty string when the configuration
    /// or the URL is missing; never null.
    /// </summary>
    public string GetFeedbackUrl()
    {
        if (mLoginJosnData != null)
        {
            string feedbackUrl = mLoginJosnData.user_feedback_url;
            if (feedbackUrl != null && feedbackUrl.Length > 0)
            {
                return feedbackUrl;
            }
        }

        return string.Empty;
    }
    /// <summary>
    /// Returns the share URL from the configuration, or an empty string when the configuration or
    /// the URL is missing; never null.
    /// </summary>
    public string GetShareUrl()
    {
        if (mLoginJosnData != null)
        {
            string shareUrl = mLoginJosnData.user_config_share_url;
            if (shareUrl != null && shareUrl.Length > 0)
            {
                return shareUrl;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Linear search that returns the first zone with the id, or null when no zone matches, such as
    /// before InitZone has run.
    /// </summary>
    public NetZone GetNetZone(int iNetZoneID)
    {
        NetZone retZone = null;
        for (int i = 0; i < mZones.Count; ++i)
        {
            if (mZones[i].mId == iNetZoneID)
            {
                retZone = mZones[i];
                break;
            }
        }

        return retZone;
    }

    /// <summary>
    /// Order matters here: PreRunManager is set up before RealStart so its texts are ready, and the
    /// SDK subscription added last is removed in OnDestroy.
    /// </summary>
    void Start()
    {
        LMMonoSignleton<AnalyticsManager>.GetInstance().Event("GameInit");

        // Writes 1 to the SwitchScreen preference on every start.
        PlayerPrefs.SetInt(LocalConstKey.SwitchScreen, 1);
        LMMonoSignleton<PreRunManager>.GetInstance().Init();
        this.RealStart();
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_SDK_MSG, HandleSDKMsgEvent);
    }

    /// <summary>
    /// Allocates an array of mManagedHeapPre bytes, drops the only reference and forces a full
    /// garbage collection; the contents of the array are never read.
    /// </summary>
    private void PreAllocManagedHeap()
    {
        byte[] tmp = new byte[this.mManagedHeapPre];
        tmp = null;
        System.GC.Collect();
    }

    /// <summary>
    /// Passed to the SDK init call in RealStart; it activates the app once the SDK reports itself
    /// initialized and only logs otherwise.
    /// </summary>
    private void FacebookInitCallback()
    {
        if (FB.IsInitialized)
        {
            // Signal an app activation App Event
            FB.ActivateApp();
        }
        else
        {
            Debug.Log("Failed to init Facebook SDK");
        }
    }

    /// <summary>
    /// Passed to the SDK init call as its hide callback. Time.timeScale 0 stops scaled time for
    /// everything in the game, not only this object, until the game is shown again.
    /// </summary>
    private void FacebookOnHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            // Pause the game -  we will need to hide
            Time.timeScale = 0;
        }
        else
        {
            // Resume the game - we're getting focus again
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// One-time setup that runs from Start. DontDestroyOnLoad keeps this object, and with it every
    /// event subscription made below, alive through the many LoadScene calls this class makes.
    /// </summary>
    private void RealStart()
    {
        mStandPosList.Clear();
        DontDestroyOnLoad(gameObject);
        // Caps rendering at thirty frames per second and keeps the screen from dimming while the
        // game runs.
        Application.targetFrameRate = 30;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // The wrapper is initialised before any handler is attached to its events.
        PBNetworkWrapper.Init();

        // Connect results drive the login state machine through OnConnectResult.
        PBNetworkWrapper.mConnectEvent += OnConnectResult;
        PBNetworkWrapper.mCloseEvent += OnClosed;
        PBNetworkWrapper.AddRecvEvent("LoginManager_OnRecvPackage");
        // Every reply that reaches this handler goes through OnRecvPackage's command dispatch.
        PBNetworkWrapper.mRecvEvent += OnRecvPackage;
        // Replicate and bullet messages only fill the lists in TankActorManager; those lists stay
        // null until a join-game reply creates them, and the handlers drop messages until then.
        PBNetworkWrapper.mReplicateEvent += OnReplicateMsg;
        PBNetworkWrapper.mBulletAppearEvent += OnBulletAppear;
        PBNetworkWrapper.mBulletDisappearEvent += OnBulletDisApp;
        PBNetworkWrapper.mBulletMoveEvent += OnBulletMove;

        // The SDK is initialised once per process; a later RealStart only reports an app
        // activation.
        if (!Facebook.Unity.FB.IsInitialized)
        {
            // Initialize the Facebook SDK
            FB.Init(FacebookInitCallback, FacebookOnHideUnity, null);
        }
        else
        {
            // Already initialized, signal an app activation App Event
            FB.ActivateApp();
        }

        // The logo scene is the entry point; reconnect failures, long pauses, logouts and the
        // no-network prompt all come back here.
        SceneManager.LoadScene("UILogo");
    }

    /// <summary>
    /// GetInstanceWithoutCreate keeps teardown from creating a new GlobalEventManager just to
    /// unsubscribe; the network is closed last.
    /// </summary>
    void OnDestroy()
    {
        if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_SDK_MSG, HandleSDKMsgEvent);
        }
        if (mHostTesters != null)
        {
            mHostTesters.Clear();
            mHostTesters = null;
        }
        OnFastestHostTested = null;
        Debug.Log("OnDestroy");
        LMNetworkManager.Close();
    }

    /// <summary>
    /// Appends the first msg.count entries of szBulletList to the shared appear list, where battle
    /// code reads them. The list is created by the join-game reply, so messages that arrive earlier
    /// are dropped.
    /// </summary>
    void OnBulletAppear(BulletListMsg msg)
    {
        if (TankActorManager.mBulletAppearList == null)
        { return; }

        Debug.Log("OnBulletAppear : " + msg);
        // msg.count sets how many entries are read, so it must not exceed the length of
        // szBulletList.
        for (int i = 0; i < msg.count; ++i)
        {
            TankActorManager.mBulletAppearList.Add(msg.szBulletList[i]);
        }

    }

    /// <summary>
    /// Buffers bullet move entries in the shared move list; like the appear handler, it drops
    /// messages until a join-game reply has created the list.
    /// </summary>
    void OnBulletMove(BulletListMsg msg)
    {
        if (TankActorManager.mBulletMoveList == null)
        {
            return;
        }

        for (int i = 0; i < msg.count; ++i)
        {
            TankActorManager.mBulletMoveList.Add(msg.szBulletList[i]);
        }
    }

    /// <summary>
    /// Buffers bullet hit entries from dataList in the shared disappear list, using msg.count as
    /// the number to copy; dropped until the list exists.
    /// </summary>
    void OnBulletDisApp(BulletHitInfoMsg msg)
    {
        if (TankActorManager.mBulletDisappList == null)
        {
            return;
        }

        for (int i = 0; i < msg.count; ++i)
        {
            TankActorManager.mBulletDisappList.Add(msg.dataList[i]);
        }
    }

    /// <summary>
    /// Buffers replicated movement entries from szMoveList in the shared replicate list; dropped
    /// until a join-game reply has created the list.
    /// </summary>
    void OnReplicateMsg(ReplicateMsg msg)
    {
        if (TankActorManager.mReplicateList == null)
        {
            return;
        }

        for (int i = 0; i < msg.count; ++i)
        {
            TankActorManager.mReplicateList.Add(msg.szMoveList[i]);
        }
    }

    void OnClosed()
    {
    }

    /// <summary>
    /// Returns the recorded side of a fortress only while it is held, and -1 when the fortress has
    /// no record or is not held. A record with id 3, side 1 and held false gives -1; after
    /// FinishFortress(3, side 1) it gives 1.
    /// </summary>
    public int GetStandInfoSide(int id)
    {
        for (int i = 0; i < mStandInfo.Count; i++)
        {
            if (id == mStandInfo[i].mID)
            {
                if (mStandInfo[i].mHold) { return mStandInfo[i].mSide; }
                break;
            }
        }
        return -1;
    }

    /// <summary>
    /// Forgets all fortress records, so GetStandInfoSide returns -1 for every id until new holds
    /// are recorded.
    /// </summary>
    public void ResetStandInfo()
    {
        mStandInfo.Clear();
    }

    /// <summary>
    /// Returns the live list, not a copy, so callers see later updates and any change they make
    /// alters this manager's records.
    /// </summary>
    public List<StandInfo> GetStandInfo()
    {
        return mStandInfo;
    }

    /// <summary>
    /// Inserts or updates the single record for a fortress id; a second call with the same id
    /// overwrites its side and held flag instead of adding a duplicate.
    /// </summary>
    private void SetStandInfo(int id, int iSide, bool bHold)
    {
        bool flg = false;
        for (int i = 0; i < mStandInfo.Count; i++)
        {
            if (id == mStandInfo[i].mID)
            {
                mStandInfo[i].mHold = bHold;
                mStandInfo[i].mSide = iSide;
                flg = true;
                break;
            }
        }

        if (!flg)
        {
            StandInfo standInfo = new StandInfo();
            standInfo.mID = id;
            standInfo.mHold = bHold;
            standInfo.mSide = iSide;
            mStandInfo.Add(standInfo);
        }
    }

    /// <summary>
    /// Port to dial for a router: the zone's own port when a zone is given; otherwise the port of
    /// the saved zone id's configuration entry, skipping entries of the other service mode, with
    /// 22322 used when nothing matches. With saved id 7 and an entry zoneId "7", arraignment "0"
    /// and port "9001" outside experience mode, the result is 9001.
    /// </summary>
    public int GetRSPort(NetZone netZone)
    {
        int iZoneID = PlayerPrefs.GetInt("ZoneId", -1);
        if (netZone != null)
        {
            return netZone.mPort;
        }

        int iPort = 22322;
        if (mLoginJosnData != null)
        {
            List<LoginData> loginList = mLoginJosnData.ip_data;
            if (loginList != null)
            {
                for (int i = 0; i < loginList.Count; ++i)
                {
                    LoginData data = loginList[i];
                    if (data != null)
                    {
                        // Applies the same mode split as InitZone's non-debug branches: experience
                        // mode ignores entries marked "0" and normal mode ignores those marked
                        // "1".
                        if (data.arraignment == "0" && LoginManager.GetInstance().mExperienceService)
                        {
                            continue;
                        }
                        else if (data.arraignment == "1" && !LoginManager.GetInstance().mExperienceService)
                        {
                            continue;
                        }

                        // Compares text, so a saved id of 7 matches zoneId "7" but not "07".
                        if (iZoneID.ToString().Equals(data.zoneId))
                        {
                            Debug.Log("ZoneID| " + data.zoneId + "|Find Port|" + data.port);
                            iPort = Int32.Parse(data.port);
                            break;
                        }
                    } // end if (data != null )
                } // end for
            } // end if ( loginList != null)
        }

        return iPort;
    }

    /// <summary>
    /// Callback for the no-network box opened by ReConnect: the box is hidden either way, and the
    /// logo scene is reloaded only for a YES click.
    /// </summary>
    protected void HandleMessageBoxCallback(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            SceneManager.LoadScene("UILogo");
        }
    }

    /// <summary>
    /// Tears down the current link and starts login again from Connect; the ping timer is stopped
    /// first so PingTick cannot open a relogin prompt while reconnecting.
    /// </summary>
    public void ReConnect()
    {
        StopPingTick();
        Debug.Log("ReConnect Close");
        LMNetworkManager.Close();

        // With no network the user gets a message box instead, and its callback sends them back to
        // the logo scene.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            MessageBoxData messageBoxData = new MessageBoxData();
            messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK;
            messageBoxData.mTitle = PreRunManager.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_TITLE);
            messageBoxData.mContent = PreRunManager.GetInstance().GetText(enLanguage.KEY_NO_NET_TIPS);
            messageBoxData.mMidBtnDes = PreRunManager.GetInstance().GetText(enLanguage.KEY_NO_NET_TIPS_OK);
            messageBoxData.mShowClose = false;
            UIMessageBoxSgl.GetInstance().Open(messageBoxData, HandleMessageBoxCallback);
        }
        else
        {
            Connect();
        }
    }

    /// <summary>
    /// Starts the login state machine for the saved zone: it dials the zone and sets ConnectingRs,
    /// and when OnConnectResult reports success, Update sends the router list query. Nothing
    /// happens when no zone id is saved (-1), and only an error is logged when the saved id is not
    /// in mZones, so InitZone must run first.
    /// </summary>
    public void Connect()
    {
        NetZone netZone = null;
        int iNetZoneId = PlayerPrefs.GetInt("ZoneId", -1);
        if (iNetZoneId >= 0)
        {
            netZone = GetNetZone(iNetZoneId);

            if (netZone != null)
            {
                mStrRouterServer = netZone.mServerIP;

                // Any router list left over from an earlier attempt is cleared, so Update cannot
                // act on stale entries.
                mRsList.Clear();
                mLoginState = enLoginState.enLoginState_ConnectingRs;

                PBNetworkWrapper.Connect(mStrRouterServer, GetRSPort(netZone));

                UINetTipsSgl.Hidden();
                // Hiding first restarts the network tip with a fresh three-second duration.
                UINetTipsSgl.GetInstance().Open(3f);
            }
            else
            {
                Debug.LogError("ZoneId : " + iNetZoneId + "is error!!");
            }
        }
    }

    /// <summary>
    /// Builds the account sent with auth and segment requests. It starts as type 0 with the saved
    /// UUID. The custom build target always uses type 9 with the SSO channel, user id and token.
    /// Other targets use type 9 when both SSO user id and type are set, and type 3 with the user id
    /// when only the id is set on the Google target. For example, a non-custom build with user id
    /// "abc" and an empty type gives type 3 on the Google target and stays type 0 elsewhere.
    /// </summary>
    public GameAccount GetGameAccount()
    {
        GameAccount account = new GameAccount();
        account.iAccountType = 0;
        account.strUUID = PlayerPrefs.GetString(LocalConstKey.UserUUID, string.Empty);
        if (BuildSystemConfig.BUILD_TARGET.Equals(BuildSystemConfig.TARGET_custom))
        {
            account.iAccountType = 9;
            account.customAccount = new AccountCustom();
            account.customAccount.channelKey = mSSOType;
            account.customAccount.userSid = mSSOUserID;
            account.customAccount.userToken = mSSOToken;
        }
        else if (mSSOUserID != string.Empty)
        {
            if (mSSOType != string.Empty)
            {
                account.iAccountType = 9;
                account.customAccount = new AccountCustom();
                account.customAccount.channelKey = mSSOType;
                account.customAccount.userSid = mSSOUserID;
                account.customAccount.userToken = mSSOToken;
            }
            else
            {
                if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_google)
                {
                    account.iAccountType = 3;
                    account.googleAccount = new AccountGoogle();
                    account.googleAccount.strID = mSSOUserID;
                }
            }
        }
        return account;
    }

    /// <summary>
    /// Loads the saved nickname and UUID into the fields used by SendJoinGame. An empty saved value
    /// keeps whatever the field held before, so the request can carry values from earlier in the
    /// session.
    /// </summary>
    public void OnJoinGameClick()
    {
        string strNickName = PlayerPrefs.GetString(LocalConstKey.NickName, string.Empty);
        if (strNickName != string.Empty)
        {
            mStrNickName = strNickName;
        }

        string strUserUUID = PlayerPrefs.GetString(LocalConstKey.UserUUID, string.Empty);
        if (strUserUUID != string.Empty)
        {
            mStrUserUUID = strUserUUID;
        }

        SendJoinGame();
    }

    /// <summary>
    /// Sends a CD key exchange request; the reply arrives as CMD_CDKEY_COVERT and is forwarded as a
    /// finish event.
    /// </summary>
    public void SendCDKeyCovertReward(string strCDKey)
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CDKEY_COVERT;
        msg.csConvertCDKey = new CMD_CDKEY_COVERT_CS();
        msg.csConvertCDKey.strCDKey = strCDKey;
        PBNetworkWrapper.SendData(msg);
    }

    /// <summary>
    /// Runs after a profile is known: it creates the actor, then asks the server whether the guide
    /// can be skipped. The CMD_REQ_IF_SKIP_GUID reply decides whether the main scene loads or the
    /// client waits for a guide battle.
    /// </summary>
    private void OnLoginSuccess()
    {
        LMMonoSignleton<GameManager>.GetInstance().CreateActorFromNet();

        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_REQ_IF_SKIP_GUID;
        msg.csReqIfSkip = new CMD_REQ_IF_SKIP_GUID_CS();
        msg.csReqIfSkip.bSkipGuid = false;
        PBNetworkWrapper.SendData(msg);
    }

    /// <summary>
    /// Loads the UILogin scene, which serves as the main menu once login has finished.
    /// </summary>
    private void LoadMainScene()
    {
        SceneManager.LoadScene("UILogin");
    }

    /// <summary>
    /// Dispatches each server reply by its command in one if-else chain, so only the first matching
    /// branch runs. Login replies chain further requests: auth, then profile, then skip-guide, then
    /// segment, then current state. Most other branches wrap the reply in an event for the UI. A
    /// command that matches no branch is kept in TankActorManager.mCacheMsgList once a join-game
    /// reply has created it, and is dropped before that.
    /// </summary>
    void OnRecvPackage(SCMessage msg)
    {
        if (msg.iCmd == (int)GAMECMD.CMD_GET_RSLIST)
        {
            mLoginState = enLoginState.enLoginState_QueryedRs;
            // The list object from the reply is kept as it is; Update picks a router from it on
            // the next frame because the state is now QueryedRs.
            mRsList = msg.scRsList.szIpList;
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_FAST_JOINGAME)
        {
            // A missing body or a failed result leaves the login state and every battle holder
            // unchanged.
            if (msg.scFastJoinGame == null)
            {
                Debug.Log("CMD_FAST_JOINGAME is Error!!!");
                return;
            }

            if (msg.scFastJoinGame != null
               && msg.scFastJoinGame.iResult == (int)enCommonResult.enCommonResult_Fail)
            {
                Debug.Log("CMD_FAST_JOINGAME is Error!!!");
                return;
            }

            mLoginState = enLoginState.enLoginState_Game;

            GameObject battleUI = GameObject.Find("UIBattleRoot");
            mBanMove = false;
            // The guide flags are copied on every valid join reply, including one that arrives
            // while an earlier join is still pending.
            mIsGuide = msg.scFastJoinGame.bGuide;
            mIsGuideFin = msg.scFastJoinGame.bGuideFinish;
            mIsGuideBattle = msg.scFastJoinGame.bGuideBattle;
            mGameSecondType = (GameSecondType)msg.scFastJoinGame.iSecondRule;

            Actor actor = GameManager.GetInstance().GetActor();
            if (mIsGuide)
            {
                LMMonoSignleton<AnalyticsManager>.GetInstance().Event("NewGuide");
                if (actor != null)
                {
                    TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
                    if (tankSystem != null)
                    {
                        // The guide tank is the first '#'-separated entry of the default-tank
                        // global value; "101#205" sets tank 101. Int32.Parse throws if that entry
                        // is not a number.
                        string[] strTankArray = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_DEFALT_TANK).Split('#');
                        if (strTankArray.Length > 0)
                        {
                            tankSystem.SetGuideTankInfo(Int32.Parse(strTankArray[0]));
                        }
                    }
                }
            }
            // Writes 1 under a preference whose key is the battle tank id as text.
            PlayerPrefs.SetInt(msg.scFastJoinGame.playerInfo.iTankID.ToString(), 1);

            // For rule value 10, the same preference is written for every tank in the actor's use
            // list.
            if (msg.scFastJoinGame.iRule == 10 && actor != null)
            {
                TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
                if (tankSystem != null)
                {
                    foreach (TankItemInfo item in tankSystem.mUseAllItemInfoList)
                    {
                        PlayerPrefs.SetInt(item.mTankID.ToString(), 1);
                    }
                }
            }

            // The battle setup runs only while no join message is pending. A second join reply
            // that arrives before CreateLocalPlayer has taken the first one updates the flags
            // above but loads nothing.
            if (TankActorManager.mScJoinMsg == null)
            {
                    // Each of these screens may be open at this point, so each one that exists
                    // shows its battle loading view.
                    if (WildEditMapScript.GetInstanceWithoutCreate() != null)
                    {
                        WildEditMapScript.GetInstanceWithoutCreate().OpenBattleLoading();
                    }

                    if (UILogin.GetInstanceWithoutCreate() != null)
                    {
                        UILogin.GetInstanceWithoutCreate().OpenBattleLoading();
                    }

                    if (mIsFight)
                    {
                        UIBattle uiBattle = UIBattle.GetInstanceWithoutCreate();
                        if (uiBattle != null)
                        {
                            uiBattle.ShowLoadingRoot();
                        }
                    }

                    mFightRule = (RoomGameRule)msg.scFastJoinGame.iRule;
                    mWatch = msg.scFastJoinGame.bSpectator;
                    mGameNum = msg.scFastJoinGame.playerInfo.iGameSpectatorCnt;
                    mPlayerNum = msg.scFastJoinGame.playerInfo.iSelfSpectatorCnt;
                    // Non-spectators have their battle tank id cleared before the server's tank id
                    // is applied below.
                    if (!mWatch)
                    {
                        GameManager.GetInstance().GetActor().GetSubSystem<TankSystem>().SetOnBattleTankID(-1);
                    }

                    if (GameManager.GetInstance().GetActor().GetSubSystem<TankSystem>().GetOnBattleTankID() != msg.scFastJoinGame.playerInfo.iTankID)
                    {
                        Debug.LogWarning("before tankid: " + GameManager.GetInstance().GetActor().GetSubSystem<TankSystem>().GetOnBattleTankID()
                              + "    server tankid: " + msg.scFastJoinGame.playerInfo.iTankID);
                    }
                    GameManager.GetInstance().GetActor().GetSubSystem<TankSystem>().SetOnBattleTankID(msg.scFastJoinGame.playerInfo.iTankID);
                    // Battle data is handed over in static holders: TankActorManager is cleared
                    // and then given fresh lists. Creating these lists is what turns on the bullet
                    // and replicate buffering handlers and the fallback cache at the end of
                    // OnRecvPackage.
                    mFortressList.Clear();
                    mFortressList.AddRange(msg.scFastJoinGame.szFortressList);
                    mGameScene = msg.scFastJoinGame.gameScene;
                    TankActorManager.Clear();
                    // This stored reply is what CreateLocalPlayer later reads and resets to null;
                    // while it is set, later join replies are ignored.
                    TankActorManager.mScJoinMsg = msg;
                    TankActorManager.mCacheMsgList = new List<SCMessage>();
                    TankActorManager.mReplicateList = new List<ReplicateItem>();
                    TankActorManager.mBulletAppearList = new List<BulletBaseInfo>();
                    TankActorManager.mBulletMoveList = new List<BulletBaseInfo>();
                    TankActorManager.mBulletDisappList = new List<BulletHitInfo>();
                    // The broken tiles and DIY map text are kept for the tile map to read after
                    // the scene loads.
                    TileMap.m_CachedBrokenTilePosList = msg.scFastJoinGame.tilePosList;
                    TileMap.m_strDIYMap = msg.scFastJoinGame.strDIYMap;

                    // The current audio stops before the map loads; LoadSceneAsync starts the
                    // fight music once the battle UI is in place.
                    LMMonoSignleton<LMAudioSgl>.GetInstance().Stop();
                    LMMonoSignleton<UIRootCacheManager>.GetInstance().Initlize();
                    StopCoroutine("LoadSceneAsync");

                    // The reply's scene id is looked up in SceneFactory; the map id, layout id and
                    // template id all come from that scene item, and a missing item would throw
                    // when read.
                    int iSceneID = msg.scFastJoinGame.iSceneID;
                    FenbeNex.SceneItem sceneItem = LMMonoSignleton<SceneFactory>.GetInstance().GetSceneItem(iSceneID);
                    this.mMapID = iSceneID;
                    this.mMapLayoutID = sceneItem.mMapID;
                    this.mSceneID = sceneItem.mTemplateID;
                    AssetBundle depBundle = AssetBundleMgr.GetAssetObject(enResType.enResType_Level, sceneItem.mMapID) as AssetBundle;

                    // The map scene loads in the background; this handler returns before the load
                    // finishes.
                    StartCoroutine(LoadSceneAsync(sceneItem.mMapID, depBundle));

                    // Resetting the room id means the next room reply counts as a new room and
                    // clears the old room's chat.
                    this.mRoomID = -1;
                    this.mDIYMapPlayerUUID = msg.scFastJoinGame.strDIYMapPlayerUUID;
                    // Commander lists are replaced rather than merged, so a rejoin does not
                    // duplicate entries.
                    if(actor != null)
                    {
                        CommanderSystem commanderSystem = actor.GetSubSystem<CommanderSystem>();
                        commanderSystem.tankCommanderList.Clear();
                        commanderSystem.tankCommanderList.AddRange(msg.scFastJoinGame.lstTankCommander);
                        commanderSystem.talentSkillList.Clear();
                        commanderSystem.talentSkillList.AddRange(msg.scFastJoinGame.lstTalentSkill);
                        commanderSystem.nextTankCommander = msg.scFastJoinGame.nextTankCommander;
                        commanderSystem.curEnergy = msg.scFastJoinGame.iEnergy;
                    }
                
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_PING)
        {
            // Recording the reply time keeps PingTick from treating the link as lost.
            mPongTime = Time.realtimeSinceStartup;
            float pingTime = Time.realtimeSinceStartup - mPingTime;

            EventArgs_UserPingInfo eventArgs_UserPingInfo = new EventArgs_UserPingInfo();
            // The round trip is turned into whole milliseconds and 20 is subtracted: a 0.1 s round
            // trip is reported as 80 ms.
            eventArgs_UserPingInfo.mPingTime = ((int)(pingTime * 1000)) - 20;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_USER_PING, eventArgs_UserPingInfo);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_NOTIFY)
        {
            if (msg.scNotify != null)
            {
                // Notify texts queue up here until a banner reader takes them with
                // GetBannerContent and RemoveBannerContent.
                mBannerList.Add(msg.scNotify.strMessage);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_SEGMENT)
        {
            // Segment reply: saves both segment ids to preferences, raises the segment event, then
            // asks for the player's current state, which is the next step of the login chain.
            if (msg.scSegment != null)
            {
                if (UILogin.GetInstanceWithoutCreate() != null)
                {
                    UILogin.GetInstanceWithoutCreate().HiddenNetTips();
                }

                PlayerPrefs.SetInt(LocalConstKey.CurSegmentID, msg.scSegment.segmentInfo.iSegment);
                PlayerPrefs.SetInt(LocalConstKey.CurTeamSegmentID, msg.scSegment.segmentInfo.iTeamSegment);

                EventArgs_AchievementInfo info = new EventArgs_AchievementInfo();
                info.mSeGmentRes = msg.scSegment;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_SEGMENT_EVENT, info);

                CSMessage queryCurState = new CSMessage();
                queryCurState.iCmd = (int)GAMECMD.CMD_QUERY_CURSTATE;
                queryCurState.queryCurState = new CMD_QUERY_CURSTATE_CS();
                PBNetworkWrapper.SendData(queryCurState);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_ERROR_MSG)
        {
            // Error texts are localized by adding 10000 to the code and reading that language key,
            // so code 5 reads key 10005. For the queue-level error the base level is formatted
            // into that text.
            if (msg.scErrorMsg != null)
            {
                int iErrorCode = msg.scErrorMsg.iErrorCode;

                string strError = string.Empty;
                if (iErrorCode == (int)ErrorCode.enErrorCode_CannotQueueCauseLevel)
                {
                    int iLevel = LMMonoSignleton<TileMapEditorManager>.GetInstance().BaseHandler.BaseParam.base_lv;
                    strError = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)(iErrorCode + 10000)), iLevel);
                }
                else
                {
                    strError = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)(iErrorCode + 10000));
                }
                // When no text exists for the code, a generic system error with the numeric code
                // is shown instead.
                if (strError == null || (strError != null && strError.Length == 0))
                {
                    SampleTipsSgl.GetInstance().Open(string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SYS_ERROR), iErrorCode)
                                                   , null, 3f, TipsType.Warn);
                }
                else
                {
                    SampleTipsSgl.GetInstance().Open(strError, null, 3f, TipsType.Warn);
                }
                UINetTipsSgl.Hidden();
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_VERSION_MUSTUPDATE)
        {
            // A forced update is shown on the login screen only if that screen exists.
            if (UILogin.GetInstanceWithoutCreate() != null)
            {
                UILogin.GetInstanceWithoutCreate().ShowErrorMsg(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MUST_UPGRADE), false);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CM_QUERY_ACCOUNT_PROFILE)
        {
            // Profile query reply for an existing role: the profile is saved to preferences and
            // login continues with OnLoginSuccess. Any failure only logs, and login stops there.
            if (msg.scQueryProfile != null)
            {
                if (msg.scQueryProfile.iResult == (int)enCommonResult.enCommonResult_OK)
                {
                    Debug.Log("CM_QUERY_ACCOUNT_PROFILE Success !!!");
                    AccountProfile profile = msg.scQueryProfile.profile;
                    if (profile != null)
                    {
                        PlayerPrefs.SetInt(LocalConstKey.Age, profile.iAge);
                        PlayerPrefs.SetInt(LocalConstKey.HeadID, profile.iHeadId);
                        PlayerPrefs.SetInt(LocalConstKey.Sex, profile.iSex);
                        PlayerPrefs.SetString(LocalConstKey.Signature, profile.strSignature);
                        PlayerPrefs.SetString(LocalConstKey.NickName, profile.strName);
                        PlayerPrefs.SetString(LocalConstKey.Country, profile.strFlag);

                        OnLoginSuccess();
                    }
                    else
                    {
                        Debug.Log("PROFILE Failed !!!");
                    }
                }
                else
                {
                    Debug.Log("CM_QUERY_ACCOUNT_PROFILE is null !!!");
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CM_SET_ACCOUNT_PROFILE)
        {
            // Profile set reply: bCreate comes back true for the profile this client creates for a
            // new role, and then login continues. Otherwise the reply is for a profile edit, and
            // the home UI is refreshed.
            if (msg.scSetProfile != null)
            {
                UINetTipsSgl.Hidden();
                if (msg.scSetProfile.iResult == (int)enCommonResult.enCommonResult_OK)
                {
                    AccountProfile profile = msg.scSetProfile.profile;
                    if (profile != null)
                    {
                        PlayerPrefs.SetInt(LocalConstKey.Age, profile.iAge);
                        PlayerPrefs.SetInt(LocalConstKey.HeadID, profile.iHeadId);
                        PlayerPrefs.SetInt(LocalConstKey.Sex, profile.iSex);
                        PlayerPrefs.SetString(LocalConstKey.Signature, profile.strSignature);
                        PlayerPrefs.SetString(LocalConstKey.NickName, profile.strName);
                        PlayerPrefs.SetString(LocalConstKey.Country, profile.strFlag);

                        if (msg.scSetProfile.bCreate)
                        {
                            OnLoginSuccess();
                        }
                        else
                        {
                            EventArgs_HomeInfo eventArgs_HomeInfo = new EventArgs_HomeInfo();
                            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_HOMEUI, eventArgs_HomeInfo);
                        }
                    }
                    else
                    {
                        Debug.Log("CM_SET_ACCOUNT_PROFILE PROFILE Failed !!!");
                    }
                }
                else
                {
                    Debug.Log("CM_SET_ACCOUNT_PROFILE Failed !!!");
                }
            }
            else
            {
                Debug.Log("CM_SET_ACCOUNT_PROFILE is null !!!");
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_RS_AUTH)
        {
            // Auth reply. On success it saves the UUID and SSO values, then either creates a
            // profile for a new role or queries the existing one; both replies lead on to
            // OnLoginSuccess. On failure a tip is shown, and on the custom target the native
            // bridge is told either way.
            if (msg.scAuth != null)
            {
                Debug.Log("CMD_RS_AUTH Callback !!");
                Debug.Log(msg.scAuth.iResult);
                if (msg.scAuth.iResult == (int)enCommonResult.enCommonResult_OK)
                {
                    if (msg.scAuth.strUUID != null && msg.scAuth.strUUID.Length > 0)
                    {
                        PlayerPrefs.SetString(LocalConstKey.UserUUID, msg.scAuth.strUUID);
                        // A UUID received without an SSO user id is also kept as the guest UUID.
                        if (mSSOUserID == string.Empty)
                        {
                            PlayerPrefs.SetString(LocalConstKey.GuestUUID, msg.scAuth.strUUID);
                        }

                        PlayerPrefs.SetString(LocalConstKey.SSOUserID, mSSOUserID);
                        PlayerPrefs.SetString(LocalConstKey.SSOType, mSSOType);
                        PlayerPrefs.SetString(LocalConstKey.SSOToken, mSSOToken);
                    }


                    LMMonoSignleton<UIRootCacheManager>.GetInstance().Initlize();
                    if (msg.scAuth.bNewRole)
                    {
                        PlayerPrefs.SetInt(LocalConstKey.NewGuide, 1);
                        UINetTipsSgl.Hidden();
                        PlayerPrefs.SetInt(LocalConstKey.DoubleRocker, 0);
                        CSMessage profile = new CSMessage();
                        profile.iCmd = (int)GAMECMD.CM_SET_ACCOUNT_PROFILE;
                        profile.csSetProfile = new CM_SET_ACCOUNT_PROFILE_CS();
                        profile.csSetProfile.bCreate = true;
                        profile.csSetProfile.profile = new AccountProfile();
                        // Random.Range with int bounds excludes the upper bound, so names run from
                        // PLAYER123456 to PLAYER987653.
                        profile.csSetProfile.profile.strName = "PLAYER" + UnityEngine.Random.Range(123456, 987654);
                        profile.csSetProfile.strSuggester = string.Empty;
                        profile.csSetProfile.profile.iAge = 0;
                        profile.csSetProfile.profile.iHeadId = 1;
                        profile.csSetProfile.profile.iSex = 1;
                        profile.csSetProfile.profile.strSignature = string.Empty;
                        // The country flag comes from whatever was saved locally before, or is
                        // empty.
                        profile.csSetProfile.profile.strFlag = PlayerPrefs.GetString(LocalConstKey.Country, string.Empty);
                        PBNetworkWrapper.SendData(profile);
                    }
                    else
                    {
                        PlayerPrefs.SetInt(LocalConstKey.NewGuide, 0);
                        CSMessage profile = new CSMessage();
                        profile.iCmd = (int)GAMECMD.CM_QUERY_ACCOUNT_PROFILE;
                        PBNetworkWrapper.SendData(profile);
                    }

                    Debug.Log("Ahth Ok, msg.scAuth.strUUID: " + msg.scAuth.strUUID);
                    if (BuildSystemConfig.BUILD_TARGET.Equals(BuildSystemConfig.TARGET_custom))
                    {
                        LMMonoSignleton<NativeBridgeManager>.GetInstance().SimpleLoginDone(true, msg.scAuth.strUUID, msg.scAuth.strToken);
                    }
                }
                else
                {
                    string strTipContext = "failed login";
                    // A positive maintenance value picks the server-busy tip; otherwise the
                    // login-failed tip replaces the default text.
                    if (mLoginJsonData != null && mLoginJsonData.maintenance != null
                        && mLoginJsonData.maintenance.Length > 0 && Int32.Parse(mLoginJsonData.maintenance) > 0)
                    {
                        strTipContext = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_SERVERBUSY_TIPS);
                    }
                    else
                    {
                        strTipContext = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOGIN_FAILED);
                    }
                    SampleTipsSgl.GetInstance().Open(strTipContext, null, 3f, TipsType.Warn);
                    if (BuildSystemConfig.BUILD_TARGET.Equals(BuildSystemConfig.TARGET_custom))
                    {
                        LMMonoSignleton<NativeBridgeManager>.GetInstance().SimpleLoginDone(false, strTipContext, string.Empty);
                    }
                }
            }
            else
            {
                Debug.Log("CMD_RS_AUTH Failed");
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_CURSTATE)
        {
            // Current-state reply. In-game state sets mIsFight, and the guide mask is hidden if
            // present. Unless a guide is active, it sends a join-room request for a pending room
            // link at the begin state, a championship attend request in championship state, and
            // otherwise a resume of the reported state. The finish event is raised in every case.
            if (msg.scCurState != null)
            {
                UINetTipsSgl.Hidden();
                if (msg.scCurState.iPlayerState == (int)PlayerState.enPlayerState_InGame)
                {
                    mIsFight = true;
                }

                GameObject guideMaskMark = GameObject.Find("GuideMask");
                if (guideMaskMark != null)
                {
                    guideMaskMark.SetActive(false);
                }
                Debug.Log("LoginManager.GetInstance().mIsGuide : " + LoginManager.GetInstance().mIsGuide);
                if (!LoginManager.GetInstance().mIsGuide)
                {
                    if (msg.scCurState.iPlayerState == (int)PlayerState.enPlayerState_Begin)
                    {
                        URLParam param = GetURLParam();
                        if (param.mNeed)
                        {
                            CSMessage msg1 = new CSMessage();
                            msg1.iCmd = (int)GAMECMD.CMD_JOIN_ROOM;
                            msg1.joinRoom = new CMD_JOIN_ROOM_CS();
                            // Room id and password come straight from the link text and are parsed
                            // here; a non-numeric value throws. The password is sent only when the
                            // link had one.
                            msg1.joinRoom.iRoomID = Int32.Parse(param.mRoomID);
                            if (param.mRoomPW != null && param.mRoomPW.Length > 0)
                            {
                                msg1.joinRoom.iPassWD = Int32.Parse(param.mRoomPW);
                            }
                            PBNetworkWrapper.SendData(msg1);
                        }
                        else
                        {
                            CSMessage msg2 = new CSMessage();
                            msg2.iCmd = (int)GAMECMD.CMD_RESUME_CURSTATE;
                            msg2.reqResumeState = new CMD_RESUME_CURSTATE_CS();
                            msg2.reqResumeState.iPlayerState = msg.scCurState.iPlayerState;
                            PBNetworkWrapper.SendData(msg2);
                        }
                    }
                    else if (msg.scCurState.iPlayerState == (int)PlayerState.enPlayerState_InChampionship)
                    {
                        CSMessage msg2 = new CSMessage();
                        msg2.iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_CLICK_ATTEND;
                        PBNetworkWrapper.SendData(msg2);
                    }
                    else
                    {
                        CSMessage msg2 = new CSMessage();
                        msg2.iCmd = (int)GAMECMD.CMD_RESUME_CURSTATE;
                        msg2.reqResumeState = new CMD_RESUME_CURSTATE_CS();
                        msg2.reqResumeState.iPlayerState = msg.scCurState.iPlayerState;
                        PBNetworkWrapper.SendData(msg2);
                    }
                }

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_CURSTATE_FINISH, null);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_RESUME_CURSTATE)
        {
            // The resume reply only hides the login screen's network tip.
            if (UILogin.GetInstanceWithoutCreate() != null)
            {
                UILogin.GetInstance().HiddenNetTips();
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_ROOM_OPEN)
        {
            // Room open reply: chat is cleared only when the room id differs from mRoomID, and the
            // event is raised either way.
            if (msg.scRoomOpen != null)
            {
                if (msg.scRoomOpen.roomInfo.iRoomID != mRoomID)
                {
                    Actor actor = GameManager.GetInstance().GetActor();
                    if (actor != null)
                    {
                        PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
                        if (playerSystem != null)
                        {
                            playerSystem.mRoomChatItemData.Clear();
                        }
                    }
                }

                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mRoomOpenSC = msg.scRoomOpen;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OPEN, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_ROOMLIST)
        {
            if (msg.scRoolList != null)
            {
                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mQueryRoomListSC = msg.scRoolList;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_ROOMLIST, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CREATE_ROOM)
        {
            if (msg.scCreateRoom != null)
            {
                if (msg.scCreateRoom.iRoomID != mRoomID)
                {
                    Actor actor = GameManager.GetInstance().GetActor();
                    if (actor != null)
                    {
                        PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
                        if (playerSystem != null)
                        {
                            playerSystem.mRoomChatItemData.Clear();
                        }
                    }
                }

                // Only during a fight does a created room go on at once: a team room joins the
                // team queue unless the tank system already reports queueing, and any other room
                // is started. The create event below is raised even for a failed creation.
                if (msg.scCreateRoom.iResult == (int)enCommonResult.enCommonResult_OK
                    && mIsFight)
                {
                    if (msg.scCreateRoom.iRoomType == (int)RoomType.en_Room_FightTeam)
                    {
                        CSMessage msg2 = new CSMessage();
                        bool bStatusQueue = GameManager.GetInstance().GetActor().GetSubSystem<TankSystem>().mQueueStatus;
                        if (!bStatusQueue)
                        {
                            bStatusQueue = false;
                            msg2.iCmd = (int)GAMECMD.CMD_TEAM_QUEUE;
                            PBNetworkWrapper.SendData(msg2);
                        }
                    }
                    else
                    {
                        CSMessage msg2 = new CSMessage();
                        msg2.iCmd = (int)GAMECMD.CMD_ROOM_START;
                        msg2.startRoom = new CMD_ROOM_START_CS();
                        msg2.startRoom.bGuideBattle = this.mNewPlayerGame;
                        PBNetworkWrapper.SendData(msg2);
                    }
                }
                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mCreateRoomSC = msg.scCreateRoom;
                Debug.Log("Game Rule: " + info.mCreateRoomSC.iRule);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_JOIN_ROOM)
        {
            // Only successful joins are handled; failed join replies raise no event.
            if (msg.scJoinRoom != null
                && msg.scJoinRoom.iResult == (int)enCommonResult.enCommonResult_OK)
            {
                if (msg.scJoinRoom.roomInfo.iRoomID != mRoomID)
                {
                    Actor actor = GameManager.GetInstance().GetActor();
                    if (actor != null)
                    {
                        PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
                        if (playerSystem != null)
                        {
                            playerSystem.mRoomChatItemData.Clear();
                        }
                    }
                }

                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mJoinRoomSC = msg.scJoinRoom;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_JOIN_ROOM, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_ROOM_START)
        {
            if (msg.scStartRoom != null)
            {
                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mRoomStartSC = msg.scStartRoom;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_START, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUIT_ROOM)
        {
            // Leaving a room clears chat and resets mRoomID only when the actor and its player
            // system exist; the quit event is raised regardless.
            if (msg.scQuitRoom != null)
            {
                Actor actor = GameManager.GetInstance().GetActor();
                if (actor != null)
                {
                    PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
                    if (playerSystem != null)
                    {
                        playerSystem.mRoomChatItemData.Clear();
                        LoginManager.GetInstance().mRoomID = -1;
                    }
                }

                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mQuitRoomSC = msg.scQuitRoom;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_ROOM, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_ROOM_OTHERJOIN)
        {
            // This branch and the queue and team-side branches after it wrap the reply in
            // EventArgs_RoomInfo, set the one field for that command and raise the matching event;
            // listeners read only that field.
            if (msg.scRoomOtherJoin != null)
            {
                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mRoomOtherJoinSC = msg.scRoomOtherJoin;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OTHERJOIN, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CHANGE_TEAMSIDE)
        {
            if (msg.scChangeTeamSide != null)
            {
                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mChangeTeamSideSC = msg.scChangeTeamSide;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CHANGE_TEAMSIDE, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_QUEUE)
        {
            if (msg.scTeamQueue != null)
            {
                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mTeamQueueSC = msg.scTeamQueue;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_TEAM_QUEUE, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUIT_TEAMQUEUE)
        {
            if (msg.scQuitTeamQueue != null)
            {
                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mQuitTeamQueueSC = msg.scQuitTeamQueue;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_TEAMQUEUE, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_ONEPKONE_QUEUE)
        {
            if (msg.scOnePkOneQueue != null)
            {
                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mONEPKONEQueueSC = msg.scOnePkOneQueue;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ONEPKONE_QUEUE, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_MISC_QUEUE)
        {
            if (msg.scMiscQueue != null)
            {
                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mMISCQueueSC = msg.scMiscQueue;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_MISC_QUEUE, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_MISC_QUIT_QUEUE)
        {
            if (msg.scMiscQuitQueue != null)
            {
                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mMISCQuitQueueSC = msg.scMiscQuitQueue;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_MISCQUEUE, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_ONEPKONE_QUITQUEUE)
        {
            if (msg.scOnePkOneQuitQueue != null)
            {
                EventArgs_RoomInfo info = new EventArgs_RoomInfo();
                info.mONEPKONEQuitQueueSC = msg.scOnePkOneQuitQueue;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_ONEPKONEQUEUE, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_BEGIN_HOLD)
        {
            // Hold start: the holder's side comes from the registered tank actor. An unknown
            // entity gives side 0 and plays no fortress effect, but the event is still raised.
            if (msg.scBeginHold != null)
            {
                int iEntityHandle = msg.scBeginHold.entityHandle;
                int iFortressID = msg.scBeginHold.iFortressID;
                int side = 0;

                TankActor tankActor = TankActorManager.GetPlayer(iEntityHandle);
                if (tankActor != null)
                {
                    side = (int)tankActor.GetRoomSide();
                    PlayFortress(iFortressID, tankActor.GetRoomSide());
                }

                EventArgs_VSHoldInfo info = new EventArgs_VSHoldInfo();
                info.mEntityHandle = iEntityHandle;
                info.mFortressID = iFortressID;
                info.mSide = side;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BEGIN_HOLD, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_FINISH_HOLD)
        {
            // Hold finish: the fortress is recorded as held for the reply's side before its scene
            // object plays the finish.
            if (msg.scFinishHold != null)
            {
                int iEntityHandle = msg.scFinishHold.entityHandle;
                int iFortressID = msg.scFinishHold.iFortressID;
                int iSide = msg.scFinishHold.iSide;

                FinishFortress(iFortressID, (RoomSide)iSide);

                EventArgs_VSHoldInfo info = new EventArgs_VSHoldInfo();
                info.mEntityHandle = iEntityHandle;
                info.mFortressID = iFortressID;
                info.mSide = iSide;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FINISH_HOLD, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CANCEL_HOLD)
        {
            // Hold cancel only calls Cancel on the scene object; the fortress record kept by
            // SetStandInfo is not changed.
            if (msg.scCancelHold != null)
            {
                int iFortressID = msg.scCancelHold.iFortressID;
                CancelFortress(iFortressID);

                EventArgs_VSHoldInfo info = new EventArgs_VSHoldInfo();
                info.mFortressID = iFortressID;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_RESET_HOLD, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_FORTRESS_NPC_RELIVETIME)
        {
            // NPC relive time is copied field by field into its event.
            if (msg.scFortressNpcReliveTime != null)
            {
                int iEntityHandle  = msg.scFortressNpcReliveTime.entityHandle;
                int iFortressID    = msg.scFortressNpcReliveTime.fortressId;
                int iReliveTime    = msg.scFortressNpcReliveTime.iReliveTime;

                EventArgs_NPC_ReliveTime info = new EventArgs_NPC_ReliveTime();
                info.iEntityHandle = iEntityHandle;
                info.iFortressID   = iFortressID;
                info.iReliveTime   = iReliveTime;

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_NPC_RELIVETIME, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_BINDACCOUNT)
        {
            // Bind-account replies are forwarded without a null check; listeners get whatever body
            // the reply carried.
            EventArgs_BindAccountInfo info = new EventArgs_BindAccountInfo();
            info.mQueryBindAccount = msg.scQueryBindAccount;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_BINDACCOUNT, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_DO_BINDACCOUNT)
        {
            EventArgs_BindAccountInfo info = new EventArgs_BindAccountInfo();
            info.mDoBindAccount = msg.scBindAccount;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_DO_BINDACCOUNT, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_ROOM_SELECT_TANK)
        {
            // Tank selection replies are passed on unchanged in the event's data field.
            EventArgs_RoomSelectTank info = new EventArgs_RoomSelectTank();
            info.data = msg.scRoomSelectTank;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_SELECT_TANK, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_ROOM_OTHER_SELECT_TANK)
        {
            EventArgs_RoomOtherSelectTank info = new EventArgs_RoomOtherSelectTank();
            info.data = msg.scRoomOtherSelectTank;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OTHER_SELECT_TANK, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_NOTIFY_UDPCHANNEL)
        {
            // The server's tcp value and channel token are echoed back over UDP; the
            // CMD_UDP_CHANNEL reply then marks the UDP link as connected.
            Debug.Log("NOTIFY_UDPCHANNEL:");
            CSMessage msg1 = new CSMessage();
            msg1.iCmd = (int)GAMECMD.CMD_UDP_CHANNEL;
            msg1.csReqUdpChannel = new CMD_UDP_CHANNEL_CS();
            msg1.csReqUdpChannel.tcp = msg.scNotifyUdpChannel.tcp;
            msg1.csReqUdpChannel.strChannelToken = msg.scNotifyUdpChannel.strChannelToken;
            PBNetworkWrapper.SendUdpData(msg1);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_UDP_CHANNEL)
        {
            Debug.Log("CMD_UDP_CHANNEL");
            LMNetworkManager.SetUdpConnected();
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_UDP_DISCONNECT)
        {
            // The server's UDP disconnect stops the UDP socket; the main connection is left open.
            Debug.Log("CMD_UDP_DISCONNECT");
            LMNetworkManager.StopUdpSocket();
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_SEASON_FINISH)
        {
            if (msg.scSeasonFinish != null)
            {
                EventArgs_SeasonFinish info = new EventArgs_SeasonFinish();
                info.data = msg.scSeasonFinish;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_SEASONFINISH, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAMGAME_COUNTDOWN)
        {
            Debug.Log("倒计时：" + msg.scTeamGameCountDown.iLeftSecond);
            EventArgs_Fight_Countdown info = new EventArgs_Fight_Countdown();
            info.data = msg.scTeamGameCountDown;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_FIGHT_COUNTDOWN, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_MAIL_LIST)
        {
            // Mail list and attachment events are raised only for result 0; other results are
            // dropped without a message.
            if (msg.scMailList.iResult == 0)
            {
                EventArgs_Mail_Open info = new EventArgs_Mail_Open();
                info.data = msg.scMailList;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAIL_OPEN, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_MAIL_GET_ATTACHMENT)
        {
            if (msg.scMailGetAttachment.iResult == 0)
            {
                EventArgs_Mail_GetAttachment info = new EventArgs_Mail_GetAttachment();
                info.uuid = msg.scMailGetAttachment.strMailUUID;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAIL_GETATTACHMENT, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_MAIL_DELETE)
        {
            EventArgs_Mail_Delete info = new EventArgs_Mail_Delete();
            info.data = msg.scMailDelete;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAIL_DELETE, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_MAIL_RED_NOTICE)
        {
            EventArgs_Mail_RedNotice info = new EventArgs_Mail_RedNotice();
            info.b = msg.scMailNotice.bNeedNotice;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, info);

        }
        else if (msg.iCmd == (int)GAMECMD.CMD_PUSH_ASSERT)
        {
            EventArgs_RefreshProperty eventArgs_RefreshProperty = new EventArgs_RefreshProperty();
            Actor actor = GameManager.GetInstance().GetActor();
            if (actor != null)
            {
                TankSystem tankSystem = actor.GetSubSystem<TankSystem>();

                if (tankSystem != null)
                {
                    // Pushed asset updates go straight into the tank system when an actor exists.
                    tankSystem.RefreshTankSystem(msg.scPushAsset.updateAssets);
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CHAMPIONSHIP_QUERY_LIST)
        {
            EventArgs_ChampionshipOpen info = new EventArgs_ChampionshipOpen();
            info.data = msg.scChampionshipQueryList;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_OPEN, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CHAMPIONSHIP_QUERY_DETAIL)
        {
            EventArgs_ChampionshipDetail info = new EventArgs_ChampionshipDetail();
            info.data = msg.scChampionshipQueryDetail;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_DETAIL, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_KICK_OFF)
        {
            // A kick with a reason of 0 or more opens a box whose callback,
            // HandleMessageBoxCallBack, quits the application.
            if (msg.scKickOff != null)
            {
                int iReason = msg.scKickOff.iReason;
                if (iReason >= 0)
                {
                    MessageBoxData messageBoxData = new MessageBoxData();
                    messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK;
                    messageBoxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_TITLE);
                    messageBoxData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KET_KICKOFF_TIPS);
                    messageBoxData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONFIRM);
                    messageBoxData.mShowClose = false;
                    UIAIMessageBoxSgl.GetInstance().Open(messageBoxData, HandleMessageBoxCallBack);
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CHAMPIONSHIP_CLICK_ATTEND)
        {
            // While the battle UI exists, the attend reply is kept on GameManager instead of
            // raising an event, so the screen that handles it opens only after the battle; the
            // result reply below does the same.
            if (UIBattle.GetInstanceWithoutCreate() != null)
            {
                GameManager.GetInstance().mCSAttendSC = msg.scClickAttendSc;
            }
            else
            {
                EventArgs_ChampionshipOnBattle info = new EventArgs_ChampionshipOnBattle();
                info.data = msg.scClickAttendSc;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_ONBATTLE, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CHAMPIONSHIP_RESULT)
        {
            if (UIBattle.GetInstanceWithoutCreate() != null)
            {
                GameManager.GetInstance().mCSResultSC = msg.scChampionshipResult;
            }
            else
            {
                EventArgs_ChampionshipResult info = new EventArgs_ChampionshipResult();
                info.data = msg.scChampionshipResult;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_RESULT, info);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_TEAM_JOIN_MATCH)
        {
            EventArgs_ChampionshipJoinMatch info = new EventArgs_ChampionshipJoinMatch();
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_JOINMATCH, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CHAMPIONSHIP_INVITE)
        {
            // An invite is ignored while the top cached screen is the championship battle,
            // wait-versus, zone setting or battle screen.
            if(UIRootCacheManager.GetInstance().Peek() != null)
            {
                if(UIRootCacheManager.GetInstance().Peek().mFunc == enFuncName.enFuncName_ChampionshipOnBattle
                    || UIRootCacheManager.GetInstance().Peek().mFunc == enFuncName.enFuncName_WaitVS
                    || UIRootCacheManager.GetInstance().Peek().mFunc == enFuncName.enFuncName_ZoneSetting
                    || UIRootCacheManager.GetInstance().Peek().mFunc == enFuncName.enFuncName_OnBattle)
                {
                    return;
                }
            }
            EventArgs_ChampionshipInvite info = new EventArgs_ChampionshipInvite();
            info.data = msg.scChampionshipInvite;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_CHAMPIONSHIP_INVITE, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_MONEY)
        {
            if (msg.scQueryMoney != null)
            {
                if (msg.scQueryMoney.iResult == (int)enCommonResult.enCommonResult_OK)
                {
                    int iDiamond = msg.scQueryMoney.iDiamond;
                    int iGold = msg.scQueryMoney.iGold;
                    int iCopper = msg.scQueryMoney.iKekeDou;

                    Debug.Log("iDiamond : " + iDiamond + " iGold : " + iGold + " iKekeDou : " + iCopper);

                    EventArgs_RefreshProperty eventArgs_RefreshProperty = new EventArgs_RefreshProperty();
                    eventArgs_RefreshProperty.mDiamond = msg.scQueryMoney.iDiamond;
                    eventArgs_RefreshProperty.mCocoaBeans = msg.scQueryMoney.iKekeDou;
                    eventArgs_RefreshProperty.mGold = msg.scQueryMoney.iGold;

                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, eventArgs_RefreshProperty);
                }
                else
                {
                    Debug.Log("msg.scQueryMoney.iResult Failed!!!");
                }
            }
            else
            {
                Debug.Log("msg.scQueryMoney is null!!!");
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CREATE_CUSTOMER_CHAMPIONSHIP)
        {
            // The UI stack is popped back to the championship create screen before the success box
            // opens. A non-empty key selects the message text that also shows the key; both texts
            // show the name, the scale's player limit and the room id.
            UIRootCacheManager.DoPopUntil(enFuncName.enFuncName_ChampionshipCreate);
            MessageBoxData messageBoxData = new MessageBoxData();
            messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK;
            messageBoxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIPCREATE_SUCCESSTITLE);
            messageBoxData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONFIRM);
            if (msg.scCreateCustomerChampionship.strKey.Length > 0)
            {
                messageBoxData.mContent = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIPCREATE_DES1), msg.scCreateCustomerChampionship.strName, ChampionshipFactory.GetInstance().GetChampionshipItem(msg.scCreateCustomerChampionship.iScale).mLimit, msg.scCreateCustomerChampionship.iRoomId, msg.scCreateCustomerChampionship.strKey);
            }
            else
            {
                messageBoxData.mContent = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIPCREATE_DES2), msg.scCreateCustomerChampionship.strName, ChampionshipFactory.GetInstance().GetChampionshipItem(msg.scCreateCustomerChampionship.iScale).mLimit, msg.scCreateCustomerChampionship.iRoomId);
            }
            UIMessageBoxSgl.GetInstance().Open(messageBoxData, null, enMessageGetMoreType.enType_Diamond);
        
            if (UIChampionshipSgl.GetInstanceWithoutCreate() != null)
            {
                UIChampionshipSgl.GetInstanceWithoutCreate().GetAndRefreshData();
            }


        }
        else if (msg.iCmd == (int)GAMECMD.CMD_DAY_TASK_REQ)
        {
            EventArgs_PlayerDailyTaskQueue info = new EventArgs_PlayerDailyTaskQueue();
            info.data = msg.scDayTaskReq;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHDAILYTASK, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_DAY_TASK_GET_REWARD)
        {
            EventArgs_DayTaskReq info = new EventArgs_DayTaskReq();
            info.iTaskID = msg.scDayTaskGetReward.iTaskID;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_DAYTASK_REQ, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_DAY_TASK_REQ_RED)
        {
            EventArgs_DayTaskRedPoint info = new EventArgs_DayTaskRedPoint();
            info.b = msg.scDayTaskReqRed.bRed;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_DAYTASK_REDPOINT, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_DAY_TASK_GET_CHEST_REWARD)
        {
            // Chest rewards reuse the day-task event, with the chest id passed in iTaskID.
            EventArgs_DayTaskReq info = new EventArgs_DayTaskReq();
            info.iTaskID = msg.scDayTaskGetChestReward.iChestID;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_DAYTASK_REQ, info);
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_CDKEY_COVERT)
        {
            if (msg.scConvertCDKey != null)
            {
                EventArgs_CDKEYConvertReq info = new EventArgs_CDKEYConvertReq();
                info.data = msg.scConvertCDKey;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_TANK_CDKEY_CONVERT_FINISH, info);
            }
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_OPEN_CHEST_DETAIL)
        {
            RuneZoneSgl.GetInstance().Open(msg.scOpenChestDetail);
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_OPEN_CHEST)
        {
            // Each result with count n becomes n single-item entries placed at random positions,
            // and results with a count below 1 are skipped. A result for item A with count 2 and
            // one for item B with count 1 give three entries in shuffled order. Chest details are
            // then asked for again.
            List<OpenChestResult> finalList = new List<OpenChestResult>();
            for(int i  = 0; i <msg.scOpenChest.stResultList.Count; i++ )
            {
                if(msg.scOpenChest.stResultList[i].iRuneItemCount <1)
                {
                    continue;
                }
                else
                {
                    for(int j = 0;  j <msg.scOpenChest.stResultList[i].iRuneItemCount; j++)
                    {
                        finalList.Insert(UnityEngine.Random.Range(0, finalList.Count), new OpenChestResult()
                        {
                            iRuneItemID = msg.scOpenChest.stResultList[i].iRuneItemID,
                            iRuneItemCount = 1                   
                        });
                    }
                }
            }

            UIRewardsShowSgl.GetInstance().Open(finalList);

            CSMessage msg1 = new CSMessage();
            msg1.iCmd = (int)GAMECMD.CMD_OPEN_CHEST_DETAIL;
            PBNetworkWrapper.SendData(msg1);

        }
        else if(msg.iCmd == (int)GAMECMD.CMD_REQ_ITEMBAG_INFO)
        {
            // Source 0 updates the rune system's bag silently; any other source opens the rune UI.
            // The one-key removal and sell branches ask with source 1 to get the UI.
            if(msg.scReqItemBagInfo.iSource == 0)
            {
                GameManager.GetInstance().GetActor().GetSubSystem<RuneSystem>().SetRuneBagData(msg.scReqItemBagInfo);
            }
            else
            {
                RuneZoneSgl.GetInstance().Open(msg.scReqItemBagInfo);
            }
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_REQ_RUNEPAGE_INFO)
        {
            RuneZoneSgl.GetInstance().Open(msg.scReqRuneInfo);
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_RUNE_ON_ITEM)
        {
            // The rune page is asked for again whatever the result; the tip shows only for a
            // successful placement with a positive item id.
            CSMessage msg1 = new CSMessage();
            msg1.iCmd = (int)GAMECMD.CMD_REQ_RUNEPAGE_INFO;
            PBNetworkWrapper.SendData(msg1);    
            if(msg.scRuneOnItem.iResult == 0)
            {
                if(msg.scRuneOnItem.iRuneItemID > 0)
                {
                    RuneChangeTipSgl.GetInstance().Open(msg.scRuneOnItem.iRuneItemID, SlotChangeType.Up);
                }
                else
                {
                    Debug.LogError("CMD_RUNE_ON_ITEM");
                }
            }
            else
            {
                Debug.LogError("CMD_RUNE_ON_ITEM");
            }
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_RUNE_DOWN_ITEM)
        {
            // The removed rune's id is read from the locally held page before the refresh
            // requested just below replaces it, so the tip shows the rune that was in the slot.
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_RUNE_REDPOINTDETAIL, new EventArgs_RuneRedPointDetail()
            {
                funcId = 1,
                b = false
            });
            RuneChangeTipSgl.GetInstance().Open(GameManager.GetInstance().GetActor().GetSubSystem<RuneSystem>().GetRuneIdInSlot(msg.scRuneDownItem.iRuneSlotID, msg.scRuneDownItem.iRunePageID), SlotChangeType.Down);
            CSMessage msg1 = new CSMessage();
            msg1.iCmd = (int)GAMECMD.CMD_REQ_RUNEPAGE_INFO;
            PBNetworkWrapper.SendData(msg1);
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_RESET_ANZHUANG_RED)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_RUNE_REDPOINTDETAIL, new EventArgs_RuneRedPointDetail()
            {
                funcId = 1,
                b = false
            });
            CSMessage msg1 = new CSMessage();
            msg1.iCmd = (int)GAMECMD.CMD_REQ_RUNEPAGE_INFO;
            PBNetworkWrapper.SendData(msg1);
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_ONEKEY_RUNE_DOWN_ITEM)
        {
            // A one-key removal changes the bag, so the bag is asked for with source 1, which
            // opens the rune UI on reply.
            CSMessage msg1 = new CSMessage();
            msg1.iCmd = (int)GAMECMD.CMD_REQ_ITEMBAG_INFO;
            msg1.csReqItemBagInfo = new CMD_REQ_ITEMBAG_INFO_CS();
            msg1.csReqItemBagInfo.iSource = 1;
            PBNetworkWrapper.SendData(msg1);   
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_CHANGE_RUNE_PAGE_NAME)
        {
            // Renaming a page, opening a slot and creating a page each change the rune page, so
            // each asks for it again.
            CSMessage msg1 = new CSMessage();
            msg1.iCmd = (int)GAMECMD.CMD_REQ_RUNEPAGE_INFO;
            PBNetworkWrapper.SendData(msg1);  
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_OPEN_RUNE_SLOT)
        {
            CSMessage msg1 = new CSMessage();
            msg1.iCmd = (int)GAMECMD.CMD_REQ_RUNEPAGE_INFO;
            PBNetworkWrapper.SendData(msg1);  
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_CREATE_NEW_RUNE_PAGE)
        {
            CSMessage msg1 = new CSMessage();
            msg1.iCmd = (int)GAMECMD.CMD_REQ_RUNEPAGE_INFO;
            PBNetworkWrapper.SendData(msg1);  
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_QUERY_SIGNIN)
        {
            // A sign-in query sent at login only updates the red point; any other origin opens the
            // sign-in UI.
            if(msg.scQuerySignIn.iFrom == (int)enSignInFrom.enSignIn_Login)
            {
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_SIGNIN_REDPOINT, new EventArgs_SignInRedPoint()
                {
                    b = msg.scQuerySignIn.bCanGetAward
                });
            }
            else
            {
                SignInSgl.GetInstance().Open(msg.scQuerySignIn);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_SIGNIN_GETAWARD)
        {
            // The award list is shown first, then the sign-in UI is opened again with no data and
            // a true flag.
            UIRewardsShowSgl.GetInstance().Open(msg.scSignInGetAward.szAwadList);

            SignInSgl.GetInstance().Open(null, true);
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_REQ_ONBATTLE_RUENPAGEINFO, new EventArgs_ReqOnBattleRunePageInfo()
            {
                data = msg.scReqRunePageBriefInfoInRoom
            });
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_OPEN_RUNE_RED)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_RUNE_REDPOINT, new EventArgs_RuneRedPoint()
            {
                data = msg.scOpenRuneRed
            });
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_QUERY_IF_HAVE_GUID)
        {
            if (msg.scQueryIfHaveGuid != null)
            {
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_REQ_IF_SKIP_GUID)
        {
            // Skip-guide reply: a skip ends the guide; otherwise the guide stays active until the
            // current guide is finished. With no guide, the segment query continues the login
            // chain and the main scene loads; with a guide, the client waits for a guide battle
            // join.
            if (msg.scReqIfSkipGuid != null)
            {
                if (msg.scReqIfSkipGuid.bSkipGuid)
                {
                    LoginManager.GetInstance().mIsGuide = false;
                }
                else
                {
                    LoginManager.GetInstance().mIsGuide = !msg.scReqIfSkipGuid.bCurGuidFinish;
                }
                if (LoginManager.GetInstance().mIsGuide)
                {
                    Debug.Log("Wait for guide battle");
                }
                else
                {
                    CSMessage msg2 = new CSMessage();
                    msg2.iCmd = (int)GAMECMD.CMD_QUERY_SEGMENT;
                    msg2.querySegment = new CMD_QUERY_SEGMENT_CS();
                    msg2.querySegment.accountInfo = LoginManager.GetInstance().GetGameAccount();
                    PBNetworkWrapper.SendData(msg2);

                    LoadMainScene();
                }
            }
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_SELL_RUNEITEM)
        {
            // A successful sale shows good news and asks for the bag again; a failure only shows a
            // warning tip.
            if(msg.scSellRuneItem.iResult == (int)enCommonResult.enCommonResult_OK)
            {
                SampleTipsSgl.GetInstance().OpenGoodNews(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SALE_SUCCESS), null);
                // The bag is asked for again so its counts show what is left, as after a one-key uninstall.
                CSMessage msg1 = new CSMessage();
                msg1.iCmd = (int)GAMECMD.CMD_REQ_ITEMBAG_INFO;
                msg1.csReqItemBagInfo = new CMD_REQ_ITEMBAG_INFO_CS();
                msg1.csReqItemBagInfo.iSource = 1;
                PBNetworkWrapper.SendData(msg1);
            }
            else
            {
                SampleTipsSgl.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SALE_FAILED), null, 3f, TipsType.Warn);
            }
        }
        else if(msg.iCmd == (int)GAMECMD.CMD_QUERY_FUNC_OPEN)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_QUERY_OPEN_FUNCS, new EventArgs_Open_Funcs()
            {
                mData = msg.scQueryFuncOpen
            });          
        }
        else if ((int)GAMECMD.CMD_COMMONSKILL_CHG == msg.iCmd)
        {
            // A common skill change replaces the local player's first skill id.
            this.changeNormalAtt(msg.scCommonSkillChg.iSkillID);
        }
        else if((int)GAMECMD.CMD_SKILL_CD_CHG == msg.iCmd)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_SKILLCDCHG, new EventArgs_SkillCDChg() {data = msg.scSkillCDChg });
        }
        else if (TankActorManager.mCacheMsgList != null)
        {
            // Commands no branch handles are held here for battle code once the join reply has
            // created the list; before that they are dropped.
            TankActorManager.mCacheMsgList.Add(msg);
        }
    }

    /// <summary>
    /// Callback for the kick-off box: whatever the button, the box is hidden and the application
    /// quits. This differs from HandleMessageBoxCallback by one letter's case, and that one only
    /// reloads the logo scene.
    /// </summary>
    protected void HandleMessageBoxCallBack(enClickType type)
    {
        UIAIMessageBoxSgl.Hidden();
        Application.Quit();
    }

    /// <summary>
    /// Loads the map as the only scene, then adds the UIBattle scene on top, so both exist before
    /// the player helper runs. ActorHelper's PlayerCreateHelper is asked to create the player, and
    /// fight music starts last. A missing helper only logs.
    /// </summary>
    IEnumerator LoadSceneAsync(string loadSceneName, AssetBundle depBundle)
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(loadSceneName);
        yield return async;

        AsyncOperation asyncUI = SceneManager.LoadSceneAsync("UIBattle", LoadSceneMode.Additive);
        yield return asyncUI;

        GameObject battleRoot = GameObject.Find("UIBattleRoot");
        GameObject actorHelperObj = GameObject.Find("ActorHelper");

        if (actorHelperObj != null)
        {
            var createHelper = actorHelperObj.GetComponent<PlayerCreateHelper>();
            if (createHelper != null)
            {
                createHelper.CreatePlayer();
            }
            else
            {
                Debug.Log("No playerCreateHelper");
            }
        }
        else
        {
            Debug.Log("No ActorHelper obj");
        }

        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayBGM(enSound.KEY_BGM_FIGHT, true);
    }
    /// <summary>
    /// Records the fortress as held by the side, then plays the finish on the first scene fortress
    /// with that ID; the record is written even when no scene fortress matches.
    /// </summary>
    public void FinishFortress(int iFortressID, RoomSide side)
    {
        SetStandInfo(iFortressID, (int)side, true);
        for (int i = 0; i < mStandPosList.Count; i++)
        {
            if (mStandPosList[i].ID == iFortressID)
            {
                mStandPosList[i].Finish(side);
                break;
            }
        }
    }

    /// <summary>
    /// Plays the capture effect only; no record changes, so GetStandInfoSide is unchanged until the
    /// hold finishes.
    /// </summary>
    public void PlayFortress(int iFortressID, RoomSide side)
    {
        for (int i = 0; i < mStandPosList.Count; i++)
        {
            if (mStandPosList[i].ID == iFortressID)
            {
                mStandPosList[i].Play(side);
                break;
            }
        }
    }

    /// <summary>
    /// Marks the fortress as not held while keeping the given side, then resets its scene object.
    /// </summary>
    public void ResetFortress(int iFortressID, RoomSide side)
    {
        SetStandInfo(iFortressID, (int)side, false);
        for (int i = 0; i < mStandPosList.Count; i++)
        {
            if (mStandPosList[i].ID == iFortressID)
            {
                mStandPosList[i].Reset();
                break;
            }
        }
    }

    /// <summary>
    /// Cancels the first scene fortress with the ID; records are left as they are.
    /// </summary>
    private void CancelFortress(int iFortressID)
    {
        for (int i = 0; i < mStandPosList.Count; i++)
        {
            if (mStandPosList[i].ID == iFortressID)
            {
                mStandPosList[i].Cancel();
                break;
            }
        }
    }

    /// <summary>
    /// Returns the oldest queued notice without removing it, or null when none is queued.
    /// </summary>
    public string GetBannerContent()
    {
        if (mBannerList != null && mBannerList.Count > 0)
        {
            return mBannerList[0];
        }

        return null;
    }

    /// <summary>
    /// Removes the oldest notice; an empty queue is left unchanged.
    /// </summary>
    public void RemoveBannerContent()
    {
        if (mBannerList != null && mBannerList.Count > 0)
        {
            mBannerList.RemoveAt(0);
        }
    }

    /// <summary>
    /// Resolves the tank's prefab for a skin. A skin id of 0 or less means the tank's default skin,
    /// and an unknown skin id logs an error and falls back to the default. Returns null for an
    /// unknown tank or when neither skin exists. The object returned is the loaded asset, which
    /// CreateLocalPlayer then instantiates.
    /// </summary>
    public GameObject GetTank(int iTankID, int iSkinID)
    {
        GameObject temp = null;

        FenbeNex.TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
        if (item != null)
        {
            int iDefaultSkinID = item.mTankDefaultSkinID;
            if (iSkinID <= 0)
            {
                iSkinID = iDefaultSkinID;
            }

            FenbeNex.TankSkinItem skinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(iSkinID);
            if (skinItem == null)
            {
                Debug.LogError("iSkinID : " + iSkinID + " is error !!!");
                skinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(iDefaultSkinID);
            }

            if (skinItem != null)
            {
                temp = AssetBundleMgr.GetAssetObject(enResType.enResType_Tank, skinItem.mArtName) as GameObject;
            }
        }

        if (temp != null)
        {
            // The object's height is set to 0 while x and z stay the same.
            temp.transform.position = new Vector3(temp.transform.position.x, 0.0f, temp.transform.position.z);
        }

        return temp;
    }

    /// <summary>
    /// Spawns the battle from the join reply stored by OnRecvPackage and clears that reply, so
    /// another join can be handled later. It builds the local tank, then other players, NPCs, live
    /// bullets and scene entities, and finally the score. It needs a pending join reply and an open
    /// battle UI.
    /// </summary>
    public void CreateLocalPlayer()
    {
        SCMessage scMsg = TankActorManager.mScJoinMsg;
        TankActorManager.mScJoinMsg = null;

        GameObject player = null;
        TankActor tankActor = null;
        int iTankID = scMsg.scFastJoinGame.playerInfo.iTankID;
        int iBulletID = scMsg.scFastJoinGame.playerInfo.iBulletId;
        int iSkinID = scMsg.scFastJoinGame.playerInfo.iSkinId;

        // Individual rules use the tank with no side or colour; team rules colour by side, 1 blue
        // and 0 red. The colour is written back into playerInfo before SetLocalPlayerData reads
        // it.
        if (mFightRule == RoomGameRule.enRoomGameRule_Person
            || mFightRule == RoomGameRule.enRoomGameRule_OnePKOne
            || mFightRule == RoomGameRule.enRoomGameRule_Survive
            || mFightRule == RoomGameRule.enRoomGameRule_StarFight)
        {
            player = GetTank(iTankID, iSkinID);
            if (player == null)
            {
                Debug.Log(iTankID + "|" + iSkinID);
            }
            tankActor = player.GetComponent<TankActor>();
        }
        else if (mFightRule == RoomGameRule.enRoomGameRule_Team
                    || mFightRule == RoomGameRule.enRoomGameRule_Championship
                    || mFightRule == RoomGameRule.enRoomGameRule_Defense
                    || mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
                    || mFightRule == RoomGameRule.enRoomGameRule_Commander
                    || mFightRule == RoomGameRule.enRoomGameRule_BossFight
                    || mFightRule == RoomGameRule.enRoomGameRule_Soccer)
        {
            if (scMsg.scFastJoinGame.playerInfo.iSide == 1)
            {
                scMsg.scFastJoinGame.playerInfo.colorID = (int)enTankColor.Blue;

                player = GetTank(iTankID, iSkinID);
                tankActor = player.GetComponent<TankActor>();
            }
            else if (scMsg.scFastJoinGame.playerInfo.iSide == 0)
            {
                scMsg.scFastJoinGame.playerInfo.colorID = (int)enTankColor.Red;

                player = GetTank(iTankID, iSkinID);
                tankActor = player.GetComponent<TankActor>();
            }
        }

        // The prefab from GetTank is copied here; the copy is what becomes the local tank.
        GameObject localPlayer = (GameObject)Instantiate(player);

        TankActor localTankActor = (TankActor)localPlayer.GetComponent<TankActor>();

        // Object pools are prepared for this tank and bullet, and the scene effect pool gets 10
        // entries.
        TankActorManager.InitObjPool(iTankID, iBulletID);
        TankActorManager.InitSceneEntityEffectPool(10);
        localTankActor.Assistant = scMsg.scFastJoinGame.playerInfo.iAssistantCnt;
        localTankActor.SetTankID(iTankID);
        localTankActor.CreateObjectPool(iTankID, iSkinID);
        localTankActor.SetAttackCD(iTankID);
        localTankActor.BulletID = iBulletID;
        localTankActor.SkinID = iSkinID;

        // Team rules set the local side with the true flag: side 1 is blue and side 0 is red.
        if (mFightRule == RoomGameRule.enRoomGameRule_Team
            || mFightRule == RoomGameRule.enRoomGameRule_Championship
            || mFightRule == RoomGameRule.enRoomGameRule_Soccer
            || mFightRule == RoomGameRule.enRoomGameRule_Defense
            || mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
            || mFightRule == RoomGameRule.enRoomGameRule_Commander
            || mFightRule == RoomGameRule.enRoomGameRule_BossFight)
        {
            if (scMsg.scFastJoinGame.playerInfo.iSide == 1)
            {
                localTankActor.SetSide(RoomSide.enRoomSide_Blue, true);
            }
            else if (scMsg.scFastJoinGame.playerInfo.iSide == 0)
            {
                localTankActor.SetSide(RoomSide.enRoomSide_Red, true);
            }
        }

        localTankActor.mLocalPlayer = true;
        localTankActor.mIsSpectator = scMsg.scFastJoinGame.bSpectator;
        localTankActor.SetLocalPlayerData(scMsg.scFastJoinGame.playerInfo);
        if(GameManager.GetInstance().GetActor() != null)
        {
            PlayInfoData playInfoData = GameManager.GetInstance().GetActor().GetPlayInfoData();
            if(playInfoData != null)
            {
                playInfoData.mUUID = scMsg.scFastJoinGame.playerInfo.strUserUUID;
            }
        }
        // Team rules also tint the mirror and add it to the battle UI: true for side 1, false for
        // any other side.
        localTankActor.AddMirror();
        if (mFightRule == RoomGameRule.enRoomGameRule_Team
            || mFightRule == RoomGameRule.enRoomGameRule_Championship
            || mFightRule == RoomGameRule.enRoomGameRule_Defense
            || mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
            || mFightRule == RoomGameRule.enRoomGameRule_Commander
            || mFightRule == RoomGameRule.enRoomGameRule_Soccer
            || mFightRule == RoomGameRule.enRoomGameRule_BossFight)
        {
            if (scMsg.scFastJoinGame.playerInfo.iSide == 1)
            {
                localTankActor.SetMirrorBg(true);
                UIBattle.GetInstance().AddMirror(true);
            }
            else
            {
                localTankActor.SetMirrorBg(false);
                UIBattle.GetInstance().AddMirror(false);
            }
        }

        // Each handler is removed and then added again, so it is attached exactly once even if
        // this method runs for a later battle; removing a handler that is not attached is a no-op
        // for C# events.
        PBNetworkWrapper.RemoveRecvEvent("localActor_OnRecvPackage");
        PBNetworkWrapper.mReplicateEvent -= localTankActor.OnReplicateMoveMsg;
        PBNetworkWrapper.mReplicateEvent += localTankActor.OnReplicateMoveMsg;
        PBNetworkWrapper.mBulletAppearEvent -= localTankActor.OnBulletAppear;
        PBNetworkWrapper.mBulletAppearEvent += localTankActor.OnBulletAppear;
        PBNetworkWrapper.mBulletDisappearEvent -= localTankActor.OnBulletDisApp;
        PBNetworkWrapper.mBulletDisappearEvent += localTankActor.OnBulletDisApp;
        PBNetworkWrapper.mBulletMoveEvent -= localTankActor.OnBulletMove;
        PBNetworkWrapper.mBulletMoveEvent += localTankActor.OnBulletMove;
        PBNetworkWrapper.AddRecvEvent("localActor_OnRecvPackage");
        PBNetworkWrapper.mRecvEvent -= localTankActor.OnRecvPackage;
        PBNetworkWrapper.mRecvEvent += localTankActor.OnRecvPackage;

        // The move joystick drives local translation, Y input along Z and X input along X, both at
        // the speed sent by the server.
        GameObject tankJoystickMove = GameObject.Find("TankJoystick_Move");
        if (tankJoystickMove != null)
        {
            EasyJoystick move = tankJoystickMove.GetComponent<EasyJoystick>();

            if (move != null)
            {
                move.YTI = EasyJoystick.PropertiesInfluenced.TranslateLocal;
                move.XTI = EasyJoystick.PropertiesInfluenced.TranslateLocal;
                move.yAI = EasyJoystick.AxisInfluenced.Z;
                move.xAI = EasyJoystick.AxisInfluenced.X;
                move.speed.x = scMsg.scFastJoinGame.playerInfo.speed;
                move.speed.y = scMsg.scFastJoinGame.playerInfo.speed;
            }
        }

        // Spectators do not overwrite the saved account UUID with the one from the reply.
        mStrUserUUID = scMsg.scFastJoinGame.playerInfo.strUserUUID;
        if (!localTankActor.mIsSpectator)
        {
            PlayerPrefs.SetString(LocalConstKey.UserUUID, mStrUserUUID);
        }

        localTankActor.ResetBeHitAnim();
        // The local tank is registered before the loop, because team colouring below reads it back
        // through GetLocalPlayer.
        TankActorManager.AddPlayer(localTankActor);

        if (scMsg.scFastJoinGame.otherPlayerList != null)
        {
            for (int i = 0; i < scMsg.scFastJoinGame.otherPlayerList.Count; i++)
            {
                GameObject otherPlayer = null;
                GameObject otherplayer = null;
                TankActor otherTankActor = null;
                int iOtherTankID = scMsg.scFastJoinGame.otherPlayerList[i].iTankID;
                int iOtherBulletID = scMsg.scFastJoinGame.otherPlayerList[i].iBulletId;
                int iOtherAssistant = scMsg.scFastJoinGame.otherPlayerList[i].iAssistantCnt;
                int iOtherSkinID = scMsg.scFastJoinGame.otherPlayerList[i].iSkinId;

                if (mFightRule == RoomGameRule.enRoomGameRule_Person
                    || mFightRule == RoomGameRule.enRoomGameRule_OnePKOne
                    || mFightRule == RoomGameRule.enRoomGameRule_Survive
                    || mFightRule == RoomGameRule.enRoomGameRule_StarFight)
                {
                    otherPlayer = GetTank(iOtherTankID, iOtherSkinID);
                    otherplayer = (GameObject)Instantiate(otherPlayer);
                    otherTankActor = otherplayer.GetComponent<TankActor>();
                }
                else if (mFightRule == RoomGameRule.enRoomGameRule_Team
                        || mFightRule == RoomGameRule.enRoomGameRule_Championship
                        || mFightRule == RoomGameRule.enRoomGameRule_Defense
                        || mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
                        || mFightRule == RoomGameRule.enRoomGameRule_Commander
                        || mFightRule == RoomGameRule.enRoomGameRule_BossFight
                        || mFightRule == RoomGameRule.enRoomGameRule_Soccer)
                {
                    TankActor localTA = TankActorManager.GetLocalPlayer();
                    if (localTA == null)
                    {
                        Debug.Log("Tank Color GetLocalPlayer() null");
                    }

                    // Other tanks are coloured relative to the local player: same side means blue
                    // with the true flag, any other side means red with the false flag.
                    if (scMsg.scFastJoinGame.otherPlayerList[i].iSide == (int)localTA.GetRoomSide())
                    {
                        scMsg.scFastJoinGame.otherPlayerList[i].colorID = (int)enTankColor.Blue;

                        otherPlayer = GetTank(iOtherTankID, iOtherSkinID);
                        otherplayer = (GameObject)Instantiate(otherPlayer);
                        otherTankActor = otherplayer.GetComponent<TankActor>();
                        otherTankActor.SetSide(RoomSide.enRoomSide_Blue, true);
                    }
                    else
                    {
                        scMsg.scFastJoinGame.otherPlayerList[i].colorID = (int)enTankColor.Red;

                        otherPlayer = GetTank(iOtherTankID, iOtherSkinID);
                        otherplayer = (GameObject)Instantiate(otherPlayer);
                        otherTankActor = otherplayer.GetComponent<TankActor>();
                        otherTankActor.SetSide(RoomSide.enRoomSide_Red, false);
                    }
                }

                // Every other tank gets its appearance, level, experience and pools from its
                // entry, is registered, and is announced with a join event.
                otherTankActor.Assistant = iOtherAssistant;
                otherTankActor.mLocalPlayer = false;
                otherTankActor.SetTankID(iOtherTankID);
                otherTankActor.SetAppearData(scMsg.scFastJoinGame.otherPlayerList[i]);
                otherTankActor.BulletID = iOtherBulletID;
                otherTankActor.SkinID = iOtherSkinID;
                otherTankActor.SetLevel(scMsg.scFastJoinGame.otherPlayerList[i].iLevel);
                otherTankActor.SetTankLevel(scMsg.scFastJoinGame.otherPlayerList[i].iTankPropLevel);
                otherTankActor.SetExp(scMsg.scFastJoinGame.otherPlayerList[i].iCurExp);
                otherTankActor.CreateObjectPool(iOtherTankID, iOtherSkinID);
                TankActorManager.AddPlayer(otherTankActor);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_JOIN_GAME, otherTankActor);
            }
        }

        // NPCs from the reply are created in order, skipping null entries.
        List<SceneNpcBase> szNpcList = scMsg.scFastJoinGame.szNpcList;
        if (szNpcList != null && szNpcList.Count > 0)
        {
            for (int i = 0; i < szNpcList.Count; ++i)
            {
                SceneNpcBase item = szNpcList[i];
                if (item != null)
                {
                    TankActorManager.CreateNPC(item);
                }
            }
        }

        if (scMsg.scFastJoinGame.szBulletList != null)
        {
            // Each bullet still in flight is copied into a new BulletBaseInfo and replayed through
            // the local tank's appear handler, so it shows in the scene.
            for (int i = 0; i < scMsg.scFastJoinGame.szBulletList.Count; i++)
            {
                BulletBaseInfo info = new BulletBaseInfo();
                info.pos.x = scMsg.scFastJoinGame.szBulletList[i].pos.x;
                info.pos.y = scMsg.scFastJoinGame.szBulletList[i].pos.y;
                info.pos.z = scMsg.scFastJoinGame.szBulletList[i].pos.z;
                info.bulletHandle = scMsg.scFastJoinGame.szBulletList[i].bulletHandle;
                info.rotation = scMsg.scFastJoinGame.szBulletList[i].rotation;
                info.speed = scMsg.scFastJoinGame.szBulletList[i].speed;
                info.iSide = scMsg.scFastJoinGame.szBulletList[i].iSide;
                info.masterHandle = scMsg.scFastJoinGame.szBulletList[i].masterHandle;
                info.iBulletId = scMsg.scFastJoinGame.szBulletList[i].iBulletId;
                localTankActor.processBulletAppear(info);
            }
        }

        // The scene entity manager is reset and refilled only when the reply carries an entity
        // list.
        if(scMsg.scFastJoinGame.szSceneEntityList != null)
        {
            LMMonoSignleton<SceneEntityManager>.GetInstance().Initlize();
            List<SceneEntityBase> szSceneEntityBase = scMsg.scFastJoinGame.szSceneEntityList;

            if (szSceneEntityBase != null)
            {
                for (int i = 0; i < szSceneEntityBase.Count; i++)
                {
                    LMMonoSignleton<SceneEntityManager>.GetInstance().AddSceneEntity(szSceneEntityBase[i]);
                }
            }
        }

        // The red and blue scores from the reply are shown, and the commander UI tween event is
        // raised with buff id 30.
        UIBattle.GetInstance().UpdateScore(scMsg.scFastJoinGame.iRedScore, scMsg.scFastJoinGame.iBlueScore);
        EventArgs_TankAddBuff eventArgs_TankDeleteBuff = new EventArgs_TankAddBuff();
        eventArgs_TankDeleteBuff.iBuffID = 30;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BATTLE_COMMANDER_UI_TWEEN, eventArgs_TankDeleteBuff);
    }

    public URLParam GetURLParam()
    {
        return mURLParam;
    }

    /// <summary>
    /// Parses a link of the form zone&amp;room or zone&amp;room&amp;password. mNeed stays true only
    /// when the zone equals the saved zone id, but the room and password are recorded and announced
    /// either way. With zone 3 saved, "3&amp;1205&amp;88" gives mNeed true, room "1205" and
    /// password "88". Empty text or text without '&amp;' clears the parameters.
    /// </summary>
    public void HandleOpenURL(string urlMsg)
    {
        if (urlMsg != null && urlMsg.Length > 0)
        {
            string[] urlParams = urlMsg.Split('&');
            if (urlParams != null && urlParams.Length > 1)
            {
                mURLParam.mNeed = true;
                mURLParam.mZoneID = urlParams[0];
                if (!PlayerPrefs.GetInt("ZoneId", -1).ToString().Equals(mURLParam.mZoneID))
                {
                    mURLParam.mNeed = false;
                }

                mURLParam.mRoomID = urlParams[1];

                if (urlParams.Length > 2)
                {
                    mURLParam.mRoomPW = urlParams[2];
                }

                EventArgs_LinkParamInfo eventArgs_LinkParamInfo = new EventArgs_LinkParamInfo();
                eventArgs_LinkParamInfo.mRoomID = mURLParam.mRoomID;
                eventArgs_LinkParamInfo.mRoomPW = mURLParam.mRoomPW;

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_LINK_PARAM, eventArgs_LinkParamInfo);
            }
            else
            {
                mURLParam.Clear();
            }
        }
        else
        {
            mURLParam.Clear();
        }
    }

    /// <summary>
    /// Starts the heartbeat at once, then authenticates. On the custom target the native bridge
    /// logs in, and the auth request is sent later from HandleSDKMsgEvent; other targets send the
    /// auth request here with account, version, platform and device model.
    /// </summary>
    void SendRsReq()
    {
        LoginManager.GetInstance().StartPingTick(0);
        if (BuildSystemConfig.BUILD_TARGET.Equals(BuildSystemConfig.TARGET_custom))
        {
            LMMonoSignleton<NativeBridgeManager>.GetInstance().SimpleLogin();
        }
        else
        {
            CSMessage msg = new CSMessage();
            msg.iCmd = (int)GAMECMD.CMD_RS_AUTH;
            msg.reqAuth = new CMD_RS_AUTH_CS();
            msg.reqAuth.accountInfo = LoginManager.GetInstance().GetGameAccount();
            msg.reqAuth.iVersion = BuildSystemConfig.IDENTITY_VERSION;
            msg.reqAuth.plat = GetPlat();
            msg.reqAuth.udid = GetDeviceInfo();
            PBNetworkWrapper.SendData(msg);
            UINetTipsSgl.GetInstance().Open(3f);
        }
    }

    /// <summary>
    /// The platform sent with auth is always "android".
    /// </summary>
    string GetPlat()
    {
        return "android";
    }

    string GetDeviceInfo()
    {
        // The device model is sent as the udid of the auth request.
        return SystemInfo.deviceModel;
    }

    /// <summary>
    /// Moves the login machine on after a connect attempt: success on the first zone connect lets
    /// Update query routers, and success on the router connect announces the link and
    /// authenticates. Any failure raises the connect event with null arguments and leaves the state
    /// unchanged.
    /// </summary>
    void OnConnectResult(bool bSuccess)
    {
        if (bSuccess)
        {
            if (mLoginState == enLoginState.enLoginState_ConnectingRs)
            {
                mLoginState = enLoginState.enLoginState_ConnecedRs;
            }

            // The two checks cover different states, so at most one applies; a success reported in
            // any other state changes nothing.
            if (mLoginState == enLoginState.enLoginState_ConnetingFastRs)
            {
                mLoginState = enLoginState.enLoginState_ConnetedFastRs;

                EventArgs_NetworkInfo eventArgs_NetworkInfo = new EventArgs_NetworkInfo();
                eventArgs_NetworkInfo.bConnected = true;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CONNEVT_EVENT, eventArgs_NetworkInfo);
                
                Debug.Log("OnConnectResult Call SendRsReq");
                SendRsReq();
            }
        }
        else
        {
            Debug.Log("EVENT_GLOBAL_CONNEVT_EVENT is failed !!!");
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CONNEVT_EVENT, null);
        }
    }

    /// <summary>
    /// Sends the fast-join request with the current nickname, UUID and version, then records the
    /// SendingFastJoin state; the reply is handled by the CMD_FAST_JOINGAME branch.
    /// </summary>
    public void SendJoinGame()
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_FAST_JOINGAME;
        msg.fastJoinGame = new CMD_FAST_JOINGAME_CS();
        msg.fastJoinGame.strName = mStrNickName;
        msg.fastJoinGame.strUserUUID = mStrUserUUID;
        msg.fastJoinGame.iVersion = BuildSystemConfig.IDENTITY_VERSION;
        PBNetworkWrapper.SendData(msg);
        mLoginState = enLoginState.enLoginState_SendingFastJoin;
    }

    /// <summary>
    /// On the custom target the native bridge handles the exit; elsewhere a yes/no box asks, and
    /// HandleExitGame quits only on YES.
    /// </summary>
    public void ConfirmExitGame()
    {
        if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_custom)
        {
            LMMonoSignleton<NativeBridgeManager>.GetInstance().SimpleExit();
        }
        else
        {
            MessageBoxData messageBoxData = new MessageBoxData();
            messageBoxData.mMessageBoxType = enMessageBoxType.enType_YES_NO;
            messageBoxData.mTitle = PreRunManager.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);
            messageBoxData.mContent = PreRunManager.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_EXITCONTEXTDES);
            messageBoxData.mLeftBtnDes = PreRunManager.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
            messageBoxData.mRightBtnDes = PreRunManager.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_EXITDES);

            UIMessageBoxSgl.GetInstance().Open(messageBoxData, HandleExitGame);
        }
    }

    /// <summary>
    /// Runs one step of the login machine per frame, then pumps the network. ConnecedRs sends the
    /// router query. QueryedRs keeps the current link when the list is empty or holds only the
    /// zone's own host; otherwise it picks a random router. GetedFastRs dials that router.
    /// </summary>
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))//Android Back Key
        {
            this.ConfirmExitGame();
        }

        if (mLoginState == enLoginState.enLoginState_ConnecedRs)
        {
            SendQueryRsList();
        }
        else if (mLoginState == enLoginState.enLoginState_QueryedRs)//搜索到RSList
        {
            mLoginState = enLoginState.enLoginState_SelectingFastRs;

            if (mRsList != null
                && mRsList.Count > 0)
            {
                // A single router equal to the zone host means the current connection is already
                // the router, so authentication starts without reconnecting.
                if (mRsList.Count == 1 && mRsList[0] == mStrRouterServer)
                {
                    mLoginState = enLoginState.enLoginState_ConnetedFastRs;
                    EventArgs_NetworkInfo eventArgs_NetworkInfo = new EventArgs_NetworkInfo();
                    eventArgs_NetworkInfo.bConnected = true;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CONNEVT_EVENT, eventArgs_NetworkInfo);

                    Debug.Log("Update Call SendRsReq");
                    SendRsReq();
                }
                else
                {
                    // The router is chosen at random among all entries, not by delay.
                    int iRsIndex = UnityEngine.Random.Range(0, mRsList.Count);
                    mFastRouterServer = mRsList[iRsIndex];

                    mLoginState = enLoginState.enLoginState_GetedFastRs;
                }
            }
            else
            {
                mFastRouterServer = mStrRouterServer;
                mLoginState = enLoginState.enLoginState_ConnetedFastRs;
                EventArgs_NetworkInfo eventArgs_NetworkInfo = new EventArgs_NetworkInfo();
                eventArgs_NetworkInfo.bConnected = true;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CONNEVT_EVENT, eventArgs_NetworkInfo);

                Debug.Log("Update Else Call SendRsReq");
                SendRsReq();
            }
        }
        else if (mLoginState == enLoginState.enLoginState_GetedFastRs)//获取最快RouterServerIP
        {
            string strRsServerIp = mFastRouterServer;
            int iRsPort = 0;
            // A router such as "host:9100" is split into "host" and port 9100; "host" alone keeps
            // port 0 and falls back to the saved zone's port. Int32.Parse throws on a non-numeric
            // port.
            if (mFastRouterServer.Contains(":"))
            {
                String[] rsServerInfo = mFastRouterServer.Split(':');
                if (rsServerInfo.Length > 1)
                {
                    strRsServerIp = rsServerInfo[0];
                    iRsPort = Int32.Parse(rsServerInfo[1]);
                }
            }

            if (iRsPort == 0)
            {
                iRsPort = GetRSPort(null);
            }
            PBNetworkWrapper.Connect(strRsServerIp, iRsPort);
            // ConnetingFastRs means only OnConnectResult moves the machine on from here, so the
            // dial is not repeated.
            mLoginState = enLoginState.enLoginState_ConnetingFastRs;

        }
        else if (mLoginState == enLoginState.enLoginState_ConnetedFastRs)//OnConnectResult = SendRsReq
        {

        }

        // Runs every frame after the state step, whether or not a login is in progress.
        LMNetworkManager.RunNetwork();
    }

    /// <summary>
    /// Stores the chosen router, switches to GetedFastRs so the next Update dials it, and
    /// unsubscribes so it runs once per subscription.
    /// </summary>
    void OnSelectFastAddress(string serverIP)
    {
        if (serverIP == null)
        {
            mFastRouterServer = serverIP;
            mLoginState = enLoginState.enLoginState_GetedFastRs;
            LMNetworkManager.mSelectAddressEvent -= OnSelectFastAddress;
            return;
        }

        mFastRouterServer = serverIP;
        mLoginState = enLoginState.enLoginState_GetedFastRs;
        LMNetworkManager.mSelectAddressEvent -= OnSelectFastAddress;
    }

    /// <summary>
    /// Switches to QueryingRs right after sending, so the next frame does not send the query again;
    /// the reply sets QueryedRs.
    /// </summary>
    void SendQueryRsList()
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_GET_RSLIST;
        PBNetworkWrapper.SendData(msg);
        mLoginState = enLoginState.enLoginState_QueryingRs;
    }

    /// <summary>
    /// Restarts the heartbeat: PingTick runs after startTime seconds and then every 2 seconds. The
    /// pong time is reset so the ten-second timeout counts from now.
    /// </summary>
    public void StartPingTick(int startTime)
    {
        if (IsInvoking())
        {
            CancelInvoke("PingTick");
        }
        mPongTime = Time.realtimeSinceStartup;
        InvokeRepeating("PingTick", startTime, 2f);
    }

    /// <summary>
    /// Stops the heartbeat; since IsInvoking is called without a name, this is true for any pending
    /// Invoke on this behaviour.
    /// </summary>
    public void StopPingTick()
    {
        if (IsInvoking())
        {
            CancelInvoke("PingTick");
        }
    }

    void OnApplicationFocus(bool focusStatus)
    {

    }

    /// <summary>
    /// Lets other code force a login state, for example to stop or restart the steps that Update
    /// drives.
    /// </summary>
    public void SetLoginState(enLoginState state)
    {
        mLoginState = state;
    }

    /// <summary>
    /// A pause stores the time. On resume, a gap of more than 30 seconds stops audio and reloads
    /// the logo scene for a full new login: paused 45 seconds reloads, paused 10 seconds does not.
    /// A short gap restarts the heartbeat only when the login screen exists and a user UUID is
    /// saved.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            mPauseTime = DateTime.Now;
        }

        bool bResume = mbPause && !pauseStatus;
        if (bResume)
        {
            if ((DateTime.Now - mPauseTime).TotalSeconds > 30)
            {
                if (LMMonoSignleton<LMAudioSgl>.GetInstanceWithoutCreate() != null)
                {
                    LMMonoSignleton<LMAudioSgl>.GetInstanceWithoutCreate().Stop();
                }

                SceneManager.LoadScene("UILogo");
            }
            else
            {
                if (UILogin.GetInstanceWithoutCreate() != null
                    && !string.IsNullOrEmpty(PlayerPrefs.GetString(LocalConstKey.UserUUID, string.Empty)))
                {
                    LoginManager.GetInstance().StartPingTick(0);
                }
            }
        }

        mbPause = pauseStatus;
    }

    /// <summary>
    /// Quits on YES and hides the box in every case; also called by HandleSDKMsgEvent for the SDK
    /// exit result.
    /// </summary>
    public void HandleExitGame(enClickType type)
    {
        if (type == enClickType.enType_YES)
        {
            Application.Quit();
        }

        UIMessageBoxSgl.PopHidden();
    }

    /// <summary>
    /// Sends a ping and a time sync each tick. When more than ten seconds have passed since the
    /// last reply, it stops ticking and opens the relogin prompt, on the battle UI if it exists,
    /// else on the login UI. With a reply at 100 s and ticks every 2 s, the tick at 112 s triggers
    /// it.
    /// </summary>
    protected void PingTick()
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_PING;
        PBNetworkWrapper.SendData(msg);
        mPingTime = Time.realtimeSinceStartup;

        // network time set for ping request
        CSMessage msgTime = new CSMessage();
        msgTime.iCmd = (int)GAMECMD.CMD_NET_SYNC_TIME;
        PBNetworkWrapper.SendData(msgTime, true);

        if (Time.realtimeSinceStartup > mPongTime + 10)
        {
            StopPingTick();
            if (UIBattle.GetInstanceWithoutCreate() != null)
            {
                UIBattle.GetInstance().OpenReLogin();
            }
            else if (UILogin.GetInstanceWithoutCreate() != null)
            {
                UILogin.GetInstance().OpenReLogin();
            }
        }
    }

    /// <summary>
    /// Replaces the id of the first skill of the local player; it does nothing when there is no
    /// local player or its skill list is empty.
    /// </summary>
    void changeNormalAtt(int skillID)
    {
        TankActor actor = TankActorManager.GetLocalPlayer();
        if(actor == null)
        {
            return;
        }
        PlayerBase player = actor.GetLocalPlayerBase();
        if(player == null || player.szSkillList.Count <= 0)
        {
            return;
        }

        player.szSkillList[0].iSkillID = skillID;
    }

    /// <summary>
    /// SDK message handler. A login message on the custom target copies channel, user id and token
    /// only when it reports success, then sends the auth request in every case. Exit maps success
    /// to YES for HandleExitGame. Logout stops audio and returns to the logo scene.
    /// </summary>
    private void HandleSDKMsgEvent(int iEventID, System.Object args)
    {
        EventArgs_SDK_Msg eventArgs = (EventArgs_SDK_Msg)args;
        SDKMessage sdkData = eventArgs.mSDKMessage;

        if (eventArgs.mSDKMessage.mMsgType == enMessageType.enMessageType_Login)
        {
            if (BuildSystemConfig.BUILD_TARGET.Equals(BuildSystemConfig.TARGET_custom))
            {
                if (sdkData.mSucc)
                {
                    mSSOType = LMMonoSignleton<NativeBridgeManager>.GetInstance().GetChannel();
                    mSSOUserID = sdkData.userSid;
                    mSSOToken = sdkData.userToken;
                }
            }

            CSMessage msg = new CSMessage();
            msg.iCmd = (int)GAMECMD.CMD_RS_AUTH;
            msg.reqAuth = new CMD_RS_AUTH_CS();
            msg.reqAuth.accountInfo = LoginManager.GetInstance().GetGameAccount();
            msg.reqAuth.iVersion = BuildSystemConfig.IDENTITY_VERSION;
            msg.reqAuth.plat = GetPlat();
            msg.reqAuth.udid = GetDeviceInfo();
            Debug.Log("sendRs_AUTH :" + sdkData.userSid);
            PBNetworkWrapper.SendData(msg);
            UINetTipsSgl.GetInstance().Open(3f);
        }
        else if (eventArgs.mSDKMessage.mMsgType == enMessageType.enMessageType_Exit)
        {
            if (eventArgs.mSDKMessage.mSucc)
            {
                HandleExitGame(enClickType.enType_YES);
            }
            else
            {
                HandleExitGame(enClickType.enType_NO);
            }
        }
        else if (eventArgs.mSDKMessage.mMsgType == enMessageType.enMessageType_Logout)
        {
            //处理玩家注销的操作，游戏内切换至欢迎界面 
            //通常游戏中很多参数需要重新初始化
            if (LMMonoSignleton<LMAudioSgl>.GetInstanceWithoutCreate() != null)
            {
                LMMonoSignleton<LMAudioSgl>.GetInstanceWithoutCreate().Stop();
            }

            SceneManager.LoadScene("UILogo");
        }
    }

    /// <summary>
    /// Requests the news for the current language from the configured news URL, showing the network
    /// tip while waiting; nothing happens without configuration.
    /// </summary>
    public void SetAnnouncement()
    {
        UnityEngine.WWWForm wForm = new UnityEngine.WWWForm();
        wForm.AddField("lang", LMMonoSignleton<LocManager>.GetInstance().GetCurLangStr());

        LoginJosnData loginJsonData = LoginManager.GetInstance().mLoginJosnData;
        if (loginJsonData != null)
        {
            string strNewsUrl = loginJsonData.news_url;
            LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3f);
            StartCoroutine(GetSend(strNewsUrl, wForm));
        }
    }

    /// <summary>
    /// Waits for the download, then compares the MD5 of the text with the hash saved last time. The
    /// announcement opens and the new hash is saved only when they differ, and the news red point
    /// is set to match. On a first run the saved hash is empty, so any text counts as new. The mail
    /// red notice is requested afterwards.
    /// </summary>
    public IEnumerator GetSend(string url, WWWForm wForm)
    {
        WWW data = new WWW(url, wForm);

        yield return data;

        UINetTipsSgl.Hidden();
        if (data != null)
        {
            this.mNewsJosn = data.text;

            string oldMD5 = PlayerPrefs.GetString("NewsJsonMD5", string.Empty);

            string strNewMD5 = GameTool.CalcStringMd5(this.mNewsJosn);
            if (!oldMD5.Equals(strNewMD5))
            {
                UIAnnouncementSgl.GetInstance().Open(this.mNewsJosn);
                PlayerPrefs.SetString("NewsJsonMD5", GameTool.CalcStringMd5(this.mNewsJosn));
            }

            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_NEWS_RED, new EventArgs_Mail_RedNotice()
            {
                b = !oldMD5.Equals(strNewMD5)
            });

            CSMessage msg = new CSMessage();
            msg.iCmd = (int)GAMECMD.CMD_MAIL_RED_NOTICE;
            PBNetworkWrapper.SendData(msg);
        }
    }

    /// <summary>
    /// Requests live information for the current language from the configured live URL; nothing
    /// happens without configuration.
    /// </summary>
    public void SetLive()
    {
        UnityEngine.WWWForm wForm = new UnityEngine.WWWForm();
        wForm.AddField("lang", LMMonoSignleton<LocManager>.GetInstance().GetCurLangStr());

        LoginJosnData loginJsonData = LoginManager.GetInstance().mLoginJosnData;
        if (loginJsonData != null)
        {

            string strNewsUrl = loginJsonData.tv_url;
            LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3f);
            StartCoroutine(GetLiveSend(strNewsUrl, wForm));
        }

    }

    /// <summary>
    /// Stores the downloaded live text, then asks for the mail red notice as the news download
    /// does.
    /// </summary>
    public IEnumerator GetLiveSend(string url, WWWForm wForm)
    {
        WWW data = new WWW(url, wForm);

        yield return data;

        UINetTipsSgl.Hidden();
        if (data != null)
        {
            this.mLiveInfoJosn = data.text;
            CSMessage msg = new CSMessage();
            msg.iCmd = (int)GAMECMD.CMD_MAIL_RED_NOTICE;
            PBNetworkWrapper.SendData(msg);
        }
    }


    /// <summary>
    /// Fades the screen out first; the editor scene load runs as a coroutine on this persistent
    /// object after the fade ends.
    /// </summary>
    public void LoadDiyMapScene(eMapMode mode)
    {
        Action action = () =>
        {
            StartCoroutine(TileMapEditorManager.LoadSceneAsync(mode));
        };
        SceneFadeInOut.s_Inst.StartFadeOut(action);
    }
}
