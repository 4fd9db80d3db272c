/*
 * Runs one battle unit in the Unity scene: a player tank, a remote player or an NPC such as a
 * tower, sentry or bomb. The unit is driven by server messages. OnRecvPackage, OnReplicateMoveMsg
 * and the bullet handlers (the callbacks OnDestroy unregisters) look up the TankActor named by
 * each message's handle through TankActorManager and apply the change to it, so the actor running
 * a handler is often not the one it changes. Per-unit data lives in mLocalPlayerBase or
 * mOtherPlayer, chosen by mLocalPlayer, so the matching object must be bound before most getters
 * and setters run. Start builds the unit from that data and replays messages the manager queued
 * earlier. Update and FixedUpdate then drive rotation, head-name placement, grass hiding and the
 * fire cool-down.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using GSProto;

public class TankActor : MonoBehaviour, ICollision
{
    /// <summary>
    /// Chooses which data object the shared getters and setters use: true means mLocalPlayerBase,
    /// false means mOtherPlayer. OnRecvPackage sets it to false on every tank it spawns from an
    /// appear message.
    /// </summary>
    public bool mLocalPlayer = true;
    public float mSpeed;
    public Transform mGunTransform;
    public bool mIsSpectator = false;
    public Transform mRotationBody;
    public ParticleSystem mInvincible;
    public OfflineGuide mGuide;
    public Animator mBeHitAnim0;
    public Animator mBeHitAnim1;
    public GameObject[] mNeedHidden;
    public GameObject[] mGlassHidden;
    public GameObject mRed;
    public GameObject mBlue;
    public GameObject mHeadUI;//用于在子弹进来的时候， 显示在头部。默认取当前物体的中心，也可以单独自定义
    private Collider[] mCacheCollider = new Collider[20];
    public int iReliveTmie = 0;
    public int iFortressID;
    public float mLocalPlayerLastUseSkillTime = 0f;
    public GameObject mSuperBulletObj;
    public RapidBlurEffect mRapidBlurEffect;
    public TankSkinGet[] mTankSkins;
    public AttackGun mAttackGun;
    public AnimationType mAnimationType;
    /// <summary>
    /// Tint of the first mNeedHidden skinned mesh, read in Start. The grass code darkens that mesh
    /// to grey and restores this value when the unit leaves grass.
    /// </summary>
    private Color mNormalMaterialColor = new Color();

    /// <summary>
    /// Per-renderer material of mSuperBulletObj, taken in Awake. SetSuperSkillState does nothing
    /// while this is null.
    /// </summary>
    private Material mSuperSkillMaterial;
    private float mRadius;

    /// <summary>
    /// Current and maximum HP, mirrored from server attributes. Update, CommanderBloodInfoCheck and
    /// the cure handler compare the two to decide whether the unit is at full health.
    /// </summary>
    private int mHp = 0;
    private int mMaxHp = 0;
    private int mLevel = 0;
    private int mTankLevel = 0;
    private int mExp = 0;

    private float mAttackRange;
    /// <summary>
    /// Holds 0 or 1, taken from the player data's invisibility flag. Start shows a remote unit's
    /// head name only at 0, and Death forces it to 1.
    /// </summary>
    private int mInVisible;

    private string mCountry;
    private string mRegion;
    /// <summary>
    /// Ammo counters for the bullet UI. Both change only through SetBulletCount, and only for the
    /// local player.
    /// </summary>
    private int mMaxBulletCount = 8;
    private int mCurBulletCount = 8;

    /// <summary>
    /// Server handle of this unit, the key TankActorManager.GetPlayer looks up. SetLocalPlayerData
    /// or SetAppearData sets it.
    /// </summary>
    private int mEntityHandle = 0;

    private PlayerBase mLocalPlayerBase = null;
    private PlayerAppear mOtherPlayer;

    private Transform mCacheTransform;
    private InputManager mInputManager;
    private BulletMove mBulletMove;
    private Vector3 mCameraOffset;
    private GameObject mHeadName;
    private UIName mUIName;
    private float mAngle;
    /// <summary>
    /// Latest AttData per prop ID. ChangeAttDataList appends an ID the first time it arrives and
    /// replaces that entry afterwards, and Start clears the list before seeding it, so these paths
    /// keep one entry per ID.
    /// </summary>
    private List<AttData> mAttDataList = new List<AttData>();
    private Entity mTankEntity;
    private float mDamage;

    private bool mAddMirror;

    private CustomCharacterController mCustomCharacterController = null;
    private int mTankID;
    private string mGuideTargetName = "Target";
    private GameObject mGuideTargetObj;
    private int mNPCType = 0;

    /// <summary>
    /// Muzzle anchors for shoot effects. Start fills them lazily with up to two child objects that
    /// have a fixed name, and PlayShootEffect spawns one effect at each.
    /// </summary>
    private GameObject[] mShootObjs;

    private GameObject mBgObj;
    private GameObject mBgJingxiangObj;
    private TankActor mLocalPlayerActor;
    private GameObject mPlayerSoccer;

    /// <summary>
    /// Target rotations. Update eases the body toward q and sets the gun to qGun every frame, so
    /// the rotation setters only change these targets.
    /// </summary>
    public Quaternion q;
    public Quaternion qGun;
    private GSProto.enBigSkillState mSuperSkillState;
    /// <summary>
    /// Fire cool-down bookkeeping. StartFireCD copies mFrameCD into mFixCDTime, and FixedUpdate
    /// counts mStartCDFrame up to that value.
    /// </summary>
    private int mStartCDFrame;
    private int mFixCDTime;
    private bool mStartCD;
    private const int iLen = 2;

    private bool cameraMirror = false;
    public bool CameraMirror
    {
        set
        {
            cameraMirror = value;
        }
        get
        {
            return cameraMirror;
        }
    }
    private bool _bNpcCanMoveInClient = false;
    private GameObject mPlayerMoveDirHint = null;
    /// <summary>
    /// Multiplier for the move-direction hint's distance from the tank: an input length of 1 places
    /// the hint 1.11 units out.
    /// </summary>
    private float MaxMovementInputLength = 1.11f;

    /// <summary>
    /// NPC type taken from the tank table by SetTankID and compared with TankActorManager.enNPCType
    /// values.
    /// </summary>
    public int NPCType
    {
        set
        {
            mNPCType = value;
        }
        get
        {
            return mNPCType;
        }
    }

    public GameObject mAttackRangeObj;//本机玩家的攻击范围
    public float AttackRange
    {
        get
        {
            return mAttackRange;
        }
        set
        {
            mAttackRange = value;
        }
    }

    public bool mHide = false;//本机玩家是否隐身, 仅在草丛中有效

    public int mGrassArea;
    public int InVisible
    {
        get
        {
            return mInVisible;
        }
        set
        {
            mInVisible = value;
        }
    }

    /// <summary>
    /// Stays true for 1 s after a normal attack or 0.5 s after a skill. While it is set, Update
    /// turns a human-type body with the gun, and UpdateGlass makes an enemy reveal the grass it
    /// stands in.
    /// </summary>
    public bool mAttackStatus = false;


    /// <summary>
    /// SetHP sets this when HP drops, and HitFinish clears it one second later. While it is set, an
    /// enemy in grass reveals that grass.
    /// </summary>
    public bool mIsHitStatus = false;

    /// <summary>
    /// Cool-down length in FixedUpdate steps. SetAttackCD recomputes it from the tank table and
    /// falls back to 13.
    /// </summary>
    private int mFrameCD = 13;
    private bool mCanFire = true;

    private int mAssistant = 0;
    public int Assistant
    {
        get
        {
            return mAssistant;
        }
        set
        {
            mAssistant = value;
        }
    }

    private int mBulletID = 0;
    public int BulletID
    {
        get
        {
            return mBulletID;
        }
        set
        {
            mBulletID = value;
        }
    }

    /// <summary>
    /// 皮肤ID
    /// </summary>
    private int mSkinID = 0;
    /// <summary>
    /// 皮肤ID
    /// </summary>
    public int SkinID
    {
        get
        {
            return mSkinID;
        }
        set
        {
            mSkinID = value;
        }
    }

    /// <summary>
    /// 是否是npc
    /// </summary>
    private bool mNPC = false;
    /// <summary>
    /// 是否是npc
    /// </summary>
    public bool NPC
    {
        get
        {
            return mNPC;
        }
        set
        {
            mNPC = value;
        }
    }

    /// <summary>
    /// NPC是由谁创建出来的
    /// </summary>
    private int mNPCMasterHandle;
    /// <summary>
    /// NPC是由谁创建出来的
    /// </summary>
    public int NPCMasterHandle
    {
        get
        {
            return mNPCMasterHandle;
        }
        set
        {
            mNPCMasterHandle = value;
        }
    }


    /// <summary>
    /// Side GetRoomSide returns for NPCs. It stays AllEnemy until an enClientAtt_Side attribute
    /// arrives through ChangNPCSide.
    /// </summary>
    private RoomSide mNPCSide = RoomSide.enRoomSide_AllEnemy;
    public RoomSide NPCSide
    {
        get
        {
            return mNPCSide;
        }
        set
        {
            mNPCSide = value;
        }
    }

    public bool NPCCanMoveInClient
    {
        get
        {
            return _bNpcCanMoveInClient;
        }
        set
        {
            _bNpcCanMoveInClient = value;
        }
    }

    public GSProto.enBigSkillState SuperSkillState
    {
        get
        {
            return mSuperSkillState;
        }
        set
        {
            mSuperSkillState = value;
        }
    }

    private Camera _mCamera;
    private GameObject mAudioListener;
    /// <summary>
    /// Resolved lazily from UIBattle's main camera on the first read that finds one. It stays null
    /// while that camera is missing, which is why callers fall back to the "DeathCamera" object.
    /// </summary>
    public Camera mCamera
    {
        get
        {
            if (_mCamera == null && UIBattle.GetInstance().MainCamera != null)
            {
                _mCamera = UIBattle.GetInstance().MainCamera.GetComponent<Camera>();
            }
            return _mCamera;
        }
        set
        {
            _mCamera = value;
        }
    }


    public static float CAMERA_ANGLE = 0.785398163f;
    public static float CAMERA_SIZE = 12.4f;//游戏中摄像机大小
    public TankFractureScript mTankFracture;
    public bool mIsHiddenState = false;

    /// <summary>
    /// Cancels pending Invoke timers (hit, blur, attack status, camera move) and removes every
    /// network callback, so the static event sources stop calling into this destroyed object. Then
    /// it drops references.
    /// </summary>
    void OnDestroy()
    {
        CancelInvoke();
        PBNetworkWrapper.RemoveRecvEvent("localActor_OnRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnRecvPackage;
        PBNetworkWrapper.mReplicateEvent -= OnReplicateMoveMsg;
        PBNetworkWrapper.mBulletAppearEvent -= OnBulletAppear;
        PBNetworkWrapper.mBulletDisappearEvent -= OnBulletDisApp;
        PBNetworkWrapper.mBulletMoveEvent -= OnBulletMove;

        mGunTransform = null;
        mCamera = null;
        mRotationBody = null;
        mHeadName = null;
        mInvincible = null;
        mCustomCharacterController = null;
        mGuide = null;
        mBeHitAnim0 = null;
        mBeHitAnim1 = null;
        mHeadUI = null;
        if (mShootObjs != null)
        {
            for (int i = 0; i < mShootObjs.Length; i++)
            {
                mShootObjs[i] = null;
            }
        }
        mShootObjs = null;
        mBgObj = null;
        mBgJingxiangObj = null;
        mSuperBulletObj = null;
        // Treats the inspector arrays as assigned. Only mShootObjs, which Start builds lazily, is
        // null-checked.
        for (int i = 0; i < mNeedHidden.Length; i++)
        {
            mNeedHidden[i] = null;
        }
        mNeedHidden = null;

        for (int i = 0; i < mGlassHidden.Length; i++)
        {
            mGlassHidden[i] = null;
        }
        mGlassHidden = null;

        mRed = null;
        mBlue = null;
        mRapidBlurEffect = null;
        for (int i = 0; i < mCacheCollider.Length; i++)
        {
            mCacheCollider[i] = null;
        }
        mCacheCollider = null;
        mLocalPlayerBase = null;
        mOtherPlayer = null;
        mCacheTransform = null;
        mInputManager = null;
        mBulletMove = null;
        mUIName = null;
        mTankEntity = null;
        for (int i = 0; i < mAttDataList.Count; i++)
        {
            mAttDataList[i] = null;
        }
        mAttDataList = null;
        mGuideTargetObj = null;
        mLocalPlayerActor = null;
        mPlayerSoccer = null;
        for (int i = 0; i < mTankSkins.Length; i++)
        {
            mTankSkins[i] = null;
        }
        mTankSkins = null;
        mAudioListener = null;
        mTankFracture = null;
    }

    /// <summary>
    /// Radar visibility by tank-table NPC type: BASE units are hidden, TECH units and every other
    /// type are shown. A tank ID missing from the table also yields false.
    /// </summary>
    public bool CanSeeInRadar()
    {
        bool bIsCan = false;
        FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mTankID);
        if (tankItem != null)
        {
            switch (tankItem.mNPCType)
            {
                case (int)TankActorManager.enNPCType.TECH:
                    bIsCan = true;
                    break;
                
                case (int)TankActorManager.enNPCType.BASE:
                    bIsCan = false;
                    break;

                default:
                    bIsCan = true;
                    break;
            }
        }
        return bIsCan;
    }

    /// <summary>
    /// True only for the BASE NPC type. An unknown tank ID logs an error and counts as not a tower.
    /// </summary>
    public bool IsTower()
    {
        FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mTankID);
        if (tankItem != null)
        {
            return tankItem.mNPCType == (int)TankActorManager.enNPCType.BASE;
        }
        else
        {
            Debug.LogError("IsTower error!!!!");
            return false;
        }
    }

    /// <summary>
    /// Decides whether actor is on this actor's team. Here this is normally the local player, and
    /// roomSide is the other actor's side (callers pass actor.GetRoomSide()). The answer depends on
    /// actor's tank-table NPC type and the current fight rule. Every path that matches nothing ends
    /// in false, and so does a tank ID missing from the table.
    /// </summary>
    public bool IsFriend(TankActor actor, RoomSide roomSide)
    {
        FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(actor.mTankID);
        if (tankItem != null)
        {
            if (tankItem.mNPCType == (int)TankActorManager.enNPCType.TECH)
            {
                // A TECH NPC always counts as friendly to the player whose handle created it.
                // Apart from that it is friendly only under the team rules listed below and only
                // on the same side, so in free-for-all another player's TECH unit is hostile.
                int iMasterHandle = actor.mNPCMasterHandle;
                if (iMasterHandle == GetHandle())
                {
                    return true;
                }
                else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
                {
                    if (roomSide == GetRoomSide())
                    {
                        return true;
                    }
                }
            }
            else if (tankItem.mNPCType == (int)TankActorManager.enNPCType.BASE)
            {
                // Bases, MINNIE and ABOMB units compare sides under every rule.
                if (roomSide == GetRoomSide())
                {
                    return true;
                }
            }
            else if (tankItem.mNPCType == (int)TankActorManager.enNPCType.MAIN_PLAYER)
            {
                // Under these free-for-all rules (rule value 0 among them) only the very same
                // entity handle is friendly, whatever roomSide says. For example, two tanks that
                // both report side 1 in Survive are still enemies.
                if ((int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule == 0
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne //一战到底是自己和自己是一个组的
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
                {
                    if (actor.mEntityHandle == mEntityHandle)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (roomSide == GetRoomSide())
                    {
                        return true;
                    }
                }
            }
            else if (tankItem.mNPCType == (int)TankActorManager.enNPCType.MINNIE)
            {
                if (roomSide == GetRoomSide())
                {
                    return true;
                }
            }
            else if (tankItem.mNPCType == (int)TankActorManager.enNPCType.ABOMB)
            {
                if (roomSide == GetRoomSide())
                {
                    return true;
                }
            }
            else if (tankItem.mNPCType == (int)TankActorManager.enNPCType.TANK
                || tankItem.mNPCType == (int)TankActorManager.enNPCType.SENTRY)
            {
                // TANK and SENTRY units follow the same rule as MAIN_PLAYER: under free-for-all
                // only the same handle counts, otherwise sides are compared.
                if ((int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule == 0
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne //一战到底是自己和自己是一个组的
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
                {
                    if (actor.mEntityHandle == mEntityHandle)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (roomSide == GetRoomSide())
                    {
                        return true;
                    }
                }
            }
        }
        else
        {
            Debug.LogError("IsFriend error!!!");
        }
        return false;
    }

    /// <summary>
    /// Slides the "CameraMove" child toward the world point vPos. The tween starts at local zero
    /// and ends at vPos expressed in the child's local space. CameraMoveFinish, scheduled 2.5 s
    /// later, snaps the child back to zero.
    /// </summary>
    public void PlayCameraMove(Vector3 vPos)
    {
        Transform tranCameraMove = transform.Find("CameraMove");
        if (tranCameraMove != null)
        {
            TweenPosition tweenPosition = NGUITools.AddMissingComponent<TweenPosition>(tranCameraMove.gameObject);
            if (tweenPosition != null)
            {
                tweenPosition.enabled = true;
                tweenPosition.from = new Vector3(0, 0, 0);
                // Moving the child to vPos is what converts vPos into local coordinates for the
                // tween target read on the next line. ResetToBeginning then returns the child to
                // the tween's start.
                tranCameraMove.position = vPos;
                tweenPosition.to = tranCameraMove.localPosition;
                tweenPosition.ResetToBeginning();
                tweenPosition.PlayForward();
            }
            // Scheduled by name, so the reset runs even if the tween is interrupted.
            base.Invoke("CameraMoveFinish", 2.5f);
        }
    }

    /// <summary>
    /// Invoked from PlayCameraMove. It puts the child back at local zero wherever the tween left
    /// it, and does nothing if the child is gone.
    /// </summary>
    public void CameraMoveFinish()
    {
        Transform tranCameraMove = transform.Find("CameraMove");
        if (tranCameraMove != null)
        {
            tranCameraMove.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Takes a named effect from TankActorManager's pool, parents it at this tank's origin,
    /// activates it and plays its particle system if it has one. A null or empty name does nothing.
    /// </summary>
    public void PlayEffect(string strEffect)
    {
        if (strEffect != null && strEffect.Length > 0)
        {
            GameObject goEffect = TankActorManager.AllocObj(strEffect);
            if (goEffect != null)
            {
                goEffect.transform.parent = transform;
                goEffect.transform.localPosition = Vector3.zero;
                goEffect.SetActive(true);
                ParticleSystem particleSystem = goEffect.GetComponent<ParticleSystem>();
                if (particleSystem != null)
                {
                    particleSystem.Play();
                }
            }
        }
    }

    public void SetNPCSpecialState(bool bDeath)
    {
        if (bDeath)
        {
        }
        else
        {
            RoomSide roomSide = mNPCSide;

            if (roomSide != RoomSide.enRoomSide_AllEnemy)
            {
                TankActor localPlayer = TankActorManager.GetLocalPlayer();
                if (localPlayer != null)
                {
                    RoomSide localPlayerRoomSid = localPlayer.GetRoomSide();
                    if (roomSide == localPlayerRoomSid)
                    {
                        roomSide = RoomSide.enRoomSide_Blue;
                    }
                    else
                    {
                        roomSide = RoomSide.enRoomSide_Red;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 根据队伍转换为自己和敌人
    /// </summary>
    /// <param name="roomSide"></param>
    public void ChangNPCSide(RoomSide roomSide)
    {
        // An unchanged side returns at once, so repeated enClientAtt_Side updates have no effect.
        if (roomSide == mNPCSide)
        {
            return;
        }

        // This stored value is what GetRoomSide returns for an NPC.
        mNPCSide = roomSide;

        if (roomSide != RoomSide.enRoomSide_AllEnemy)
        {
            TankActor localPlayer = TankActorManager.GetLocalPlayer();
            if (localPlayer != null)
            {
                RoomSide localPlayerRoomSid = localPlayer.GetRoomSide();
                if (roomSide == localPlayerRoomSid)
                {
                    roomSide = RoomSide.enRoomSide_Blue;
                }
                else
                {
                    roomSide = RoomSide.enRoomSide_Red;
                }
            }
        }

        
    }

    /// <summary>
    /// Resolves the character controller lazily, as GetCustomCharacterController does, and passes
    /// the lock-arrow flag on. With no controller the call does nothing.
    /// </summary>
    public void SetLockArrow(bool bShowLock)
    {
        if (mCustomCharacterController == null)
        {
            mCustomCharacterController = GetComponent<CustomCharacterController>();
        }
        if (mCustomCharacterController != null)
        {
            mCustomCharacterController.ShowLockArrow(bShowLock);
        }
    }

    public string GetCountry()
    {
        return mCountry;
    }

    public void SetCountry(string strCountry)
    {
        mCountry = strCountry;
    }

    public string GetRegion()
    {
        return mRegion;
    }

    public void SetRegion(string strRegion)
    {
        mRegion = strRegion;
    }

    /// <summary>
    /// Caches the component on the first lookup that finds it; later calls reuse it.
    /// </summary>
    public CustomCharacterController GetCustomCharacterController()
    {
        if (mCustomCharacterController == null)
        {
            mCustomCharacterController = GetComponent<CustomCharacterController>();
        }

        return mCustomCharacterController;
    }

    /// <summary>
    /// Finds the buff whose ID equals the global KEY_TEAM_NUTS value. With no match it returns a
    /// fresh default BuffInfo, never null. It expects GetPlayerBuffList to return a list and the
    /// global value to parse as an int; the value is parsed again for every entry.
    /// </summary>
    public BuffInfo GetResultShowBuff()
    {
        String strKindID = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_TEAM_NUTS);
        BuffInfo buffInfo = new BuffInfo();
        List<BuffInfo> buffList = GetPlayerBuffList();
        for (int iIndex = 0; iIndex < buffList.Count; iIndex++)
        {
            if (buffList[iIndex].iBuffID == int.Parse(strKindID))
            {
                buffInfo = buffList[iIndex];
                break;
            }
        }
        return buffInfo;
    }

    /// <summary>
    /// Sets up the local player's camera. Mirroring is on only under team rules when this player is
    /// on the blue side. Commander returns after recording that flag and leaves the camera
    /// untouched. Under every other rule, two PlayerPrefs settings pick the camera's local offset,
    /// yaw, projection and orthographic size: SwitchScreen chooses the rotated layout and _3DView
    /// chooses perspective.
    /// </summary>
    public void AddMirror()
    {
        if (!mLocalPlayer) return;

        cameraMirror = (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
                    && GetRoomSide() == RoomSide.enRoomSide_Blue;
        mAddMirror = cameraMirror;

        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
        {
            return;
        }

        // 应用横竖屏，视角设置
        bool screen = PlayerPrefs.GetInt(LocalConstKey.SwitchScreen, 0) > 0;
        bool view = PlayerPrefs.GetInt(LocalConstKey._3DView, 1) > 0;

        // With SwitchScreen at 0 the camera sits at local (0, 60, -60) with yaw 0 and size 12.4.
        // Mirroring moves it to z = +60 with yaw 180.
        var position = new Vector3(0, 60, -60);
        float start = 0;
        float size = CAMERA_SIZE;

        // With SwitchScreen on, the camera yaws -90 and the size is scaled by height/width. For
        // example, 1080/1920 = 0.5625 gives 12.4 × 0.5625 ≈ 6.98.
        if (screen)
        {
            if (view)
            {
                position = new Vector3(3.88f, 14.2f, 0);
            }
            else
            {
                position = new Vector3(5.15f, 20, 0);
            }

            start = -90;

            float wh = (float)Screen.height / (float)Screen.width;
            size *= wh;
        }

        // Mirroring adds 180° to the yaw and negates the offset axis: x in the rotated layout, z
        // otherwise. The camera then looks at the tank from the opposite side.
        if (cameraMirror)
        {
            start += 180;

            if (screen)
            {
                position.x = -position.x;
            }
            else
            {
                position.z = -position.z;
            }
        }

        // _3DView = 1, the default, means perspective with a 50° field of view; 0 switches to
        // orthographic using size. Both values are always written.
        mCamera.orthographic = !view;
        mCamera.transform.localPosition = position;
        mCamera.transform.localRotation = Quaternion.Euler(75.38f, start, 0);
        mCamera.fieldOfView = 50;
        mCamera.orthographicSize = size;
    }

    /// <summary>
    /// Shows the mirrored floor "diban_jingxiang" instead of "diban" when bisAddMirror is true, and
    /// the reverse otherwise; both objects must be found or neither is touched. In Soccer it also
    /// swaps the two goal objects between z = 0 and z = 40.
    /// </summary>
    public void SetMirrorBg(bool bisAddMirror)
    {
        mBgObj = GameObject.Find("diban");
        mBgJingxiangObj = GameObject.Find("diban_jingxiang");
        if (mBgObj != null && mBgJingxiangObj != null)
        {
            if (bisAddMirror)
            {
                mBgObj.SetActive(false);
                mBgJingxiangObj.SetActive(true);
            }
            else
            {
                mBgObj.SetActive(true);
                mBgJingxiangObj.SetActive(false);
            }
        }


        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer)
        {
            GameObject goQiuMenBlue = GameObject.Find("qiumenBlue");
            GameObject goQiuMenRed = GameObject.Find("qiumenRed");
            if (goQiuMenBlue != null && goQiuMenRed != null)
            {
                if (bisAddMirror)
                {
                    goQiuMenBlue.transform.localPosition = new Vector3(9, 0.4f, 40);
                    goQiuMenRed.transform.localPosition = new Vector3(9, 0.4f, 0f);
                }
                else
                {
                    goQiuMenBlue.transform.localPosition = new Vector3(9, 0.4f, 0f);
                    goQiuMenRed.transform.localPosition = new Vector3(9, 0.4f, 40f);
                }
            }
        }
    }

    public void SetSide(RoomSide rule, bool bLocal = false)
    {
   
    }

    /// <summary>
    /// Stores the live state on the data object mLocalPlayer selects. For the local player, Update
    /// passes it to UIBattle.SetLiveTime every frame.
    /// </summary>
    public void SetLiveFlag(int iLiveFlag)
    {
        if (mLocalPlayer)
        {
            mLocalPlayerBase.iLiveState = iLiveFlag;
        }
        else
        {
            mOtherPlayer.iLiveState = iLiveFlag;
        }
    }

    /// <summary>
    /// Applies a batch of server attribute changes in list order. Each entry first replaces the
    /// stored entry with the same prop ID or is appended. Then it triggers its side effect. Anger,
    /// max HP and damage raise UI events for the local player, and the three HP kinds go through
    /// SetHP. Assist count, level, invisibility, side, exp and attack range update fields and
    /// whatever depends on them. A null batch is ignored.
    /// </summary>
    public void ChangeAttDataList(List<GSProto.AttData> szAttDataList)
    {
        if (szAttDataList != null)
        {
            for (int iIndex = 0; iIndex < szAttDataList.Count; iIndex++)
            {
                // GetAttData serves only as an existence test here; ResetAttData repeats the
                // search to replace the entry.
                enClientAtt enClientAtt = (GSProto.enClientAtt)(szAttDataList[iIndex].iPropID);
                AttData attData = GetAttData(enClientAtt);
                if (attData != null)
                {
                    ResetAttData(szAttDataList[iIndex]);
                }
                else
                {
                    mAttDataList.Add(szAttDataList[iIndex]);
                }

                if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_Angr)
                {
                    if (mLocalPlayer)
                    {
                        EventArgs_AngerValue_Change args = new EventArgs_AngerValue_Change();
                        args.mAngryValue = szAttDataList[iIndex].iIntValue;
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_SONGSHU_ANGERVALUE_CHANGE, args);
                    }
                }

                // Max HP is stored directly rather than through SetMaxHP. When a batch lists max
                // HP before HP, SetHP's sentry event already sees the new maximum.
                if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_MaxHp)
                {
                    mMaxHp = szAttDataList[iIndex].iIntValue;
                    if (mLocalPlayer)
                    {
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BATTLEFIGHT_PLAYERPROPERTY_CHANGE, null);
                    }
                }

                // Each HP kind reaches SetHP together with its kind, which is passed on to the HP
                // UI. For example, 100 → 70 sent as HP_Damage_Crit also marks the unit hit for one
                // second.
                if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_HP_Damage_Crit)
                {
                    SetHP(szAttDataList[iIndex].iIntValue, GSProto.enClientAtt.enClientAtt_HP_Damage_Crit);
                }
                else if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_HP)
                {
                    SetHP(szAttDataList[iIndex].iIntValue, GSProto.enClientAtt.enClientAtt_HP);
                }
                else if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_HP_Damage_Self)
                {
                    SetHP(szAttDataList[iIndex].iIntValue, GSProto.enClientAtt.enClientAtt_HP_Damage_Self);
                }
                else if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_Assistant)
                {
                    Assistant = szAttDataList[iIndex].iIntValue;
                }
                else if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_Level)
                {
               

                    SetLevel(szAttDataList[iIndex].iIntValue);
                }
                else if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_Invisible)
                {
                    mInVisible = szAttDataList[iIndex].iIntValue;
                }
                else if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_Side)
                {
                    // The raw int is cast to RoomSide; ChangNPCSide ignores a side that has not
                    // changed.
                    ChangNPCSide((RoomSide)szAttDataList[iIndex].iIntValue);
                }
                else if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_Exp)
                {
                    // Exp is written both to mExp and to the player data. SetRank reads mExp for
                    // the local player and iCurExp for others, so each path sees the new value.
                    mExp = szAttDataList[iIndex].iIntValue;
                    if (mLocalPlayer)
                    {
                        mLocalPlayerBase.iCurExp = szAttDataList[iIndex].iIntValue;
                    }
                    else
                    {
                        mOtherPlayer.iCurExp = szAttDataList[iIndex].iIntValue;
                    }
                }
                else if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_BulletMaxDis)
                {
                    // Attack range arrives as a float. The controller is then told to refresh its
                    // range using this tank's ID.
                    mAttackRange = szAttDataList[iIndex].floatValue;
                    CustomCharacterController customCharacterController = GetCustomCharacterController();
                    if (customCharacterController != null)
                    {
                        customCharacterController.SetAttackRange(mTankID);
                    }
                }
                else if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_BulletDamage)
                {
                    mDamage = szAttDataList[iIndex].iIntValue;
                    if (mLocalPlayer)
                    {
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BATTLEFIGHT_PLAYERPROPERTY_CHANGE, null);
                    }
                }
                else if (szAttDataList[iIndex].iPropID == (uint)GSProto.enClientAtt.enClientAtt_Angr)
                {

                }
            }
        }
    }

    /// <summary>
    /// Replaces only the first stored entry with the same prop ID; if there is none, nothing is
    /// added.
    /// </summary>
    public void ResetAttData(GSProto.AttData attData)
    {
        for (int iIndex = 0; iIndex < mAttDataList.Count; iIndex++)
        {
            if (attData.iPropID == mAttDataList[iIndex].iPropID)
            {
                mAttDataList[iIndex] = attData;
                break;
            }
        }
    }

    /// <summary>
    /// Linear search by prop ID. Returns null when the attribute has never been received.
    /// </summary>
    public AttData GetAttData(GSProto.enClientAtt propID)
    {
        AttData attData = null;
        for (int iIndex = 0; iIndex < mAttDataList.Count; iIndex++)
        {
            if ((int)propID == mAttDataList[iIndex].iPropID)
            {
                attData = mAttDataList[iIndex];
                break;
            }
        }

        return attData;
    }

    /// <summary>
    /// Creates the EntityManager tank entity from the tank ID of whichever data object applies.
    /// DoSkillEffect later passes this entity to SkillFactory as a Tank.
    /// </summary>
    public void CreateEntity()
    {
        EntityCreateCtx ctx = new EntityCreateCtx();
        if (mLocalPlayer)
        {
            ctx.mTankID = mLocalPlayerBase.iTankID;
        }
        else
        {
            ctx.mTankID = mOtherPlayer.iTankID;
        }
        mTankEntity = LMMonoSignleton<EntityManager>.GetInstance().CreateTank(ctx, false);
    }

    /// <summary>
    /// Skill cool-downs are tracked, in SkillFactory and on the battle UI, only for the local
    /// player.
    /// </summary>
    public void StartDefaultSKillCD( int iCDTime)
    {
        if (mLocalPlayer)
        {
            LMMonoSignleton<SkillFactory>.GetInstance().SetSkillCD(iCDTime);
            UIBattle.GetInstance().StartCD(iCDTime);
        }
    }

    public int GetHandle()
    {
        return mEntityHandle;
    }
    

    public PlayerBase GetLocalPlayerBase()
    {
        return mLocalPlayerBase;
    }

    public PlayerAppear GetOtherPlayerBase()
    {
        return mOtherPlayer;
    }

    /// <summary>
    /// Returns the list owned by the player data object itself, so callers that add or remove
    /// entries change that data. Returns null when the data object is unset.
    /// </summary>
    public List<BuffInfo> GetPlayerBuffList()
    {
        if (mLocalPlayer)
        {
            if (mLocalPlayerBase != null)
            {
                return mLocalPlayerBase.szBuffList;
            }
        }
        else
        {
            if (mOtherPlayer != null)
            {
                return mOtherPlayer.szBuffList;
            }
        }

        return null;
    }

    /// <summary>
    /// 获取有icon显示的buff
    /// </summary>
    /// <returns></returns>
    public List<BuffInfo> GetPlayerShowBuffList()
    {
        // Builds a new list on every call, keeping only buffs whose table entry has a non-empty
        // mini icon; buffs missing from the table are dropped.
        List<BuffInfo> buffShowInfoList = new List<BuffInfo>();

        if (mLocalPlayer)
        {
            if (mLocalPlayerBase != null)
            {
                for (int iIndex = 0; iIndex < mLocalPlayerBase.szBuffList.Count; iIndex++)
                {
                    FenbeNex.BuffItem buffItem = LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(mLocalPlayerBase.szBuffList[iIndex].iBuffID);
                    if (buffItem != null && buffItem.mMiniIcon != string.Empty)
                    {
                        buffShowInfoList.Add(mLocalPlayerBase.szBuffList[iIndex]);
                    }
                }
            }
        }
        else
        {
            if (mOtherPlayer != null)
            {
                for (int iIndex = 0; iIndex < mOtherPlayer.szBuffList.Count; iIndex++)
                {
                    FenbeNex.BuffItem buffItem = LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(mOtherPlayer.szBuffList[iIndex].iBuffID);
                    if (buffItem != null && buffItem.mMiniIcon != string.Empty)
                    {
                        buffShowInfoList.Add(mOtherPlayer.szBuffList[iIndex]);
                    }
                }
            }
        }

        return buffShowInfoList;
    }

    /// <summary>
    /// Appends only when no buff with the same ID is already present, so a repeated add keeps the
    /// first BuffInfo. Replacing it is AddUpdateToBuffList's job.
    /// </summary>
    public void AddBuffToBuffList(BuffInfo buffInfo)
    {
        if (mLocalPlayer)
        {
            if (mLocalPlayerBase != null)
            {                
                List<BuffInfo> buffInfoList = mLocalPlayerBase.szBuffList;
                if (buffInfoList != null)
                {
                    bool bIsContained = false;
                    for (int iIndex = 0; iIndex < buffInfoList.Count; iIndex++)
                    {
                        if (buffInfoList[iIndex].iBuffID == buffInfo.iBuffID)
                        {
                            bIsContained = true;
                            break;
                        }
                    }

                    if (!bIsContained)
                    {
                        mLocalPlayerBase.szBuffList.Add(buffInfo);
                    }
                }
            }
        }
        else
        {
            if (mOtherPlayer != null)
            {
                List<BuffInfo> buffInfoList = mOtherPlayer.szBuffList;
                if (buffInfoList != null)
                {
                    bool bIsContained = false;
                    for (int iIndex = 0; iIndex < buffInfoList.Count; iIndex++)
                    {
                        if (buffInfoList[iIndex].iBuffID == buffInfo.iBuffID)
                        {
                            bIsContained = true;
                            break;
                        }
                    }

                    if (!bIsContained)
                    {
                        mOtherPlayer.szBuffList.Add(buffInfo);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Replaces the matching entry in place. An update for a buff not in the list is dropped, not
    /// inserted.
    /// </summary>
    public void AddUpdateToBuffList(BuffInfo buffInfo)
    {
        if (mLocalPlayer)
        {
            if (mLocalPlayerBase != null)
            {
                List<BuffInfo> buffInfoList = mLocalPlayerBase.szBuffList;
                if (buffInfoList != null)
                {                    
                    for (int iIndex = 0; iIndex < buffInfoList.Count; iIndex++)
                    {
                        if (buffInfoList[iIndex].iBuffID == buffInfo.iBuffID)
                        {
                            buffInfoList[iIndex] = buffInfo;
                            break;
                        }
                    }
                }
            }
        }
        else
        {
            if (mOtherPlayer != null)
            {
                List<BuffInfo> buffInfoList = mOtherPlayer.szBuffList;
                if (buffInfoList != null)
                {                   
                    for (int iIndex = 0; iIndex < buffInfoList.Count; iIndex++)
                    {
                        if (buffInfoList[iIndex].iBuffID == buffInfo.iBuffID)
                        {
                            buffInfoList[iIndex] = buffInfo;
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Removes the first entry with the given ID. An absent ID leaves the list unchanged.
    /// </summary>
    public void RemoveBuffFromBuffList(int iBuffID)
    {
        if (mLocalPlayer)
        {
            if (mLocalPlayerBase != null)
            {
                List<BuffInfo> buffInfoList = mLocalPlayerBase.szBuffList;
                if (buffInfoList != null)
                {
                    int iIndex = -1;
                    for (int i = 0; i < buffInfoList.Count; i++)
                    {
                        if (buffInfoList[i].iBuffID == iBuffID)
                        {
                            iIndex = i;
                            break;
                        }
                    }
                    if (iIndex >= 0 && iIndex < mLocalPlayerBase.szBuffList.Count)
                    {
                        mLocalPlayerBase.szBuffList.RemoveAt(iIndex);
                    }
                }
            }
        }
        else
        {
            if (mOtherPlayer != null)
            {
                List<BuffInfo> buffInfoList = mOtherPlayer.szBuffList;
                if (buffInfoList != null)
                {
                    int iIndex = -1;
                    for (int i = 0; i < buffInfoList.Count; i++)
                    {
                        if (buffInfoList[i].iBuffID == iBuffID)
                        {
                            iIndex = i;
                            break;
                        }
                    }
                    if (iIndex >= 0 && iIndex < mOtherPlayer.szBuffList.Count)
                    {
                        mOtherPlayer.szBuffList.RemoveAt(iIndex);
                    }
                }
            }
        }
    }

    public void SetBuffSpecialState(int iBuffID, bool bIsAdd)
    {
        FenbeNex.BuffItem buffItem = LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(iBuffID);
        if (buffItem != null && buffItem.mSpecialState != string.Empty)
        {
            string[] strEffects = buffItem.mSpecialState.Split(new char[] { '#' });
            for (int iIndex = 0; iIndex < strEffects.Length;)
            {
                switch (int.Parse(strEffects[iIndex++]))
                {
                    case 1:
                        break;

                    case 2:
                        {
                          
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Binds the local player's data, handle, level and tank level. mLocalPlayerBase is assigned
    /// first because SetLevel writes into it while mLocalPlayer is true.
    /// </summary>
    public void SetLocalPlayerData(PlayerBase playerData)
    {
        mLocalPlayerBase = playerData;
        mEntityHandle = playerData.entityHandle;
        SetLevel(mLocalPlayerBase.iLevel);
        SetTankLevel(mLocalPlayerBase.iTankPropLevel);
        mExp = mLocalPlayerBase.iCurExp;
    }

    /// <summary>
    /// Adds iKillCount to the running total rather than replacing it; the death handler passes 1.
    /// </summary>
    public void SetKillCount(int iKillCount)
    {
        if (mLocalPlayer)
        {
            mLocalPlayerBase.killCount += iKillCount;
        }
        else
        {
            mOtherPlayer.killCount += iKillCount;
        }
    }

    /// <summary>
    /// Adds to the death total the same way; the death handler passes 1.
    /// </summary>
    public void SetDeathCount(int iDeathCount)
    {
        if (mLocalPlayer)
        {
            mLocalPlayerBase.deathCount += iDeathCount;
        }
        else
        {
            mOtherPlayer.deathCount += iDeathCount;
        }
    }

    /// <summary>
    /// NPCs always report mNPCSide. Players report the iSide stored in their data object, cast to
    /// RoomSide.
    /// </summary>
    public RoomSide GetRoomSide()
    {
        if (mLocalPlayer)
        {
            if (mNPC)
            {
                return mNPCSide;
            }

            return (RoomSide)(mLocalPlayerBase.iSide);
        }
        else
        {
            if (mNPC)
            {
                return mNPCSide;
            }

            return (RoomSide)(mOtherPlayer.iSide);
        }
    }
 

    /// <summary>
    /// For each scene entity with base ID 10, moves one lazily allocated "Soccer" skill effect onto
    /// that entity. The effect is activated only when it carries a SceneEntity component and Start
    /// has already built mShootObjs. Only one effect object is kept, so with several matches it
    /// ends on the last one.
    /// </summary>
    public void SetPlayerGetSoccer()
    {
        List<SceneEntity> ListSceneEntity = LMMonoSignleton<SceneEntityManager>.GetInstance().GetAllSceneEntity();
        if (ListSceneEntity != null)
        {
            for (int iIndex = 0; iIndex < ListSceneEntity.Count; iIndex++)
            {
                if (ListSceneEntity[iIndex].GetBaseID() == 10)
                {
                    if (mPlayerSoccer == null)
                    {
                        mPlayerSoccer = TankActorManager.AllocSkillEffect("Soccer");
                    }
                    if (mPlayerSoccer != null)
                    {
                        mPlayerSoccer.transform.position = ListSceneEntity[iIndex].transform.position;
                        var soccerSceneEntity = mPlayerSoccer.GetComponent<SceneEntity>();
                        if (soccerSceneEntity != null && mShootObjs != null)
                        {
                            mPlayerSoccer.SetActive(true);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hides the effect and drops the reference, so the next SetPlayerGetSoccer call allocates a
    /// new one.
    /// </summary>
    public void StopPlayerGetSoccer()
    {
        if (mPlayerSoccer != null)
        {
            var soccerSceneEntity = mPlayerSoccer.GetComponent<SceneEntity>();
            mPlayerSoccer.SetActive(false);
            mPlayerSoccer = null;
        }
    }

    /// <summary>
    /// Sends this player's scoreboard row to UIBattle, only in StarFight and never for NPCs. The
    /// integral score weights total exp (table exp up to the current level plus current exp), kills
    /// and assists, and subtracts deaths, using four '#'-separated weights from KEY_INTEGRAL_RANK.
    /// For example, weights 1#10#5#2 with 500 exp, 3 kills, 2 assists and 1 death give 500 + 30 +
    /// 10 − 2 = 538, truncated to int.
    /// </summary>
    public void SetRank()
    {
        if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule != RoomGameRule.enRoomGameRule_StarFight)
        { return; }
        if (NPC)
        {
            return;
        }

        // Stays 0 for other players; only the local player's row passes its handle to AddPlayInfo.
        int iEntityHandle = 0;
        RankItem rankItem = new RankItem();
        if (mLocalPlayer)
        {
            rankItem.mHandleID = mLocalPlayerBase.entityHandle;
            rankItem.mRankName = mLocalPlayerBase.strNickName;
            rankItem.mRankKill = (mLocalPlayerBase.killCount);
            // The captures column also receives the kill count.
            rankItem.mRankCaptures = mLocalPlayerBase.killCount;
            rankItem.mDeathCount = mLocalPlayerBase.deathCount;
            int iLevel = mLevel;
            int iExp = LMMonoSignleton<PlayerFactory>.GetInstance().GetTotalExpByCurLevel(iLevel) + mExp;
            String strValue = LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_INTEGRAL_RANK);
            String[] strValues = strValue.Split(new char[] { '#' });
            rankItem.mIntegral = (int)(iExp * float.Parse(strValues[0]) + rankItem.mRankKill * float.Parse(strValues[1]) + (mLocalPlayerBase.iAssistantCnt) * float.Parse(strValues[2]) - rankItem.mDeathCount * float.Parse(strValues[3]));

            iEntityHandle = mLocalPlayerBase.entityHandle;
            // Under the free-for-all rules the row uses the player's own colour ID.
            if ((int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule == 0
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne 
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
            {
                rankItem.mColorIndex = mLocalPlayerBase.colorID;
            }
            else
            {
                if (mLocalPlayerBase.iSide == 1)
                {
                    rankItem.mColorIndex = 5;
                }
                else
                {
                    rankItem.mColorIndex = 2;
                }
            }
            
        }
        else
        {
            // Remote rows use objectHandle from the appear data, the same value SetAppearData
            // stores as mEntityHandle.
            rankItem.mHandleID = mOtherPlayer.objectHandle;
            rankItem.mRankName = mOtherPlayer.strNickName;
            rankItem.mRankKill = mOtherPlayer.killCount;
            rankItem.mRankCaptures = mOtherPlayer.killCount;
            rankItem.mDeathCount = mOtherPlayer.deathCount;
            int iLevel = mOtherPlayer.iLevel;
            int iExp = LMMonoSignleton<PlayerFactory>.GetInstance().GetTotalExpByCurLevel(iLevel) + mOtherPlayer.iCurExp;
            String strValues = LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_INTEGRAL_RANK);
            String[] strValue = strValues.Split(new char[] { '#' });
            rankItem.mIntegral = (int)(iExp * float.Parse(strValue[0]) + rankItem.mRankKill * float.Parse(strValue[1]) + (mOtherPlayer.iAssistantCnt) * float.Parse(strValue[2]) - rankItem.mDeathCount * float.Parse(strValue[3]));
            if ((int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule == 0
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
            {
                rankItem.mColorIndex = mOtherPlayer.colorID;
            }
            else
            {
                if (mOtherPlayer.iSide == 1)
                {
                    rankItem.mColorIndex = 5;
                }
                else
                {
                    rankItem.mColorIndex = 2;
                }
            }

        }
        UIBattle.GetInstance().AddPlayInfo(rankItem, iEntityHandle);
    }

    /// <summary>
    /// Uses only the cached controller; if it has not been resolved yet, nothing happens.
    /// </summary>
    public void SetActiveTrails(bool bShow)
    {
        if (mCustomCharacterController != null)
        {
            mCustomCharacterController.SetActiveTrails(bShow);
        }
    }

    /// <summary>
    /// recieve bullet appear msg
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public void OnBulletAppear(BulletListMsg msg)
    {
        // Reads only the first msg.count entries. Start relies on this when it replays cached
        // bullets one at a time with count 1.
        for (int i = 0; i < msg.count; i++)
        {
            processBulletAppear(msg.szBulletList[i]);
        }
    }

    /// <summary>
    /// recieve bullet move msg
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public void OnBulletMove(BulletListMsg msg)
    {
        for (int i = 0; i < msg.count; i++)
        {
            processBulletMove(msg.szBulletList[i]);
        }
    }

    /// <summary>
    /// Handles bullets that have ended, one hit record at a time.
    /// </summary>
    public void OnBulletDisApp(BulletHitInfoMsg msg)
    {
        for (int i = 0; i < msg.count; i++)
        {
            processBulletDisApp(msg.dataList[i]);
        }
    }

    /// <summary>
    /// 子弹消失。可能是子弹飞行已经超过自己最大的射击距离， 可能是打到已经对象
    /// </summary>
    /// <param name="hitInfo"></param>
    private void processBulletDisApp(BulletHitInfo hitInfo)
    {
        // A handle this client never registered is ignored.
        BulletMove bullet = TankActorManager.GetBullet(hitInfo.entityHandle);

        if (bullet == null)
        {
         
            return;
        }

        // target can be null, for example when no unit with that handle exists here; HitTarget
        // still receives the hit flag.
        TankActor target = TankActorManager.GetPlayer(hitInfo.targetHandle);
        bool hit = hitInfo.bHit;
        bullet.HitTarget(target, hit);

        if (target != null)
        {
            // Passes the negated, normalised local +x axis of the bullet as the target's explosion
            // direction.
            target.SetExplosionDirection(-bullet.transform.right.normalized);
        }
    }

    /// <summary>
    /// Drops a move record with any NaN coordinate, logging the values, before looking up the
    /// bullet, so no bullet is moved to NaN. Moves for unknown handles are ignored.
    /// </summary>
    private void processBulletMove(BulletBaseInfo bulletBaseInfo)
    {
        if (float.IsNaN(bulletBaseInfo.pos.x) || float.IsNaN(bulletBaseInfo.pos.y) || float.IsNaN(bulletBaseInfo.pos.z))
        {
            Debug.Log("X is : " + bulletBaseInfo.pos.x);
            Debug.Log("Y is : " + bulletBaseInfo.pos.y);
            Debug.Log("Z is : " + bulletBaseInfo.pos.z);
            return;
        }
        BulletMove bullet = TankActorManager.GetBullet(bulletBaseInfo.bulletHandle);
        if (bullet == null)
        {
          
            return;
        }

        bullet.AddMoveInfo(bulletBaseInfo);
    }

    /// <summary>
    /// process one bullet info
    /// </summary>
    /// <param name="bullet"></param>
    public void processBulletAppear(BulletBaseInfo bulletBaseInfo)
    {
        if (float.IsNaN(bulletBaseInfo.pos.x) || float.IsNaN(bulletBaseInfo.pos.y) || float.IsNaN(bulletBaseInfo.pos.z))
        {
            Debug.LogError("X is " + bulletBaseInfo.pos.x);
            Debug.LogError("Y is " + bulletBaseInfo.pos.y);
            Debug.LogError("Z is " + bulletBaseInfo.pos.z);
            return;
        }
    
        bool bLocal = true;
        GameObject bulletGameObj = null;
        int iBulletID = bulletBaseInfo.iBulletId;
        float rotation = bulletBaseInfo.rotation;
        if(iBulletID == 49)
        {
          Debug.Log("子弹出现");
        }
        float fBulletOffset = 0f;//子弹出现偏移量
        // Under free-for-all rules the variant depends on whether the shooter is the local player.
        if ((int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule == 0
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne 
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
        {

            TankActor tankActorTemp = TankActorManager.GetPlayer(bulletBaseInfo.masterHandle);
            if (tankActorTemp != null)
            {
                int iTankID = tankActorTemp.GetTankID();
                if (tankActorTemp.mLocalPlayer)
                {
                    String strObj = TankActorManager.GetObjName(iTankID, iBulletID, enObjType.SELFBULLET);
                    // An empty prefab name means no bullet is spawned for this record.
                    if (strObj == null || strObj.Length == 0)
                    {
                        return;
                    }
                    bulletGameObj = TankActorManager.AllocObj(strObj);
                    bLocal = true;
                }
                else
                {
                    String strObj = TankActorManager.GetObjName(iTankID, iBulletID, enObjType.TARGETBULLET);
                    if (strObj == null || strObj.Length == 0)
                    {
                        return;
                    }
                    bulletGameObj = TankActorManager.AllocObj(strObj);
                    bLocal = false;
                }
                if (tankActorTemp.mNPC)
                {
                    tankActorTemp.SetGunRotaion(rotation);
                }
            }
            else
            {
            }
        }
        else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
        {
            // Under team rules the variant depends on whether the bullet's side equals the local
            // player's side, so teammates' bullets use the friendly look.
            TankActor localTankActor = TankActorManager.GetLocalPlayer();
            if (localTankActor != null)
            {
                RoomSide roomSide = localTankActor.GetRoomSide();
                if ((int)roomSide == bulletBaseInfo.iSide)
                {
                    TankActor tankActorTemp = TankActorManager.GetPlayer(bulletBaseInfo.masterHandle);
                    if (tankActorTemp != null)
                    {
                        int iTankID = tankActorTemp.GetTankID();
                        String strObj = TankActorManager.GetObjName(iTankID, iBulletID, enObjType.SELFBULLET);
                        bulletGameObj = TankActorManager.AllocObj(strObj);
                        bLocal = true;
                        if (tankActorTemp.mNPC)
                        {
                            tankActorTemp.SetGunRotaion(rotation);
                        }
                    }
                    else
                    {
                        Debug.Log("processBulletAppear 1 tankActorTemp is null!!!!");
                    }
                }
                else
                {
                    TankActor tankActorTemp2 = TankActorManager.GetPlayer(bulletBaseInfo.masterHandle);
                    if (tankActorTemp2 != null)
                    {
                        int iTankID = tankActorTemp2.GetTankID();
                        String strObj = TankActorManager.GetObjName(iTankID, iBulletID, enObjType.TARGETBULLET);
                        bulletGameObj = TankActorManager.AllocObj(strObj);
                        bLocal = false;
                        if (tankActorTemp2.mNPC)
                        {
                            tankActorTemp2.SetGunRotaion(rotation);
                        }
                    }
                    else
                    {
                        Debug.Log("processBulletAppear 2 tankActorTemp2 is null!!!!");
                    }
                }
            }
            else
            {
              
            }
        }

        // Alternates the muzzle side. The shooter's gun offset times 0.3 becomes this bullet's
        // shift, and the sign is then flipped for the next shot. For example, offset 1 gives +0.3,
        // the next bullet −0.3, then +0.3 again; offset 0 gives no shift.
        TankActor tankActorTemp3 = TankActorManager.GetPlayer(bulletBaseInfo.masterHandle);

        if (tankActorTemp3 != null)
        {
            fBulletOffset = (int)tankActorTemp3.mAttackGun * 0.3f;
            tankActorTemp3.mAttackGun = (AttackGun)(-(int)tankActorTemp3.mAttackGun);
        }

        if (bulletGameObj != null)
        {
            // The pooled object is placed while inactive and activated only once its rotation and
            // position are final.
            bulletGameObj.SetActive(false);
            // The server rotation is in radians; × 180/π converts it to degrees about world up, so
            // π/2 becomes 90°.
            bulletGameObj.transform.rotation = Quaternion.AngleAxis(bulletBaseInfo.rotation * 180f / 3.1415927f, new Vector3(0f, 1f, 0f));
            // Converting the spawn point into the bullet's local space, adding the offset on local
            // z and converting back shifts it relative to the bullet's heading. The shifted point
            // is also written into bulletBaseInfo, so the first move record starts there.
            Vector3 vecTemp = bulletGameObj.transform.InverseTransformPoint(new Vector3(bulletBaseInfo.pos.x, bulletBaseInfo.pos.y, bulletBaseInfo.pos.z));
            Vector3 vNewPos = bulletGameObj.transform.TransformPoint(vecTemp + new Vector3(0f, 0f, fBulletOffset));
            bulletBaseInfo.pos.x = vNewPos.x;
            bulletBaseInfo.pos.y = vNewPos.y;
            bulletBaseInfo.pos.z = vNewPos.z;
            bulletGameObj.transform.position = vNewPos;
            bulletGameObj.SetActive(true);
            BulletMove bulletMove = bulletGameObj.GetComponent<BulletMove>();
            if (bulletMove == null)
            {
                Debug.LogError("iBulletId:" + iBulletID);
            }
            // Handle, first move and master handle are set before AddBullet registers the bullet
            // for lookups.
            bulletMove.SetBulletHandle(bulletBaseInfo.bulletHandle);
            bulletMove.AddMoveInfo(bulletBaseInfo);
            bulletMove.SetMasterHandle(bulletBaseInfo.masterHandle);
            TankActorManager.AddBullet(bulletMove);
        }
        else
        {
        }
    }

    /// <summary>
    /// Spawns the tank's SHOOT effect, chosen by tank and bullet ID, at each muzzle anchor and
    /// returns it to the pool after 1 s. The local player also gets a short camera shake. Returns
    /// early if the name is null or Start has not built the anchors yet.
    /// </summary>
    public void PlayShootEffect()
    {
        String strShootEffect = TankActorManager.GetObjName(mTankID, BulletID, enObjType.SHOOT);
        if (strShootEffect == null)
        {
            return;
        }
        if (mShootObjs == null)
        {
            return;
        }
        for (int iIndex = 0; iIndex < mShootObjs.Length; iIndex++)
        {
            GameObject goShoot = TankActorManager.AllocObj(strShootEffect);
            if (goShoot != null && mShootObjs[iIndex] != null)
            {
                goShoot.SetActive(true);
                goShoot.transform.parent = mShootObjs[iIndex].transform;
                goShoot.transform.localPosition = Vector3.zero;
                goShoot.transform.localRotation = Quaternion.identity;
                ParticleSystem particleSystem = goShoot.GetComponent<ParticleSystem>();
                if (particleSystem != null)
                {
                    particleSystem.Play();
                    // Started through Coroutiner rather than this MonoBehaviour, so the release
                    // still runs if this tank is deactivated, since coroutines stop on inactive
                    // objects.
                    Coroutiner.StartCoroutine(ReleaseShootEffect(goShoot, 1f));
                }
            }
        }
        if (mLocalPlayer)
        {
            CameraShake.StartShake(0.16f, 0.035f);
        }
    }

    /// <summary>
    /// Forwards each replicated move to its actor's character controller. Unknown handles are
    /// skipped silently; a missing controller is logged.
    /// </summary>
    public void OnReplicateMoveMsg(ReplicateMsg msg)
    {
        for (int i = 0; i < msg.count; i++)
        {
            TankActor player = TankActorManager.GetPlayer(msg.szMoveList[i].entityHandle);
            if (player != null)
            {
                if (player.GetCustomCharacterController() != null)
                {
                    player.GetCustomCharacterController().AddReplicateMove(msg.szMoveList[i]);
                }
                else
                {
                    Debug.Log("player.GetCustomCharacterController() is null!!");
                }
            }
        }
    }

    /// <summary>
    /// 增加buff，重新构造下协议
    /// </summary>
    /// <param name="buffInfo"></param>
    private void AddTankBuff(GSProto.BuffInfo buffInfo, TankActor tankActor)
    {
        // If BuffFactory already has this buff on this handle, the whole add does nothing, so
        // repeated add messages do not stack effects.
        if (LMMonoSignleton<BuffFactory>.GetInstance().bIsAddBuff(buffInfo.iBuffID, tankActor.mEntityHandle))
        {
            return;
        }
        if (buffInfo != null)
        {
            if (tankActor.mLocalPlayer)
            {
                EventArgs_TankAddBuff eventArgs = new EventArgs_TankAddBuff();
                eventArgs.iBuffID = buffInfo.iBuffID;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BATTLE_PINECONES, eventArgs);
            }
            // Order: visual effect, stored list, special state and scoreboard, then a UI event
            // with the tank's screen position, then eight DoBuffEffect passes (four normal, four
            // special).
            tankActor.AddBuffEffect(buffInfo, tankActor.mEntityHandle);

            tankActor.AddBuffToBuffList(buffInfo);
            tankActor.SetBuffSpecialState(buffInfo.iBuffID, true);
            tankActor.SetRank();
            EventArgs_TankAddBuff eventArgsTank = new EventArgs_TankAddBuff();
            eventArgsTank.iBuffID = buffInfo.iBuffID;
            TankActor tankActorlocalPlayer = TankActorManager.GetLocalPlayer();
            if (tankActorlocalPlayer != null)
            {
                // The screen position comes from the local player's camera, falling back to the
                // "DeathCamera" child camera. Without either, mPos keeps its default.
                var camera = tankActorlocalPlayer.mCamera;
                if (camera == null)
                {
                    camera = GameObject.Find("DeathCamera").GetComponentInChildren<Camera>();
                }
                
                if (camera != null)
                {
                    eventArgsTank.mPos = camera.WorldToScreenPoint(tankActor.transform.position);
                }
            }
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_TANK_ADD_BUFF, eventArgsTank);
            BuffFactory.DoBuffEffect(buffInfo.iBuffID, tankActor, true, BuffEffectType.BuffEffectType_Normal1);
            BuffFactory.DoBuffEffect(buffInfo.iBuffID, tankActor, true, BuffEffectType.BuffEffectType_Normal2);
            BuffFactory.DoBuffEffect(buffInfo.iBuffID, tankActor, true, BuffEffectType.BuffEffectType_Normal3);
            BuffFactory.DoBuffEffect(buffInfo.iBuffID, tankActor, true, BuffEffectType.BuffEffectType_Normal4);
            
            BuffFactory.DoBuffEffect(buffInfo.iBuffID, tankActor, true, BuffEffectType.BuffEffectType_Special1);
            BuffFactory.DoBuffEffect(buffInfo.iBuffID, tankActor, true, BuffEffectType.BuffEffectType_Special2);
            BuffFactory.DoBuffEffect(buffInfo.iBuffID, tankActor, true, BuffEffectType.BuffEffectType_Special3);
            BuffFactory.DoBuffEffect(buffInfo.iBuffID, tankActor, true, BuffEffectType.BuffEffectType_Special4);
        }
        else
        {
            Debug.LogError("CMD_ADD_BUFF|infomation of buffInfo is wrong!!!");
        }
    }

    /// <summary>
    /// recieve player and bullet msg
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public void OnRecvPackage(SCMessage msg)
    {
        // Dispatches on the command ID. Each branch looks up the actor named by the message's
        // handle, which need not be the actor running this handler.
        if (msg.iCmd == (int)GAMECMD.CMD_DEATH)
        {
            if (msg.scDeath != null)
            {
                // Death: the dying actor turns off its trails, plays its death, drops its lock
                // arrow, counts a death and refreshes its rank. A different killer counts a kill;
                // a self-kill, where killer and victim handles match, adds no kill.
                TankActor player = TankActorManager.GetPlayer(msg.scDeath.entityHandle);
                if (player != null)
                {
                    player.SetActiveTrails(false);
                    player.Death(msg.scDeath.iReliveTime, msg.scDeath.entityHandle);
                    player.SetLockArrow(false);
                    player.SetDeathCount(1);
                    player.SetRank();

                    if (msg.scDeath.killerHandle != msg.scDeath.entityHandle)
                    {
                        TankActor playerKiller = TankActorManager.GetPlayer(msg.scDeath.killerHandle);
                        if (playerKiller != null)
                        {
                            playerKiller.SetKillCount(1);
                            playerKiller.SetRank();
                        }
                    }

                    ResetBeHitAnim();

                    player.mHide = false;
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_PLAYER_APPEAR)
        {
            // Spawns remote players. Handles already known are skipped, so a repeated appear
            // message does not duplicate a tank.
            if (msg.scAppear != null && msg.scAppear.szPlayerList != null)
            {
                for (int iIndex = 0; iIndex < msg.scAppear.szPlayerList.Count; iIndex++)
                {
                    TankActor tankActorTemp = TankActorManager.GetPlayer(msg.scAppear.szPlayerList[iIndex].objectHandle);
                    if (tankActorTemp)
                    {
                        continue;
                    }
                    int iColor = msg.scAppear.szPlayerList[iIndex].colorID;
                    int tankID = msg.scAppear.szPlayerList[iIndex].iTankID;
                    int iAssistant = msg.scAppear.szPlayerList[iIndex].iAssistantCnt;
                    int iSkinId = msg.scAppear.szPlayerList[iIndex].iSkinId;
                    int iBulletId = msg.scAppear.szPlayerList[iIndex].iBulletId;
                    GameObject prefab = null;
                    GameObject appearTankObj = null;
                    TankActor tankActor = null;
                    if ((int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule == 0
                        || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne 
                        || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive
                        || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
                    {
                        prefab = LMMonoSignleton<LoginManager>.GetInstance().GetTank(tankID, iSkinId);
                        appearTankObj = GameObject.Instantiate(prefab) as GameObject;
                        tankActor = appearTankObj.GetComponent<TankActor>();
                        tankActor.SetTankID(tankID);
                    }
                    else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
                        || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
                        || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
                        || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
                        || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
                        || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight
                        || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer)
                    {
                        TankActor localTankActor = TankActorManager.GetLocalPlayer();
                        if(localTankActor == null)
                        {
                            Debug.Log("Tank Color GetLocalPlayer() null");
                        }
                        // Under team rules the appear record's colour ID is overwritten before
                        // SetAppearData stores it: 5 for the local player's side, 2 otherwise.
                        if (localTankActor != null
                            && msg.scAppear.szPlayerList[iIndex].iSide == (int)localTankActor.GetRoomSide())
                        {
                            msg.scAppear.szPlayerList[iIndex].colorID = 5;
                            prefab = LMMonoSignleton<LoginManager>.GetInstance().GetTank(tankID, iSkinId);
                            appearTankObj = GameObject.Instantiate(prefab) as GameObject;
                            tankActor = appearTankObj.GetComponent<TankActor>();
                            tankActor.SetSide(RoomSide.enRoomSide_Blue, true);
                            tankActor.SetTankID(tankID);
                        }
                        else
                        {
                            msg.scAppear.szPlayerList[iIndex].colorID = 2;
                            prefab = LMMonoSignleton<LoginManager>.GetInstance().GetTank(tankID, iSkinId);
                            appearTankObj = GameObject.Instantiate(prefab) as GameObject;
                            tankActor = appearTankObj.GetComponent<TankActor>();
                            tankActor.SetSide(RoomSide.enRoomSide_Red);
                            tankActor.SetTankID(tankID);
                        }
                    }
                    // Order matters. mLocalPlayer must be false and SetTankID must have run before
                    // SetAppearData, which reads the tank table by mTankID. SetAppearData must
                    // come before SetLevel, which writes into mOtherPlayer, and before
                    // CreateObjectPool, whose friend check reads this actor's side.
                    tankActor.mLocalPlayer = false;
                    tankActor.SetAppearData(msg.scAppear.szPlayerList[iIndex]);
                    tankActor.StartInvincible();
                    tankActor.Assistant = iAssistant;
                    tankActor.BulletID = iBulletId;
                    tankActor.SkinID = iSkinId;
                    tankActor.SetLevel(msg.scAppear.szPlayerList[iIndex].iLevel);
                    tankActor.SetTankLevel(msg.scAppear.szPlayerList[iIndex].iTankPropLevel);
                    tankActor.mExp = msg.scAppear.szPlayerList[iIndex].iCurExp;
                    // Converts the boolean to the 0/1 form that Start tests.
                    tankActor.InVisible = msg.scAppear.szPlayerList[iIndex].bInVisible ? 1 : 0;
                    tankActor.CreateObjectPool(tankID, iSkinId);
                    tankActor.ConvertCollectBuffArray(msg.scAppear.szPlayerList[iIndex].szTmpSkillList);
                    TankActorManager.AddPlayer(tankActor);
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_JOIN_GAME, tankActor);
                }
            }

        }
        else if (msg.iCmd == (int)GAMECMD.CMD_SET_PLAYERCOUNTRY)
        {
            if (msg.scPlayerCountry != null)
            {
                TankActor player = TankActorManager.GetPlayer(msg.scPlayerCountry.iEntityHandle);
                if (player != null)
                {
                    player.SetCountry(msg.scPlayerCountry.strCountry);
                    player.SetRegion(msg.scPlayerCountry.strRegion);
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_MOVE)
        {
            
            // Server move corrections apply only to the local player's controller.
            if (mLocalPlayer)
            {
                if (msg.scMove.serverPos != null)
                {
                    Debug.Log("msg.scMove:" + msg.scMove.serverPos.x + msg.scMove.serverPos.y + msg.scMove.serverPos.z);
                }
                GetCustomCharacterController().SetServerMove(msg.scMove);
            }
        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_BULLET_APPEAR))
        {
            for (int iIndex = 0; iIndex < msg.scBulletAppear.szBulletList.Count; iIndex++)
            {
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_BULLET_MOVE)
        {

        }
        else if (msg.iCmd == (int)GAMECMD.CMD_BULLET_DISAPPEAR)
        {

        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_RELIVE))
        {
            if (msg.scRelive != null)
            {
                // Relive. If the server issued a new handle, TankActorManager.ChangeTank takes
                // over and the old object is destroyed. If the handle is unchanged, the actor is
                // reset in place with a full magazine, cleared attack and hit flags, and trails
                // back on.
                TankActor tankActor = TankActorManager.GetPlayer(msg.scRelive.entityOldHandle);
                if (tankActor != null)
                {
                    if (msg.scRelive.entityOldHandle != msg.scRelive.entityNewHandle)
                    {
                        TankActorManager.ChangeTank(msg.scRelive);
                        if (tankActor.mLocalPlayer)
                        {
                            UIBattle.GetInstance().mBullet.PlayTipArrowAnimation();
                            LMMonoSignleton<LoginManager>.GetInstance().mBanMove = false;
                            ShowDeathCamera(false);
                            EventArgs_AngerValue_Change args = new EventArgs_AngerValue_Change();
                            args.mAngryValue = (float)0;
                            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_SONGSHU_ANGERVALUE_CHANGE, args);
                        }

                        // DestroyImmediate removes the old object within this call rather than at
                        // the end of the frame.
                        GameObject.DestroyImmediate(tankActor.gameObject);
                    }
                    else
                    {
                        tankActor.mCustomCharacterController.ClearAttackInstructionQueue();
                        // Both arguments are the current maximum, so a relived tank starts full,
                        // e.g. 8 of 8.
                        tankActor.SetBulletCount(tankActor.GetMaxBulletCount(), tankActor.GetMaxBulletCount());
                        tankActor.ReLive(msg);
                        tankActor.mIsHitStatus = false;
                        tankActor.mAttackStatus = false;
                        tankActor.StartInvincible();
                        tankActor.SetActiveTrails(true);
                    }
                }
            }
        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_BULLET_CHANGE))
        {
            if (msg.scBulletChange != null)
            {
                // Only the local player's ammo is tracked here; the maximum stays as it was.
                if (mLocalPlayer)
                {
                    SetBulletCount(msg.scBulletChange.iBulletCount, mMaxBulletCount);
                }
            }
        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_ADD_BUFF))
        {
            if (msg.scAddBuff != null)
            {
                int iHandle = msg.scAddBuff.iEntityHandle;
                TankActor tankActor = TankActorManager.GetPlayer(iHandle);
                if (tankActor != null)
                {
                    AddTankBuff(msg.scAddBuff.buffInfo, tankActor);
                }
                else
                {
                }
            }
        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_DEL_BUFF))
        {
            if (msg.scDelBuff != null)
            {
                int iHandle = msg.scDelBuff.iEntityHandle;
                TankActor tankActor = TankActorManager.GetPlayer(iHandle);
                if (tankActor != null)
                {
                    int iBuffID = msg.scDelBuff.iBuffID;

                    // Removal mirrors AddTankBuff. It removes the effect, the list entry, the
                    // special state and updates the rank. Then it raises the same
                    // EVENT_TANK_ADD_BUFF with the tank's screen position and makes the eight
                    // DoBuffEffect passes with false.
                    tankActor.RemoveBuffEffect(iBuffID, iHandle);

                    tankActor.RemoveBuffFromBuffList(iBuffID);
                    tankActor.SetBuffSpecialState(iBuffID, false);
                    tankActor.SetRank();
                    EventArgs_TankAddBuff eventArgs = new EventArgs_TankAddBuff();
                    eventArgs.iBuffID = iBuffID;
                    TankActor tankActorlocalPlayer = TankActorManager.GetLocalPlayer();
                    if (tankActorlocalPlayer != null)
                    {
                        var camera = tankActorlocalPlayer.mCamera;
                        if (camera == null)
                        {
                            camera = GameObject.Find("DeathCamera").GetComponentInChildren<Camera>();
                        }

                        if (camera != null)
                        {
                            eventArgs.mPos = camera.WorldToScreenPoint(tankActor.transform.position);
                        }
                    }
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_TANK_ADD_BUFF, eventArgs);
                    BuffFactory.DoBuffEffect(iBuffID, tankActor, false, BuffEffectType.BuffEffectType_Normal1);
                    BuffFactory.DoBuffEffect(iBuffID, tankActor, false, BuffEffectType.BuffEffectType_Normal2);
                    BuffFactory.DoBuffEffect(iBuffID, tankActor, false, BuffEffectType.BuffEffectType_Normal3);
                    BuffFactory.DoBuffEffect(iBuffID, tankActor, false, BuffEffectType.BuffEffectType_Normal4);

                    BuffFactory.DoBuffEffect(iBuffID, tankActor, false, BuffEffectType.BuffEffectType_Special1);
                    BuffFactory.DoBuffEffect(iBuffID, tankActor, false, BuffEffectType.BuffEffectType_Special2);
                    BuffFactory.DoBuffEffect(iBuffID, tankActor, false, BuffEffectType.BuffEffectType_Special3);
                    BuffFactory.DoBuffEffect(iBuffID, tankActor, false, BuffEffectType.BuffEffectType_Special4);
                    // If the buff's first special-effect field lists the literal token checked
                    // below, the TankAdditionalEnergyScript component is also removed from the
                    // tank.
                    FenbeNex.BuffItem buffItem = LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(iBuffID);
                 
                    if (buffItem != null)
                    {
                        string[] strSpecialEffects = buffItem.mSpecialEffect1.Split(new char[] { '#' });
                        for (int i = 0; i < strSpecialEffects.Length; i++)
                        {
                            if (strSpecialEffects[i] == "能量增加值")
                            {
                                TankAdditionalEnergyScript additionalEnergyScript = tankActor.gameObject.GetComponent<TankAdditionalEnergyScript>();
                                if (additionalEnergyScript != null)
                                {
                                    UnityEngine.Object.Destroy(additionalEnergyScript);
                                }
                            }
                        }
                    }
                }
                else
                {
                }
            }
            else
            {
            }
        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_UPDATE_BUFF))
        {
            if (msg.scUpdateBuff != null)
            {
                if (msg.scUpdateBuff.buffInfo.iBuffID == 130)
                {
                    Debug.Log("");
                }
                int iHandle = msg.scUpdateBuff.iEntityHandle;
                TankActor tankActor = TankActorManager.GetPlayer(iHandle);
                if (tankActor != null)
                {
                    BuffInfo buffInfoUpdate = msg.scUpdateBuff.buffInfo;
                    // An update refreshes the buff effect and replaces the stored BuffInfo; an
                    // update for a buff that was never added is not inserted.
                    tankActor.UpdateBuffEffect(buffInfoUpdate, iHandle);
                    tankActor.AddUpdateToBuffList(buffInfoUpdate);
                    if (tankActor.mLocalPlayer && buffInfoUpdate != null)
                    {
                        EventArgs_TankAddBuff eventArgs = new EventArgs_TankAddBuff();
                        eventArgs.iBuffID = buffInfoUpdate.iBuffID;
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BATTLE_PINECONES, eventArgs);
                    }
                    tankActor.SetRank();
                    EventArgs_TankAddBuff eventArgsTank = new EventArgs_TankAddBuff();
                    eventArgsTank.iBuffID = buffInfoUpdate.iBuffID;
                    TankActor tankActorlocalPlayer = TankActorManager.GetLocalPlayer();
                    if (tankActorlocalPlayer != null)
                    {
                        var camera = tankActorlocalPlayer.mCamera;
                        if (camera == null)
                        {
                            camera = GameObject.Find("DeathCamera").GetComponentInChildren<Camera>();
                        }
                     
                        if (camera != null)
                        {
                            eventArgsTank.mPos = camera.WorldToScreenPoint(tankActor.transform.position);
                        }
                    }
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_TANK_ADD_BUFF, eventArgsTank);
                }
                else
                {
                }
            }
            else
            {
            }
        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_SCENEENTITY_APPEAR))
        {
            if (msg.scSceneEntityApp != null)
            {
                List<SceneEntityBase> sceneEntityBaseList = msg.scSceneEntityApp.szSceneEntityList;
                if (sceneEntityBaseList != null)
                {
                    for (int i = 0; i < sceneEntityBaseList.Count; i++)
                    {
                        SceneEntityBase sceneEntityBase = sceneEntityBaseList[i];
                        if (sceneEntityBase != null)
                        {
                            // An entity with base ID 10, the kind SetPlayerGetSoccer follows,
                            // triggers the manager's soccer reset before it is added.
                            if(sceneEntityBase.iBaseID == 10)
                            {
                                TankActorManager.ReSetTankSoccerState();
                            }
                            LMMonoSignleton<SceneEntityManager>.GetInstance().AddSceneEntity(sceneEntityBase);
                        }

                    }
                }
                else
                {
                    Debug.LogError("szSceneEntityList is error!!!");
                }
            }
            else
            {
                Debug.LogError("msg.scSceneEntityApp is error!!!");
            }
        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_SCENEENTITY_DISAPPEAR))
        {
            if (msg.scSceneEntityDisApp != null)
            {
                List<int> delEntityList = msg.scSceneEntityDisApp.delEntityList;

                List<SceneEntityBase> szDelList = msg.scSceneEntityDisApp.delList;

                if (delEntityList != null)
                {
                    for (int i = 0; i < delEntityList.Count; i++)
                    {
                        LMMonoSignleton<SceneEntityManager>.GetInstance().RemoveSceneEntity(delEntityList[i], szDelList);
                    }
                    // During the tutorial, once the last scene entity is gone the guide advances
                    // to step 4.
                    bool bGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
                    bool bGuideFin = LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin;
                    if (bGuide && !bGuideFin && LMMonoSignleton<SceneEntityManager>.GetInstance().GetAllSceneEntity().Count == 0)
                    {
                        LMMonoSignleton<UIBattle>.GetInstance().DoBattleGuideStep(4);
                    }
                }
                else
                {
                    Debug.LogError("delEntityList is error!!!");
                }
            }
        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_USE_SKILL))
        {
            // iResult 0 means success. The local player first gets a commander-skill event with
            // the energy value. Then the shooter gets muzzle effects, an optional pre-effect and
            // warning, and the skill effect. An NPC shooter also aims its gun. Finally the shooter
            // plays either the attack animation (normal attacks) or the skill cool-down plus skill
            // animation.
            if (msg.scUseSkill != null && msg.scUseSkill.iResult == 0)
            {              
                int iHandle = msg.scUseSkill.iHandle;
                // Assumes the local player exists whenever a skill result arrives.
                if (iHandle == TankActorManager.GetLocalPlayer().GetHandle())
                {
                    EventArgs_CommanderUseSkill uiUpdateCommanderSkill = new EventArgs_CommanderUseSkill();
                    uiUpdateCommanderSkill.skillId = msg.scUseSkill.iSkillID;
                    uiUpdateCommanderSkill.energy = msg.scUseSkill.iEnergy;
                    uiUpdateCommanderSkill.isScusess = true;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_SKILL, uiUpdateCommanderSkill);
                }

                TankActor tankActor = TankActorManager.GetPlayer(iHandle);
                if (tankActor != null)
                {                  
                    tankActor.PlayShootEffect();//客户端加上特效
                    int iSkillCDTime = msg.scUseSkill.iCDTime;

                    int iSkillID = msg.scUseSkill.iSkillID;
                    FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(tankActor.GetTankID());
                    Vector3 vPos = Vector3.zero;
                    if (msg.scUseSkill.pos != null)
                    {
                        vPos = new Vector3(msg.scUseSkill.pos.x, msg.scUseSkill.pos.y, msg.scUseSkill.pos.z);
                    }
                    FenbeNex.SkillItem skillItem = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(iSkillID);
                    float fShootRotation = msg.scUseSkill.shootRotation;

                    SkillEffectCtx skillEffectCtx = new SkillEffectCtx();
                    skillEffectCtx.mSkillID = iSkillID;
                    skillEffectCtx.mPos = vPos;
                    skillEffectCtx.fShootRotation = fShootRotation;
                    skillEffectCtx.mTankHandleID = iHandle;

                    // A table flag of 1 spawns the pre-effect at the tank's origin.
                    if (skillItem != null && skillItem.mDisablePreEffect == 1)
                    {
                        //玩家开火的时候，会出现枪口前的射击光
                        GameObject skillEffecObj = TankActorManager.AllocSkillEffect(skillItem.mPreEffect);
                        skillEffecObj.SetActive(true);
                        skillEffecObj.transform.parent = tankActor.transform;
                        skillEffecObj.transform.localPosition = Vector3.zero;
                    }

                    if (tankItem != null)
                    {
                        // A warning shows if the skill is flagged for one or the tank has a warn
                        // time; the tank's warn time sets its length.
                        if (skillItem.mIsWarn >= 1 || tankItem.mWarnTime > 0)
                        {
                            tankActor.DoSkillWarn(tankItem.mWarnTime, vPos);
                        }
                    }

                    tankActor.DoSkillEffect(skillEffectCtx);

                    if (tankActor != null && tankActor.mNPC)
                    {
                        TankActor localPlayer = TankActorManager.GetLocalPlayer();
                        if (localPlayer != null)
                        {
                            // An NPC's gun is aimed along the direction from the NPC to the skill
                            // position, measured from +x as in DoSkillEffect.
                            var pos = vPos - tankActor.gameObject.transform.position;

                            //方向向量
                            Vector3 lookDir = pos.normalized;
                            tankActor.SetGunRotaionR(Quaternion.FromToRotation(new Vector3(1,0,0), lookDir));
                        }
                    }


                    if (skillItem.mIsNormalAtt == 1)
                    {
                        tankActor.DoTankAttAnim();
                    }
                    else
                    {
                        //做冷却
                        tankActor.StartDefaultSKillCD(iSkillCDTime);
                        tankActor.DoTankSkillAnim();

                    }


                    bool bGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
                    bool bBanMove = LMMonoSignleton<LoginManager>.GetInstance().mBanMove;
                    bool bGuideFin = LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin;
                    // In the tutorial, while movement is banned, any successful skill sets the
                    // guide's use-skill flag.
                    if (bGuide && bBanMove && !bGuideFin)
                    {
                        LMMonoSignleton<LoginManager>.GetInstance().mUseSkill = true;
                    }
                    if (tankActor.mLocalPlayer)
                    {
                        // Stored on the actor running this handler, not on tankActor.
                        mLocalPlayerLastUseSkillTime = Time.time;
                    }
                }
            }
            else
            {
                // A failed skill is reported only to the local player, through the same event with
                // success set to false.
                int iHandle = msg.scUseSkill.iHandle;
                if (iHandle == TankActorManager.GetLocalPlayer().GetHandle())
                {
                    EventArgs_CommanderUseSkill uiUpdateCommanderSkill = new EventArgs_CommanderUseSkill();
                    uiUpdateCommanderSkill.skillId = msg.scUseSkill.iSkillID;
                    uiUpdateCommanderSkill.energy = msg.scUseSkill.iEnergy;
                    uiUpdateCommanderSkill.isScusess = false;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_SKILL, uiUpdateCommanderSkill);
                }
            }
        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_SKILLCOUNT_CHG))
        {
            // Skill counts are mirrored into the bag by item ID; a skill missing from the table
            // maps to item ID 0.
            if (msg.scSkillChg != null)
            {
                if (mLocalPlayer)
                {
                    List<SkillInfo> szSkillList = msg.scSkillChg.szSkillList;
                    if (szSkillList != null)
                    {
                        for (int iIndex = 0; iIndex < szSkillList.Count; iIndex++)
                        {
                            int iSkillItemID = 0;
                            int iSkillID = szSkillList[iIndex].iSkillID;
                            int iCount = szSkillList[iIndex].iCount;
                            FenbeNex.SkillItem skillItem = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(iSkillID);
                            if (skillItem != null)
                            {
                                iSkillItemID = skillItem.mSkillItemID;
                            }

                            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                            if (actor != null)
                            {
                                BagSystem bagSystem = actor.GetSubSystem<BagSystem>();
                                if (bagSystem != null)
                                {
                                    bagSystem.ChangeBagItemCount(iSkillItemID, iCount);
                                }
                            }
                        }
                    }
                }
            }
        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_ATT_CHANGE))
        {
            if (msg.scAttChange != null)
            {
                int iHandle = msg.scAttChange.iHandle;
                TankActor tankActor = TankActorManager.GetPlayer(iHandle);
                if (tankActor != null)
                {
                    List<AttData> szAttDataList = msg.scAttChange.szChangeList;
                    if (szAttDataList != null)
                    {
                        tankActor.ChangeAttDataList(szAttDataList);
                    }
                    else
                    {
                        Debug.LogError("CMD_ATT_CHANGE|szChangeList is null!!!");
                    }
                }
                else
                {
                }
            }
            else
            {
            }
        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_LIVESTATE_CHG))
        {
            if (msg.scLiveStateChg != null)
            {
                int iEntityHandle = msg.scLiveStateChg.entityHandle;
                int iLiveState = msg.scLiveStateChg.iLiveState;
                TankActor tankActor = TankActorManager.GetPlayer(iEntityHandle);
                if (tankActor != null)
                {
                    tankActor.SetLiveFlag(iLiveState);
                }
            }
        }
        else if ((msg.iCmd == (int)GAMECMD.CMD_BECURE))
        {
            if (msg.scBeCure != null)
            {
                int iHBeCureEntity = msg.scBeCure.hBeCureEntity;
                int iBeCureHpVal = msg.scBeCure.iBeCureHpVal;
                int iCurHp = msg.scBeCure.iCurHp;
                TankActor tankActor = TankActorManager.GetPlayer(iHBeCureEntity);
                if (tankActor != null)
                {
                    // A cure that leaves the unit at or above its max HP shows no heal effect.
                    if (iCurHp >= tankActor.GetMaxHp())
                    {
                        return;
                    }
                    int iTankID = tankActor.GetTankID();
                    String strBeCureEffect = TankActorManager.GetObjName(iTankID, 0, enObjType.BECURE);
                    if (strBeCureEffect != null && strBeCureEffect.Length > 0)
                    {
                        GameObject gosBeCureEffect = TankActorManager.AllocObj(strBeCureEffect);
                        if (gosBeCureEffect != null)
                        {
                            gosBeCureEffect.transform.parent = tankActor.transform;
                            gosBeCureEffect.transform.localPosition = Vector3.zero;
                            gosBeCureEffect.SetActive(true);
                            ParticleSystem particleSystem = gosBeCureEffect.GetComponent<ParticleSystem>();
                            if (particleSystem != null)
                            {
                                particleSystem.Play();
                            }
                        }
                    }
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_NPC_APPEAR)
        {
            if (msg.scNpcAppear != null)
            {
                List<SceneNpcBase> sceneNpcBaseList = msg.scNpcAppear.szNpcList;
                if (sceneNpcBaseList != null)
                {
                    for (int iIndex = 0; iIndex < sceneNpcBaseList.Count; iIndex++)
                    {
                        SceneNpcBase sceneNpcBase = sceneNpcBaseList[iIndex];
                        if (sceneNpcBase != null)
                        {
                            CreateNPC(sceneNpcBase);
                        }
                    }
                }
            }
            // Commander tutorial: a friendly NPC appearing while the guide is at step 12 or 14
            // advances it to 13 or 15. Only the first NPC in the message is checked.
            if (LMMonoSignleton<LoginManager>.GetInstance().mIsGuideBattle && LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
            {
                TankActor localTankActor = TankActorManager.GetLocalPlayer();
                if (localTankActor != null && msg.scNpcAppear.szNpcList.Count > 0)
                {
                    if (UIBattle.GetInstance().mGuideStep == 12 && msg.scNpcAppear.szNpcList[0].iSide == (int)localTankActor.GetRoomSide())
                    {
                        UIBattle.GetInstance().DoBattleGuideStep(13);
                    }
                    else if (UIBattle.GetInstance().mGuideStep == 14 && msg.scNpcAppear.szNpcList[0].iSide == (int)localTankActor.GetRoomSide())
                    {
                        UIBattle.GetInstance().DoBattleGuideStep(15);
                    }
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_NPC_DISAPPEAR)
        {
            if (msg.scNpcDisAppear != null)
            {
                List<int> szNpcDelList = msg.scNpcDisAppear.szNpcDelList;
                if (szNpcDelList != null)
                {
                    for (int iIndex = 0; iIndex < szNpcDelList.Count; iIndex++)
                    {
                        TankActor tankActor = TankActorManager.GetPlayer(szNpcDelList[iIndex]);
                        if (tankActor != null)
                        {
                            // NPCDeath is called on the actor being removed, so the effect uses
                            // that unit's own position.
                            tankActor.NPCDeath(szNpcDelList[iIndex]);
                        }
                    }
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_SET_TMPSKILL)
        {
            if (msg.scSetTmpSkill != null)
            {
                int iEntityHandle = msg.scSetTmpSkill.entityHandle;
                int iIndex = msg.scSetTmpSkill.iIndex;
                int iTmpSkill = msg.scSetTmpSkill.iTmpSkill;
                TankActor tankActor = TankActorManager.GetPlayer(iEntityHandle);
                if (tankActor != null)
                {
                    // A server-assigned temporary skill; iIndex picks one of the two slots in
                    // mTmpSkillArray.
                    TmpSkill tmpSkill = new TmpSkill();
                    tmpSkill.iHandelID = iEntityHandle;
                    tmpSkill.iIndex = iIndex;
                    tmpSkill.iId = iTmpSkill;
                    tankActor.SetCollectBuffArray(tmpSkill);
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_USE_TMPSKILL)
        {
            if (msg.scUseTmpSkill != null)
            {
                int iEntityHandle = msg.scUseTmpSkill.entityHandle;
                int iIndex = msg.scUseTmpSkill.iIndex;
                // A successful use empties the slot; a failure keeps it and logs.
                if (msg.scUseTmpSkill.iResult == 0)
                {
                    TankActor tankActor = TankActorManager.GetPlayer(iEntityHandle);
                    if (tankActor != null)
                    {
                        tankActor.RemoveCollectBuff(iIndex);
                    }
                }
                else
                {
                    Debug.LogError("CMD_USE_TMPSKILL Failed !!! " + iEntityHandle + "|" + iIndex);
                }
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_REQ_BIGSKILLSTATE)
        {
            if (msg.scReqBigSkillState != null)
            {
                int iHandle = msg.scReqBigSkillState.entityHandle;
                TankActor tankActor = TankActorManager.GetPlayer(iHandle);
                if (tankActor != null)
                {
                    tankActor.SetSuperSkillState((GSProto.enBigSkillState)msg.scReqBigSkillState.iBigSkillState);
                }
            }
        }
    }

    /// <summary>
    /// TankActorManager builds the NPC. In Commander mode this method adds a 2 s appear effect at
    /// the spawn point, a random arrival sound and a 1.2× scale for the model parts in mNeedHidden.
    /// </summary>
    public void CreateNPC(GSProto.SceneNpcBase sceneNpcBase)
    {
        TankActor tankActor = TankActorManager.CreateNPC(sceneNpcBase);

        if (tankActor != null)
        {
            if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
            {
                GameObject goeffect = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect,
                    LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_NPC_APPEAR_EFFECT)) as GameObject;

                if (goeffect != null)
                {
                    GameObject effect = GameObject.Instantiate(goeffect) as GameObject;
                    Vector3 vPos = new Vector3(sceneNpcBase.pos.x, sceneNpcBase.pos.y, sceneNpcBase.pos.z);
                    effect.transform.position = vPos;
                    effect.SetActive(true);

                    Coroutiner.StartCoroutine(ReleaseEffectObj(effect, 2));
                }

                FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(sceneNpcBase.iBaseID);
                if (tankItem != null)
                {
                    String tankArriveSound1 = tankItem.mSfxStart;
                    String tankArriveSound2 = tankItem.mSfxStart2 == string.Empty ? tankItem.mSfxStart : tankItem.mSfxStart2;
                    // The int overload of Random.Range excludes its upper bound, so this yields 0
                    // or 1, an even pick. When the second sound is empty, both picks play the
                    // first.
                    float randomResult = UnityEngine.Random.Range(0, 2);
                    String finalSound = randomResult < 1 ? tankArriveSound1 : tankArriveSound2;
                    if (finalSound != string.Empty)
                    {
                        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(finalSound);
                    }
                }

                for (int iIndex = 0; iIndex < tankActor.mNeedHidden.Length; iIndex++)
                {
                    if (tankActor.mNeedHidden[iIndex] != null)
                    {
                        tankActor.mNeedHidden[iIndex].transform.localScale *= 1.2f;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the effect to the pool after the delay, unless it was destroyed in the meantime.
    /// </summary>
    IEnumerator ReleaseEffectObj(GameObject effect, float time)
    {
        yield return new WaitForSeconds(time);

        if (effect == null)
        {
            yield break;
        }
        TankActorManager.ReleaseObj(effect);
    }

    /// <summary>
    /// Hands BuffFactory the buff ID, remaining time, owner handle and this game object as the host
    /// for the effect.
    /// </summary>
    public void AddBuffEffect(GSProto.BuffInfo buffInfo, int iHandleID)
    {
        BuffEffectCtx ctx = new BuffEffectCtx();
        ctx.iHandleID = iHandleID;
        ctx.iBuffID = buffInfo.iBuffID;
        ctx.iBuffLeftTime = buffInfo.iLeftTime;
        ctx.mainObj = gameObject;
        LMMonoSignleton<BuffFactory>.GetInstance().AddBuff( ctx);
    }

    public void RemoveBuffEffect(int iBuffID, int iHandleID)
    {
        LMMonoSignleton<BuffFactory>.GetInstance().RemoveBuff(iBuffID, iHandleID);
    }

    public void UpdateBuffEffect(GSProto.BuffInfo buffInfo, int iHandleID)
    {
        BuffEffectCtx ctx = new BuffEffectCtx();
        ctx.iHandleID = iHandleID;
        ctx.iBuffID = buffInfo.iBuffID;
        ctx.iBuffLeftTime = buffInfo.iLeftTime;
        ctx.mainObj = gameObject;
        LMMonoSignleton<BuffFactory>.GetInstance().UpdateBuff( ctx, iHandleID);
    }

    

    /// <summary>
    /// Looks up the controller lazily, then has it show a warning at vPos for fSkillTime.
    /// </summary>
    public void DoSkillWarn( float fSkillTime,  Vector3 vPos)
    {
        if (mCustomCharacterController == null)
        {
            mCustomCharacterController = GetComponent<CustomCharacterController>();
        }
        if (mCustomCharacterController != null)
        {
            mCustomCharacterController.DoWarn(fSkillTime, vPos);
        }
    }

    /// <summary>
    /// Only BASE NPCs have a warning area.
    /// </summary>
    public void ShowWarnArea(bool bShow)
    {
        if (mNPC && mNPCType == (int)TankActorManager.enNPCType.BASE)
        {
            if (mCustomCharacterController == null)
            {
                mCustomCharacterController = GetComponent<CustomCharacterController>();
            }
            if (mCustomCharacterController != null)
            {
                mCustomCharacterController.ShowWarnArea(bShow);
            }
        }

    }

    private Vector3 vLastFirePos = Vector3.zero;
    /// <summary>
    /// Records the target position and fills in the effect context. In Commander, an ABOMB NPC's
    /// effect is anchored on a base: its own side's base when the local player counts it friendly,
    /// the enemy base otherwise. Every other unit anchors the effect on itself. mTankEntity, from
    /// CreateEntity, is passed as a Tank.
    /// </summary>
    public void DoSkillEffect(SkillEffectCtx ctx)
    {
        vLastFirePos = ctx.mPos;
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander && NPCType == (int)TankActorManager.enNPCType.ABOMB)
        {
            if(TankActorManager.GetLocalPlayer().IsFriend(this, GetRoomSide())){
                ctx.mTankObj = TankActorManager.GetMyBase().gameObject;
            }else{
                ctx.mTankObj = TankActorManager.GetEnemyBase().gameObject;
            }
           
        }
        else
        {
            ctx.mTankObj = gameObject;
        }
        Vector3 vShootDir = ctx.mPos - gameObject.transform.position;
        // The rotation turns +x toward the target. For a target straight along +z from the tank
        // this is −90° about y.
        ctx.mQuaternion = Quaternion.FromToRotation(new Vector3(1f, 0f, 0f), vShootDir);
        LMMonoSignleton<SkillFactory>.GetInstance().DoSkillEffect(mTankEntity as Tank, ctx);
    }

    IEnumerator ReleaseShootEffect(GameObject effect, float time)
    {
        yield return new WaitForSeconds(time);

        if (effect == null)
        {
            yield break;
        }
        TankActorManager.ReleaseObj(effect);
    }

    IEnumerator ReleaseDeathEffect(GameObject effect, float time)
    {
        yield return new WaitForSeconds(time);

        if (effect == null)
        {
            yield break;
        }
        TankActorManager.ReleaseObj(effect);
    }

    public void StartInvincible()
    {
      

    }

    /// <summary>
    /// Deactivates obj after the given number of whole seconds.
    /// </summary>
    IEnumerator WaitPlaySeconds(GameObject obj, int iSeconds)
    {
        yield return new WaitForSeconds(iSeconds);
        obj.SetActive(false);
    }


    /// <summary>
    /// Restores a unit from a relive message. The local player adopts the new player data, may move
    /// again, gets its bullets and camera back and leaves the death view. Other players copy
    /// selected fields into mOtherPlayer, creating it if absent. Both then reset fracture pieces,
    /// level and exp, reactivate, move to the server position, restore rotations and reset the
    /// controller's fire and death state.
    /// </summary>
    public void ReLive(SCMessage msg)
    {
        if (mLocalPlayer)//如果是本地玩家
        {
            mLocalPlayerBase = msg.scRelive.playerInfo;
            LMMonoSignleton<LoginManager>.GetInstance().mBanMove = false;
            // Uses the current maximum as the magazine size, not a value from the relive data.
            SetBulletCount(mLocalPlayerBase.bulletCount, mMaxBulletCount);
            CustomCharacterController customCharacterController = GetComponent<CustomCharacterController>();
            if (customCharacterController != null)
            {
                customCharacterController.ReSetCamera();
            }
            ShowDeathCamera(false);
            UIBattle.GetInstance().CloseRePlay();
        }
        else//如果是其他玩家
        {
            if (mOtherPlayer == null)
            {
                mOtherPlayer = new PlayerAppear();
            }

            mOtherPlayer.deathCount = msg.scRelive.playerInfo.deathCount;
            mOtherPlayer.colorID = msg.scRelive.playerInfo.colorID;
            mOtherPlayer.iHP = msg.scRelive.playerInfo.iHP;
            mOtherPlayer.iMaxHP = msg.scRelive.playerInfo.iMaxHP;
            mOtherPlayer.invincibleTime = msg.scRelive.playerInfo.invincibleTime;
            mOtherPlayer.killCount = msg.scRelive.playerInfo.killCount;
            mOtherPlayer.pos = msg.scRelive.playerInfo.pos;
            mOtherPlayer.objectHandle = msg.scRelive.playerInfo.entityHandle;
            mOtherPlayer.rotation = msg.scRelive.playerInfo.rotation;
            mOtherPlayer.shootRotation = msg.scRelive.playerInfo.shootRotation;
            mOtherPlayer.strNickName = msg.scRelive.playerInfo.strNickName;
            mOtherPlayer.iLevel = msg.scRelive.playerInfo.iLevel;
            mOtherPlayer.iCurExp = msg.scRelive.playerInfo.iCurExp;
        }

        if (mTankFracture != null)
        {
            mTankFracture.FracturedObjectReSet();
        }
        SetLevel(msg.scRelive.playerInfo.iLevel);
        SetTankLevel(msg.scRelive.playerInfo.iTankPropLevel);
        mExp = msg.scRelive.playerInfo.iCurExp;

        gameObject.SetActive(true);
        // mCacheTransform is this object's own transform, cached in Awake, so both assignments set
        // the same position.
        mCacheTransform.position = new Vector3(msg.scRelive.playerInfo.pos.x,
            msg.scRelive.playerInfo.pos.y, msg.scRelive.playerInfo.pos.z);

        gameObject.transform.position = new Vector3(msg.scRelive.playerInfo.pos.x,
            msg.scRelive.playerInfo.pos.y, msg.scRelive.playerInfo.pos.z);
        if (mHeadName != null)
        {
            mHeadName.SetActive(true);
            UpdateUINamePos();
        }
        
        // Both rotations arrive in radians.
        SetRotaion(msg.scRelive.playerInfo.rotation);
        SetGunRotaion(msg.scRelive.playerInfo.shootRotation);
        CustomCharacterController customCharacterControllerTemp = GetCustomCharacterController();
        if (customCharacterControllerTemp != null)
        {
            customCharacterControllerTemp.RestFire();
            customCharacterControllerTemp.onSelfDeath();
        }
    }

    /// <summary>
    /// Binds a remote player's appear record and takes its handle, country and region. SetTankID
    /// must have run first, because the tank-table entry is used directly. A non-base unit that
    /// appears with HP ≤ 0 is deactivated at once.
    /// </summary>
    public void SetAppearData(PlayerAppear playerAppear)
    {
        mOtherPlayer = playerAppear;
        mEntityHandle = playerAppear.objectHandle;

        mCountry = playerAppear.strCountry;
        mRegion = playerAppear.strRegion;

        FenbeNex.TankItem t = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mTankID);

        if (t.mNPCType == (int)TankActorManager.enNPCType.BASE)
        {
           
        }
        else
        {
            if (playerAppear.iHP <= 0)
            {
                gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Toggles both track trails, but only when both child objects exist.
    /// </summary>
    private void setTrailShow(bool iShow)
    {
        if (mRotationBody.Find("TankTrackTrailRight") && mRotationBody.Find("TankTrackTrailLeft"))
        {
            mRotationBody.Find("TankTrackTrailRight").gameObject.SetActive(iShow);
            mRotationBody.Find("TankTrackTrailLeft").gameObject.SetActive(iShow);
        }
    }

    /// <summary>
    /// Runs before any setter. It caches the transform that SetPostion and ReLive use. It takes the
    /// super-bullet's per-renderer material through Renderer.material, so colour changes affect
    /// only this tank. It sets that object's spin tween to 2 s and scales both team markers to
    /// 0.17.
    /// </summary>
    private void Awake()
    {
        if (mSuperBulletObj != null)
        {
            MeshRenderer meshRender = mSuperBulletObj.GetComponent<MeshRenderer>();
            if (meshRender != null)
            {
                mSuperSkillMaterial = meshRender.material;
            }

            TweenRotation tweenRotation = mSuperBulletObj.GetComponent<TweenRotation>();
            if (tweenRotation != null)
            {
                tweenRotation.duration = 2f;
            }
        }

        if (mRed != null)
        {
            mRed.transform.localScale = new Vector3(0.17f, 0.17f, 0.17f);
        }

        if (mBlue != null)
        {
            mBlue.transform.localScale = new Vector3(0.17f, 0.17f, 0.17f);
        }

        mCacheTransform = transform;
    }

    public int GetTankID()
    {
        return mTankID;
    }

    /// <summary>
    /// Also caches the table's NPC type so NPCType needs no further lookup; an unknown ID leaves
    /// the previous type in place.
    /// </summary>
    public void SetTankID(int iTankID)
    {
        mTankID = iTankID;
        FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
        if (tankItem != null)
        {
            mNPCType = tankItem.mNPCType;
        }
    }

    /// <summary>
    /// For ordinary TANK units, preloads the attack and super-skill objects through
    /// TankActorManager. The friendly variant is used for the local player and for allies. Then the
    /// controller is given the tank ID for its skill effects. Other NPC types skip the preload.
    /// </summary>
    public void CreateObjectPool(int iTankID, int iTankSkinID)
    {
        mTankID = iTankID;
        FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
        if (tankItem != null && tankItem.mNPCType == (int)TankActorManager.enNPCType.TANK)
        {
            FenbeNex.TankSkinItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(iTankSkinID);
            if (tankSkinItem != null)
            {
                bool bFriend = true;
                if (!mLocalPlayer)
                {
                    // Requires the local player to exist when a remote tank's objects are
                    // preloaded.
                    bFriend = TankActorManager.GetLocalPlayer().IsFriend(this, GetRoomSide());
                }
                TankActorManager.InitTankObj(iTankID, iTankSkinID, tankSkinItem.mAttackSkillID, bFriend);
                TankActorManager.InitTankObj(iTankID, iTankSkinID, tankSkinItem.mSuperSkillID, bFriend);
            }
        }

        CustomCharacterController customCharacterController = GetCustomCharacterController();
        if (customCharacterController != null)
        {
            customCharacterController.SetSkillEffect(mTankID);
        }
    }

    public void ResetBeHitAnim()
    {
     
    }

    /// <summary>
    /// Allies in grass stay visible, but the first model part is tinted dark grey (0.2). The tint
    /// saved in Start is restored when they leave.
    /// </summary>
    private void FriedProcessHidden(bool bHidden)
    {
        CommanderBloodInfoCheck();
        if (mNeedHidden.Length > 0 && mNeedHidden[0] != null)
        {
            var render = mNeedHidden[0].GetComponentInChildren<SkinnedMeshRenderer>();
            if (render != null)
            {
                if (bHidden)
                {
                    render.material.color = new Color(0.2f, 0.2f, 0.2f, 1f);
                }
                else
                {
                    render.material.color = mNormalMaterialColor;
                }
            }

        }
    }
    /// <summary>
    /// Enemies in grass lose their head name and every mNeedHidden part, and the first part is
    /// darkened. Un-hiding shows them again and re-applies the Commander health-bar rule.
    /// mIsHiddenState records the current state.
    /// </summary>
    private void EnemyProcessHidden(bool bHidden)
    {
        mIsHiddenState = bHidden;
        if (mHeadName != null)
        {
            if (bHidden)
            {
                mHeadName.SetActive(false);
            }
            else
            {
                mHeadName.SetActive(true);
                CommanderBloodInfoCheck();
            }
        }

        if (mNeedHidden != null)
        {
            for (int i = 0; i < mNeedHidden.Length; i++)
            {
                if (mNeedHidden[i] != null)
                {
                    mNeedHidden[i].SetActive(!bHidden);
                }
            }

            if (mNeedHidden.Length > 0 && mNeedHidden[0] != null)
            {
                var render = mNeedHidden[0].GetComponentInChildren<SkinnedMeshRenderer>();
                if (render != null)
                {
                    if (bHidden)
                    {
                        render.material.color = new Color(0.2f, 0.2f, 0.2f, 1f);
                    }
                    else
                    {
                        render.material.color = mNormalMaterialColor;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Per-frame grass check. Allies of the local player reveal grass colliders within radius 1. A
    /// ray cast down from 10 units above decides whether the unit stands in grass, and for the
    /// local player it also toggles the hide icon. Allies in grass are only dimmed. Enemies vanish
    /// unless their grass reports mbIsHide. Outside grass, everything is restored.
    /// </summary>
    private void UpdateGlass()
    {
        if (mLocalPlayerActor == null)
        {
            mLocalPlayerActor = TankActorManager.GetLocalPlayer();
        }

        if (mLocalPlayerActor != null)
        {
            if (mLocalPlayerActor.IsFriend(this, GetRoomSide()))
            {
                Collider[] cs;
                // Mask 32768 is bit 15, so this sphere and the ray below see only colliders on
                // that one layer; only those with SceneGrassID are acted on.
                cs = Physics.OverlapSphere(transform.position, 1f, 32768);

                for (int i = 0; i < cs.Length; i++)
                {
                    SceneGrassID sceneGrass = cs[i].GetComponent<SceneGrassID>();
                    if (sceneGrass != null)
                    {
                        sceneGrass.Hide();
                    }
                }
            }
        }

        RaycastHit hitInfo;
        if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y + 10, transform.position.z),
                        Vector3.down, out hitInfo, 999f, 32768))
        {
            if (mLocalPlayer)
            {
                UIBattle.GetInstance().SetHideIcon(true);
            }
            SceneGrassID sceneGlass = hitInfo.transform.GetComponent<SceneGrassID>();

            if (mLocalPlayerActor != null)
            {
                if (mLocalPlayerActor.IsFriend(this, GetRoomSide()))
                {
                    FriedProcessHidden(true);
                }
                else
                {
                    // An enemy that is attacking or was recently hit calls Hide on its grass. The
                    // check below shows the enemy whenever that grass reports mbIsHide.
                    if (mAttackStatus || mIsHitStatus)
                    {
                        sceneGlass.Hide();
                    }
                    if (sceneGlass != null && !sceneGlass.mbIsHide)
                    {
                        EnemyProcessHidden(true);
                    }
                    else
                    {
                        EnemyProcessHidden(false);
                    }
                }
            }
        }
        else
        {
            if (mLocalPlayer)
            {
                UIBattle.GetInstance().SetHideIcon(false);

            }

            if (mLocalPlayerActor != null)
            {
                if (mLocalPlayerActor.IsFriend(this, GetRoomSide()))
                {
                    FriedProcessHidden(false);
                }
                else
                {
                    EnemyProcessHidden(false);
                }
            }
        }
    }

    /// <summary>
    /// Per-frame presentation. Rotation: a human-type body follows the gun while attacking;
    /// otherwise it eases toward q, and the gun takes qGun. Tutorial: remote units face 90° and the
    /// guide target is hidden. Head names are kept on screen for everyone; the local player also
    /// updates the live timer and the move hint. NPCs other than TECH stop after the Commander
    /// health check. All other units run the grass logic unless excluded, and a unit at full HP has
    /// buff 13 removed.
    /// </summary>
    void Update()
    {
        if (mAnimationType == AnimationType.AnimationType_Human && mAttackStatus)
        {
            mRotationBody.rotation = mGunTransform.rotation;
        }
        else
        {
            if (!mLocalPlayer && LMMonoSignleton<LoginManager>.GetInstance().mIsGuide && !LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin)
            {
                q = Quaternion.Euler(0f, 90f, 0f);
            }
            // Slerp at 10 × deltaTime covers about 17% of the remaining angle per frame at 60 fps
            // (10/60), giving an eased turn.
            mRotationBody.rotation = Quaternion.Slerp(mRotationBody.rotation, q, 10 * Time.deltaTime);
        }

        mGunTransform.rotation = qGun;
        bool bGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
        bool bGuideFin = LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin;
        if (bGuide && !bGuideFin)
        {
            if (!mLocalPlayer)
            {
                if (mGuideTargetObj == null)
                {
                    mGuideTargetObj = GameObject.Find("Mid/" + mGuideTargetName);
                }
                if (mGuideTargetObj != null && mGuideTargetObj.activeSelf)
                {
                    mGuideTargetObj.SetActive(false);
                }
            }
        }

        if (!mLocalPlayer)
        {
            if (mLocalPlayerActor == null)
            {
                mLocalPlayerActor = TankActorManager.GetLocalPlayer();
            }

            if (mLocalPlayerActor != null)
            {
                UpdateUINamePos();
            }
        }
        else if(mLocalPlayer)
        {
            if (mCamera != null)
            {
                Vector3 vScreen = Vector3.zero;
                if (mHeadUI != null)
                {
                    vScreen = mCamera.WorldToScreenPoint(mHeadUI.transform.position);
                }
                else
                {
                    vScreen = mCamera.WorldToScreenPoint(mRotationBody.position);
                }
                // Depth is zeroed so the NGUI camera maps the screen point onto its UI plane.
                vScreen.z = 0f;

                Camera NGUICamera = UIBattle.GetInstance().GetNGUICamera();
                if (NGUICamera != null)
                {
                    Vector3 vWorld = NGUICamera.ScreenToWorldPoint(vScreen);
                    // In BossFight, blue-side units get their name raised by 0.1 UI units.
                    if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight && GetRoomSide() == RoomSide.enRoomSide_Blue)
                    {
                        mHeadName.transform.position = vWorld + new Vector3(0f, 0.1f, 0f);
                    }
                    else
                    {
                        mHeadName.transform.position = vWorld;
                    }
                }
            }

            if (UIBattle.GetInstance() != null)
            {
                if (mLocalPlayerBase != null)
                {
                    UIBattle.GetInstance().SetLiveTime(mLocalPlayerBase.iLiveState);
                }
            }

            UpdatePlayerMoveDirHint();
        }
        if (NPC && NPCType != (int)TankActorManager.enNPCType.TECH)
        {
            CommanderBloodInfoCheck();
            return;
        }

        // The grass logic is skipped for the BossFight blue side, for Commander players that are
        // not NPCs, and for any unit with a buff whose normal effects include the literal name
        // tested below.
        bool bShowGlass = true;
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight
            && GetRoomSide() == RoomSide.enRoomSide_Blue)
        {
            bShowGlass = false;
        }
        if(LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
            && !NPC)
        {
            bShowGlass = false;
        }
        List<BuffInfo> buffInfoList = GetPlayerBuffList();
        // Expects the player data to provide a non-null buff list.
        for (int iIndex = 0; iIndex < buffInfoList.Count; iIndex++)
        {
            if (BuffFactory.IsContainsNormalEffectInBuff("隐身", buffInfoList[iIndex].iBuffID))
            {
                bShowGlass = false;
                break;
            }
        }
        if (bShowGlass)
        {
            UpdateGlass();
        }

        if (mHp >= mMaxHp)
        {
            LMMonoSignleton<BuffFactory>.GetInstance().RemoveBuff(13,mEntityHandle);
        }
    }
    /// <summary>
    /// Applies only in Commander, and not to sentries or bases. Allies show their head UI only
    /// while damaged (HP below max). For enemies, the UIName shows HP while damaged and moves its
    /// level display when at full HP.
    /// </summary>
    public void CommanderBloodInfoCheck()
    {
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander &&
            NPCType != (int)TankActorManager.enNPCType.SENTRY &&
            NPCType != (int)TankActorManager.enNPCType.BASE)
        {
            TankActor localPlayerActor = TankActorManager.GetLocalPlayer();

            if (localPlayerActor != null && mHeadName != null)
            {
                if (localPlayerActor.IsFriend(this, GetRoomSide()))
                {
                    mHeadName.SetActive(mHp < mMaxHp);
                }
                else
                {
                    if (mUIName == null)
                    {
                        mUIName = mHeadName.GetComponent<UIName>();
                    }
                    if (mUIName != null)
                    {
                        mUIName.SetHpShow(mHp < mMaxHp);
                        mUIName.SetLevelPos(mHp >= mMaxHp);
                    }
                }
            }
        }
    }

    public void SetReKillCount(int iReKill)
    {
        if (mUIName != null)
        {
            mUIName.SetReKillCount(iReKill);
        }
    }

    /// <summary>
    /// Starts the pulsing low-HP overlay (alpha 0↔1, ping-pong) and its looping sound only if the
    /// tween is not already running. Stopping disables the tween, zeroes the sprite's alpha and
    /// stops the loop. A repeated call with the same state does nothing, because each branch checks
    /// the tween's enabled flag.
    /// </summary>
    public void SetRedHpState(bool bIsRed)
    {
        UIBattle uiBattle = UIBattle.GetInstance();
        if (uiBattle != null)
        {
            if (bIsRed)
            {
                TweenAlpha tweenAlpha = uiBattle.mHpDemageAlpha1;
                if (tweenAlpha != null && !tweenAlpha.enabled)
                {
                    tweenAlpha.enabled = true;
                    tweenAlpha.ResetToBeginning();
                    tweenAlpha.from = 0;
                    tweenAlpha.to = 1f;
                    tweenAlpha.style = UITweener.Style.PingPong;
                    tweenAlpha.PlayForward();
                    LMMonoSignleton<LMAudioSgl>.GetInstance().PlayLoopSoundEffect(enSound.KEY_RED_TIPS);
                }
            }
            else
            {
                TweenAlpha tweenAlpha = uiBattle.mHpDemageAlpha1;
                if (tweenAlpha != null && tweenAlpha.enabled)
                {
                    tweenAlpha.enabled = false;
                    UISprite uiSprite = tweenAlpha.GetComponent<UISprite>();
                    if (uiSprite != null)
                    {
                        uiSprite.alpha = 0f;
                    }
                    LMMonoSignleton<LMAudioSgl>.GetInstance().StopPlayLoopSoundEffect();
                }
            }
        }
    }

    public void SetMaxKill(bool maxKill)
    {
        if (mUIName != null)
        {
            mUIName.SetMaxKill(maxKill);
        }
    }

    public float GetAngle()
    {
        return mAngle;
    }

    /// <summary>
    /// Relies on Awake having cached the transform.
    /// </summary>
    public void SetPostion(GSProto.PBVector3 pbV3)
    {
        mCacheTransform.position = new Vector3(pbV3.x, pbV3.y, pbV3.z);
    }

    /// <summary>
    /// Takes an angle in radians about world up. It stores the radians in mAngle and sets the body
    /// target, so π becomes 180°.
    /// </summary>
    public void SetRotaion(float angle)
    {
        mAngle = angle;
        q = Quaternion.AngleAxis(angle * 180 / (float)Math.PI, new Vector3(0, 1, 0));
    }

    public Quaternion GetRotation()
    {
        return mRotationBody.rotation;
    }

    public Quaternion GetGunRotation()
    {
        return mGunTransform.rotation;
    }


    /// <summary>
    /// Sets the body target directly and derives mAngle in degrees. The value is the unsigned angle
    /// from identity, negated when the rotation maps +x onto positive z. For example, a yaw of −90°
    /// maps +x to +z, so mAngle becomes −90.
    /// </summary>
    public void SetRotaion(Quaternion rot)
    {
        q = rot;
        mAngle = Quaternion.Angle(Quaternion.AngleAxis(0, new Vector3(0, 1, 0)), rot);
        if ((rot * new Vector3(1f,0f,0f)).z > 0)
        {
            mAngle = -mAngle;
        }
    }

    /// <summary>
    /// Converts radians to degrees about world up; Update applies the result to the gun.
    /// </summary>
    public void SetGunRotaion(float angle)
    {
        qGun = Quaternion.AngleAxis(angle * 180 / (float)Math.PI, new Vector3(0, 1, 0));
    }

    public void SetGunRotaionR(Quaternion q)
    {
        qGun = q;
    }

    public int GetCurBulletCount()
    {
        return mCurBulletCount;
    }

    public int GetMaxBulletCount()
    {
        return mMaxBulletCount;
    }

    /// <summary>
    /// Local player only. It updates the UI, then raises a bullet-change event whose bIsAdd is true
    /// only when the new count exceeds the stored one: 5 → 6 gives true, while 6 → 5 and 6 → 6 give
    /// false. Calls for remote units change nothing.
    /// </summary>
    public void SetBulletCount(int iCurBulletCount, int iMaxBulletCount)
    {
        if (mLocalPlayer)
        {
            UIBattle.GetInstance().SetBulletCount(iCurBulletCount, iMaxBulletCount);
            EventArgs_BulletReinstateEvent eventArgs_BulletReinstateEvent = new EventArgs_BulletReinstateEvent();
            if (mCurBulletCount < iCurBulletCount)
            {
                eventArgs_BulletReinstateEvent.bIsAdd = true;
            }
            else
            {
                eventArgs_BulletReinstateEvent.bIsAdd = false;
            }
            mCurBulletCount = iCurBulletCount;
            mMaxBulletCount = iMaxBulletCount;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_BULLET_CHANGE_MSG, eventArgs_BulletReinstateEvent);
        }
    }

    /// <summary>
    /// Sentries report every change to the base-attack UI, with the friend flag and max HP. A value
    /// below the current HP marks the unit as hit. The local player's HP widget receives the change
    /// kind. For other units, the head name is created on first use through the local camera, and
    /// its UIName receives the kind.
    /// </summary>
    public void SetHP(int iHp, GSProto.enClientAtt attType = GSProto.enClientAtt.enClientAtt_HP)
    {
        if (NPCType == (int)TankActorManager.enNPCType.SENTRY)
        {
            TankActor localPlayer = TankActorManager.GetLocalPlayer();
            if(localPlayer!=null)
            { 
                          
                EventArgs_Base_Attack eventArgs_Base_Attack = new EventArgs_Base_Attack();
                eventArgs_Base_Attack.bIsFriend = localPlayer.IsFriend(this, GetRoomSide());
                eventArgs_Base_Attack.iCurrentHp = iHp;
                eventArgs_Base_Attack.iMaxHp = mMaxHp;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BATTLE_BASE_ATTACK, eventArgs_Base_Attack);
            }
        }
        // mHp 100 → iHp 80 sets the hit flag; 80 → 100 does not. Each drop schedules its own
        // HitFinish, so the flag clears one second after the earliest of overlapping hits.
        if (iHp < mHp)
        {
            mIsHitStatus = true;
            Invoke("HitFinish", 1f);
          
        }

        mHp = iHp;

        if (mLocalPlayer)
        {
            if (UIBattle.GetInstanceWithoutCreate() != null && UIBattle.GetInstanceWithoutCreate().mBullet != null)
            {
                UIBattle.GetInstanceWithoutCreate().mBullet.SetHpChange(attType);
            }
        }
        else
        {
            if (mHeadName == null)
            {
                TankActor localPlayer = TankActorManager.GetLocalPlayer();
                if (localPlayer != null)
                {
                    var camera = localPlayer.mCamera;
                    if (camera == null)
                    {
                        camera = GameObject.Find("DeathCamera").GetComponentInChildren<Camera>();
                    }

                    if (camera != null)
                    { 
                        // Created inactive; later code such as the rest of Start or
                        // EnemyProcessHidden shows it.
                        mHeadName = UIBattle.GetInstance().CreateHeadName(camera.WorldToScreenPoint(transform.position),
                        mOtherPlayer.strNickName, mOtherPlayer.iSide, this);
                        if (mHeadName != null)
                        {
                            mHeadName.SetActive(false);
                        }
                    }
                }
            }
            if (mUIName == null && mHeadName != null)
            {
                mUIName = mHeadName.GetComponent<UIName>();
            }
            if (mUIName != null)
            {
                mUIName.SetHpChange(attType, this);
            }
        }
    }

    public int GetHp()
    {
        return mHp;
    }

    public int GetTankLevel()
    {
        return mTankLevel;
    }

    public void SetTankLevel(int iTankLevel)
    {
        mTankLevel = iTankLevel;
    }

    /// <summary>
    /// Also writes the level into the selected data object, so that object must already be bound.
    /// </summary>
    public void SetLevel(int iLevel)
    {
        mLevel = iLevel;
        if (mLocalPlayer)
        {
            mLocalPlayerBase.iLevel = iLevel;
        }
        else
        {
            mOtherPlayer.iLevel = iLevel;
        }
    }

    public int GetLevel()
    {
        return mLevel;
    }

    public void SetExp(int iExp)
    {
        mExp = iExp;
    }

    public int GetExp()
    {
        return mExp;
    }

    public void SetMaxHP(int iMaxHp)
    {
        mMaxHp = iMaxHp;
    }

    public int GetMaxHp()
    {
        return mMaxHp;
    }

    public float GetBulletDamage()
    {
        return mDamage;
    }

    /// <summary>
    /// Projects through the local player's camera; returns Vector3.zero when there is no local
    /// player or camera.
    /// </summary>
    public Vector3 GetScreenPos()
    {
        Vector3 vScreen = Vector3.zero;
        TankActor localPlayer = TankActorManager.GetLocalPlayer();
        if (localPlayer != null)
        {
            var camera = localPlayer.mCamera;
            if (camera != null)
            {
                vScreen = camera.WorldToScreenPoint(transform.position);
            }
        }
        return vScreen;
    }

    /// <summary>
    /// Initialises the unit from its bound data, after Awake and after the spawn code has called
    /// the binding setters. It restores position, rotations, HP and other fields, re-applies
    /// existing buffs and sets up the head name. It starts the match timer, replays queued network
    /// traffic for the local player, finds the muzzle anchors and colours the team markers.
    /// </summary>
    void Start()
    {
        String strPlayerName = null;
        int iSide = 0;
        List<BuffInfo> buffInfoList = null;
        if (mLocalPlayer)
        {
            if (mLocalPlayerBase != null)
            {
                strPlayerName = mLocalPlayerBase.strNickName;
                iSide = mLocalPlayerBase.iSide;
                mCacheTransform.position = new Vector3(mLocalPlayerBase.pos.x, mLocalPlayerBase.pos.y,
                    mLocalPlayerBase.pos.z);
                SetRotaion(mLocalPlayerBase.rotation);
                SetGunRotaion(mLocalPlayerBase.shootRotation);

                // The attribute list is rebuilt from the player data: speed (float), invincibility
                // 0 and current HP.
                mAttDataList.Clear();
                float speed = mLocalPlayerBase.speed;
                AttData speedAttData = new AttData();
                speedAttData.iPropID = (int)GSProto.enClientAtt.enClientAtt_Speed;
                speedAttData.iType = (int)GSProto.enClientAttType.EN_ATTDATA_FLOAT;
                speedAttData.iIntValue = 0;
                speedAttData.floatValue = speed;
                mAttDataList.Add(speedAttData);

                int invincibleTime = 0;
                AttData invincibleAttData = new AttData();
                invincibleAttData.iPropID = (int)GSProto.enClientAtt.enClientAtt_Invincible;
                invincibleAttData.iType = (int)GSProto.enClientAttType.EN_ATTDATA_INT;
                invincibleAttData.iIntValue = invincibleTime;
                mAttDataList.Add(invincibleAttData);

                AttData attData = new AttData();
                attData.iPropID = (int)GSProto.enClientAtt.enClientAtt_HP;
                attData.iType = (int)GSProto.enClientAttType.EN_ATTDATA_INT;
                attData.iIntValue = mLocalPlayerBase.iHP;
                mAttDataList.Add(attData);

                // Max HP is set before HP, so SetHP's sentry event and later full-HP checks see
                // the real maximum.
                SetMaxHP(mLocalPlayerBase.iMaxHP);
                SetHP(mLocalPlayerBase.iHP, GSProto.enClientAtt.enClientAtt_HP);

                mDamage = mLocalPlayerBase.iBulletDamage;

                mCountry = mLocalPlayerBase.strCountry;
                mRegion = mLocalPlayerBase.strRegion;
                mAssistant = mLocalPlayerBase.iAssistantCnt;
                mInVisible = mLocalPlayerBase.bInVisible ? 1 : 0;
                mAttackRange = mLocalPlayerBase.fBulletMaxDistance;
                CustomCharacterController CustomCharacterController = GetCustomCharacterController();
                if (CustomCharacterController != null)
                {
                    CustomCharacterController.SetAttackRange(mTankID);
                }

                ConvertCollectBuffArray(mLocalPlayerBase.szTmpSkillList);
                
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BATTLEFIGHT_PLAYERPROPERTY_CHANGE, null);
                buffInfoList = mLocalPlayerBase.szBuffList;
            }
        }
        else
        {
            if (mOtherPlayer != null)
            {
                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive)
                {
                    // Survive gives opponents an empty name.
                    strPlayerName = string.Empty;
                }
                else
                {
                    strPlayerName = mOtherPlayer.strNickName;
                }
                iSide = mOtherPlayer.iSide;
                // A NaN position is logged and not applied, so the object keeps its prefab
                // position.
                if (float.IsNaN(mOtherPlayer.pos.x) || float.IsNaN(mOtherPlayer.pos.y) || float.IsNaN(mOtherPlayer.pos.z))
                {
                    Debug.LogError("mOtherPlayer Pos is NaN!!!!");
                }
                else
                {
                    mCacheTransform.position = new Vector3(mOtherPlayer.pos.x, mOtherPlayer.pos.y, mOtherPlayer.pos.z);
                }
                SetRotaion(mOtherPlayer.rotation);
                SetGunRotaion(mOtherPlayer.shootRotation);

                SetMaxHP(mOtherPlayer.iMaxHP);
                SetHP(mOtherPlayer.iHP, GSProto.enClientAtt.enClientAtt_HP);

                mCountry = mOtherPlayer.strCountry;
                mRegion = mOtherPlayer.strRegion;
                mAssistant = mOtherPlayer.iAssistantCnt;
                mInVisible = mOtherPlayer.bInVisible ? 1 : 0;
                ConvertCollectBuffArray(mOtherPlayer.szTmpSkillList);
                buffInfoList = mOtherPlayer.szBuffList;
            }
        }

        // Buffs present at spawn go through the same AddTankBuff path as live messages. This
        // expects the matching data object to exist so that buffInfoList is filled.
        for (int iIndex = 0; iIndex < buffInfoList.Count; iIndex++)
        {
            AddTankBuff(buffInfoList[iIndex], this);
        }

        StartInvincible();

        //creat Head name
        if (mLocalPlayer)
        {
            // The local player's "head name" is UIBattle's bullet widget, which Update positions.
            mHeadName = UIBattle.GetInstance().mBullet.gameObject;
        }

        if (!mLocalPlayer && mHeadName != null)
        {
            // A remote unit's name is shown when it is not invisible. An invisible unit keeps its
            // name only for its own side, and only under team rules.
            if (mInVisible == 0)
            {
                mHeadName.SetActive(true);
            }
            else if (mInVisible == 1)
            {
                //隐身状态 表示自己玩家头顶不显示自己的昵称
                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
                    || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
                {
                    RoomSide roomSide = TankActorManager.GetLocalPlayer().GetRoomSide();
                    if (roomSide != GetRoomSide())
                    {
                        mHeadName.SetActive(false);
                    }
                }
                else
                {
                    mHeadName.SetActive(false);
                }
            }
        }

        // In Commander, players have no visible body or name; the units on the field there are
        // NPCs.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander && !NPC)
        {
            mHeadName.SetActive(false);
            mRotationBody.gameObject.SetActive(false);
            for (int i = 0; i < mNeedHidden.Length; i++)
            {
                mNeedHidden[i].gameObject.SetActive(false);
            }
        }
        if (mLocalPlayer)
        {
            SetBulletCount(mLocalPlayerBase.bulletCount, mLocalPlayerBase.maxBulletCount);
        }

        SetRank();
        // A local player who is already dead on entry gets the replay panel with its relive time.
        // The timer starts from gameLeftTime, except in BossFight, where it starts from rule 7's
        // round time minus that value (e.g. 300 − 120 = 180).
        if (mLocalPlayer && mLocalPlayerBase.entityHandle == mEntityHandle)
        {
            if (mLocalPlayerBase.iHP <= 0)
            {
                UIBattle.GetInstance().OpenRePlay(mLocalPlayerBase.reliveTime);
            }
            //开始计时
            if ((int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule == 0
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer)
            {
                UIBattle.GetInstance().StartTime(mLocalPlayerBase.gameLeftTime);
            }
            else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
            {
                UIBattle.GetInstance().StartTime(mLocalPlayerBase.gameLeftTime);
            }
            else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
            {
                FenbeNex.ruleItem rule = LMMonoSignleton<PlayerFactory>.GetInstance().GetRuleItem(7);
                if (rule != null)
                {
                    UIBattle.GetInstance().StartTime(rule.mMaxTimePerRound - mLocalPlayerBase.gameLeftTime);
                }
            }
        }

        //处理缓存的Msg消息
        if (mLocalPlayer && TankActorManager.mCacheMsgList != null)
        {
            // Messages that arrived before this point were queued by TankActorManager. They run
            // through the normal handler in arrival order, and the queue is then cleared and set
            // to null.
            for (int iIndex = 0; iIndex < TankActorManager.mCacheMsgList.Count; iIndex++)
            {
                OnRecvPackage(TankActorManager.mCacheMsgList[iIndex]);
            }
            TankActorManager.mCacheMsgList.Clear();
            TankActorManager.mCacheMsgList = null;
        }

        if (mLocalPlayer && TankActorManager.mReplicateList != null)
        {
            // Each cached record is wrapped in one reused message with count 1, which works
            // because the handlers read only the first count entries.
            ReplicateMsg rMsg = new ReplicateMsg();
            for (int i = 0; i < TankActorManager.mReplicateList.Count; i++)
            {
                rMsg.szMoveList[0] = TankActorManager.mReplicateList[i];
                rMsg.count = 1;
                OnReplicateMoveMsg(rMsg);
            }
            TankActorManager.mReplicateList = null;
        }
        if (mLocalPlayer && TankActorManager.mBulletAppearList != null)
        {
            BulletListMsg rMsg = new BulletListMsg();
            for (int i = 0; i < TankActorManager.mBulletAppearList.Count; i++)
            {
                rMsg.count = 1;
                rMsg.szBulletList[0] = TankActorManager.mBulletAppearList[i];
                OnBulletAppear(rMsg);
            }
            TankActorManager.mBulletAppearList = null;
        }
        if (mLocalPlayer && TankActorManager.mBulletMoveList != null)
        {
            BulletListMsg rMsg = new BulletListMsg();
            for (int i = 0; i < TankActorManager.mBulletMoveList.Count; i++)
            {
                rMsg.count = 1;
                rMsg.szBulletList[0] = TankActorManager.mBulletMoveList[i];
                OnBulletMove(rMsg);
            }
            TankActorManager.mBulletMoveList = null;
        }
        if (mLocalPlayer && TankActorManager.mBulletDisappList != null)
        {
            BulletHitInfoMsg rMsg = new BulletHitInfoMsg();
            for (int i = 0; i < TankActorManager.mBulletDisappList.Count; i++)
            {
                rMsg.count = 1;
                rMsg.dataList[0] = TankActorManager.mBulletDisappList[i];
                OnBulletDisApp(rMsg);
            }
            TankActorManager.mBulletDisappList = null;
        }
        // Collects, in hierarchy order, up to two children with the muzzle-effect name. A tank
        // with only one leaves the second slot null, which PlayShootEffect skips.
        if (mShootObjs == null)
        {
            mShootObjs = new GameObject[2];
            int index = 0;
            Transform[] Ts = gameObject.GetComponentsInChildren<Transform>();
            foreach (var target in Ts)
            {
                if (target.name == "zidantexiao")
                {
                    mShootObjs[index] = target.gameObject;
                    index = index + 1;
                    if(index >= mShootObjs.Length)
                    {
                        break;
                    }
                }
            }
        }

        // Under team rules, units on the local player's side show the blue marker and all others
        // red. Under free-for-all, only the local player, or an NPC whose master is the local
        // player, is blue.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
                || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer)
        {
            if (TankActorManager.GetLocalPlayer() != null)
            {
                RoomSide roomSide = TankActorManager.GetLocalPlayer().GetRoomSide();
                if (iSide == (int)roomSide)
                {
                    if (mBlue != null)
                    {
                        mBlue.SetActive(true);
                    }
                    if (mRed != null)
                    {
                        mRed.SetActive(false);
                    }
                }
                else
                {
                    if (mBlue != null)
                    {
                        mBlue.SetActive(false);
                    }
                    if (mRed != null)
                    {
                        mRed.SetActive(true);
                    }
                }
            }
        }
        else if ((int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule == 0
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive
            || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
        {
            bool bLocalPlayerTemp = false;
            if (NPC)
            {
                TankActor tankActorTemp = TankActorManager.GetPlayer(mNPCMasterHandle);
                if (tankActorTemp != null)
                {
                    bLocalPlayerTemp = tankActorTemp.mLocalPlayer;
                }
            }
            else
            {
                bLocalPlayerTemp = mLocalPlayer;
            }

            if (bLocalPlayerTemp)
            {
                if (mBlue != null)
                {
                    mBlue.SetActive(true);
                }
                if (mRed != null)
                {
                    mRed.SetActive(false);
                }
            }
            else
            {
                if (mBlue != null)
                {
                    mBlue.SetActive(false);
                }
                if (mRed != null)
                {
                    mRed.SetActive(true);
                }
            }
        }

        // BossFight red side: body and fracture are scaled by the second '#' field of
        // KEY_BOSSPLAYER_MODELSCALE, parsed with the invariant culture.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight
            && iSide == (int)RoomSide.enRoomSide_Red)
        {
            String[] strValues = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_BOSSPLAYER_MODELSCALE).Split(new char[] { '#' });
            mRotationBody.transform.localScale = new Vector3(1, 1, 1) * float.Parse(strValues[1], System.Globalization.CultureInfo.InvariantCulture);
            mTankFracture.transform.localScale = new Vector3(1, 1, 1) * float.Parse(strValues[1], System.Globalization.CultureInfo.InvariantCulture);
            if (mGunTransform != null)
            {
                // Unity's parent setter keeps world scale. Parenting the help line to the root,
                // setting unit local scale and parenting it back therefore leaves the line at the
                // root's scale, unaffected by the body scaling.
                var lineObject = mGunTransform.Find("HelpLine(Clone)");
                if (lineObject != null)
                {
                    lineObject.parent = transform;
                    lineObject.localScale = Vector3.one;
                    lineObject.parent = mGunTransform;
                }
            }
        }

        // Saves the normal tint that grass dimming restores.
        if (mNeedHidden.Length > 0 && mNeedHidden[0] != null)
        {
            var render = mNeedHidden[0].GetComponentInChildren<SkinnedMeshRenderer>();
            if (render != null)
            {
                mNormalMaterialColor = render.material.color;
            }
        }

        if (mTankSkins != null)
        {
            for (int iIndex = 0; iIndex < mTankSkins.Length; iIndex++)
            {
                mTankSkins[iIndex].SetSkinMaterial(mTankID, SkinID);
            }
        }

        FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mTankID);
        if (tankItem != null)
        {
            // The table's gun offset seeds the alternating spawn shift that processBulletAppear
            // applies to this tank's bullets.
            mAttackGun = (AttackGun)tankItem.mGunOffset;

        }
    }

    public Bounds GetBounds()
    {
        return GetComponent<Renderer>().bounds;
    }

    public GameObject GetGameObject()
    {
        return gameObject;
    }

    /// <summary>
    /// Only the bullet widget is toggled: it is hidden while the death view is open and shown again
    /// otherwise. Objects without a controller are left alone.
    /// </summary>
    public void ShowDeathCamera(bool isOpen)
    {
        CustomCharacterController characterController = GetComponent<CustomCharacterController>();
        if (characterController != null)
        {
            if (UIBattle.GetInstanceWithoutCreate() != null)
            {
                UIBattle.GetInstanceWithoutCreate().ShowBullet(!isOpen);
            }
        }
    }

    /// <summary>
    /// Plays the death effect (with sound unless BattleMute is set) and the fracture. It then hides
    /// the object and its name and unregisters the NPC. Children tagged Effect are detached so they
    /// outlive the object, which is destroyed 5 s later.
    /// </summary>
    public void NPCDeath(int iHandle)
    {
        TankActor tankActor = TankActorManager.GetPlayer(iHandle);
        if (tankActor != null)
        {
            int iTankID = tankActor.GetTankID();
            String strEffect = TankActorManager.GetObjName(iTankID, 0, enObjType.DEATH);
            GameObject goEffect = TankActorManager.AllocObj(strEffect);

            if (goEffect != null)
            {
                goEffect.SetActive(true);
                goEffect.transform.position = transform.position;
                ParticleSystem particleSystem = goEffect.GetComponent<ParticleSystem>();
                if (particleSystem != null)
                {
                    bool bMute = PlayerPrefs.GetInt("BattleMute", 0) > 0 ? true : false;
                    if (!bMute)
                    {
                        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_EXPLOSION);
                    }
                    particleSystem.Play();
                    // The effect is released after one particle cycle through Coroutiner, because
                    // this object is deactivated just below.
                    Coroutiner.StartCoroutine(ReleaseDeathEffect(goEffect, particleSystem.duration));
                }
            }

            if (mTankFracture != null)
            {
                mTankFracture.PlayFracturedEffect(transform.position, 200f);
            }

            mHide = false;
            gameObject.SetActive(false);
            if (mHeadName != null)
            {
                mHeadName.SetActive(false);
            }

            TankActorManager.RemoveNpc(iHandle);

            if (gameObject != null)
            {
                Transform[] ts = gameObject.GetComponentsInChildren<Transform>(true);
                foreach (Transform t in ts)
                {
                    if (t.gameObject.tag == "Effect")
                    {
                        t.parent = null;
                        t.gameObject.SetActive(false);
                    }
                }
            }

            // The delayed destroy runs on Coroutiner, since coroutines do not run on a deactivated
            // object.
            Coroutiner.StartCoroutine(DestoryTankObj(5f));
        }
        else
        {
            Debug.Log("Death : " + iHandle);
        }
    }

    /// <summary>
    /// After the wait, clears the fracture pieces and destroys the object and its head name. It
    /// skips all of this once the battle UI is gone or the battle has finished.
    /// </summary>
    IEnumerator DestoryTankObj(float fWaitTime)
    {
        yield return new WaitForSeconds(fWaitTime);

        if (UIBattle.GetInstanceWithoutCreate() != null
            && !UIBattle.GetInstanceWithoutCreate().bIsFinish)
        {
            if (mTankFracture != null)
            {
                mTankFracture.Clear();
            }
            if (gameObject != null)
            {
                Destroy(gameObject);
            }
            if (mHeadName != null)
            {
                Destroy(mHeadName);
            }
        }
    }


    /// <summary>
    /// go to dead
    /// </summary>
    /// <param name="iTime">how long the player will dead</param>
    public void Death(int iTime, int iHandle)
    {
        // The effect position, name, fracture and deactivation below act on this object.
        // OnRecvPackage calls Death on the actor found by that same handle, so both refer to one
        // unit.
        TankActor tankActor = TankActorManager.GetPlayer(iHandle);
        if (tankActor != null)
        {
            tankActor.mCustomCharacterController.ClearAttackInstructionQueue();
            if (tankActor.mLocalPlayer)
            {
                // A dead local player cannot move until a relive clears mBanMove.
                LMMonoSignleton<LoginManager>.GetInstance().mBanMove = true;
            }

            int iTankID = tankActor.GetTankID();
            String strEffect = TankActorManager.GetObjName(iTankID, 0, enObjType.DEATH);
            GameObject goEffect = TankActorManager.AllocObj(strEffect);

            if (goEffect != null)
            {
                goEffect.SetActive(true);
                goEffect.transform.position = transform.position;
                ParticleSystem particleSystem = goEffect.GetComponent<ParticleSystem>();
                if (particleSystem != null)
                {
                    bool bMute = PlayerPrefs.GetInt("BattleMute", 0) > 0 ? true : false;
                    if (!bMute)
                    {
                        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_EXPLOSION);
                    }
                    particleSystem.Play();
                    Coroutiner.StartCoroutine(ReleaseDeathEffect(goEffect, particleSystem.main.duration));
                }
            }
            if (mHeadName != null)
            {
                mInVisible = 1;
                mHeadName.SetActive(false);
            }

            if (mUIName != null)
            {
                mUIName.RetHp();
            }

            if (mTankFracture != null)
            {
                mTankFracture.PlayFracturedEffect(transform.position, 200f);
            }

            gameObject.SetActive(false);
            if (mLocalPlayer)
            {
                ShowDeathCamera(true);
                
                mLocalPlayerBase.iHP = 0;
                SetRedHpState(false);
                // The replay panel opens 3 s later, showing the relive time minus 2; iTime 10
                // shows 8.
                Coroutiner.StartCoroutine(WaitTime(3f, iTime - 2));
            }
            if (tankActor.NPCType == (int)TankActorManager.enNPCType.SENTRY)
            {
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_JIDI_BAOZHA);
            }
        }
        else
        {
            Debug.Log("Death : " + iHandle);
        }
    }

    public IEnumerator WaitTime(float waitTime, int iReLiveTime)
    {
        yield return new WaitForSeconds(waitTime);

        UIBattle.GetInstance().OpenRePlay(iReLiveTime);
    }

    /// <summary>
    /// Hit feedback. It restarts the body hit animation and flashes the damage overlay (alpha 0 →
    /// 0.7) for the local player. It plays the second hit animation except on the BossFight blue
    /// side. It turns on blur for 0.1 s through static RapidBlurEffect values, which hurtBlurFniish
    /// resets.
    /// </summary>
    public void BeHit()
    {
        if (mBeHitAnim0 != null)
        {
            mBeHitAnim0.enabled = true;
            if (mBeHitAnim0.gameObject.activeInHierarchy)
            {
                // Play is skipped on an inactive object; starting at normalized time 0 replays the
                // animation from the start on every hit.
                mBeHitAnim0.Play("tank_sj", mBeHitAnim0.GetLayerIndex("Base Layer"), 0f);
            }
        }

        if (mLocalPlayer)
        {
            TweenAlpha tweenAlpha = UIBattle.GetInstance().mHpDemageAlpha;
            tweenAlpha.ResetToBeginning();
            tweenAlpha.from = 0;
            tweenAlpha.to = 0.7f;
            tweenAlpha.PlayForward();
        }

        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule != RoomGameRule.enRoomGameRule_BossFight
            || GetRoomSide() != RoomSide.enRoomSide_Blue)
        {
            if (mBeHitAnim1 != null)
            {
                mBeHitAnim1.enabled = true;
                if (mBeHitAnim1.gameObject.activeInHierarchy)
                {
                    mBeHitAnim1.Play("Tanksj_1", mBeHitAnim1.GetLayerIndex("Base Layer"), 0f);
                }
            }
        }

        if (mRapidBlurEffect != null)
        {
            mRapidBlurEffect.enabled = true;
        }

        RapidBlurEffect.ChangeValue2 = 3f;
        RapidBlurEffect.ChangeValue3 = 1;
        Invoke("hurtBlurFniish", 0.1f);
    }

    private void HitFinish()
    {
        mIsHitStatus = false;
    }

    private void hurtBlurFniish()
    {
        if (mRapidBlurEffect != null)
        {
            mRapidBlurEffect.enabled = false;
        }

        RapidBlurEffect.ChangeValue2 = 0f;
        RapidBlurEffect.ChangeValue3 = 0;
    }

    /// <summary>
    /// Same projection as the local head UI in Update: world to screen through the local camera or
    /// DeathCamera, depth zeroed, then into NGUI world space. Skipped while this object is
    /// inactive.
    /// </summary>
    private void UpdateUINamePos()
    {
        if (mLocalPlayerActor != null)
        {
            Camera camera = mLocalPlayerActor.mCamera;
            if (camera == null)
            {
                camera = GameObject.Find("DeathCamera").GetComponentInChildren<Camera>();
            }
            if (camera != null && mHeadName != null && gameObject.activeSelf)
            {
                Vector3 vScreen = Vector3.zero;
                if (mHeadUI != null)
                {
                    vScreen = camera.WorldToScreenPoint(mHeadUI.transform.position);
                }
                else
                {
                    vScreen = camera.WorldToScreenPoint(transform.position);
                }
                vScreen.z = 0f;

                Camera NGUICamera = UIBattle.GetInstance().GetNGUICamera();
                if (NGUICamera != null)
                {
                    Vector3 vWorld = NGUICamera.ScreenToWorldPoint(vScreen);

                    if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight && GetRoomSide() == RoomSide.enRoomSide_Blue)
                    {
                        mHeadName.transform.position = vWorld + new Vector3(0f, 0.1f, 0f);
                    }
                    else
                    {
                        mHeadName.transform.position = vWorld;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Scales the body and the invincibility effect uniformly, e.g. 1.5 on each axis; mInvincible
    /// must be assigned.
    /// </summary>
    public void SetTankVolume(float fTimes)
    {
        mRotationBody.transform.localScale = new Vector3(1, 1, 1) * fTimes;

        mInvincible.transform.localScale = new Vector3(1, 1, 1) * fTimes;
    }

    public GameObject GetHeadName()
    {
        return mHeadName;
    }

    /// <summary>
    /// Converts the table's fire cool-down, given in ms, plus 200 ms into FixedUpdate steps at 25
    /// per second. For example, mFrieCD 320 → 520 ms → 0.52 s → 13 steps after truncation. Unknown
    /// tank IDs use 13.
    /// </summary>
    public void SetAttackCD(int iTankID)
    {
        FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
        if (tankItem != null)
        {
            int iFireCD = tankItem.mFrieCD + 200;
            float fSecond = (float)iFireCD / 1000f;
            mFrameCD = (int)(25f * fSecond);
        }
        else
        {
            mFrameCD = 13;
        }
    }

    public bool CanFire()
    {
        return mCanFire;
    }

    public int GetMaxFramCD()
    {
        return mFrameCD;
    }

    public int GetCurFramCD()
    {
        return mStartCDFrame;
    }

    /// <summary>
    /// Blocks firing until FixedUpdate has counted mFrameCD steps. The length is copied now, so a
    /// later SetAttackCD affects only the next cool-down.
    /// </summary>
    public void StartFireCD()
    {
        mCanFire = false;
        mStartCDFrame = 0;
        mFixCDTime = mFrameCD;
        mStartCD = true;
    }

    /// <summary>
    /// Shows the named child of "Mid" as the tutorial target and points the offline guide at it;
    /// both "Mid" and the child must exist.
    /// </summary>
    public void SetGuideMoveTarget(string strTarget)
    {
        mGuideTargetName = strTarget;
        GameObject goGuide = GameObject.Find("Mid");
        mGuideTargetObj = goGuide.transform.Find(strTarget).gameObject;
        if (mGuideTargetObj != null && mGuide != null)
        {
            mGuideTargetObj.SetActive(true);
            mGuide.gameObject.SetActive(true);
            mGuide.SetOpenGuide();
            mGuide.mTargetObj = mGuideTargetObj;
        }
    }

    /// <summary>
    /// NPCs skip both parts. When the counter reaches mFixCDTime, firing is re-enabled and the
    /// controller runs its queued attack commands. The local player also moves the audio listener
    /// object along with it.
    /// </summary>
    void FixedUpdate()
    {
        if (NPC)
        {
            return;
        }

        if (mStartCD)
        {
            mStartCDFrame++;
            if (mStartCDFrame >= mFixCDTime)
            {
                mCanFire = true;
                mStartCD = false;
                mStartCDFrame = 0;
                if (mCustomCharacterController != null)
                {
                    mCustomCharacterController.DoAttackInstructionQueue();
                }
            }
        }

        if (mLocalPlayer)
        {
            UpdateListenerPosition();
        }
    }

    /// <summary>
    /// Only sends the request; the slot is cleared when the CMD_USE_TMPSKILL reply reports success.
    /// </summary>
    public void UseCollectBuff(int iIndex)
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_USE_TMPSKILL;
        msg.csUseTmpSkill = new CMD_USE_TMPSKILL_CS();
        msg.csUseTmpSkill.iIndex = iIndex;
        PBNetworkWrapper.SendData(msg);

    }

    /// <summary>
    /// Two temporary-skill slots, indexed by the server's slot index.
    /// </summary>
    private TmpSkill[] mTmpSkillArray = new TmpSkill[2];
    public TmpSkill[] GetCollectBuffArray()
    {
        return mTmpSkillArray;
    }

    /// <summary>
    /// Copies the list into the slots by position with owner handle 0; expects at most two entries.
    /// </summary>
    public void ConvertCollectBuffArray(List<int> tmpSkillList)
    {
        for (int iIndex = 0; iIndex < tmpSkillList.Count; iIndex++)
        {
            TmpSkill tmpSkill = new TmpSkill();
            tmpSkill.iHandelID = 0;
            tmpSkill.iIndex = iIndex;
            tmpSkill.iId = tmpSkillList[iIndex];
            mTmpSkillArray[iIndex] = tmpSkill;
        }
    }

    private void SetCollectBuffArray(TmpSkill tmpSkill)
    {
        if (tmpSkill.iIndex > mTmpSkillArray.Length)
        {
            Debug.LogError("SetCollectBuffArray iIndex Out !!!!");
        }
        Debug.Log("SetCollectBuffArray" + tmpSkill.iIndex + "|" + tmpSkill.iId + "|" + tmpSkill.iHandelID);
        mTmpSkillArray[tmpSkill.iIndex] = tmpSkill;
    }

    /// <summary>
    /// Empties a slot by setting its ID and handle to 0 while keeping its index.
    /// </summary>
    private void RemoveCollectBuff(int iIndex)
    {
        if (iIndex > mTmpSkillArray.Length)
        {
            Debug.LogError("RemoveCollectBuff iIndex Out !!!!");
        }
        TmpSkill tmpSkill = mTmpSkillArray[iIndex];
        tmpSkill.iId = 0;
        tmpSkill.iIndex = iIndex;
        tmpSkill.iHandelID = 0;
        mTmpSkillArray[iIndex] = tmpSkill;
        Debug.Log("RemoveCollectBuff" + tmpSkill.iIndex + "|" + tmpSkill.iId + "|" + tmpSkill.iHandelID);
    }


    /// <summary>
    /// Marks the tank as attacking for 1 s. Cancelling the pending reset first means each new
    /// attack restarts the full second.
    /// </summary>
    private void DoTankAttAnim()
    {
        if (mCustomCharacterController != null)
        {
            //炮台开火动画
            mCustomCharacterController.DoAttackAnimation();
        }
   
        mAttackStatus = true;
        CancelInvoke("attackStatusFinish");
        Invoke("attackStatusFinish", 1);
    }

    /// <summary>
    /// Same as DoTankAttAnim, but the attacking flag lasts 0.5 s after a skill.
    /// </summary>
    private void DoTankSkillAnim()
    {
        if (mCustomCharacterController != null)
        {
            //做大招技能动画
            mCustomCharacterController.DoSkillAnimation();
        }
    
        mAttackStatus = true;
        CancelInvoke("attackStatusFinish");
        Invoke("attackStatusFinish", 0.5f);
    }

    /// <summary>
    /// Finds the "Audio" object once and moves it to this tank on every physics step.
    /// </summary>
    public void UpdateListenerPosition()
    {
        if (mAudioListener == null)
        {
            mAudioListener = GameObject.Find("Audio");
        }
        if (mAudioListener != null)
        {
            mAudioListener.gameObject.transform.position = transform.position;
        }
    }

    public void SetExplosionDirection(Vector3 vDirection)
    {
        if (mTankFracture != null)
        {
            mTankFracture.SetExplosionDirection(vDirection);
        }
    }

    public Vector3 GetLastFirePos()
    {
        return vLastFirePos;
    }

    private void attackStatusFinish()
    {
        mAttackStatus = false;
    }

    /*
	 * Get the signed angle between two 2D Vectors
	 * Output is given in range -180° to +180°
	 */
    private float VectorAngle(Vector2 from, Vector2 to)
    {

        float angle;
        // Vector2.Angle is unsigned, so the sign comes from the cross product's z. It is negated
        // to match Unity's yaw, where a positive angle turns +x toward −z. For example, from (1,0)
        // to (0,1): z = 1, so the result is −90.
        Vector3 cross = Vector3.Cross(from, to);
        angle = Vector2.Angle(from, to);
        return cross.z > 0 ? -angle : angle;

    }
    /// <summary>
    /// Creates the move-direction hint under the tank on first use. The hint is shown while the
    /// controller is moving or the joystick is held. It is placed along the 2D movement direction
    /// (y mapped to world z) at input length × 1.11 from the tank and rotated by VectorAngle.
    /// Otherwise it is hidden.
    /// </summary>
    private void UpdatePlayerMoveDirHint()
    {
        if (mPlayerMoveDirHint == null)
        {
            GameObject goMoveDir = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, "player_move_dir") as GameObject;
            if (goMoveDir != null)
            {

                mPlayerMoveDirHint = GameObject.Instantiate(goMoveDir) as GameObject;
                mPlayerMoveDirHint.transform.parent = transform;
                mPlayerMoveDirHint.transform.localPosition = Vector3.zero;

            }
        }

        if (mCustomCharacterController.getSpeed() > 0.0f || mCustomCharacterController.m_IsJoystickMove)
        {
            if (!mPlayerMoveDirHint.active)
            {

                mPlayerMoveDirHint.active = true;

            }
            float angle = VectorAngle(Vector2.right, mCustomCharacterController.GetMovementForward());
            mPlayerMoveDirHint.transform.localRotation = Quaternion.Euler(0, angle, 0);
            // Forward (0,1) at input length 0.5 puts the hint at local (0, 0, 0.555) with yaw −90.
            mPlayerMoveDirHint.transform.localPosition = new Vector3(mCustomCharacterController.GetMovementForward().x, 0, mCustomCharacterController.GetMovementForward().y).normalized * mCustomCharacterController.mMovementInputLength * MaxMovementInputLength;
        }
        else
        {
            if (mPlayerMoveDirHint.active)
            {

                mPlayerMoveDirHint.active = false;

            }
        }
    }

    /// <summary>
    /// Shows the super-bullet marker and tints its material by state. While full or after a
    /// cancelled send it is blue for units the local player counts friendly and dark red for
    /// others; when ready to send it is yellow; when not full it is hidden. A scale pulse from 0.19
    /// to 0.25 restarts on every call. Without the material from Awake the call is ignored, and the
    /// state is not stored either.
    /// </summary>
    public void SetSuperSkillState(GSProto.enBigSkillState superSkill)
    {
        TankActor localPlayer = TankActorManager.GetLocalPlayer();
        if (mSuperSkillMaterial != null)
        {
            mSuperSkillState = superSkill;
            Color color = new Color();
            switch (superSkill)
            {
                case GSProto.enBigSkillState.enBigSkillState_CancelSend:
                    if (!mSuperBulletObj.activeSelf)
                    {
                        mSuperBulletObj.SetActive(true);
                    }
                    if (localPlayer != null && localPlayer.IsFriend(this, GetRoomSide()))
                    {
                        color = new Color(77f / 255f, 118f / 255f, 197f / 255f, 200f / 255f);
                    }
                    else
                    {
                        color = new Color(131f / 255f, 0f / 255f, 13f / 255f, 200f / 255f);
                    }
                    break;
                case GSProto.enBigSkillState.enBigSkillState_Full:
                    if (!mSuperBulletObj.activeSelf)
                    {
                        mSuperBulletObj.SetActive(true);
                    }
                    if (localPlayer != null && localPlayer.IsFriend(this, GetRoomSide()))
                    {
                        color = new Color(77f / 255f, 118f / 255f, 197f / 255f, 200f / 255f);
                    }
                    else
                    {
                        color = new Color(131f / 255f, 0f / 255f, 13f / 255f, 200f / 255f);
                    }
                    break;
                case GSProto.enBigSkillState.enBigSkillState_NotFull:
                    if (mSuperBulletObj.activeSelf)
                    {
                        mSuperBulletObj.SetActive(false);
                    }
                    break;
                case GSProto.enBigSkillState.enBigSkillState_ReadySend:
                    if (!mSuperBulletObj.activeSelf)
                    {
                        mSuperBulletObj.SetActive(true);
                    }
                    color = new Color(249f / 255f, 244f / 255f, 53f / 255f, 200f / 255f);
                    break;
            }

            TweenScale tweenScale = NGUITools.AddMissingComponent<TweenScale>(mSuperBulletObj);
            if (tweenScale != null)
            {
                tweenScale.from = new Vector3(0.19f, 0.19f, 0.19f);
                tweenScale.to = new Vector3(0.25f, 0.25f, 0.25f);
                tweenScale.ResetToBeginning();
                tweenScale.PlayForward();
            }

            // For NotFull, color keeps its default of all zeros.
            mSuperSkillMaterial.color = color;
        }
    }
}
