/*
 * Runs the in-battle HUD for every fight rule. Start resets state, registers the packet handler
 * and global event handlers, and picks which widgets show for the fight rule, tutorial state and
 * spectator mode. It then sets the music, the countdown subscription and the joystick layout from
 * saved preferences. OnUIBattleRecvPackage dispatches server packets: kills and score gains go
 * onto the mDeathList queue, which Update shows one at a time through mKill, while other packets
 * update scores, levels, barrages and counters. A numbered tutorial flow runs through
 * DoBattleGuideStep, with mGuideStep as shared state that chat taps, timers and packets advance.
 * At match end, DeathEffect and OpenResult tear down the HUD and open the result window, and
 * OnDestroy unregisters everything and destroys objects still waiting for delayed destruction.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Net.Sockets;
using GSProto;
using FenbeNex;

/// <summary>
/// Other code reaches this component through LMMonoSignleton&lt;UIBattle&gt;.GetInstance(), and its
/// own handlers do the same for ShowMacthTips and MainCamera. Most public fields are scene
/// references that Start, the guide steps and the packet handlers use directly, so they are
/// expected to be assigned in the scene.
/// </summary>
public class UIBattle : LMMonoSignleton<UIBattle>
{
    public UIRank mRank;
    public UITime mTime;
    public UIReLive mReLive;
    public UIBullet mBullet;
    public UIClick mClick;
    public Camera mNGUICamera;
    public GameObject mHeadName;
    public GameObject mRoot;
    public UIReLogin mReLogin;
    public UIEmojiChatItem mEmojiChatItem;
    public UIKill mKill;
    public EasyJoystick mEasyJoystickMove;
    public Transform mEasyJoystickAttack;
    public Transform mEasyJoystickSkill;
    public EasyScreenTouch mEasyScreenTouch;
    public LMWifi mWifi;

    public WildProgressScript mVSBattleScore;

    public GameObject mInfo;

    public UIWeaponSys mUIWeaponSys;
    public GameObject mWeaponObj;
    public GameObject mFps;
    public GameObject mNormal_1;
    public GameObject mNormal_2;
    public GameObject mWatch_1;
    public UIBattleDM mBattleDM;
    public UIBattleGuide mBattleGuide;
    public GameObject mEasyTouchObj;
    public UISprite mSliderExp;

    public GameObject mLevelObj;
    public GameObject mPropertyObj;
    public UILabel mLabelProperty1;
    public UILabel mLabelProperty2;
    public GameObject mRedHpObj;
    public GameObject mSkillItemObj;
    public GameObject mUpLevelObj;

    public TweenAlpha mHpDemageAlpha;
    public TweenAlpha mHpDemageAlpha1;
    /// <summary>
    /// Set by OpenResult, OpenTeamTrain and OpenReLogin and cleared in Start. Once true,
    /// GameCountDown stops, OpenRePlay does nothing, the countdown window stays closed and the
    /// AI-control dialog callback only hides itself.
    /// </summary>
    private bool mGameOver = false;
    private UILabel mCutTime;
    private int mRecordTick;
    /// <summary>
    /// Drives UpdateAudioTime, which counts mRecordTime down from 10 and stops once it is no longer
    /// above mRecordTick.
    /// </summary>
    private int mRecordTime = 10;
    private bool mRecording = false;
    /// <summary>
    /// The scene's Mine object, looked up by name on the first team-score update and reused for
    /// every later one.
    /// </summary>
    private SceneFortress mMine = null;
    /// <summary>
    /// Counts CMD_SCENE_LOADFINISH packets during an unfinished tutorial. When it reaches 3 at
    /// guide step 5, the flow moves to step 6 and the counter is reset to 0.
    /// </summary>
    private int skillnum = 0;

	/// <summary>
	/// Shows the players-left count. Start shows it only for the Null, OnePKOne and Survive rules
	/// outside the tutorial, and each death packet reformats it.
	/// </summary>
	public UILabel mLabelLeftNum = null;

    public GameObject mWildGuideObj;
    public Animator mGameOverAnimator;
    public UILabel mLabelGameOverLabel;

	public GameObject mTimeObj;
	public UILabel mLabelNameGameOver;
    /// <summary>
    /// mSendCache holds the barrage text last sent. On a successful CMD_SEND_DANMU reply it is
    /// copied into mWatchCache, which keeps up to four distinct recent texts. Start clears both.
    /// </summary>
    [HideInInspector]
    public string mSendCache = null;
    [HideInInspector]
    public List<string> mWatchCache = new List<string>();

    /// <summary>
    /// Update pushes these two values into mBullet every frame. SetBulletCount compares a new
    /// current count against mCurBullet to decide on the reload sound.
    /// </summary>
    private int mCurBullet;
    private int mMaxBullet;
    /// <summary>
    /// Handle of the local player's row in the rank list. AddPlayInfo replaces it only with a
    /// positive value, and Update uses it to find the player's row and write its 1-based rank.
    /// </summary>
    private int mSelfHandle = 0;

    /// <summary>
    /// Latches the low-HP overlay so its fade tween restarts only when HP enters the low range.
    /// OpenResult and OpenTeamTrain set it true after hiding the overlay, so Update does not bring
    /// it back while HP stays low.
    /// </summary>
    public bool bIsRedHp = false;

    /// <summary>
    /// Rank list rebuilt from mRankItemDic by AddPlayInfo. The same list object is cleared and
    /// refilled, so callers holding the reference from GetRankItemList see every rebuild.
    /// </summary>
    private List<RankItem> mPlayerBaseList = new List<RankItem>();

    public WildBattleOffensiveHpScript mOffesiveHp;
    public WildCommanderInfoScript mCommanderHp;
    public LootFruitProgressScript mLootFruitProgress;

    public WildKillStarScript mWildKillStar;

    public WildBattleBossHpScript mBossHpUI;

    public UIBattleStatus mUIBattleStatus = null;

    /// <summary>
    /// Collects the buff count, live time and kill streak through SetBuffCount, SetLiveTime and
    /// SetReKillCount; this class only writes it.
    /// </summary>
    private BattleStatus mBattleStatus = new BattleStatus();

    private int iFreeGuideKillCount = 0;

    public WildSoccerScoreScript mSoccerScore;

    public BattleEnemyArrowScript mBossArrow = null;
    
    /// <summary>
    /// Tank id from the latest EVENT_GLOBAL_ADD_MYTANK, read when ShowAddTank fires four seconds
    /// later.
    /// </summary>
    private int iAddTankID;

    public WildEmojiScript mEmoji;

    /// <summary>
    /// One row per player handle. A repeated AddPlayInfo for the same handle replaces the row
    /// instead of adding a second one, so the rebuilt rank list has no duplicate players.
    /// </summary>
    private Dictionary<int, RankItem> mRankItemDic = new Dictionary<int, RankItem>();

    // 死亡信息的队列
    private List<DeathTips> mDeathList = new List<DeathTips>();

    // 倒计时
    private int iGameCountDown;

    /// <summary>
    /// Hidden for every rule at the end of Start's rule switch, and also inside the Commander
    /// branch.
    /// </summary>
    public GameObject mSettingObj;
    public Transform mBottomLeft;

    public GameObject mTopRightPanel;

    public GameObject mTeamTrainPanel;

    public GameObject mBattleGuideChat;
    public UILabel mBattleGuideChatDes;

    public GameObject mChatPop;

    public GameObject mFingerBg;

    /// <summary>
    /// Game result kept between the finish packet and the opening of the result window. OpenResult
    /// and SetGameFinish store it; OnPlayGameOverAnimationClick, OnCommanderGameOverAnimation and
    /// the guide chat at steps 16 and 17 read it.
    /// </summary>
    private GSProto.CMD_GAME_FINISH_SC mData;

    public GameObject mHideIconObj;

    public TweenPosition mCommanderTween;
    public GameObject mCommanderObj;
    public GameObject OverPanel;
    public GameObject WinObj;
    public GameObject LoseObj;
    public GameObject DogfallObj;

    /// <summary>
    /// Goal effects bound by AddMirror. mJinQiuEffectRed plays when the local team scores and
    /// mJinQiuEffect when the other side does, so AddMirror must run before any goal packet
    /// arrives.
    /// </summary>
    private ParticleSystem mJinQiuEffect;
    private ParticleSystem mJinQiuEffectRed;

    /// <summary>
    /// The loading screen that Start hides, kept so that ShowLoadingRoot can show it again.
    /// </summary>
    private GameObject mUILoadingRoot;

    // 深渊弹幕消息处理
    private List<DanmuMsgItem> mDanmuCache = new List<DanmuMsgItem>();
    /// <summary>
    /// Set of blocked player UUIDs; key and value are the same string. Barrages from these UUIDs
    /// are dropped when CMD_DANMU_UPDATE arrives.
    /// </summary>
    private Dictionary<string, string> mPingBiCache = new Dictionary<string, string>();

    /// <summary>
    /// Current tutorial step. It is written by DoBattleGuideStep, and Start resets it to 0.
    /// OnBattleGuideChat and the scene-load-finish branch read it to choose the next step.
    /// </summary>
    [HideInInspector]
    public int mGuideStep = 0;

    /// <summary>
    /// Keys are absolute Time.time deadlines, and objects with the same deadline share one list.
    /// Update destroys each list's objects once the deadline has passed, and OnDestroy destroys
    /// everything still pending.
    /// </summary>
    private SortedDictionary<float, List<GameObject>> mDelayDestroyGoList = new SortedDictionary<float, List<GameObject>>();

    /// <summary>
    /// Set when a finish packet carrying a result reaches DeathEffect.
    /// </summary>
    public bool bIsFinish = false;

    /// <summary>
    /// Tears down in a fixed order: invokes are cancelled and every packet and event subscription
    /// is removed first. Next, objects still waiting for delayed destruction are destroyed, and
    /// last the references and caches are dropped. The event manager is fetched without creating
    /// it, and its unsubscribes are skipped when none is returned.
    /// </summary>
    void OnDestroy()
    {
        CancelInvoke();
        PBNetworkWrapper.RemoveRecvEvent("OnUIBattleRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnUIBattleRecvPackage;
		if (null != GlobalEventManager.GetInstanceWithoutCreate())
		{
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FINISH_HOLD, HandleFinishHoldEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_FIGHT_COUNTDOWN, HandleFightCountDown);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_TANK_ADD_BUFF, HandleAddBuffEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_BATTLEFIGHT_LEVEL_CHANGE, HandleBattleLevelChange);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_BATTLEFIGHT_PLAYERPROPERTY_CHANGE, HandleBattlePlayerPropertyChange);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_ADD_MYTANK, HandleAddTankEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_BATTLE_PINECONES, HandlePineConesEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYER_NUM_CHANGE, HandleAddTankActorEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_TEAM_QUEUE, HandleTeamQueueEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_TEAMQUEUE, HandleQuitTeamQueueEvent);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_BATTLE_COMMANDER_UI_TWEEN, HandleBattleCommanderUIEvent);
        }

        // A copy is walked: setting a value of the dictionary itself would invalidate its enumerator.
        SortedDictionary<float,List<GameObject>>.Enumerator it =  new SortedDictionary<float, List<GameObject>>(mDelayDestroyGoList).GetEnumerator();
        while(it.MoveNext())
        {
          if(it.Current.Value == null)
            continue;
          // Each list is emptied from the front: RemoveAt(0) shifts the next object into index 0,
          // so i stays 0 until the list is empty. Null entries are removed without a Destroy call.
          int i = 0;
          while(i < it.Current.Value.Count)
          {
            if(it.Current.Value[i] != null)
            {
              GameObject.Destroy(it.Current.Value[i]);
            }
             
            it.Current.Value.RemoveAt(i);
          }
           
          // The key stays but its list is dropped. The dictionary is nulled right after, and
          // AddDelayDestroyGo recreates it if something registers an object later.
          mDelayDestroyGoList[it.Current.Key] = null;
        }
        mDelayDestroyGoList = null;

        // Scene references and caches are released; the collections are cleared before their
        // fields are nulled.
        mRank = null;
        mTime = null;
        mReLive = null;
        mBullet = null;
        mClick = null;
        mNGUICamera = null;
        mGameOver = false;
        mHeadName = null;
        mRoot = null;
        mReLogin = null;
        mEmojiChatItem = null;
        mKill = null;
        mEasyJoystickMove = null;
        mEasyJoystickAttack = null;
        mEasyJoystickSkill = null;
        mEasyScreenTouch = null;
        mWifi = null;
        mVSBattleScore = null;
        mInfo = null;
        mEasyTouchObj = null;
        mUIWeaponSys = null;
        mWeaponObj = null;
        mFps = null;
        mNormal_1 = null;
        mNormal_2 = null;
        mWatch_1 = null;
        mUpLevelObj = null;
        mUIBattleStatus = null;
        mBattleGuide = null;
        mPropertyObj = null;
        mSliderExp = null;
        mLevelObj = null;
        mLabelProperty1 = null;
        mLabelProperty2 = null;
        mRedHpObj = null;
        mSkillItemObj = null;
        mMine = null;
        mHpDemageAlpha = null;
        mHpDemageAlpha1 = null;
        mLabelLeftNum = null;
        mWildGuideObj = null;
        mOffesiveHp = null;
        mTimeObj = null;
        DogfallObj = null;
        mLootFruitProgress = null;
        mWildKillStar = null;
        mGameOverAnimator = null;
        mLabelGameOverLabel = null;
        mLabelNameGameOver = null;
        mRankItemDic.Clear();
        mRankItemDic = null;
        mDeathList.Clear();
        mDeathList = null;
        mCutTime = null;
        mDanmuCache.Clear();
        mDanmuCache = null;
        mPingBiCache.Clear();
        mPingBiCache = null;
        mWatchCache.Clear();
        mWatchCache = null;
        mPlayerBaseList.Clear();
        mPlayerBaseList = null;
        mBattleStatus = null;

        mData = null;

        mBossHpUI = null;

        mBossArrow = null;
        mSoccerScore = null;
        mJinQiuEffect = null;
        OverPanel = null;
        WinObj = null;
        LoseObj = null;
        mJinQiuEffectRed = null;
        mTopRightPanel = null;
        mUILoadingRoot = null;
        mHideIconObj = null;
        m_MainCamera = null;
    }

    /// <summary>
    /// Turns a fortress-hold completion into a fight notice on the kill-tip queue, with mDeath
    /// false and the holder's handle, fortress and side. Update shows it in turn with the other
    /// queued tips.
    /// </summary>
    private void HandleFinishHoldEvent(int iEventID, System.Object args)
    {
        EventArgs_VSHoldInfo tankStand = (EventArgs_VSHoldInfo)args;
        int handleID = tankStand.mEntityHandle;
        int fortressID = tankStand.mFortressID;
        int side = tankStand.mSide;
        DeathTips deathTips = new DeathTips();
        deathTips.mFortressID = fortressID;
        deathTips.mHandleID = handleID;
        deathTips.mSide = side;
        deathTips.mNotice = Type_Notice.Type_Notice_Fight;
        deathTips.mDeath = false;
        if(mDeathList != null)
        mDeathList.Add(deathTips);
    }

    /// <summary>
    /// Acts only during an unfinished tutorial, the same pair of LoginManager flags that Start
    /// checks, and only when the guide overlay exists.
    /// </summary>
    public void CloseBattleGuide()
    {
        bool bIsGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
        bool bIsGuideFin = LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin;
        if (bIsGuide && !bIsGuideFin && null != mBattleGuide)
        {
            mBattleGuide.Close();
        }
    }

    /// <summary>
    /// Same guard as CloseBattleGuide, but it hides only the guide's pointer through ClosePoint.
    /// </summary>
    public void CloseBattlePointsGuide()
    {
        bool bIsGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
        bool bIsGuideFin = LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin;

        if (bIsGuide && !bIsGuideFin && null != mBattleGuide)
        {
            mBattleGuide.ClosePoint();
        }
    }

    /// <summary>
    /// Builds the HUD for the current match. State, caches and handlers are reset and registered
    /// first; then widgets are switched by fight rule, followed by spectator mode, music, the
    /// countdown subscription and tutorial setup. The joystick layout at the end is applied only
    /// when the local actor and its TankSystem exist.
    /// </summary>
    void Start()
    {
        // 等加载完了在播放音乐
        GameObject loadingGo = GameObject.Find("UILoadingRoot");
        // The rule's start sound is looked up through PlayerFactory by the current fight rule and
        // plays only when a loading screen was found and hidden.
        if (null != loadingGo)
        {
            loadingGo.SetActive(false);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(LMMonoSignleton<PlayerFactory>.GetInstance().GetRuleItem((int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule).mStartAudio);
            mUILoadingRoot = loadingGo;
        }
		LMMonoSignleton<LoginManager>.GetInstance().mIsFight = true;
        bool bIsGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
        bool bIsGuideFin = LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin;

        // During an unfinished tutorial the click-fire preference is forced off, so
        // IsOpenClickFire returns false below and the attack stick shows. The top-right panel is
        // also hidden.
        if (bIsGuide && !bIsGuideFin)
        {
            PlayerPrefs.SetInt(LocalConstKey.DoubleRocker, 0);
            mTopRightPanel.SetActive(false);
        }
        // The commander guide battle opens at its own step 11 at once, while the basic tutorial
        // waits five seconds for StartGuide.
        if (LMMonoSignleton<LoginManager>.GetInstance().mIsGuideBattle && LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander)
        {
            DoBattleGuideStep(11);
        }
        LMMonoSignleton<GameManager>.GetInstance().mGameOver = false;
        mRecording = false;
        mGameOver = false;
        mDeathList.Clear();
        mDanmuCache.Clear();
        mPingBiCache.Clear();
        // Removing before adding leaves a single registration even if Start runs again on the same
        // object. The FINISH_HOLD handler is treated the same way before its subscribe.
        PBNetworkWrapper.RemoveRecvEvent("OnUIBattleRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnUIBattleRecvPackage;
        PBNetworkWrapper.AddRecvEvent("OnUIBattleRecvPackage");
        PBNetworkWrapper.mRecvEvent += OnUIBattleRecvPackage;
        GlobalEventManager.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FINISH_HOLD, HandleFinishHoldEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FINISH_HOLD, HandleFinishHoldEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_TANK_ADD_BUFF, HandleAddBuffEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BATTLEFIGHT_LEVEL_CHANGE, HandleBattleLevelChange);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BATTLEFIGHT_PLAYERPROPERTY_CHANGE, HandleBattlePlayerPropertyChange);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_ADD_MYTANK, HandleAddTankEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BATTLE_PINECONES, HandlePineConesEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYER_NUM_CHANGE, HandleAddTankActorEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_TEAM_QUEUE, HandleTeamQueueEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_TEAMQUEUE, HandleQuitTeamQueueEvent);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BATTLE_COMMANDER_UI_TWEEN, HandleBattleCommanderUIEvent);



        // The attack stick shows only while the saved click-fire preference is off; the move and
        // skill sticks always show here.
        if (null != mEasyJoystickMove)
        {
            if (null != mEasyJoystickMove)
            {
                mEasyJoystickMove.gameObject.SetActive(true);
            }
            if (null != mEasyJoystickAttack)
            {
                mEasyJoystickAttack.gameObject.SetActive(!IsOpenClickFire());
            }
            if (null != mEasyJoystickSkill)
            {
                mEasyJoystickSkill.gameObject.SetActive(true);
            }
           
        }

        // Commander battles hide all three sticks, overriding the block above.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
        {
            if (null != mEasyJoystickMove)
            {
                mEasyJoystickMove.gameObject.SetActive(false);
            }
            if (null != mEasyJoystickAttack)
            {
                mEasyJoystickAttack.gameObject.SetActive(false);
            }
            if (null != mEasyJoystickSkill)
            {
                mEasyJoystickSkill.gameObject.SetActive(false);
            }
        }

        if (null != mWifi)
        {
            mWifi.Init();
        }

        if (null != mKill)
        {
            mKill.init();
        }

        if (null != mUIWeaponSys)
        {
            mUIWeaponSys.SetDisplay();
        }

        // Each fight rule shows one mode widget (kill stars, fruit progress, offensive HP, boss HP
        // with arrow, soccer score or commander info) and hides the others. Null, OnePKOne and
        // Survive show only the players-left label, and only outside the tutorial. A rule not
        // listed here leaves every widget as placed in the scene.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Null ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive)
        {
            if (null != mVSBattleScore)
            {
                mVSBattleScore.gameObject.SetActive(false);
            }
            if(!LMMonoSignleton<LoginManager>.GetInstance().mIsGuide)
            {
                mLabelLeftNum.gameObject.SetActive(true);
            }
            else
            {
                mLabelLeftNum.gameObject.SetActive(false);
            }
           
			mOffesiveHp.gameObject.SetActive(false);
            mCommanderHp.gameObject.SetActive(false);

			mLootFruitProgress.gameObject.SetActive(false);
			mWildKillStar.gameObject.SetActive(false);
			mBossHpUI.gameObject.SetActive(false);
            mBossArrow.gameObject.SetActive(false);
            mSoccerScore.gameObject.SetActive(false);
            mCommanderObj.gameObject.SetActive(false);
        }
		else if ( LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
		{
			if (null != mVSBattleScore)
			{
				mVSBattleScore.gameObject.SetActive(false);
			}
			mLabelLeftNum.gameObject.SetActive(false);
			mOffesiveHp.gameObject.SetActive(false);
            mCommanderHp.gameObject.SetActive(false);
			mLootFruitProgress.gameObject.SetActive(false);

			mWildKillStar.gameObject.SetActive(true);
			mWildKillStar.SetDisPlay();

			mRank.gameObject.SetActive(true);
			mBossHpUI.gameObject.SetActive(false);
            mBossArrow.gameObject.SetActive(false);
            mSoccerScore.gameObject.SetActive(false);
            mCommanderObj.gameObject.SetActive(false);
        }
        else if ( LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team ||
			LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship)
        {
			if (null != mVSBattleScore)
			{
				mVSBattleScore.gameObject.SetActive(false);
			}
			mLabelLeftNum.gameObject.SetActive(false);
			mOffesiveHp.gameObject.SetActive(false);
            mCommanderHp.gameObject.SetActive(false);

			mLootFruitProgress.gameObject.SetActive(true);
			mWildKillStar.gameObject.SetActive(false);

			mBossHpUI.gameObject.SetActive(false);
            mBossArrow.gameObject.SetActive(false);
            mSoccerScore.gameObject.SetActive(false);
            mCommanderObj.gameObject.SetActive(false);
        }
        else if ( LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship)
        {
			if (null != mVSBattleScore)
			{
				mVSBattleScore.gameObject.SetActive(false);
			}
			mLabelLeftNum.gameObject.SetActive(false);
			mOffesiveHp.gameObject.SetActive(true);
            mCommanderHp.gameObject.SetActive(false);

			mLootFruitProgress.gameObject.SetActive(false);
			mWildKillStar.gameObject.SetActive(false);
			mBossHpUI.gameObject.SetActive(false);
            mBossArrow.gameObject.SetActive(false);
            mSoccerScore.gameObject.SetActive(false);
            mCommanderObj.gameObject.SetActive(false);
        }
		else if ( LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
		{
			if (null != mVSBattleScore)
			{
				mVSBattleScore.gameObject.SetActive(false);
			}
			mLabelLeftNum.gameObject.SetActive(false);
			mOffesiveHp.gameObject.SetActive(false);
            mCommanderHp.gameObject.SetActive(false);
			mLootFruitProgress.gameObject.SetActive(false);
			mWildKillStar.gameObject.SetActive(false);

			mBossHpUI.gameObject.SetActive(true);
            mBossArrow.gameObject.SetActive(true);
            mBossArrow.SetTarget(enBattleEnemyArrowType.enBattleEnemyArrowType_Boss);
            mSoccerScore.gameObject.SetActive(false);
            mCommanderObj.gameObject.SetActive(false);
        }
        else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer)
        {
            if (null != mVSBattleScore)
            {
                mVSBattleScore.gameObject.SetActive(false);
            }
            mLabelLeftNum.gameObject.SetActive(false);
            mOffesiveHp.gameObject.SetActive(false);
            mCommanderHp.gameObject.SetActive(false);
            mLootFruitProgress.gameObject.SetActive(false);
            mWildKillStar.gameObject.SetActive(false);
            mBossHpUI.gameObject.SetActive(false);
            mBossArrow.gameObject.SetActive(true);
            mBossArrow.SetTarget(enBattleEnemyArrowType.enBattleEnemyArrowType_Soccer);
            mSoccerScore.gameObject.SetActive(true);
            mCommanderObj.gameObject.SetActive(false);
        }
        else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
        {
            if (null != mVSBattleScore)
            {
                mVSBattleScore.gameObject.SetActive(false);
            }
            mLabelLeftNum.gameObject.SetActive(false);
            mOffesiveHp.gameObject.SetActive(false);
            mCommanderHp.gameObject.SetActive(true);
            mLootFruitProgress.gameObject.SetActive(false);
            mWildKillStar.gameObject.SetActive(false);
            mBossHpUI.gameObject.SetActive(false);
            mBossArrow.gameObject.SetActive(false);
            mSoccerScore.gameObject.SetActive(false);
            mCommanderObj.gameObject.SetActive(true);
            // The commander HUD slides in three seconds later through CommanderUIStart, and the
            // emoji widget moves under the bottom-left anchor at a fixed local offset.
            Invoke("CommanderUIStart",3);
            mEmoji.gameObject.transform.SetParent(mBottomLeft);
            mEmoji.gameObject.transform.localPosition = new Vector3(100, 100, 0);
            mSettingObj.SetActive(false);
        }
        

        // The settings panel is hidden for every rule, not only Commander.
        mSettingObj.SetActive(false);

        mWatchCache.Clear();
        mSendCache = null;

        mTeamTrainPanel.SetActive(false);
        // Spectators get the watch panel in place of the two normal control groups, and the
        // property and skill widgets are hidden. Players get the control groups back and the watch
        // panel hidden.
        if (LMMonoSignleton<LoginManager>.GetInstance().mWatch)
        {
            if (null != mNormal_1)
            {
                mNormal_1.SetActive(false);
            }
            if (null != mNormal_2)
            {
                mNormal_2.SetActive(false);
            }
            if (null != mWatch_1)
            {
                mWatch_1.SetActive(true);
            }
            if (null != mPropertyObj)
            {
                mPropertyObj.SetActive(false);
            }
            if (null != mSkillItemObj)
            {
                mSkillItemObj.SetActive(false);
            }
        }
        else
        {
            if (null != mNormal_1)
            {
                mNormal_1.SetActive(true);
            }
            if (null != mNormal_2)
            {
                mNormal_2.SetActive(true);
            }
            if (null != mWatch_1)
            {
                mWatch_1.SetActive(false);
            }
        }

        int matchNum = LMMonoSignleton<LoginManager>.GetInstance().mGameNum;
        int playerNum = LMMonoSignleton<LoginManager>.GetInstance().mPlayerNum;
        FenbeNex.SceneItem sceneItem = LMMonoSignleton<SceneFactory>.GetInstance().GetSceneItem(LMMonoSignleton<LoginManager>.GetInstance().mMapID);
        // mBGMID holds '#'-separated sound ids, and one is picked at random. For "12#15", the
        // integer Random.Range(0, 2) gives index 0 or 1, so 12 or 15 plays. Every part must parse
        // as an int.
        if (sceneItem != null)
        {
            string[] bgResArray1 = sceneItem.mBGMID.Split('#');
            int bgResId1 = int.Parse(bgResArray1[UnityEngine.Random.Range(0, bgResArray1.Length)]);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayBGM((enSound)bgResId1, true);
        }
        if (null != mRank)
        {
            mRank.SetLookAt(matchNum, playerNum);
        }

        // By operator precedence the guide-battle check binds only to the listed rules.
        // DIYChampionship subscribes to the fight countdown even in a guide battle, while the
        // other listed rules subscribe only outside one.
        if ((LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
                && !LMMonoSignleton<LoginManager>.GetInstance().mIsGuideBattle
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship)
        {
            GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_FIGHT_COUNTDOWN, HandleFightCountDown);
        }

        // Second type KillingDown hides the property and level widgets.
        if (LMMonoSignleton<LoginManager>.GetInstance().mGameSecondType == GSProto.GameSecondType.GameSecondType_KillingDown) // 生存赛
        {
            mPropertyObj.SetActive(false); 
            mLevelObj.SetActive(false);
        }

        bIsGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
        bIsGuideFin = LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin;

        // In an unfinished tutorial, StartGuide opens step 1 after five seconds. Until then the
        // move stick, second control group, skill item, level-up widget and timer start hidden,
        // and the tank-select guide preference is reset to 0.
        if (bIsGuide && !bIsGuideFin)
        {
            PlayerPrefs.SetInt("IsSelectTankGuide", 0);

            mGuideStep = 0;
            Invoke("StartGuide", 5f);
            mEasyJoystickMove.UpdateJoystick();
            mEasyJoystickMove.gameObject.SetActive(false);
            mNormal_2.gameObject.SetActive(false);
            mSkillItemObj.SetActive(false);
            mUpLevelObj.SetActive(false);
            mTime.gameObject.SetActive(false);
        }

        // Without a local actor or its TankSystem, Start stops here, and neither the upgrade query
        // nor the joystick layout below is applied.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null == actor)
        {
            return;
        }
        TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
        if (null == tankSystem)
        {
            return;
        }
        tankSystem.SendQueryUpgradeChooseRequest();

		// LeftOperation above 0 moves the movement stick to the right side. FightOpr2 above 0
		// fixes the stick at that side's anchor with a set offset; otherwise it is dynamic and
		// appears where a touch lands inside that side's area. Missing keys read as 0, giving a
		// dynamic stick on the left.
		int iLeftOperation = PlayerPrefs.GetInt("LeftOperation", 0);
		int iFightOpr = PlayerPrefs.GetInt("FightOpr2",0);
		if (iLeftOperation > 0)
		{
			if (iFightOpr > 0)
			{
                mEasyJoystickMove.DynamicJoystick = (false);
                mEasyJoystickMove.JoystickPositionOffset = new Vector2(70.17f,34.71f);
                mEasyJoystickMove.JoyAnchor = EasyJoystick.JoystickAnchor.MiddleRight;
			}
			else
			{
                mEasyJoystickMove.DynamicJoystick = (true);
                mEasyJoystickMove.area = EasyJoystick.DynamicArea.Right;
			}
		}
		else
		{
			if (iFightOpr > 0)
			{
                mEasyJoystickMove.DynamicJoystick = (false);
                mEasyJoystickMove.JoystickPositionOffset = new Vector2(-45.4f,34.71f);
                mEasyJoystickMove.JoyAnchor = EasyJoystick.JoystickAnchor.MiddleLeft;
			}
			else
			{
                mEasyJoystickMove.DynamicJoystick = (true);
                mEasyJoystickMove.area = EasyJoystick.DynamicArea.Left;
			}
		}
    }

    /// <summary>
    /// Invoked by name five seconds after Start during an unfinished tutorial.
    /// </summary>
    public void StartGuide()
    {
        DoBattleGuideStep(1);
    }

    /// <summary>
    /// Soccer only. The widget's blue slot always shows the local team: a blue player gets the
    /// scores as sent, and a red player gets them swapped. With red 2 and blue 1, a red player sees
    /// 2 in the blue slot and 1 in the red slot.
    /// </summary>
    public void UpdateScore(int iRedScore, int iBlueScore)
    {
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer)
        {
            TankActor tankActor = TankActorManager.GetLocalPlayer();
            if (null != tankActor)
            {
                if (tankActor.GetRoomSide() == RoomSide.enRoomSide_Blue)
                {
                    mSoccerScore.SetRedScore(iRedScore, false);
                    mSoccerScore.SetBlueScore(iBlueScore, false);
                }
                else
                {
                    mSoccerScore.SetBlueScore(iRedScore, false);
                    mSoccerScore.SetRedScore(iBlueScore, false);
                }
            }
        }
    }

    /// <summary>
    /// Binds the two goal effects by scene object name. When mirrored the names swap, so
    /// mJinQiuEffectRed, played for the local team's goals, points at the other object. Both start
    /// hidden until a goal packet activates one.
    /// </summary>
    public void AddMirror(bool bIsMirror)
    {
        if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer)
        {
            if(bIsMirror)
            {
                mJinQiuEffect = GameObject.Find("zuqiu_jinqiuRed").GetComponent<ParticleSystem>();
                mJinQiuEffectRed = GameObject.Find("zuqiu_jinqiu").GetComponent<ParticleSystem>();
                mJinQiuEffect.gameObject.SetActive(false);
                mJinQiuEffectRed.gameObject.SetActive(false);
            }
            else
            {
                mJinQiuEffect = GameObject.Find("zuqiu_jinqiu").GetComponent<ParticleSystem>();
                mJinQiuEffectRed = GameObject.Find("zuqiu_jinqiuRed").GetComponent<ParticleSystem>();
                mJinQiuEffect.gameObject.SetActive(false);
                mJinQiuEffectRed.gameObject.SetActive(false);
            }
        }       
    }

    /// <summary>
    /// A tap on the guide chat bubble advances the tutorial: 1 goes to 2, 2 to 3, and 11 to 12. At
    /// 10 the tap sends the finish request. At 16 or 17 it hides the bubble and opens the result
    /// stored earlier by SetGameFinish. Taps at any other step do nothing.
    /// </summary>
    public void OnBattleGuideChat()
    {
        if (mGuideStep == 1)
        {
            // 开始新手引导
            DoBattleGuideStep(2);
        }
        else if (mGuideStep == 2)
        {
            DoBattleGuideStep(3);
        }
        else if (mGuideStep == 10)
        {
            // 新手引导完成
            SendGuideFinish();
        }
        else if (mGuideStep == 11)
        {
            DoBattleGuideStep(12);
        }
        else if (mGuideStep == 16 || mGuideStep == 17)
        {
            if (null != mBattleGuideChat)
            {
                mBattleGuideChat.SetActive(false);
            }
            OpenResult(mData);
        }
    }

    /// <summary>
    /// Applies one tutorial step. mGuideStep is recorded first, then widgets are shown or hidden,
    /// and the step may call itself for the next one, which overwrites mGuideStep again. The
    /// numbers passed to mBattleGuide.DoStep do not follow these step numbers; for example step 8
    /// passes 7 and step 9 passes 6.
    /// </summary>
    public void DoBattleGuideStep(int iStep)
    {
        mGuideStep = iStep;
        
        switch (iStep)
        {
            // Intro bubble: the chat text shows with its pop, the finger hint is hidden, the skip
            // button shows, and the movement controls stay hidden.
            case 1:
                if (null != mBattleGuideChat)
                {
                    mBattleGuideChat.SetActive(true);
                }
                mChatPop.SetActive(true);
                mFingerBg.SetActive(false);
                mBattleGuide.mSkipBtn.SetActive(true);
                string strTips2 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_START);
                mBattleGuideChatDes.text = strTips2;
                mBattleGuide.mAnimator.Play("GuideStart", -1, 0);
                mEasyJoystickMove.gameObject.SetActive(false);
                mNormal_2.gameObject.SetActive(false);
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice(enSound.KEY_GUIDE_SOUND1);
                break;
            // Same bubble, but with the finger hint in place of the text pop.
            case 2:
                if (null != mBattleGuideChat)
                {
                    mBattleGuideChat.SetActive(true);
                }
                mChatPop.SetActive(false);
                mFingerBg.SetActive(true);
                mBattleGuide.mSkipBtn.SetActive(true);
                mEasyJoystickMove.gameObject.SetActive(false);
                mNormal_2.gameObject.SetActive(false);
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice(enSound.KEY_GUIDE_SOUND2);
                break;
            case 3:
                // 战斗移动引导
                if (null != mBattleGuideChat)
                {
                    mBattleGuideChat.SetActive(false);
                }
                if (null != mBattleGuide)
                {
                    mBattleGuide.DoStep(1);
                }

                if (null != mEasyScreenTouch)
                {
                    mEasyScreenTouch.gameObject.SetActive(false);
                }
                if (null != mRank)
                {
                    mRank.gameObject.SetActive(false);
                    mTimeObj.SetActive(false);
                }
                if (null != mWeaponObj)
                {
                    mWeaponObj.SetActive(false);
                }
                mNormal_2.gameObject.SetActive(true);
                // With no scene entities the flow goes straight on to step 4, so mGuideStep ends
                // as 4.
                if (LMMonoSignleton<SceneEntityManager>.GetInstance().GetAllSceneEntity().Count == 0)
                {
                    DoBattleGuideStep(4);
                }
                break;
            case 4:
                if (null != mBattleGuide)
                {
                    mBattleGuide.DoStep(2);
                }
                // Free movement is banned, and the local tank gets the guide move target "Target"
                // with touch steering turned on.
                LMMonoSignleton<LoginManager>.GetInstance().mBanMove = true;
                if (null != mEasyScreenTouch)
                {
                    mEasyScreenTouch.gameObject.SetActive(false);
                }
                if (null != mWeaponObj)
                {
                    mWeaponObj.SetActive(false);
                }
                if (null != mEasyJoystickMove)
                {
                    mEasyJoystickMove.gameObject.SetActive(false);
                }
                TankActor localPlayer = TankActorManager.GetLocalPlayer();
                if (null != localPlayer)
                {
                    localPlayer.SetGuideMoveTarget("Target");
                    localPlayer.GetCustomCharacterController().SetTouchUI(true);
                }
                break;
            case 5:
                if (null != mBattleGuide)
                {
                    mBattleGuide.DoStep(3);
                }
                // The client reports server guide step 2 with the world positions of the three
                // Robot_born markers; a marker not found in the scene is left out of pointList.
                // The flow stays at step 5 until skillnum reaches 3.
                LMMonoSignleton<LoginManager>.GetInstance().mBanMove = true;
                // 向服务器发送引导触发点信息
                GSProto.CSMessage guideStepMsg5 = new GSProto.CSMessage();
                guideStepMsg5.iCmd = (int)GSProto.GAMECMD.CMD_GUIDE_STEP;
                guideStepMsg5.csGuideStep = new GSProto.CMD_GUIDE_STEP_CS();
                guideStepMsg5.csGuideStep.iStep = 2;
                List<GameObject> goList5 = new List<GameObject>();
                goList5.Add(GameObject.Find("Robot_born"));
                goList5.Add(GameObject.Find("Robot_born1"));
                goList5.Add(GameObject.Find("Robot_born2"));
                for (int i = 0; i < goList5.Count; i++)
                {
                    if (null != goList5[i])
                    {
                        GSProto.PBVector3 pos = new GSProto.PBVector3();
                        pos.x = goList5[i].transform.position.x;
                        pos.y = goList5[i].transform.position.y;
                        pos.z = goList5[i].transform.position.z;
                        guideStepMsg5.csGuideStep.pointList.Add(pos);
                    }
                }
                PBNetworkWrapper.SendData(guideStepMsg5, false);
                break;
            case 6:
                if (null != mBattleGuide)
                {
                    mBattleGuide.DoStep(4);
                }
                if (null != mEasyJoystickMove)
                {
                    mEasyJoystickMove.gameObject.SetActive(false);
                }
                // As in step 3, having no scene entities jumps ahead, here to step 7. The lines
                // after the jump still run, so the screen touch is re-enabled and mBanMove ends
                // false even though step 7 had just set it true.
                if(LMMonoSignleton<SceneEntityManager>.GetInstance().GetAllSceneEntity().Count == 0)
                {
                    DoBattleGuideStep(7);
                }
                if (null != mEasyScreenTouch)
                {
                    mEasyScreenTouch.gameObject.SetActive(true);
                }
                LMMonoSignleton<LoginManager>.GetInstance().mBanMove = false;
                break;
            case 7:
                if (null != mBattleGuide)
                {
                    mBattleGuide.DoStep(5);
                }
                if (null != mEasyJoystickMove)
                {
                    mEasyJoystickMove.gameObject.SetActive(false);
                }
                if (null != mEasyScreenTouch)
                {
                    mEasyScreenTouch.gameObject.SetActive(true);
                }
                // Touch steering is turned off and the server is told step 4 with the Robot_born3
                // position. Movement is then banned, and the weapon button is shown with its anger
                // set to 100.
                TankActor localActor = TankActorManager.GetLocalPlayer();
                if (null != localActor)
                {
                    localActor.GetCustomCharacterController().SetTouchUI(false);
                }
                if (null != mWeaponObj)
                {
                    mWeaponObj.SetActive(false);
                }
                // 向服务器发送引导触发点信息
                GSProto.CSMessage guideStepMsg7 = new GSProto.CSMessage();
                guideStepMsg7.iCmd = (int)GSProto.GAMECMD.CMD_GUIDE_STEP;
                guideStepMsg7.csGuideStep = new GSProto.CMD_GUIDE_STEP_CS();
                guideStepMsg7.csGuideStep.iStep = 4;
                List<GameObject> goList7 = new List<GameObject>();
                goList7.Add(GameObject.Find("Robot_born3"));
                for (int i = 0; i < goList7.Count; i++)
                {
                    if (null != goList7[i])
                    {
                        GSProto.PBVector3 pos = new GSProto.PBVector3();
                        pos.x = goList7[i].transform.position.x;
                        pos.y = goList7[i].transform.position.y;
                        pos.z = goList7[i].transform.position.z;
                        guideStepMsg7.csGuideStep.pointList.Add(pos);
                    }
                }
                PBNetworkWrapper.SendData(guideStepMsg7, false);
                LMMonoSignleton<LoginManager>.GetInstance().mBanMove = true;
                if (null != mWeaponObj)
                {
                    mWeaponObj.SetActive(true);
                }
                UIWeaponSysItem uiweapon = mWeaponObj.GetComponent<UIWeaponSysItem>();
                if (null != uiweapon)
                {
                    uiweapon.RefreshAnger(100);
                }
                break;
            // Step 8 ends on the next scene-load-finish packet, which schedules OpenGuideEndStep
            // three seconds later.
            case 8:
                if (null != mBattleGuide)
                {
                    mBattleGuide.DoStep(7);
                }
                TankActor actor = TankActorManager.GetLocalPlayer();
                if (null != actor)
                {
                    actor.GetCustomCharacterController().SetTouchUI(false);
                }
                if (null != mEasyScreenTouch)
                {
                    mEasyScreenTouch.gameObject.SetActive(true);
                }
                if (null != mWeaponObj)
                {
                    mWeaponObj.SetActive(true);
                }
                break;
            // Steps 9 and 10 both show the end-of-guide text and differ only in the
            // mBattleGuide.DoStep argument. The move stick is switched on and then straight off
            // again, so it ends hidden.
            case 9:
                if (null != mBattleGuide)
                {
                    mBattleGuide.DoStep(6);
                }
                if (null != mEasyJoystickMove)
                {
                    mEasyJoystickMove.gameObject.SetActive(true);
                }
                if (null != mWeaponObj)
                {
                    mWeaponObj.SetActive(true);
                }
                if (null != mBattleGuideChat)
                {
                    mBattleGuideChat.SetActive(true);
                }
                mChatPop.SetActive(true);
                mFingerBg.SetActive(false);
                mEasyJoystickMove.gameObject.SetActive(false);
                mNormal_2.gameObject.SetActive(false);
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice(enSound.KEY_GUIDE_SOUND8);
                mBattleGuideChatDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_END);
                mBattleGuide.mAnimator.Play("GuideStart", -1, 0);
                break;
            case 10:
                if (null != mBattleGuide)
                {
                    mBattleGuide.DoStep(8);
                }
                if (null != mEasyJoystickMove)
                {
                    mEasyJoystickMove.gameObject.SetActive(true);
                }
                if (null != mWeaponObj)
                {
                    mWeaponObj.SetActive(true);
                }
                if (null != mBattleGuideChat)
                {
                    mBattleGuideChat.SetActive(true);
                }
                mChatPop.SetActive(true);
                mFingerBg.SetActive(false);
                mEasyJoystickMove.gameObject.SetActive(false);
                mNormal_2.gameObject.SetActive(false);
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice(enSound.KEY_GUIDE_SOUND8);
                mBattleGuideChatDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_END);
                mBattleGuide.mAnimator.Play("GuideStart", -1, 0);
                break;
            // Commander guide intro with its own text and voice; a tap on the bubble leads to step
            // 12.
            case 11:
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice(enSound.KEY_GUIDE_SOUND9);
                string strTips11 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP8);
                mBattleGuideChatDes.text = strTips11;
                if (null != mBattleGuideChat)
                {
                    mBattleGuideChat.SetActive(true);
                }
                mChatPop.SetActive(true);
                mBattleGuide.mAnimator.Play("GuideStart", -1, 0);
                break;
            case 12:
                if (null != mBattleGuide)
                {
                    mBattleGuide.DoStep(9);
                }
                if (null != mBattleGuideChat)
                {
                    mBattleGuideChat.SetActive(false);
                }
                mChatPop.SetActive(false);
                break;
            // Step 13 moves to 14 when a scene-load-finish packet arrives in the commander guide
            // battle.
            case 13:
                if (null != mBattleGuide)
                {
                    mBattleGuide.DoStep(10);
                }
                break;
            case 14:
                if (null != mBattleGuide)
                {
                    mBattleGuide.DoStep(11);
                }
                break;
            case 15:
                if (null != mBattleGuide)
                {
                    mBattleGuide.DoStep(12);
                }
                break;
            // DeathEffect sets steps 16 and 17 after the commander guide battle ends: 16 for
            // result 0, 17 otherwise. They show the closing text and close the guide overlay, and
            // the result window waits for the bubble tap.
            case 16:
                string strTips16 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP10);
                mBattleGuideChatDes.text = strTips16;
                if (null != mBattleGuideChat)
                {
                    mBattleGuideChat.SetActive(true);
                }
                mChatPop.SetActive(true);
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice(enSound.KEY_GUIDE_SOUND11);
                mBattleGuide.mAnimator.Play("GuideStart", -1, 0);
                if (null != mBattleGuide)
                {
                    mBattleGuide.Close();
                }
                break;
            case 17:
                string strTips17 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP11);
                mBattleGuideChatDes.text = strTips17;
                if (null != mBattleGuideChat)
                {
                    mBattleGuideChat.SetActive(true);
                }
                mChatPop.SetActive(true);
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice(enSound.KEY_GUIDE_SOUND11);
                mBattleGuide.mAnimator.Play("GuideStart", -1, 0);
                if (null != mBattleGuide)
                {
                    mBattleGuide.Close();
                }
                break;
        }
    }

    /// <summary>
    /// Requests a new room with fixed rule and type codes. No reply to CMD_CREATE_ROOM is handled
    /// in this class.
    /// </summary>
    public void SendTeamTrain()
    {
        //发送teamTrain
        GSProto.CSMessage csMsg = new GSProto.CSMessage();
        csMsg.iCmd = (int)GSProto.GAMECMD.CMD_CREATE_ROOM;
        csMsg.createRoom = new GSProto.CMD_CREATE_ROOM_CS();
        csMsg.createRoom.iRule = 10;
        csMsg.createRoom.iGameSecondType = 3;
        csMsg.createRoom.iRoomType = 1;
        csMsg.createRoom.iGameThirdType = 2;
        PBNetworkWrapper.SendData(csMsg, false);
    }

    /// <summary>
    /// Shows the skill item and moves the overlay to its step 6 without changing mGuideStep.
    /// </summary>
    public void DoStep6()
    {
        if (null != mSkillItemObj)
        {
            mSkillItemObj.SetActive(true);
        }
        if (null != mBattleGuide)
        {
            mBattleGuide.DoStep(6);
        }
    }

    /// <summary>
    /// The server's CMD_FINISH_NEW_GUIDE reply, handled in the packet dispatcher, starts the match
    /// timer with the game's remaining seconds.
    /// </summary>
    public void SendGuideFinish()
    {
        Debug.Log("发送结束引导协议");
        GSProto.CSMessage csMsg = new GSProto.CSMessage();
        csMsg.iCmd = (int)GSProto.GAMECMD.CMD_FINISH_NEW_GUIDE;
        PBNetworkWrapper.SendData(csMsg, false);
    }

    /// <summary>
    /// Sets isActivated on the EasyJoystick component found on the movement stick's object.
    /// </summary>
    public void GuideStep0Finish()
    {
        if (null != mEasyJoystickMove)
        {
            EasyJoystick joy = mEasyJoystickMove.gameObject.GetComponent<EasyJoystick>();
            if (null != joy)
            {
                joy.isActivated = true;
            }
        }
    }

    /// <summary>
    /// Reads the saved DoubleRocker preference. Any positive value counts as on, and a missing key
    /// reads as 0, which is off.
    /// </summary>
    public bool IsOpenClickFire()
    {
        int iClickFire = PlayerPrefs.GetInt(LocalConstKey.DoubleRocker, 0);
        if (iClickFire > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Per-frame HUD refresh. It shows the head of the kill-tip queue, bullets and the rank list,
    /// keeps the low-HP overlay in step with the local tank's HP, and destroys delayed objects
    /// whose deadline has passed.
    /// </summary>
    void Update()
    {
        // Tips are shown one at a time. The head stays in mDeathList until mKill calls
        // HandleKillTipsFinished, which removes it, so a later frame can show the following tip.
        if (null != mKill &&
                false == mKill.mIsShowKill
                && null != mDeathList
                && mDeathList.Count > 0)
        {
            mKill.SetDisplay(mDeathList[0], HandleKillTipsFinished);
        }
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
        {
            if (null != mVSBattleScore && null != LoginManager.GetInstanceWithoutCreate())
            {
            }
        }


        if (null != mBullet)
        {
            mBullet.SetDisplay(mCurBullet, mMaxBullet);
        }

        // The self row's rank is its 1-based list position: at index 2 the player gets mRankIndex
        // 3. The list is already in rank order from AddPlayInfo.
        if (null != mPlayerBaseList)
        {
            if (null != mRank)
            {
                mRank.SetDisplay(mPlayerBaseList, mSelfHandle);

            }
            for (int i = 0; i < mPlayerBaseList.Count; i++)
            {
                if (mPlayerBaseList[i].mHandleID == mSelfHandle)
                {
                    mPlayerBaseList[i].mRankIndex = i+1;

                    if (null != mRank)
                    {
                        mRank.SetSelfDisplay(mPlayerBaseList[i]);
                    }
                    break;
                }
            }
        }

        TankActor localPlayer = TankActorManager.GetLocalPlayer();
        if (null != localPlayer)
        {
            int iHP = localPlayer.GetHp();
            int iMaxHP = localPlayer.GetMaxHp();
            // The overlay shows while HP is above 0 and below 20% of max. 15 of 100 gives 0.15 and
            // shows it, while 0 or 20 hides it. With max HP 0 the float division gives infinity or
            // NaN, which fails both tests, so the overlay hides.
            if ((float)iHP / iMaxHP < 0.2f && (float)iHP / iMaxHP > 0)
            {
                // Only the step into low HP restarts the fade tween; later frames in the low range
                // leave it running.
                if (!bIsRedHp)
                {
                    mRedHpObj.SetActive(true);
                    TweenAlpha tweenAlpha = mRedHpObj.GetComponent<TweenAlpha>();
                    if (null != tweenAlpha)
                    {
                        tweenAlpha.ResetToBeginning();
                        tweenAlpha.PlayForward();
                    }
                    bIsRedHp = true;
                }
            }
            else
            {
                mRedHpObj.SetActive(false);
                bIsRedHp = false;
            }
        }

        // Lists past their deadline are emptied, but their keys stay in the dictionary. Only list
        // contents change during the walk, so the enumerator stays valid. A key of 12.5 is emptied
        // on the first frame where Time.time exceeds 12.5.
        if(null != mDelayDestroyGoList && mDelayDestroyGoList.Count > 0)
        {
          SortedDictionary<float,List<GameObject>>.Enumerator it =  mDelayDestroyGoList.GetEnumerator();
          while(it.MoveNext())
          {
            if(Time.time > it.Current.Key)
            {
              if(it.Current.Value != null)
              {
                int i = 0;
                while(i < it.Current.Value.Count)
                {
                  if(it.Current.Value[i] != null)
                  {
                      GameObject.Destroy(it.Current.Value[i]);
                  }
                 
                  it.Current.Value.RemoveAt(i);
                }
              }
            }
          }
        }

    }

    /// <summary>
    /// Counts stacked buffs as separate buffs: each entry counts once, plus overlap minus 1 when
    /// stacked. Overlaps of 1, 3 and 2 give 3 + 2 + 1 = 6. A null entry still counts once through
    /// the list length.
    /// </summary>
    public void SetBuffCount(List<BuffInfo> buffList)
    {
        int iCount = buffList.Count;
        for (int i = 0; i < buffList.Count; i++)
        {
            BuffInfo buff = buffList[i];
            if (buff != null)
            {
                if (buff.iOverlap > 1)
                {
                    iCount += (buff.iOverlap - 1);
                }
            }
        }
        mBattleStatus.iBuffCnt = iCount;
    }

    public void SetLiveTime(int iLiveTime)
    {
        mBattleStatus.iLiveTime = iLiveTime;
    }

    public void SetReKillCount(int iReKillCount)
    {
        mBattleStatus.iDeathCnt = iReKillCount;
    }

    public void SetMaxKillCount()
    {

    }

    public void ShowBullet(bool bOpen)
    {
        if (null != mBullet)
        {
            mBullet.gameObject.SetActive(bOpen);
        }
    }

    /// <summary>
    /// First row of the sorted rank list, or null when the list is empty.
    /// </summary>
    public RankItem GetFirstPlayRankItem()
    {
        RankItem roleItem = null;
        if (mPlayerBaseList.Count > 0)
        {
            roleItem = mPlayerBaseList[0];
        }
        return roleItem;
    }

    /// <summary>
    /// Returns the live list, not a copy; AddPlayInfo refills this same object.
    /// </summary>
    public List<RankItem> GetRankItemList()
    {
        return mPlayerBaseList;
    }

    /// <summary>
    /// Callback handed to mKill in Update; it drops the tip just shown and copes with an empty or
    /// released queue.
    /// </summary>
    void HandleKillTipsFinished()
    {
        if (null != mDeathList && mDeathList.Count > 0)
        {
            mDeathList.RemoveAt(0);
        }
    }

    /// <summary>
    /// Asks LoginManager, when one exists, to remove its banner content.
    /// </summary>
    void HandleBannerFinished()
    {
        LoginManager loginManager = LoginManager.GetInstanceWithoutCreate();
        if (null != loginManager)
        {
            loginManager.RemoveBannerContent();
        }
    }
    /// <summary>
    /// Packet dispatcher registered in Start; it branches on iCmd, and most branches check their
    /// payload for null before use. Some commands are matched by bare numbers instead of GAMECMD
    /// members.
    /// </summary>
    void OnUIBattleRecvPackage(SCMessage msg)
    {
        if (msg.iCmd == (int)GSProto.GAMECMD.CMD_EMOTION)
        {
            CMD_EMOTION_SC sc = (CMD_EMOTION_SC)msg.scEmotion;
            if (null != sc)
            {
                // Shows the emoji bubble for the entity that sent it.
                int iHandleID = sc.entityHandle;
                int iMotionID = sc.iMotionID;
                if (null != mEmojiChatItem)
                {
                    mEmojiChatItem.SetDisplay(iMotionID, iHandleID);
                }
            }
        }
        else if (msg.iCmd == (int)GSProto.GAMECMD.CMD_RELIVE)
        {
            if (null != msg.scRelive)
            {
                TankActor tankActor = TankActorManager.GetPlayer(msg.scRelive.playerInfo.entityHandle);
                if (null != tankActor)
                {
                    // For a local respawn, the start sound comes from the tank table. The second
                    // start sound falls back to the first when empty, and the camera-move sound
                    // plays when the chosen one is empty.
                    if (tankActor.mLocalPlayer)
                    {
                        FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(tankActor.GetTankID());
                        string sound1 = tankItem.mSfxStart;
                        string sound2 = tankItem.mSfxStart2 == string.Empty ? tankItem.mSfxStart : tankItem.mSfxStart2;
                        string sound = UnityEngine.Random.Range(0, 0) < 1 ? sound1 : sound2;

                        if(sound != string.Empty)
                        {
                            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(sound);  
                        }else
                        {
                            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_CAMERA_MOVE);
                        }
                      
                        // 是否切换武器
                        if (msg.scRelive.entityNewHandle != msg.scRelive.entityOldHandle)
                        {
                            mUIWeaponSys.SetDisplay();
                        }
                    }
                }
            }
        }
        else if (msg.iCmd == (int)GSProto.GAMECMD.CMD_DEATH)
        {
            if (null != msg.scDeath)
            {
                // Every death queues a tip. SetKillFlag maps only Ace and FirstBlood, so a
                // ShutDown kill gets flag None on its first tip, plus a second tip that carries
                // ShutDown.
                DeathTips deathTips = new DeathTips();
                deathTips.mKillerID = msg.scDeath.killerHandle;
                deathTips.mBeKillerID = msg.scDeath.entityHandle;
                deathTips.mKillCount = msg.scDeath.iContinueKill;
                deathTips.mKillFlag = SetKillFlag((GSProto.KillFlag)msg.scDeath.iKillFlag);
                deathTips.mNotice = Type_Notice.Type_Notice_Fight;
                mDeathList.Add(deathTips);
                if (msg.scDeath.iKillFlag == (int)GSProto.KillFlag.enKillFlag_ShutDown) // 终结
                {
                    DeathTips deathTips1 = new DeathTips();
                    deathTips1.mKillerID = msg.scDeath.killerHandle;
                    deathTips1.mBeKillerID = msg.scDeath.entityHandle;
                    deathTips1.mKillFlag = Type_KillFlag.Type_KillFlag_ShutDown;
                    deathTips1.mNotice = Type_Notice.Type_Notice_Fight;
                    mDeathList.Add(deathTips1);
                }
                // The killer's streak is set to the server's continue-kill count; for the local
                // player this goes into mBattleStatus. The victim's streak is reset to 0 below.
                TankActor tankActor = TankActorManager.GetPlayer(msg.scDeath.killerHandle);
                if (null != tankActor)
                {
                    if (tankActor.mLocalPlayer)
                    {
                        SetReKillCount(msg.scDeath.iContinueKill);
                        enSound enSoundID = (enSound)(UnityEngine.Random.Range(0, 2) > 1 ? 104 : 105);
                        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSoundID);
                    }
                    else
                    {
                        tankActor.SetReKillCount(msg.scDeath.iContinueKill);
                    }
                }

                // Every death lowers the shared players-left count by one and reformats the label
                // with the new value.
                TankActorManager.iLeftNum--;
                if (null != mLabelLeftNum)
                {
                    mLabelLeftNum.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_LEFTPLAYERNUM), TankActorManager.iLeftNum);
                }

                TankActor tankActor1 = TankActorManager.GetPlayer(msg.scDeath.entityHandle);
                if (null != tankActor1)
                {
                    FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(tankActor1.GetTankID());
                    if(tankItem.mSfxDie != string.Empty)
                    {
                        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(tankItem.mSfxDie);
                    }
                    else
                    {
						enSound enSoundID = (enSound)(UnityEngine.Random.Range(0, 2) > 1 ? 103 : 112);
		                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSoundID);
                    }                  
                    
                    if (tankActor1.mLocalPlayer)
                    {
                        SetReKillCount(0);
                    }
                    else
                    {
                        tankActor1.SetReKillCount(0);
                    }
                }

                // 通知引导
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_TANK_DEATH, new EventArgs_TankDeathEvent {  data = msg.scDeath });

				// Star fight refreshes the kill-star widget after every death.
				if ( LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
				{
					mWildKillStar.SetDisPlay();
				}
            }
        }
        else if (msg.iCmd == (int)GSProto.GAMECMD.CMD_SCENE_LOADFINISH)
        {
            bool bIsGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
            bool bBanMove = LMMonoSignleton<LoginManager>.GetInstance().mBanMove;
            bool bIsGuideFin = LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin;
            bool bUseSkill = LMMonoSignleton<LoginManager>.GetInstance().mUseSkill;
            bool bFirstSkill = LMMonoSignleton<LoginManager>.GetInstance().mFirstSkill;
            // skillnum counts every scene-load-finish during an unfinished tutorial, not only
            // those at step 5. At step 8, each such packet schedules OpenGuideEndStep three
            // seconds later.
            if (bIsGuide && !bIsGuideFin)
            {
                skillnum++;

                if (mGuideStep == 5)
                {
                    if (skillnum == 3)
                    {
                        DoBattleGuideStep(6);
                        skillnum = 0;
                    }
                }
                else if (mGuideStep == 8)
                {
                    Invoke("OpenGuideEndStep", 3f);
                }
            }
            if (LMMonoSignleton<LoginManager>.GetInstance().mIsGuideBattle  && LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
            {
                if(mGuideStep == 13)
                {
                    DoBattleGuideStep(14);
                }              
            }
        }
        else if (msg.iCmd == (int)GSProto.GAMECMD.CMD_SCORE_ADD)
        { 
            // A score gain goes through the same tip queue as a common notice with no killer or
            // victim set.
            DeathTips deathTips = new DeathTips();
            deathTips.mNotice = Type_Notice.Type_Notice_Common;
            mDeathList.Add(deathTips);
        }
        else if (msg.iCmd == (int)GSProto.GAMECMD.CMD_UPDATE_TEAMSCORTE)
        {
            if (null != msg.scUpdateTeamScore)
            {
                int iBlueScore = msg.scUpdateTeamScore.iBlueScore;
                int iRedScore = msg.scUpdateTeamScore.iRedScore;

                // The scene's Mine object is looked up once and reused; with none found, only the
                // global event below is raised.
                if (null == mMine)
                {
                    GameObject mineObj = GameObject.Find("Mine");
                    if (null != mineObj)
                    {
                        mMine = mineObj.GetComponent<SceneFortress>();
                    }
                }
                if (null != mMine)
                {
                    TankActor localPlayer = TankActorManager.GetLocalPlayer();
                    if(localPlayer == null)
                    {
                        Debug.Log("Tank Color GetLocalPlayer() null");
                    }


                    // mVSBattleScore's blue slot holds the local team. A change in the local
                    // team's score plays the mine animation with true; otherwise a change in the
                    // other side's score plays it with false. The widget is then updated with the
                    // local team's score first. For a blue player, blue going from 3 to 4 plays
                    // true. A missing local player takes the red-side branch.
                    if (localPlayer != null && localPlayer.GetRoomSide() == RoomSide.enRoomSide_Blue)
                    {
                        if (mVSBattleScore.GetBlueScore() != msg.scUpdateTeamScore.iBlueScore)
                        {
                            mMine.OnSetMineAnimation(true);
                        }
                        else if (mVSBattleScore.GetRedScore() != msg.scUpdateTeamScore.iRedScore)
                        {
                            mMine.OnSetMineAnimation(false);
                        }

                        if (null != mVSBattleScore)
                        {
                            mVSBattleScore.SetScore(iBlueScore, iRedScore);
                        }
                    }
                    else
                    {
                        if (mVSBattleScore.GetBlueScore() != msg.scUpdateTeamScore.iRedScore)
                        {
                            mMine.OnSetMineAnimation(true);
                        }
                        else if (mVSBattleScore.GetRedScore() != msg.scUpdateTeamScore.iBlueScore)
                        {
                            mMine.OnSetMineAnimation(false);
                        }

                        if (null != mVSBattleScore)
                        {
                            mVSBattleScore.SetScore(iRedScore, iBlueScore);
                        }
                    }
                }

                // The team-score event is raised even when no Mine object exists.
                EventArgs_RoomInfo eventArg = new EventArgs_RoomInfo();
                eventArg.mUpdateTeamScorteSC = msg.scUpdateTeamScore;
                GlobalEventManager.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_UPDATE_TEAMSCORTE, eventArg);
            }
        }
        else if (msg.iCmd == (int)GSProto.GAMECMD.CMD_NOTIFY_AICONTROL)
        {
            // AI takeover: spectators only log it. Players get a dialog without a close button,
            // and touch input stays off until HandleMessageBoxCallBack resumes control.
            if (LMMonoSignleton<LoginManager>.GetInstance().mWatch)
            {
                Debug.Log("GSProto.GAMECMD.CMD_NOTIFY_AICONTROL !!!!");
            }
            else
            {
                MessageBoxData msgData = new MessageBoxData();
                msgData.mMessageBoxType = enMessageBoxType.enType_OK;
                msgData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DIAOXIAN_TITLE);
                msgData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DIAOXIAN_CONTENT);
                msgData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DIAOXIAN_MIDBTN);
                msgData.mShowClose = false;
                LMMonoSignleton<UIAIMessageBoxSgl>.GetInstance().Open(msgData, HandleMessageBoxCallBack);
                mEasyTouchObj.SetActive(false);
            }
        }
        else if (msg.iCmd == (int)GSProto.GAMECMD.CMD_RESUME_PLAYCONTROL)
        {
            if (LMMonoSignleton<LoginManager>.GetInstance().mWatch)
            {
                Debug.Log("GSProto.GAMECMD.CMD_NOTIFY_AICONTROL !!!!");
            }
            else
            {
                // Resuming control hides the dialog and snaps the local tank to the server's
                // position, body rotation and gun rotation.
                if (null != msg.scResumePlayerCtrl)
                {
                    UIAIMessageBoxSgl.Hidden();
                    GSProto.PBVector3 postion = msg.scResumePlayerCtrl.pos;
                    float rotaion = msg.scResumePlayerCtrl.rotation;
                    float gunRotaion = msg.scResumePlayerCtrl.shootRotation;

                    TankActor actor = TankActorManager.GetLocalPlayer();
                    if (null != actor)
                    {
                        actor.SetPostion(postion);
                        actor.SetRotaion(rotaion);
                        actor.SetGunRotaion(gunRotaion);
                    }
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUIT_WATCH)
        {
            // Leaving spectator mode succeeds only with iResult 0; tanks are cleared before the
            // login scene loads.
            if (null != msg.scQuitWatch && msg.scQuitWatch.iResult == 0)
            {
                TankActorManager.Clear();
                UnityEngine.SceneManagement.SceneManager.LoadScene("UILogin");
            }
            else
            {
                Debug.Log("Quit Watch Failed !!!");
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_SEND_DANMU)
        {
            if (null != msg.scSendDanmu && msg.scSendDanmu.iResult == 0)
            {
                // 不能发送重复的信息
                if (null != mSendCache && mSendCache.Length > 0)
                {
                    bool bEntryed = false;
                    for (int i = 0; i < mWatchCache.Count; ++i)
                    {
                        if (mSendCache.Equals(mWatchCache[i]))
                        {
                            bEntryed = true;
                            break;
                        }
                    }
                    if (!bEntryed)
                    {
                        // Once four texts are held, a new one overwrites index 0: [a, b, c, d]
                        // plus e becomes [e, b, c, d]. A text already in the list is not added
                        // again.
                        if (mWatchCache.Count >= 4)
                        {
                            mWatchCache[0] = mSendCache;
                        }
                        else
                        {
                            mWatchCache.Add(mSendCache);
                        }
                    }
                }
            }
            else
            {
                // Any failed or missing reply shows the input tip.
                LMMonoSignleton<UIBattle>.GetInstance().ShowMacthTips(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_INPUT_TIPS_2));
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_DANMU_UPDATE)
        {
            // Barrages of the battle's watchers: kept for the history and run across the screen, but for
            // those of players blocked.
            if (null != msg.scDanmuUpdate)
            {
                // mDanmuCache grows for the whole battle and is cleared only in Start. Blocking a
                // UUID later does not remove its earlier entries; it only filters new ones.
                for (int i = 0; i < msg.scDanmuUpdate.szMsgList.Count; ++i)
                {
                    DanmuMsgItem item = msg.scDanmuUpdate.szMsgList[i];
                    if (!HasKeyInPingBiCache(item.strUUID))
                    {
                        mDanmuCache.Add(item);
                        mBattleDM.PushMessage(new DMMessage { mUUID = item.strUUID, mName = item.strNickName, mContent = item.strMessage });
                    }
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_UPDATE_SPECTATOR_COUNT)
        {
            if (null != msg.scSpectatorCount)
            {
                // These are the same counters that Start seeds from LoginManager's game and player
                // numbers.
                int iGameWatchCount = msg.scSpectatorCount.iGameWatchCount;
                int iPlayerWatchCount = msg.scSpectatorCount.iPlayerWatchCount;

                if (null != mRank)
                {
                    mRank.SetLookAt(iGameWatchCount, iPlayerWatchCount);
                }
            }
            else
            {
                Debug.Log("Update Spectator Failed !!!");
            }
        }
        else if (msg.iCmd == (int)GSProto.GAMECMD.CMD_FIGHT_COMMAND)
        {
            if (null != msg.scFightCommand)
            {
                // The command id is cast straight to enTalkType, so the server's ids must match
                // that enum's values.
                enTalkType talkType = (enTalkType)msg.scFightCommand.iCommandId;
                ShowOrderInfo(talkType, msg.scFightCommand.entityHandle);
            }
            else
            {
                Debug.Log("CMD_FIGHT_COMMAND Error !!!");
            }
        }
        else if (msg.iCmd == (int)GSProto.GAMECMD.CMD_FINISH_NEW_GUIDE)
        {
            if (null != msg.scFinishGuide)
            {
                // The timer starts with the remaining seconds, but StartTime skips it during the
                // tutorial and hides it in Survive.
                int iGameLeftTime = msg.scFinishGuide.iGameLeftTime;
                Debug.Log("iGameLeftTime : " + iGameLeftTime);
                StartTime(iGameLeftTime);
            }
        }
        else if (msg.iCmd == 11800)
        {
            // Experience update. For the local player, a level-up raises
            // EVENT_BATTLEFIGHT_LEVEL_CHANGE with the old level taken as one below the new one
            // (new 5, old 4), and then level and experience are stored. Other players only get
            // their level.
            if (null != msg.scAddExp)
            {
                TankActor tankActor = TankActorManager.GetPlayer(msg.scAddExp.entityHandle);
                if (null != tankActor)
                {
                    if (tankActor.mLocalPlayer)
                    {
                        if (msg.scAddExp.bLevelChg)
                        {
                            EventArgs_BattleLevelChangeEvent levelChange = new EventArgs_BattleLevelChangeEvent();
                            levelChange.iHandleID = tankActor.GetHandle();
                            levelChange.iTankID = tankActor.GetTankID();
                            levelChange.iNewLevel = msg.scAddExp.iCurLevel;
                            levelChange.iOldLevel = msg.scAddExp.iCurLevel - 1;
                            GlobalEventManager.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BATTLEFIGHT_LEVEL_CHANGE, levelChange);
                        }
                        tankActor.SetLevel(msg.scAddExp.iCurLevel);
                        tankActor.SetExp(msg.scAddExp.iCurExp);
                    }
                    else
                    {
                        tankActor.SetLevel(msg.scAddExp.iCurLevel);
                    }
                }
            }
        }
        else if (msg.iCmd == 11801)
        {
            // Level drop follows the same split between local and other players, with no event
            // raised.
            if (null != msg.scDropLevel)
            {
                TankActor tankActor = TankActorManager.GetPlayer(msg.scDropLevel.entityHandle);
                if (null != tankActor)
                {
                    if (tankActor.mLocalPlayer)
                    {
                        tankActor.SetLevel(msg.scDropLevel.iCurLevel);
                        tankActor.SetExp(msg.scDropLevel.iCurExp);
                    }
                    else
                    {
                        tankActor.SetLevel(msg.scDropLevel.iCurLevel);
                    }
                }
            }
        }
        else if (msg.iCmd == 11901)
        {
            // The level-up choice offer is forwarded as a global event for another listener to
            // show.
            if (null != msg.scNoticeChoose)
            {
                EventArgs_LevelUpSelectPropertyEvent selectEvent = new EventArgs_LevelUpSelectPropertyEvent();
                selectEvent.data = msg.scNoticeChoose;
                GlobalEventManager.GetInstance().SetEvent((int)GlobalEventDef.EVENT_LEVELUP_SELECTPROPERTY, selectEvent);
            }
        }
        else if (msg.iCmd == 11902)
        {
            // The chosen upgrade shows its tip text when the table has it, and the finish event is
            // raised in either case.
            if (null != msg.scChoosePropUpgrade)
            {
                FenbeNex.PropUpgradeItem propItem = LMMonoSignleton<TankFactory>.GetInstance().GetPropUpgradeItemByID(msg.scChoosePropUpgrade.iChooseId);
                if (null != propItem)
                {
                    LMMonoSignleton<UIBattle>.GetInstance().ShowMacthTips(LMMonoSignleton<LocManager>.GetInstance().GetText(propItem.mTipID));
                }
                EventArgs_LevelUpSelectPropertyFinishEvent finishEvent = new EventArgs_LevelUpSelectPropertyFinishEvent();
                finishEvent.data = msg.scChoosePropUpgrade;
                GlobalEventManager.GetInstance().SetEvent((int)GlobalEventDef.EVENT_LEVELUP_SELECTPROPERTY_FINISH, finishEvent);
            }
        }
        else if (msg.iCmd == 12015)
        {
            if (null != msg.scNotifyGameState)
            {
                // Entering the state restarts the per-second countdown at iSecondsGameOver, with
                // the first tick at once; the window opens only while the game is running. Leaving
                // the state hides the window and stops the ticks.
                if (msg.scNotifyGameState.bEnterOrLeave)
                {
                    CancelInvoke("GameCountDown");
                    iGameCountDown = msg.scNotifyGameState.iSecondsGameOver;
                    InvokeRepeating("GameCountDown", 0f, 1f);
                    if (!mGameOver)
                    {
                        LMMonoSignleton<WildBattleDscTimeSgl>.GetInstance().Open(iGameCountDown, msg.scNotifyGameState.iRoomSide);
                    }
                    else
                    {
                        WildBattleDscTimeSgl.Hidden();
                    }
                }
                else
                {
                    WildBattleDscTimeSgl.Hidden();
                    CancelInvoke("GameCountDown");
                }
            }
        }
        else if (msg.iCmd == 12025)
        {
            if (null != msg.scEnterSoccer)
            {
                // iSide is the scoring side. A goal by the local team updates the widget's blue
                // slot and plays mJinQiuEffectRed with the first goal sound; any other goal
                // updates the red slot and plays mJinQiuEffect. The local camera then moves toward
                // the effect.
                TankActor localPlayer = TankActorManager.GetLocalPlayer();
                if (null != localPlayer)
                {
                    if ((int)localPlayer.GetRoomSide() == msg.scEnterSoccer.iSide)
                    {
                        mSoccerScore.SetBlueScore(msg.scEnterSoccer.iTotalScore, true);
                        mJinQiuEffectRed.gameObject.SetActive(true);
                        mJinQiuEffectRed.Play();
                        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SOCCER_GOAL1);
                        localPlayer.PlayCameraMove(mJinQiuEffectRed.transform.position);
                    }
                    else
                    {
                        mSoccerScore.SetRedScore(msg.scEnterSoccer.iTotalScore, true);
                        mJinQiuEffect.gameObject.SetActive(true);
                        mJinQiuEffect.Play();
                        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SOCCER_GOAL2);
                        localPlayer.PlayCameraMove(mJinQiuEffect.transform.position);
                    }
                }
            }
        }
        else if (msg.iCmd == (int)GSProto.GAMECMD.CMD_GAME_FINISH)
        {
            // The finish sequence runs as a coroutine through Coroutiner, while the three sticks
            // are hidden at once.
            Coroutiner.StartCoroutine(DeathEffect(msg));
            mEasyJoystickMove.gameObject.SetActive(false);
            mEasyJoystickAttack.gameObject.SetActive(false);
            mEasyJoystickSkill.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Plays the end-of-match sequence. It picks a camera target and, in BossFight and
    /// DIYChampionship, tweens the camera there and waits one second. It then bursts resource
    /// pickups and kills the losing tanks, routes to login, the guide ending or OpenResult, and
    /// raises the camera; two seconds later it removes the rule's guide. It does nothing without
    /// scGameResult.
    /// </summary>
    public IEnumerator DeathEffect(SCMessage msg)
    {
        if (null != msg.scGameResult)
        {            
            Debug.Log("CMD_GAME_FINISH:TRUE");
            bIsFinish = true;
            
            List<TankActor> tankActorList = TankActorManager.GetAllTank();
            TankActor localplayer = TankActorManager.GetLocalPlayer();
            
            GameObject mMoveCamera = LMMonoSignleton<UIBattle>.GetInstance().MainCamera.GetComponent<Camera>().transform.parent.gameObject;
            Transform toPostion = mMoveCamera.transform;

            // In these rules, result 0 targets the enemy base and result 2 the own base; other
            // results, or a missing base, keep the camera's own transform.
            if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
            {
                TankActor tank = new TankActor();
                if (msg.scGameResult.result.iGameResult == 0)
                {
                    tank = TankActorManager.GetEnemyBase();
                }
                else if (msg.scGameResult.result.iGameResult == 2)
                {
                    tank = TankActorManager.GetMyBase();
                }
                if (tank != null)
                {
                    toPostion = tank.gameObject.transform;
                }             
            }
            else if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
            {
                // For a local player not on blue, each tank sets the target in turn, so the final
                // value comes from the last tank in the list.
                if(localplayer.GetRoomSide() != RoomSide.enRoomSide_Blue)
                {
                    for (int i = 0; i < tankActorList.Count; i++)
                    {
                        if (msg.scGameResult.result.iGameResult == 0 && tankActorList[i].GetRoomSide() == RoomSide.enRoomSide_Blue)
                        {
                            toPostion = tankActorList[i].gameObject.transform;
                        }
                        else
                        {
                            toPostion = mMoveCamera.transform;
                        }
                    }
                }
            }

            // The camera tweens in local space toward the target's localPosition over one second.
            // A missing target falls back to the camera's own position, so the tween stands still.
            if ( LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship)
            {
                TweenPosition tween =  mMoveCamera.GetComponent<TweenPosition>();
                if(tween != null)
                {
                    if (toPostion == null)
                    {
                        toPostion = mMoveCamera.transform;
                    }
                    tween.to = toPostion.localPosition;
                    tween.from = mMoveCamera.transform.localPosition;
                    tween.duration = 1;
                    tween.ResetToBeginning();
                    tween.PlayForward();
                }
               
               yield return new WaitForSeconds(1f);
            }

            // Resource pickups burst from the target's local position before the tanks die.
            if (tankActorList.Count > 0 && localplayer != null)
            {
                        
                        PlayResourcesAnimation(toPostion.localPosition);

                        for (int i = 0; i < tankActorList.Count; i++)
                        {
                            // Survive: rank 1 kills every other tank, and any other rank kills the
                            // local one. Other rules: result 0 kills non-friends and result 2
                            // kills friends, except in BossFight when the local player is not on
                            // blue.
                            if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive)
                            {
                                if (msg.scGameResult.result.iRank == 1)
                                {
                                    if (!tankActorList[i].mLocalPlayer)
                                    {
                                        tankActorList[i].Death(0, tankActorList[i].GetHandle());
                                    }
                                }
                                else
                                {
                                    if (tankActorList[i].mLocalPlayer)
                                    {
                                        tankActorList[i].Death(0, tankActorList[i].GetHandle());
                                    }
                                }
                            }
                            else if (msg.scGameResult.result.iGameResult == 0 && !localplayer.IsFriend(tankActorList[i], tankActorList[i].GetRoomSide()))
                            {
                                tankActorList[i].Death(0, tankActorList[i].GetHandle());
                            }
                            else if (msg.scGameResult.result.iGameResult == 2 && localplayer.IsFriend(tankActorList[i], tankActorList[i].GetRoomSide()))
                            {
                                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
                                {
                                    if (localplayer.GetRoomSide() != RoomSide.enRoomSide_Blue)
                                    {
                                        continue;
                                    }
                                }
                                        
                                tankActorList[i].Death(0, tankActorList[i].GetHandle());
                            }
                        }             
            }          

            // The new-player flag is stored before routing, and a new-player game goes straight
            // back to the login scene.
            LMMonoSignleton<LoginManager>.GetInstance().mNewPlayerGame = msg.scGameResult.bNewPlayerGame;
            if (msg.scGameResult.bNewPlayerGame)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene("UILogin");
            }
            else if (LMMonoSignleton<LoginManager>.GetInstance().mIsGuideBattle && LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
            {
                SetGameFinish(msg.scGameResult);
                if (msg.scGameResult.result.iGameResult == 0)
                {
                    DoBattleGuideStep(16);                         
                }
                else
                {
                    DoBattleGuideStep(17);
                }
            }
            else
            {
                OpenResult(msg.scGameResult);
            }

            // Invoke with zero delay runs SetCameraHigh by name on a later update rather than
            // inline.
            Invoke("SetCameraHigh", 0f);

            yield return new WaitForSeconds(2f);

            // After two more seconds, the guide tied to the current rule is removed.
            if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship)
            {
                LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattleDefense, true);
            }
            if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team)
            {
                LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattleOil, true);
            }else if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
            {
               LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattleCommander, true); 
            }
        }      
    }

    /// <summary>
    /// Raises the camera rig by 2 units over one second, so a local height of 5 tweens to 7.
    /// Commander battles keep their camera.
    /// </summary>
    public void SetCameraHigh()
    {
        if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule != RoomGameRule.enRoomGameRule_Commander)
        {
             GameObject mMoveCamera = LMMonoSignleton<UIBattle>.GetInstance().MainCamera.GetComponent<Camera>().transform.parent.gameObject;
             TweenPosition tween =  mMoveCamera.GetComponent<TweenPosition>();
             if(tween != null)
             {
                 tween.to = mMoveCamera.transform.localPosition + new Vector3(0, 2, 0);
                 tween.from = mMoveCamera.transform.localPosition;
                 tween.duration = 1;
                 tween.ResetToBeginning();
                 tween.PlayForward();
             }
        }
    }

    /// <summary>
    /// DIYChampionship and Commander only: 10 to 14 pickups, since the integer Random.Range
    /// excludes 15, with a different effect name for each rule.
    /// </summary>
    public void PlayResourcesAnimation(Vector3 fromPosition)
    {
        if ( LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
        {
            int creatNum = UnityEngine.Random.Range(10, 15);
            string name = LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander ? "daoju_jingyankuai3" : "daoju_jingyankuai2";
            CreatResourcesObj(creatNum,name,fromPosition);
        }
    }

    /// <summary>
    /// Each pickup tweens from fromPosition to a random point on the ground plane (y 0) around it.
    /// The integer Random.Range gives a radius of 0 to 4 and a duration of 1 or 2 seconds. Radius 3
    /// at angle 0 lands at x + 3 with the same z; at 90 degrees it lands at z + 3.
    /// </summary>
    public void CreatResourcesObj(int num, string name, Vector3 fromPosition)
    {
        for (int i = 0; i < num; i++)
        {
            GameObject obj = TankActorManager.AllocSkillEffect(name);

            if (null != obj)
            {
                obj.transform.localEulerAngles = new Vector3(0, 0, 0);
                obj.SetActive(true);
                TweenPosition tweenPosition = obj.GetComponent<TweenPosition>();
                float time = UnityEngine.Random.Range(1, 3);
                if (null != tweenPosition)
                {
                    tweenPosition.from = fromPosition;
                    tweenPosition.method = UITweener.Method.EaseInOut;
                    tweenPosition.duration = time;
                    float Radius = UnityEngine.Random.Range(0, 5);
                    float Angle = UnityEngine.Random.Range(0, 360f);
                    float X = fromPosition.x + Radius * Mathf.Cos(Angle * Mathf.Deg2Rad);
                    float Z = fromPosition.z + Radius * Mathf.Sin(Angle * Mathf.Deg2Rad);
                    tweenPosition.to = new Vector3(X,0, Z); 
                    tweenPosition.ResetToBeginning();
                    tweenPosition.PlayForward();
                }
            }
        }
    }

    /// <summary>
    /// Repeated every second after packet 12015: it shows the value and then decrements it.
    /// Starting at 3, it shows 3, 2 and 1, and on the fourth tick hides the window and cancels
    /// itself. Game over also stops it.
    /// </summary>
    private void GameCountDown()
    {
        if (iGameCountDown > 0 && !mGameOver)
        {
            LMMonoSignleton<WildBattleDscTimeSgl>.GetInstance().Open(iGameCountDown);
            iGameCountDown--;
        }
        else
        {
            WildBattleDscTimeSgl.Hidden();
            CancelInvoke("GameCountDown");
        }
    }

    /// <summary>
    /// Only Ace and FirstBlood are mapped; every other flag, ShutDown included, becomes None.
    /// </summary>
    Type_KillFlag SetKillFlag(GSProto.KillFlag killFlag)
    {
        Type_KillFlag flag = Type_KillFlag.Type_KillFlag_None;
        switch (killFlag)
        {
            case GSProto.KillFlag.enKillFlag_Ace:
                flag = Type_KillFlag.Type_KillFlag_Ace;
                break;
            case GSProto.KillFlag.enKillFlag_FirstBlood:
                flag = Type_KillFlag.Type_KillFlag_FirstBlood;
                break;
            default:
                flag = Type_KillFlag.Type_KillFlag_None;
                break;
        }

        return flag;
    }

	/// <summary>
	/// Button of the AI-control dialog. While the game runs, it asks the server to resume control
	/// and re-enables touch input; after game over it only hides the dialog.
	/// </summary>
	protected void HandleMessageBoxCallBack(enClickType type)
    {
        if (!mGameOver)
        {
            Debug.Log("AIMessage Click");
            GSProto.CSMessage resumeMsg = new GSProto.CSMessage();
            resumeMsg.iCmd = (int)GSProto.GAMECMD.CMD_RESUME_PLAYCONTROL;
            PBNetworkWrapper.SendData(resumeMsg, false);
            mEasyTouchObj.SetActive(true);
        }
        else
        {
            UIAIMessageBoxSgl.Hidden();
        }
        
    }

    public Camera GetNGUICamera()
    {
        return mNGUICamera;
    }

    public bool CanFire()
    {
        return true;
    }

    /// <summary>
    /// Creates a nameplate under mRoot at a screen position. z is zeroed before ScreenToWorldPoint
    /// so the point sits at depth 0 from the NGUI camera. Robust-box NPCs get no plate and null is
    /// returned. The object is deactivated while moved and reactivated after, and is scaled to 0.7
    /// in Commander.
    /// </summary>
    public GameObject CreateHeadName(Vector3 pos, string name, int iSide, TankActor tankActor)
    {
        if (null == mNGUICamera)
        {
            Debug.Log("mNGUICamera is null!!!");
            return null;
        }
        if ( tankActor != null)
        {
            if(tankActor.NPCType == (int)enSceneEntityType.enSceneEntityType_RobustyBox)
            {
                return null;
            }
        }
        pos.z = 0;
        Vector3 temp = mNGUICamera.ScreenToWorldPoint(pos);
        GameObject go = NGUITools.AddChild(mRoot, mHeadName);
        if (null != go)
        {
            go.SetActive(false);
            go.transform.position = temp;
            go.SetActive(true);
            UIName uiHead = go.GetComponent<UIName>();
            if (null != uiHead)
            {
                uiHead.SetHandleID(tankActor.GetHandle());
                uiHead.SetSide(iSide);
                uiHead.SetDisplay(name, tankActor, 0, false, false);
                uiHead.SetLevel(tankActor.GetTankLevel());
            }
            if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
            {
                go.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            }
        }
        return go;
    }

    /// <summary>
    /// Converts the tap from screen to NGUI world space before showing the marker; without the
    /// camera nothing happens.
    /// </summary>
    public void ShowClick(bool bFire, Vector3 pos)
    {
        if (null != mNGUICamera)
        {
            Vector3 temp = mNGUICamera.ScreenToWorldPoint(pos);
            if (null != mClick)
            {
                mClick.ShowClick(bFire, temp);
            }
        }
    }

    /// <summary>
    /// A rise in the current count plays the reload sound: 2 then 6 plays it, while 6 then 5 does
    /// not. The display itself is updated in Update.
    /// </summary>
    public void SetBulletCount(int iCurBullet, int iMaxBullet)
    {
        if (iCurBullet > mCurBullet)
        {
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_BULLET_RELOAD);
        }
        mCurBullet = iCurBullet;
        mMaxBullet = iMaxBullet;
    }

    /// <summary>
    /// Without a result window, the game is marked over, the HUD hidden, and this scene's own
    /// re-login panel shown. When a result window exists, UILogin's re-login takes over.
    /// </summary>
    public void OpenReLogin()
    {
        if ( null == WildBattleResultSgl.GetInstanceWithoutCreate())
        {
            LMMonoSignleton<GameManager>.GetInstance().mGameOver = true;
            mGameOver = true;
            mBullet.gameObject.SetActive(false);
            mRank.gameObject.SetActive(false);
            mTime.gameObject.SetActive(false);
            mReLive.gameObject.SetActive(false);
            mEmojiChatItem.gameObject.SetActive(false);

            mReLogin.gameObject.SetActive(true);
        }
        else
        {
            LMMonoSignleton<UILogin>.GetInstance().OpenReLogin();
        }
    }

    /// <summary>
    /// Ends the match on screen. It marks the game over, hides the HUD, kills the losing base
    /// (result 0 the enemy's, 2 the own), and silences the local tank. Then, per rule, it plays a
    /// game-over animation and opens the result window after a delay. mData is stored here because
    /// OnPlayGameOverAnimationClick reads it.
    /// </summary>
    public void OpenResult(CMD_GAME_FINISH_SC data)
    {
        mRedHpObj.SetActive(false);
        WildBattleDscTimeSgl.Hidden();
        // Latching bIsRedHp keeps Update from bringing the overlay back while HP is still low.
        bIsRedHp = true;
        LMMonoSignleton<LMAudioSgl>.GetInstance().StopPlayLoopSoundEffect();
        LMMonoSignleton<GameManager>.GetInstance().mGameOver = true;
        mGameOver = true;
        mDeathList.Clear();

        if (null != mTopRightPanel)
        {
            mTopRightPanel.SetActive(false);
        }

        if (null != mBullet)
        {
            mBullet.gameObject.SetActive(false);
        }
        if (null != mRank)
        {
            mRank.gameObject.SetActive(false);
        }
        if (null != mTime)
        {
            mTime.gameObject.SetActive(false);
        }
        if (null != mReLive)
        {
            mReLive.gameObject.SetActive(false);
        }
        if (null != mReLogin)
        {
            mReLogin.gameObject.SetActive(false);
        }
        if (null != mEmojiChatItem)
        {
            mEmojiChatItem.gameObject.SetActive(false);
        }
        if(null != mEmoji)
        {
            mEmoji.gameObject.SetActive(false);
        }
        if (null != mWatch_1)
        {
            mWatch_1.SetActive(false);
        }
        mWeaponObj.SetActive(false);
        mEasyJoystickMove.gameObject.SetActive(false);
        mEmojiChatItem.gameObject.SetActive(false);

        if (data.result.iGameResult == 0)
        {
            TankActor tankActor = TankActorManager.GetEnemyBase();
            if (null != tankActor)
            {
                tankActor.NPCDeath(tankActor.GetHandle());
            }
        }
        else if (data.result.iGameResult == 2)
        {
            TankActor tankActor = TankActorManager.GetMyBase();
            if (null != tankActor)
            {
                tankActor.NPCDeath(tankActor.GetHandle());
            }
        }
        TankActor localTank = TankActorManager.GetLocalPlayer();
        if (null != localTank)
        {
            AudioSource source = localTank.GetComponent<AudioSource>();
            if (null != source)
            {
                source.Stop();
            }
        }


        UIRootCacheManager.DoClear();
        // Survive and StarFight open the result window after 2.5 seconds. Survive shows the lose
        // text for a rank above 1, and at rank 1 the win text only if the local tank is still
        // active. StarFight names the first member of the result's member list.
        if ( LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
        {
             mData = data;
            mGameOverAnimator.gameObject.SetActive(true);
            mGameOverAnimator.Play("GameOver");
            mKill.gameObject.SetActive(false);
            Coroutiner.StartCoroutine(PlayGameOverAnimation(2.5f));
            TankActor tankActor = null;
            List <TankActor> tankActorList = TankActorManager.GetAllTank();
            if(tankActorList != null)
            {
                RankItem rankItemInfo = LMMonoSignleton<UIBattle>.GetInstance().GetFirstPlayRankItem();

                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive)
                {
                    mLabelNameGameOver.gameObject.SetActive(false);
                    if (mData.result.iRank > 1)
                    {
                       mLabelGameOverLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_SURVIVE_NO_WIN);
                    }
                    else
                    {
                        TankActor localActor = TankActorManager.GetLocalPlayer();     
                        if(localActor != null)
                        {
                            if(localActor.gameObject.activeSelf)
                            {
                                 mLabelGameOverLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GameOber);
                            }
                            else
                            {
                                mLabelGameOverLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_SURVIVE_NO_WIN);
                            }
                        }
                    }
                }
                else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
                {
                    mLabelGameOverLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GameOber);
                    tankActor = TankActorManager.GetPlayer(mData.memberList[0].strUUID);
                }

                if (tankActor != null)
                {
                    if (tankActor.mLocalPlayer)
                    {
                        mLabelNameGameOver.text = tankActor.GetLocalPlayerBase().strNickName;
                    }
                    else
                    {
                        mLabelNameGameOver.text = tankActor.GetOtherPlayerBase().strNickName;
                    }
                }

                
            }
        }
        else if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
        {
            // Commander opens its win, lose or draw panel after 1.5 seconds; the result window
            // then waits for OnPlayGameOverAnimationClick.
            mData = data;
            Coroutiner.StartCoroutine(OnCommanderGameOverAnimation(1.5f));
        }
      
        else
        {
            // Other rules open the result window after 2.5 seconds for DIYChampionship and
            // BossFight, and after 1.5 seconds otherwise.
            mLabelGameOverLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GameOber);
            mData = data;
            mGameOverAnimator.gameObject.SetActive(true);
            mGameOverAnimator.Play("GameOver");
            mLabelNameGameOver.gameObject.SetActive(false);
            mKill.gameObject.SetActive(false);
            if( LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship || 
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
            {
              Coroutiner.StartCoroutine(PlayGameOverAnimation(2.5f));
            }
            else
            {
              Coroutiner.StartCoroutine(PlayGameOverAnimation(1.5f));
            }
            
        }
    }

    /// <summary>
    /// Stores the result without opening anything; the guide chat opens it at step 16 or 17.
    /// </summary>
    public void SetGameFinish(CMD_GAME_FINISH_SC data)
    {
        mData = data;
    }

    IEnumerator OnCommanderGameOverAnimation(float fWaitTime)
    {
        yield return new WaitForSeconds(fWaitTime);
        OverPanel.SetActive(true);

        // Result 0 shows the win panel and 2 shows the lose panel. Every other value falls through
        // to the draw panel.
        if (mData.result.iGameResult == 0)
        {
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SONGSHU_WIN);
            WinObj.SetActive(true);
        }
        else if (mData.result.iGameResult == 2)
        {
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SONGSHU_LOSS);
            LoseObj.SetActive(true);
        }
        else
        {
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SONGSHU_LOSS);
            DogfallObj.SetActive(true);
           
        }

    }

    /// <summary>
    /// Invoked by name three seconds after a scene-load-finish arrives at step 8.
    /// </summary>
    public void OpenGuideEndStep()
    {
        DoBattleGuideStep(10);
    }

    /// <summary>
    /// Same HUD teardown as OpenResult, but without a result: it closes the guide and shows the
    /// team-train panel.
    /// </summary>
    public void OpenTeamTrain()
    {
        mRedHpObj.SetActive(false);
        WildBattleDscTimeSgl.Hidden();
        bIsRedHp = true;
        LMMonoSignleton<LMAudioSgl>.GetInstance().StopPlayLoopSoundEffect();
        LMMonoSignleton<GameManager>.GetInstance().mGameOver = true;
        mGameOver = true;
        mDeathList.Clear();

        if (null != mTopRightPanel)
        {
            mTopRightPanel.SetActive(false);
        }
        if (null != mBullet)
        {
            mBullet.gameObject.SetActive(false);
        }
        if (null != mRank)
        {
            mRank.gameObject.SetActive(false);
        }
        if (null != mTime)
        {
            mTime.gameObject.SetActive(false);
        }
        if (null != mReLive)
        {
            mReLive.gameObject.SetActive(false);
        }
        if (null != mReLogin)
        {
            mReLogin.gameObject.SetActive(false);
        }
        if (null != mEmojiChatItem)
        {
            mEmojiChatItem.gameObject.SetActive(false);
        }
        if (null != mEmoji)
        {
            mEmoji.gameObject.SetActive(false);
        }
        if (null != mWatch_1)
        {
            mWatch_1.SetActive(false);
        }
        mWeaponObj.SetActive(false);
        mEasyJoystickMove.gameObject.SetActive(false);
        mEmojiChatItem.gameObject.SetActive(false);

        TankActor localTank = TankActorManager.GetLocalPlayer();
        if (null != localTank)
        {
            AudioSource source = localTank.GetComponent<AudioSource>();
            if (null != source)
            {
                source.Stop();
            }
        }

        UIRootCacheManager.DoClear();

        mBattleGuide.mSkipBtn.SetActive(false);
        mBattleGuideChat.SetActive(false);
        mBattleGuide.Close();
        mTeamTrainPanel.SetActive(true);
    }

    /// <summary>
    /// Hides the commander panel and opens the result window with mData. PlayGameOverAnimation also
    /// ends here.
    /// </summary>
    public void OnPlayGameOverAnimationClick()
    {
		LMMonoSignleton<LMAudioSgl>.GetInstance().StopPlayVoice();
        OverPanel.SetActive(false);
        LMMonoSignleton<WildBattleResultSgl>.GetInstance().Open(mData);
    }

    /// <summary>
    /// Runs through Coroutiner; fWaitTime is the delay before the result window opens.
    /// </summary>
    public IEnumerator PlayGameOverAnimation(float fWaitTime)
    {
        yield return new WaitForSeconds(fWaitTime);
        OnPlayGameOverAnimationClick();
    }

    /// <summary>
    /// Converts a screen position to NGUI space for the score widget's mine animation.
    /// </summary>
    public void SetMineAnimation(Vector3 pos, bool bIsBlue)
    {
        Vector3 temp = mNGUICamera.ScreenToWorldPoint(pos);
        mVSBattleScore.PlayAnimation(temp, bIsBlue);
    }

    /// <summary>
    /// Inserts or replaces the row by handle, then rebuilds mPlayerBaseList from all rows ordered
    /// by CompareRankItemByKill. A non-positive iSelfHandle keeps the previous self handle. The
    /// list object is reused, so holders of GetRankItemList see the new order.
    /// </summary>
    public void AddPlayInfo(RankItem rankItem, int iSelfHandle)
    {
        if (null != mRankItemDic && null != rankItem)
        {
            if (mRankItemDic.ContainsKey(rankItem.mHandleID))
            {
                mRankItemDic[rankItem.mHandleID] = rankItem;
            }
            else
            {
                mRankItemDic.Add(rankItem.mHandleID, rankItem);
            }
            List<RankItem> tempList = new List<RankItem>(mRankItemDic.Values);
            if (null != tempList)
            {
                if (iSelfHandle > 0)
                {
                    mSelfHandle = iSelfHandle;
                }

                tempList.Sort(new CompareRankItemByKill());

                mPlayerBaseList.Clear();
                mPlayerBaseList.AddRange(tempList);

            }
        }
    }

    /// <summary>
    /// 1-based position in the rank list, or 0 when the handle is absent; the third row returns 3.
    /// </summary>
    public int GetRankIndex(int iHandleID)
    {
        for (int i = 0; i < mPlayerBaseList.Count; i++)
        {
            if (iHandleID == mPlayerBaseList[i].mHandleID)
            {
                return i + 1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Forwards to the weapon panel and logs when it is missing.
    /// </summary>
    public void StartCD(int iCDTime)
    {
        if (null != mUIWeaponSys)
        {
            mUIWeaponSys.StartCD(iCDTime);
        }
        else
        {
            Debug.Log("mUIWeaponSys is null");
        }
    }

    /// <summary>
    /// Without a weapon panel this reports the Normal type.
    /// </summary>
    public WeaponType GetWeaponType()
    {
        if (null != mUIWeaponSys)
        {
            return mUIWeaponSys.GetWeaponType();
        }
        return WeaponType.WeaponType_Normal;
    }

    /// <summary>
    /// Without a weapon panel this reports 0.
    /// </summary>
    public int GetSkillUseType()
    {
        if (null != mUIWeaponSys)
        {
            return mUIWeaponSys.GetSkillUseType();
        }
        return 0;
    }

    public void SetWeaponType(WeaponType weaponType)
    {
        if (null != mUIWeaponSys)
        {
            mUIWeaponSys.SetWeaponType(weaponType);
        }
    }

    /// <summary>
    /// Survive hides the timer and returns; during the tutorial the timer does not start.
    /// </summary>
    public void StartTime(int iTime)
    {
        if ( LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive)
        {
            mTime.gameObject.SetActive(false);
            return;
        }
        
        if (null != mTime && !LMMonoSignleton<LoginManager>.GetInstance().mIsGuide)
        {
            mTime.StartTime(iTime);
        }
    }

    /// <summary>
    /// Ignored once the game is over.
    /// </summary>
    public void OpenRePlay(int iReLiveTime)
    {
        if (!mGameOver && null != mReLive)
        {
            mReLive.OpenRePlay(iReLiveTime);
        }
    }

    public void CloseRePlay()
    {
        if (null != mReLive)
        {
            mReLive.CloseRePlay();
        }
        else
        {
            Debug.Log("mReLive is null");
        }
    }

    /// <summary>
    /// Used by CMD_FIGHT_COMMAND to show a quick command over the sender.
    /// </summary>
    public void ShowOrderInfo(enTalkType talkType, int iHandleID)
    {
        mEmojiChatItem.SetDisplay(talkType, iHandleID);
    }

    /// <summary>
    /// Shows free text in the emoji chat item, as for a failed barrage send or an upgrade tip.
    /// </summary>
    public void ShowMacthTips(string strContent)
    {
        mEmojiChatItem.SetDisplay2(strContent);
    }

    public void OnTalkEvent(GameObject obj)
    {
    }
    /// <summary>
    /// Countdown tick. It decrements mRecordTime and shows it while it stays above mRecordTick; at
    /// the limit it cancels itself and sends command 11022. From 10 with tick 0, it shows 9 down to
    /// 1 and sends on the tenth call.
    /// </summary>
    void UpdateAudioTime()
    {
        mRecordTime--;
        if (mRecordTime > mRecordTick)
        {
            mCutTime.text = mRecordTime.ToString();
        }
        else
        {
            CancelInvoke("UpdateAudioTime");
            CSMessage resumeMsg = new CSMessage();
            resumeMsg.iCmd = 11022;
            PBNetworkWrapper.SendData(resumeMsg, false);
        }
    }
    void ProcessAudio()
    {

    }

    /// <summary>
    /// Returns the live barrage history, not a copy.
    /// </summary>
    public List<DanmuMsgItem> GetDanmuMsgItemList()
    {
        return mDanmuCache;
    }

    /// <summary>
    /// Blocks a UUID for later barrages; a repeated block is only logged.
    /// </summary>
    public void AddPingBiCache(string mUUID )
    {
        if (!mPingBiCache.ContainsKey(mUUID))
        {
            mPingBiCache.Add(mUUID,mUUID);
        }
        else
        {
            Debug.Log("AddPingBiCache");
        }
    }
    public void RemovePingBiCache(string mUUID)
    {
        if (mPingBiCache.ContainsKey(mUUID))
        {
            mPingBiCache.Remove(mUUID);
        }
    }

    /// <summary>
    /// The CMD_DANMU_UPDATE branch checks this before keeping or showing a barrage.
    /// </summary>
    public bool HasKeyInPingBiCache(string mUUID)
    {
        return mPingBiCache.ContainsKey(mUUID);
    }

    /// <summary>
    /// At 0 seconds the bullet widget plays its tip arrow. The countdown window opens with the
    /// value on every event.
    /// </summary>
    private void HandleFightCountDown(int iEventID, System.Object args)
    {
        EventArgs_Fight_Countdown doorStatus = (EventArgs_Fight_Countdown)args;
        if (doorStatus.data.iLeftSecond == 0)
        {
            mBullet.PlayTipArrowAnimation();
        }
        LMMonoSignleton<FightCountDownSgl>.GetInstance().Open(doorStatus.data.iLeftSecond);
    }

    /// <summary>
    /// Sends the chosen quick command's type id as a fight command and hides its menu. The server's
    /// CMD_FIGHT_COMMAND reply shows it through ShowOrderInfo.
    /// </summary>
    public void OnFixTalkEvent(GameObject obj, GameObject rootObj)
    {
        if (null != obj)
        {
            UIFixTalkItem uiFixTalkItem = obj.GetComponent<UIFixTalkItem>();
            if (null != uiFixTalkItem)
            {
                GSProto.CSMessage csMsg = new GSProto.CSMessage();
                csMsg.iCmd = (int)GSProto.GAMECMD.CMD_FIGHT_COMMAND;
                csMsg.csFightCommand = new GSProto.CMD_FIGHT_COMMAND_CS();
                csMsg.csFightCommand.iCommandId = (int)uiFixTalkItem.mType;
                PBNetworkWrapper.SendData(csMsg, false);
            }
        }
        if (null != rootObj)
        {
            rootObj.SetActive(false);
        }
    }
    // 统帅战UI开场动画控制
    void CommanderUIStart() 
    {
        HandleBattleCommanderUIEvent(0);
    }

    /// <summary>
    /// Replays the commander HUD slide-in from the start. The defaults let CommanderUIStart call it
    /// directly, and it also serves as the EVENT_BATTLE_COMMANDER_UI_TWEEN handler.
    /// </summary>
    private void HandleBattleCommanderUIEvent(int iEventID = 0, System.Object args = null)
    {
        if (LoginManager.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
        {
            if (null != mCommanderTween)
            {
                mCommanderTween.ResetToBeginning();
                mCommanderTween.PlayForward();
            }
        }
    }
    /// <summary>
    /// Plays the buff's configured sound; an unknown buff or an empty sound is skipped.
    /// </summary>
    private void HandleAddBuffEvent(int iEventID, System.Object args)
    {
        EventArgs_TankAddBuff addBuff = (EventArgs_TankAddBuff)args;
        FenbeNex.BuffItem buffItem = LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(addBuff.iBuffID);
        if (null == buffItem || buffItem.mBuffSound.Equals(string.Empty))
        {
            return;
        }
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(buffItem.mBuffSound);
    }

    /// <summary>
    /// Reformats the players-left label with the shared count.
    /// </summary>
    void HandleAddTankActorEvent(int iEventID, System.Object args)
    {
       if (null != mLabelLeftNum)
        {
            mLabelLeftNum.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_LEFTPLAYERNUM), TankActorManager.iLeftNum);
        }
    }

    /// <summary>
    /// Leaving a team queue also leaves the room: the wait window closes, the quit request is sent,
    /// tanks are cleared and the login scene loads.
    /// </summary>
    private void HandleQuitTeamQueueEvent(int iEventID, System.Object args)
    {
        EventArgs_RoomInfo eventArg = (EventArgs_RoomInfo)args;
        GSProto.CMD_QUIT_TEAMQUEUE_SC sc = eventArg.mQuitTeamQueueSC;
        UIWaitVSSgl.PopHidden();

        GSProto.CSMessage csMsg = new GSProto.CSMessage();
        csMsg.iCmd = ((int)GSProto.GAMECMD.CMD_QUIT_ROOM);
        csMsg.quitRoom = new GSProto.CMD_QUIT_ROOM_CS();
        PBNetworkWrapper.SendData(csMsg, false);

        TankActorManager.Clear();
        UnityEngine.SceneManagement.SceneManager.LoadScene("UILogin");
    }

    /// <summary>
    /// Entering a team queue swaps the result window for the wait window and clears mQueueStatus on
    /// the TankSystem.
    /// </summary>
    private void HandleTeamQueueEvent(int iEventID, System.Object args)
    {
        EventArgs_RoomInfo eventArg = (EventArgs_RoomInfo)args;
        GSProto.CMD_TEAM_QUEUE_SC sc = eventArg.mTeamQueueSC;
        if (null != sc)
        {
            WildBattleResultSgl.PopHidden();
            LMMonoSignleton<UIWaitVSSgl>.GetInstance().Open(sc.iWaitedSecond, (int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule);

            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (null == actor)
            {
                Debug.Log("Actor is Null");
                return;
            }
            TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
            if (null == tankSystem)
            {
                Debug.Log("TankSystem is Null");
                return;
            }
            tankSystem.mQueueStatus = false;
        }
    }

    /// <summary>
    /// Fruit-bonus totals: sums iOverlap of that buff over friendly tanks into the blue count and
    /// over the rest into the red count, then updates both bars against 30. Two friends with
    /// overlaps 2 and 3 give blue 5 of 30.
    /// </summary>
    private void HandlePineConesEvent(int iEventID, System.Object args)
    {
        EventArgs_TankAddBuff addBuff = (EventArgs_TankAddBuff)args;
        if (addBuff.iBuffID == (int)BuffType.enBuffType_FriutBonus)
        {
            int iBlueCount = 0;
            int iRedCount = 0;
            TankActor actor = TankActorManager.GetLocalPlayer();
            List<TankActor> retList = TankActorManager.GetAllTank();
            for (int i = 0; i < retList.Count; i++)
            {
                List<BuffInfo> buffInfolist = retList[i].GetPlayerBuffList();
                if (null != buffInfolist)
                {
                    if (actor.IsFriend(retList[i], retList[i].GetRoomSide()))
                    {
                        for (int j = 0; j < buffInfolist.Count; j++)
                        {
                            if (buffInfolist[j].iBuffID == (int)BuffType.enBuffType_FriutBonus)
                            {
                                iBlueCount += buffInfolist[j].iOverlap;
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < buffInfolist.Count; j++)
                        {
                            if (buffInfolist[j].iBuffID == (int)BuffType.enBuffType_FriutBonus)
                            {
                                iRedCount += buffInfolist[j].iOverlap;
                            }
                        }
                    }
                }
            }
            mLootFruitProgress.SetBlueNums(30, iBlueCount, mNGUICamera, addBuff.mPos);
            mLootFruitProgress.SetRedNums(30, iRedCount, mNGUICamera, addBuff.mPos);
        }
    }

    /// <summary>
    /// Level-up sound and effect on the tank named in the event.
    /// </summary>
    private void HandleBattleLevelChange(int iEventID, System.Object args)
    {
        EventArgs_BattleLevelChangeEvent result = (EventArgs_BattleLevelChangeEvent)args;
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_LV_UP);
        TankActor actor = TankActorManager.GetPlayer(result.iHandleID);
        if (null != actor)
        {
            actor.PlayEffect("Tank_lvup");
        }
    }

    private void HandleBattlePlayerPropertyChange(int iEventID, System.Object args)
    {
        TankActor actor = TankActorManager.GetLocalPlayer();
        if (null != actor)
        {
        }
    }
    /// <summary>
    /// Two events within four seconds schedule two calls; the first ShowAddTank cancels the other
    /// and shows the latest iAddTankID once.
    /// </summary>
    private void HandleAddTankEvent(int iEventID, System.Object args)
    {
        EventArgs_AddTankEvent addTankEvent = (EventArgs_AddTankEvent)args;
        iAddTankID = addTankEvent.mTankID;
        Invoke("ShowAddTank", 4);
    }

    void ShowAddTank()
    {
        CancelInvoke("ShowAddTank");
        LMMonoSignleton<UIGetFreeTankSgl>.GetInstance().Open(iAddTankID);
    }
    /// <summary>
    /// time is the absolute Time.time deadline, not a delay; Update destroys the object on the
    /// first frame past it. Objects sharing a deadline share one list, and a missing dictionary or
    /// a nulled list is recreated.
    /// </summary>
    public void AddDelayDestroyGo(GameObject go,float time)
    {
      if(mDelayDestroyGoList == null)
      {
        mDelayDestroyGoList = new SortedDictionary<float, List<GameObject>>();
      }

      if(!mDelayDestroyGoList.ContainsKey(time) || mDelayDestroyGoList[time] == null)
      {
        mDelayDestroyGoList[time] = new List<GameObject>();
      }

      mDelayDestroyGoList[time].Add(go);
    }


    /// <summary>
    /// Shows again the loading screen that Start hid.
    /// </summary>
    public void ShowLoadingRoot()
    {
        if (null != mUILoadingRoot)
        {
            mUILoadingRoot.SetActive(true);
        }
    }
    private GameObject m_MainCamera;
    /// <summary>
    /// Resolves the main camera lazily. Commander uses the CommanderManager's MainCamera child and
    /// turns off the soldier camera; other rules find CameraMove/MainCamera. The result is cached
    /// and activated, and it is looked up again only once the cached object is null or destroyed.
    /// </summary>
    public GameObject MainCamera 
    {
        get
        {
            if (m_MainCamera == null)
            {
                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
                {
                    Transform commanderMainCamera = LMMonoSignleton<CommanderManager>.GetInstance().transform.Find("MainCamera");
                    
                    if (commanderMainCamera != null)
                    {
                        m_MainCamera = commanderMainCamera.gameObject;
                    }
                    //关闭战士摄像机
                    GameObject mainCameraSoldier = GameObject.Find("CameraMove/MainCamera");
                    if(mainCameraSoldier != null)
                    {
                        mainCameraSoldier.SetActive(false);
                    }
                }
                else
                {
                    m_MainCamera = GameObject.Find("CameraMove/MainCamera");                 
                }
                m_MainCamera.SetActive( true );
            }
            return m_MainCamera;
        }
    }

    /// <summary>
    /// Calls SetActive only when the state actually changes.
    /// </summary>
    public void SetHideIcon(bool bIsShow)
    {
        if (null != mHideIconObj)
        {
            if (mHideIconObj.activeSelf != bIsShow)
            {
                mHideIconObj.SetActive(bIsShow);
            }
        }
    }
}
