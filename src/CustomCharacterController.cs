/*
 * Drives one tank on the client. Input from joysticks, keyboard axes and screen touches becomes a
 * movement direction (mMovementForward) and an aim direction (mGunMovementForward), both unit
 * vectors in the XZ plane. For the local player, each FixedUpdate runs MoveUpdate and then
 * processLocalMove, which records one ClientMoveSave stamped with a running time, applies it with
 * performMove, keeps it in mLocalMoveSaveList until a server ack from SetServerMove matches its
 * timestamp, and sends it through sendMovePackage; a rejected ack snaps the tank to the server
 * position and replays the saves still held. Other tanks, and the local one while AddReplicateMove
 * has queued items, are moved by SimMove, which interpolates through those items. Touch and
 * joystick handlers turn a screen or stick position into a ground point, nudge it onto valid
 * ground, clamp it to the skill range and hand it to FireClick, which uses the skill, fires,
 * queues the shot or reports no ammo.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using GSProto;
using System.Collections.Generic;

public class CustomCharacterController : MonoBehaviour
{
	/// <summary>
	/// Capacity given to every CommonQueue in this class: the two move-save queues and the
	/// replicate queue.
	/// </summary>
	const int MOVE_MAXCOUNT = 1000;
	/// <summary>
	/// Size in bytes of mMoveSendArray. A MemoryStream built over a fixed array cannot grow, so one
	/// whole move packet (mask, command id and every unsent save) must fit in these bytes or the
	/// write throws.
	/// </summary>
	const int BUFFER_SIZE = 2048;
	/// <summary>
	/// Written as the first uint of every move packet by sendMovePackage, ahead of the command id.
	/// </summary>
	const uint DATA_MASK = uint.MaxValue;

	/// <summary>
	/// Its Animator is the fallback for mTankAnimator in Start, and performMove ignores overlaps
	/// with colliders attached to this body, so the tank never pushes itself.
	/// </summary>
	public Rigidbody mRigidBody = null;
	/// <summary>
	/// Only its world XZ position is read, as the origin of every fire direction (FirePosMove,
	/// FireClick, SimFire).
	/// </summary>
	public Rigidbody mRigidBodyGun = null;
	public GameObject mRange = null;
	public GameObject mRangeEdge = null;
	public GameObject mAreaClip = null;
	public GameObject mAttackRange = null;

	public float mCancelSize = 100f;
	/// <summary>
	/// Added to the wheel material's U texture offset, scaled by Time.deltaTime, on each WheelAct
	/// call.
	/// </summary>
	private float mWheelSpeedFactor = 4; //轮子旋转速度
	/// <summary>
	/// Unit direction in the ground plane: x maps to world x and y maps to world z.
	/// processLocalMove turns it into whole degrees for each save, and doSkillAttack aims along it.
	/// </summary>
	private Vector2 mMovementForward = Vector2.zero;
	/// <summary>
	/// Gun aim in the same XZ convention as mMovementForward. Every writer passes it through
	/// MakeDeviation, so it carries the random spread.
	/// </summary>
	private Vector2 mGunMovementForward = Vector2.zero;
	/// <summary>
	/// Predicted moves the server has not acknowledged yet. processLocalMove pops them up to the
	/// acked timestamp and replays the rest when the server rejects a move.
	/// </summary>
	private CommonQueue<ClientMoveSave> mLocalMoveSaveList = new CommonQueue<ClientMoveSave>(MOVE_MAXCOUNT);
	/// <summary>
	/// Moves recorded since the last send. sendMovePackage copies them into mMoveCsMsg by queue
	/// index and then resets the queue.
	/// </summary>
	private CommonQueue<ClientMoveSave> mUnSendMoveList = new CommonQueue<ClientMoveSave>(MOVE_MAXCOUNT);
	/// <summary>
	/// Reused for every send; its count and szMoveList are overwritten each time.
	/// </summary>
	private MoveCSMsg mMoveCsMsg = new MoveCSMsg();
	private byte[] mMoveSendArray = new byte[BUFFER_SIZE];
	/// <summary>
	/// Seconds that mUnsendDelayTime must reach before the stopped-tank flush in processLocalMove
	/// sends the unsent queue.
	/// </summary>
	private float mMinSendTime = 0.03f;
	//缓存
	private MemoryStream mBaseStream;
	/// <summary>
	/// Built in Start over mBaseStream. sendMovePackage rewinds it to position 0, so each packet
	/// overwrites the previous one in the same array.
	/// </summary>
	private BinaryWriter mBinaryWriter;
	//移动相关变量
	private bool bIsJoystick_move = false;
	/// <summary>
	/// Accumulates tick time while the tank is stopped with moves still unsent; sendMovePackage
	/// zeroes it.
	/// </summary>
	private float mUnsendDelayTime = 0f;
	/// <summary>
	/// Running sum of tick lengths. Each save is stamped with it, and getServerMoveIndex matches
	/// the server ack against it by exact float equality.
	/// </summary>
	private float mTimeStamp = 0f;
	/// <summary>
	/// Server-replicated moves waiting for playback. While it holds items, MoveUpdate drives even
	/// the local player through SimMove instead of prediction.
	/// </summary>
	private CommonQueue<ReplicateItem> mReplicateList = new CommonQueue<ReplicateItem>(MOVE_MAXCOUNT);
	/// <summary>
	/// Latest ack set by SetServerMove. processLocalMove reads it once and then clears it, so each
	/// ack is handled on one tick only.
	/// </summary>
	private GSProto.CMD_MOVE_SC mServerMove = null;
	/// <summary>
	/// Copied into the next recorded save and then cleared by processLocalMove. While it is true,
	/// the stopped-tank flush is skipped.
	/// </summary>
	public bool mbFire = false;
	/// <summary>
	/// Seconds of playback already spent inside mCurReplicateMove. Any surplus past an item's
	/// deltaTime carries over into the next item.
	/// </summary>
	private float mSimPassTime = 0f;
	/// <summary>
	/// Tank position at the moment the current replicate item was popped; this is the start point
	/// of the lerp in SimMove.
	/// </summary>
	private Vector3 mOrgPosition;
	/// <summary>
	/// An entityHandle of 0 marks "no item in progress", and SimMove then pops the next one from
	/// mReplicateList.
	/// </summary>
	private ReplicateItem mCurReplicateMove = new ReplicateItem();
	private TankActor mTankActor = null;

	private EasyJoystick mEasyJoystick = null;
	/// <summary>
	/// Collision radius for performMove. Start replaces it with the radius of the child
	/// CapsuleCollider.
	/// </summary>
	private float mRadius = 0.5f;
	private float mRangeMagnitude = 1f;
	//射击
	private float mSetGunRotToDefault = 2f;
	private float mJoystick_R = 1f;
	private bool mTouchUI = false;
	private GameManager mGameManager = null;
	private GameObject mCancelObj = null;
	private GameObject mSkillUIBtnObj = null;
	/// <summary>
	/// Result buffer for OverlapSphereNonAlloc in performMove, so at most 20 overlapping colliders
	/// are pushed against per move.
	/// </summary>
	private Collider[] mCacheCollider = new Collider[20];
	private Vector2 mAttackJoystickAxis = Vector2.zero;
	private Vector3 mAttackArea = Vector3.zero;
	private List<TankActor> mActorList = new List<TankActor>();

	/// <summary>
	/// Set by SetOnlyNormalAttack, SetOnlyContinAttack and SetOnlyClickContinuousAttack;
	/// ResumeAttack puts it back to Default.
	/// </summary>
	private enAttackMode mAttackMode;
	/// <summary>
	/// Both deviation values are parsed in Start only for the local player with a tank config
	/// entry. Otherwise they stay 0, and MakeDeviation then adds no spread.
	/// </summary>
	private float mDeviationCalcDistance;
	private float mDeviationMaxDegrees;

	//选敌规则
	public enum enSelectedTarget
	{
		HP,
		DISTANCE,
	}

	/// <summary>
	/// Position after the previous playback tick. A change of more than 0.0005 since then counts as
	/// moving for engine sound and animation.
	/// </summary>
	private Vector3 vLastPos = Vector3.zero;
	private GameObject mGuideGameWall = null;
	private bool bIsAttacking = false;
	//虚线
	private WildBattleLineScript mWildBattleLine;
	/// <summary>
	/// Set by On_TouchDown; On_TouchPress ignores presses that arrive less than 0.01 s after it.
	/// </summary>
	private float mFireClickTime = 0;
	private GameObject mMoveCamera = null;
	/// <summary>
	/// Once true, the opening camera tween in FixedUpdate is neither started again nor
	/// re-evaluated.
	/// </summary>
	private bool bIsMoveCamera = false;
	/// <summary>
	/// Set by CuttingCameraPos after it first places the camera; FixedUpdate skips the camera tween
	/// setup until then.
	/// </summary>
	private bool bIsInitCamera = false;

	private Transform mTransformLeft = null;
	/// <summary>
	/// Found lazily by path on first read. Start fills the backing field earlier for the local
	/// player, using the bare name "Left".
	/// </summary>
	public Transform TransformLeft
	{
		get
		{
			if (mTransformLeft == null)
			{
				mTransformLeft = GameObject.Find("CameraEdge/Left").transform;
			}
			return mTransformLeft;
		}
	}

	private Transform mTransformRight = null;
	public Transform TransformRight
	{
		get
		{
			if (mTransformRight == null)
			{
				mTransformRight = GameObject.Find("CameraEdge/Right").transform;
			}
			return mTransformRight;
		}
	}

	private Transform mTransformUp = null;
	public Transform TransformUp
	{
		get
		{
			if (mTransformUp == null)
			{
				mTransformUp = GameObject.Find("CameraEdge/Up").transform;
			}
			return mTransformUp;
		}
	}

	private Transform mTransformDown = null;
	public Transform TransformDown
	{
		get
		{
			if (mTransformDown == null)
			{
				mTransformDown = GameObject.Find("CameraEdge/Down").transform;
			}
			return mTransformDown;
		}
	}
	/// <summary>
	/// Created lazily in FixedUpdate with a looping engine clip; MoveUpdate starts and stops it.
	/// </summary>
	private AudioSource mEngineAudio = null;

	/// <summary>
	/// Set in CameraInit. cameraWidthUnit and cameraMoveOffestUnit serve as the margins that keep
	/// the camera inside the edge transforms.
	/// </summary>
	private float cameraHeightUnit;
	private float cameraWidthUnit;
	private float cameraMoveOffestUnit;

	private float lastTime = 0f;

	private MeshRenderer mRangeMeshRenderer = null;
	private Material mRangeMaterial = null;

	private MeshRenderer mArrowMeshRenderer = null;
	private Material mArrowMaterial = null;

	private MeshRenderer mAreaClipMeshRenderer = null;
	private Material mAreaClipMaterial = null;

	/// <summary>
	/// Unity colours take 0–1 components, so each 0–255 byte value is divided by 255.
	/// </summary>
	private Color mRedColor = new Color(255/255f,23/255f,23/255f,128/255f);
	private Color mInitColor = new Color(40/255f,170/255f,248/255f, 135/255f);
	private float mDetlaTime = 1f;
	public float GunRotateSpeed = 5f;

	/// <summary>
	/// mCurMode is reset to NORMAL on every joystick start, and HandleJoystickMoveEvent aims only
	/// while it is NORMAL.
	/// </summary>
	enum ATTACKMODE
	{
		NORMAL = 0,
		CONTIN,
		HAND_CONTIN,
	}
	ATTACKMODE mCurMode;
	TankActor mTargetTankActor;
	/// <summary>
	/// Records when the attack joystick was last touched, set by HandleJoystickStartEvent.
	/// </summary>
	private float mTouchDownTime =0f;
	void OnDestroy()
	{
		// Start subscribed the joystick and touch handlers to static events, which would otherwise
		// keep calling into this destroyed component. Removing a handler that was never added is a
		// no-op, so this teardown is also fine for non-local tanks that never subscribed.
		CancelInvoke();
		mRigidBody = null;
		mRigidBodyGun = null;
		mAttackArea = Vector3.zero;

		mRange = null;
		mRangeEdge = null;
		mAreaClip = null;
		mAttackRange = null;
		mLockArrow = null;
		mWarnArea = null;
		mWarnAreaRed = null;
		mTankActAnimator = null;
		mWheelMeshRenderer = null;
		mWildBattleLine = null;
		mMainCamera = null;
		mLocalMoveSaveList = null;
		mUnSendMoveList = null;
		mMoveCsMsg = null;
		mBaseStream = null;
		mBinaryWriter = null;
		mServerMove = null;
		mTankActor = null;
		StopCoroutine("DoRealWarn");
		// Uses GetInstanceWithoutCreate, so teardown does not go through GetInstance for the event
		// manager.
		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_JOYSTICK_START, HandleJoystickStartEvent);
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_JOYSTICK_MOVE, HandleJoystickMoveEvent);
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_JOYSTICK_END, HandleJoystickEndEvent);
		}
		EasyJoystick.On_JoystickTouchStart -= On_JoystickTouchStart;
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
		EasyJoystick.On_JoystickTouchUp -= On_JoystickTouchUp;

		EasyScreenTouch.On_ScreenTouchPress -= On_TouchPress;
		EasyScreenTouch.On_ScreenTouchDown -= On_TouchDown;

		EasyScreenTouch.On_ScreenTouchUp -= OnFireClick;
		EasyScreenTouch.On_ScreenSimpleTapDown -= OnFireClick;


		mEasyJoystick = null;
		mGameManager = null;
		mCancelObj = null;
		mSkillUIBtnObj = null;
		for (int i = 0; i < mCacheCollider.Length; i++)
		{
			mCacheCollider[i] = null;
		}
		mCacheCollider = null;

		for (int i = 0; i < mActorList.Count; i++)
		{
			mActorList[i] = null;
		}
		mActorList = null;
		mGuideGameWall = null;
		mMoveCamera = null;
		mTransformLeft = null;
		mTransformRight = null;
		mTransformUp = null;
		mTransformDown = null;
		mEngineAudio = null;
		// The queue is emptied before the field is dropped, so no queued skill ids remain
		// reachable through it.
		mAttackInstructionQueue.Clear();
		mAttackInstructionQueue = null;
	}

	/// <summary>
	/// Spawns a copy of the own-side (blue) or enemy (red) warning prefab at vPos, raised 0.1 on y,
	/// for fSkillTime seconds. Nothing happens unless both prefabs are assigned.
	/// </summary>
	public void DoWarn(float fSkillTime, Vector3 vPos)
	{
		if (mWarnArea != null && mWarnAreaRed != null)
		{
			// A skill may be warned of before Start has run on a tank that has just joined.
			if (mTankActor == null)
			{
				mTankActor = this.GetComponent<TankActor>();
			}
			GameObject warnObj = null;
			if (mTankActor.mLocalPlayer)
			{
				warnObj = Instantiate<GameObject>(mWarnArea);
			}
			else
			{
				warnObj = Instantiate<GameObject>(mWarnAreaRed);
			}
			if (warnObj != null)
			{
				warnObj.transform.position = new Vector3(vPos.x, vPos.y + 0.1f, vPos.z);
				warnObj.SetActive(true);
				// Two removals are scheduled: DoRealWarn after fSkillTime, and UIBattle's
				// delayed-destroy list at Time.time + fSkillTime. The null check in DoRealWarn
				// covers whichever of them runs second.
				StartCoroutine(DoRealWarn(warnObj, fSkillTime));
				LMMonoSignleton<UIBattle>.GetInstance().AddDelayDestroyGo(warnObj, Time.time + fSkillTime);
			}
		}
	}

	/// <summary>
	/// Hides both warning templates; the copies made by DoWarn are separate objects and are not
	/// affected.
	/// </summary>
	public void InitWarn()
	{
		if (mWarnArea != null && mWarnAreaRed != null)
		{
			mWarnArea.SetActive(false);
			mWarnAreaRed.SetActive(false);
			StopCoroutine("DoReaflWarn");
		}
	}

	/// <summary>
	/// Waits fSkillTime seconds and then hides and destroys the spawned warning, unless it is
	/// already gone.
	/// </summary>
	public IEnumerator DoRealWarn(GameObject dstObj, float fSkillTime)
	{
		yield return new WaitForSeconds(fSkillTime);
		if (dstObj != null)
		{
			dstObj.SetActive(false);
			Destroy(dstObj);
		}
	}

	public void ShowLockArrow(bool bShowLockArrow)
	{
		if (mLockArrow != null)
		{
			mLockArrow.SetActive(bShowLockArrow);
		}
	}

	public void SetOnlyNormalAttack()
	{
		mAttackMode = enAttackMode.OnlyNormalAttack;
	}

	public void SetOnlyContinAttack()
	{
		mAttackMode = enAttackMode.OnlyContinuousAttack;
	}

	public void SetOnlyClickContinuousAttack()
	{
		mAttackMode = enAttackMode.OnlyClickContinuousAttack;
	}

	public void ResumeAttack()
	{
		mAttackMode = enAttackMode.Default;
	}

	private void CreateTankTrack()
	{
	}

	/// <summary>
	/// Clears the pending fire flag, so the next recorded save carries bFire false.
	/// </summary>
	public void RestFire()
	{
		mbFire = false;
	}

	public Vector2 GetMovementForward()
	{
		return mMovementForward;
	}

	public Vector2 GetGunMovementForward()
	{
		return mGunMovementForward;
	}

	/// <summary>
	/// Turns both the gun and the movement direction toward the click in the XZ plane and fires the
	/// skill along mMovementForward. For example, with the gun at (0,0) and a click at (3,4), vFire
	/// is (3,4) and normalises to (0.6,0.8) before the spread is added.
	/// </summary>
	public void SimFire(Vector3 clickWorldPos)
	{
		int height = 1;
		Vector2 vFire = new Vector2(clickWorldPos.x, clickWorldPos.z) - new Vector2(mRigidBodyGun.transform.position.x, mRigidBodyGun.transform.position.z);
		mGunMovementForward = MakeDeviation(height * vFire.normalized);
		mMovementForward = mGunMovementForward;
		doSkillAttack();
	}

	//当敌方坦克离开基地以后显示可用敌方坦克使用警告线
	void Update()
	{
		//仙剑模式处理
		if (mTankActor != null && mTankActor.NPC && mTankActor.NPCType == 2)
		{
			// Runs only for NPCs of NPCType 2. For each local tank, the warning area shows only
			// when both are alive, on different room sides, within the tank config's mHitArea in
			// the XZ plane, and with nothing on layer mask 512 between them.
			List<TankActor> mTanks = TankActorManager.GetAllTank();
			for (int i = 0; i < mTanks.Count; i++)
			{
				if (mTanks[i] != null && mTanks[i].mLocalPlayer)
				{
					if (mTankActor.GetHp() <= 0 || mTanks[i].GetHp() <= 0)
					{
						mTankActor.ShowWarnArea(false);
					}
					else if (mTankActor.GetRoomSide() == mTanks[i].GetRoomSide())
					{
						mTankActor.ShowWarnArea(false);
					}
					else
					{
						float fAttRange = 0f;
						FenbeNex.TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mTankActor.GetTankID());
						if (item != null)
						{
							fAttRange = item.mHitArea;
						}
						Vector2 srcV = new Vector2(mTankActor.transform.position.x, mTankActor.transform.position.z);
						Vector2 dstV = new Vector2(mTanks[i].transform.position.x, mTanks[i].transform.position.z);
						float fDis = (dstV - srcV).magnitude;
						RaycastHit hit;
						Vector3 fwd = (mTanks[i].transform.position - mTankActor.transform.position).normalized;
						// The ray is cast as far as the horizontal distance to the target, so only
						// blockers between the two tanks count.
						if (Physics.Raycast(mTankActor.transform.position, fwd, out hit, fDis, 512))
						{
							mTankActor.ShowWarnArea(false);
						}
						else
						{
							if (fDis <= fAttRange)
							{
								mTankActor.ShowWarnArea(true);
							}
							else
							{
								mTankActor.ShowWarnArea(false);
							}
						}
					}
				}
			}
		}

		// Camera following by CuttingCameraPos runs every frame in every fight rule except
		// Commander.
		if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule != RoomGameRule.enRoomGameRule_Commander)
		{
			CuttingCameraPos();
		}
		else
		{
		}
	}

	//更新玩家本地移动
	void MoveUpdate()
	{
		//引导守护模式禁止移动
		bool isGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
		bool isBanMove = LMMonoSignleton<LoginManager>.GetInstance().mBanMove;
		bool isGuideFin = LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin;
		// In a guide that bans movement and is not finished, input is zeroed before anything below
		// reads it, so prediction records standing still.
		if (isGuide && isBanMove && !isGuideFin)
		{
			mMovementInput = mMovementInputLength = 0;
		}

		if (mGameManager == null)
		{
			mGameManager = LMMonoSignleton<GameManager>.GetInstance();
		}
		if (mGameManager != null)
		{
			// Once the game is over, neither prediction nor playback runs.
			if (mGameManager.mGameOver)
			{
				return;
			}
		}

		if (mTankActor != null)
		{
			//本地玩家，本地移动
			if (mTankActor.mLocalPlayer && mReplicateList.GetDataSize() == 0)
			{
				// Prediction runs only for the local player with no queued replicate items. The
				// playback branch below has the opposite condition, and processLocalMove leaves
				// mReplicateList unchanged, so exactly one of the two runs on each call that gets
				// this far.
				processLocalMove(true);

				if (mEngineAudio != null)
				{
					// For the predicted tank, sound and animation follow the input flag rather
					// than actual displacement; a blocked tank with input still counts as moving.
					if (mMovementInput > 0)
					{
						if (!mEngineAudio.isPlaying)
						{
							mEngineAudio.Play();
						}

						//车轮动画
						WheelAct();
						//坦克移动动画
						DoMoveAnimation(true);
					}
					else
					{
						if (mEngineAudio.isPlaying)
						{
							mEngineAudio.Stop();
						}
						DoMoveAnimation(false);
					}
				}
			}

			//播放
			if (!mTankActor.mLocalPlayer || mReplicateList.GetDataSize() > 0)
			{
				SimMove(true);

				if (mEngineAudio != null)
				{
					// During playback there is no input, so motion is judged from the displacement
					// since the previous playback tick.
					if ((vLastPos - transform.position).magnitude > 0.0005f)
					{
						if (!mEngineAudio.isPlaying)
						{
							mEngineAudio.Play();
						}
						//车轮动画
						WheelAct();
						//坦克移动动画
						DoMoveAnimation(true);
					}
					else
					{
						if (mEngineAudio.isPlaying)
						{
							mEngineAudio.Stop();
						}

						DoMoveAnimation(false);
					}
				}

				// Updated only on the playback path, so vLastPos always refers to the last SimMove
				// result.
				vLastPos = transform.position;
			}
		}
	}

	void FixedUpdate()
	{
		// NPCs that the client may not move skip movement, sound and camera entirely.
		if (mTankActor != null && mTankActor.NPC && !mTankActor.NPCCanMoveInClient)
		{
			return;
		}

		if (mEngineAudio == null)
		{
			// Added on the first fixed tick. For remote tanks the source is fully 3D, with a
			// linear falloff from 0 to 10 units, so only nearby tanks are heard.
			mEngineAudio = NGUITools.AddMissingComponent<AudioSource>(this.gameObject);
			mEngineAudio.clip = LMMonoSignleton<LMAudioSgl>.GetInstance().GetAudioClip(enSound.KEY_TANK_ENGINE);
			mEngineAudio.playOnAwake = false;
			mEngineAudio.loop = true;
			if (!mTankActor.mLocalPlayer)
			{
				mEngineAudio.spatialBlend = 1f;
				mEngineAudio.minDistance = 0f;
				mEngineAudio.maxDistance = 10f;
				mEngineAudio.rolloffMode = AudioRolloffMode.Linear;
			}
			mEngineAudio.Stop();
		}

		lastTime = UnityEngine.Time.realtimeSinceStartup;
		// MoveUpdate runs at the fixed step, which is why it passes true so that the prediction
		// and playback code use Time.fixedDeltaTime.
		MoveUpdate();

		if (!mTankActor.mLocalPlayer)
		{
			return;
		}

		//相机跟随
		if (mMoveCamera == null || mTransformLeft == null || mTransformRight == null || mTransformUp == null || mTransformDown == null)
		{
			return;
		}

		if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule != RoomGameRule.enRoomGameRule_Commander)
		{
			// Waits until CuttingCameraPos has placed the camera at least once, so the tween below
			// starts from a follow position.
			if (!bIsInitCamera)
			{
				return;
			}

			// If less time is left than a full round, the round was already under way when this
			// tank started, so the opening tween is skipped. For example, with mMaxTimePerRound
			// 180, 180 left plays the tween and 170 left skips it.
			if (!bIsMoveCamera)
			{
				TankActor localTank = TankActorManager.GetLocalPlayer();
				int uGameLeftTime = localTank.GetLocalPlayerBase().gameLeftTime;
				FenbeNex.ruleItem item = LMMonoSignleton<PlayerFactory>.GetInstance().GetRuleItem((int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule);
				bIsMoveCamera = (uGameLeftTime < item.mMaxTimePerRound);
			}


			if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule != RoomGameRule.enRoomGameRule_Commander
							&& !bIsMoveCamera && mMoveCamera != null)
			{
				GameObject model = GameObject.Find("model");
				TweenPosition tp = mMoveCamera.GetComponent<TweenPosition>();
				if (tp != null)
				{
					// The tween ends at the camera's current follow position and starts from the
					// overview point computed below.
					tp.to = mMoveCamera.transform.position;
					if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team)
					{
						FenbeNex.SceneItem sceneItem = LMMonoSignleton<SceneFactory>.GetInstance().GetSceneItem(LMMonoSignleton<LoginManager>.GetInstance().mMapID);
						int height = 0;
						int width = 0;
						if (sceneItem != null)
						{
							// mMapSize is "first#second": width is half of the first number and
							// height is the second. For example, "40#30" gives width 20 and height
							// 30.
							string[] split = sceneItem.mMapSize.Split('#');
							height = int.Parse(split[1]);
							width = int.Parse(split[0]) / 2;
						}

						TankActor localTank = TankActorManager.GetLocalPlayer();
						Transform srcTransform = GameObject.Find("SceneRoot/tile").transform;
						Vector3 vEndPos = Vector3.zero;
						// The start z depends on CameraMirror: 4 when mirrored, otherwise height −
						// 7 (23 for a height of 30).
						if (localTank.CameraMirror)
						{
							vEndPos = srcTransform.localPosition + new Vector3(width, 5f, 4);
						}
						else
						{
							vEndPos = srcTransform.localPosition + new Vector3(width, 5f, height - 7);
						}

						// 相机裁剪
						float horizontalOffest = cameraWidthUnit;
						float upOffest = cameraMoveOffestUnit;
						upOffest -= 3f;
						bool switchScreen = PlayerPrefs.GetInt(LocalConstKey.SwitchScreen, 0) > 0;
						// The switched-screen setting swaps which margin applies to x and which to
						// z. For example, with the right edge at x 50 and a margin of 8, x is
						// capped at 42.
						if (switchScreen)
						{
							vEndPos.x = Mathf.Max(Mathf.Min(vEndPos.x, mTransformRight.position.x - upOffest), mTransformLeft.position.x + upOffest);
							vEndPos.z = Mathf.Max(Mathf.Min(vEndPos.z, mTransformUp.position.z - horizontalOffest), mTransformDown.position.z + horizontalOffest);
						}
						else
						{
							vEndPos.x = Mathf.Max(Mathf.Min(vEndPos.x, mTransformRight.position.x - horizontalOffest), mTransformLeft.position.x + horizontalOffest);
							vEndPos.z = Mathf.Max(Mathf.Min(vEndPos.z, mTransformUp.position.z - upOffest), mTransformDown.position.z + upOffest);
						}

						tp.from = vEndPos;
						tp.duration = 5f;
					}
					else
					{
						if (model != null)
						{
							tp.from = model.transform.localPosition + new Vector3(4.42f, 10f, 2.04f);
						}
						tp.duration = 3f;
					}
					// Restarts the tween from its beginning. Setting bIsMoveCamera next makes this
					// setup run once per tank.
					tp.ResetToBeginning();
					tp.PlayForward();
					bIsMoveCamera = true;
				}
			}
		}
		else
		{
			// In Commander games, the main camera's position and rotation tweens are set to 4 s
			// and enabled on every fixed tick.
			if (mMainCamera != null)
			{
				TweenPosition tp = mMainCamera.GetComponent<TweenPosition>();
				if (tp != null)
				{
					tp.duration = 4f;
				}

				TweenRotation tr = mMainCamera.GetComponent<TweenRotation>();
				if (tr != null)
				{
					tr.duration = 4f;
				}

				tp.enabled = true;
				tr.enabled = true;
			}
		}
	}

	//裁剪区域
	private void CuttingCameraPos()
	{
		if (!mTankActor.mLocalPlayer)
		{
			return;
		}
		if (mMoveCamera != null && mTransformLeft != null && mTransformRight != null && mTransformUp != null && mTransformDown != null)
		{
			// The camera target follows the tank's rotation body and is clamped inside the four
			// edge transforms, using the same margins and screen-switch swap as FixedUpdate.
			Vector3 cameraEndPos = mTankActor.mRotationBody.position;

			// 相机裁剪
			float horizontalOffest = cameraWidthUnit;
			float upOffest = cameraMoveOffestUnit;
			upOffest -= 3f;
			bool switchScreen = PlayerPrefs.GetInt(LocalConstKey.SwitchScreen, 0) > 0;
			if (switchScreen)
			{
				cameraEndPos.x = Mathf.Max(Mathf.Min(cameraEndPos.x, mTransformRight.position.x - upOffest), mTransformLeft.position.x + upOffest);
				cameraEndPos.z = Mathf.Max(Mathf.Min(cameraEndPos.z, mTransformUp.position.z - horizontalOffest), mTransformDown.position.z + horizontalOffest);
			}
			else
			{
				cameraEndPos.x = Mathf.Max(Mathf.Min(cameraEndPos.x, mTransformRight.position.x - horizontalOffest), mTransformLeft.position.x + horizontalOffest);
				cameraEndPos.z = Mathf.Max(Mathf.Min(cameraEndPos.z, mTransformUp.position.z - upOffest), mTransformDown.position.z + upOffest);
			}

			TweenPosition tp = mMoveCamera.GetComponent<TweenPosition>();
			// Position is written only while the battle is unfinished and the camera's
			// TweenPosition is idle, so the opening tween is not overwritten mid-play.
			if (!LMMonoSignleton<UIBattle>.GetInstance().bIsFinish && !tp.enabled)
			{
				mMoveCamera.transform.position = new Vector3(cameraEndPos.x, 0f, cameraEndPos.z);
				// Written to the camera's parent with y 0; the camera's own offset under that
				// parent stays as it is.
				bIsInitCamera = true;
			}
		}
	}

	/// <summary>
	/// Drops all playback state. With entityHandle 0, the next SimMove starts fresh from whatever
	/// is queued after death.
	/// </summary>
	public void onSelfDeath()
	{
		mSimPassTime = 0f;
		mReplicateList.Reset();
		mCurReplicateMove.entityHandle = 0;
		mServerMove = null;
		if (mTankMoveAnimator != null)
		{
			mTankMoveAnimator.Play("stand");
		}

		if (mTankAnimator != null)
		{
			mTankAnimator.Play("stand");
		}
	}

	public void AddReplicateMove(ReplicateItem item)
	{
		mReplicateList.Add(item);
	}

	/// <summary>
	/// A re-enabled tank starts playback empty instead of replaying items queued before it was
	/// disabled.
	/// </summary>
	void OnEnable()
	{
		mReplicateList.Reset();
		mSimPassTime = 0f;
	}

	//更新特效
	public void SetSkillEffect(int iTankID)
	{
		// Multiplies the current scales instead of setting them, so repeated calls compound. For
		// example, calling twice with mDamageRange 1.5 scales the clip area by 2.25. Non-positive
		// rates leave the scales unchanged.
		FenbeNex.TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
		if (item != null)
		{
			//更新技能描边、攻击范围
			FenbeNex.SkillItem skillItem = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(item.mSkillID);
			if (skillItem != null)
			{
				float fRate = skillItem.mDamageRange;
				if (fRate > 0)
				{
					if (mAreaClip != null)
					{
						mAreaClip.transform.localScale = new Vector3(mAreaClip.transform.localScale.x * fRate, mAreaClip.transform.localScale.y * fRate, mAreaClip.transform.localScale.z * fRate);
					}
					if (mWarnArea != null)
					{
						mWarnArea.transform.localScale = new Vector3(mWarnArea.transform.localScale.x * fRate, mWarnArea.transform.localScale.y * fRate, mWarnArea.transform.localScale.z * fRate);
					}
				}

				float fAttRate = skillItem.mAttackRange;
				if (fAttRate > 0)
				{
					if (mRange != null)
					{
						mRange.transform.localScale = new Vector3(mRange.transform.localScale.x * fAttRate, mRange.transform.localScale.y * fAttRate, mRange.transform.localScale.z * fAttRate);
					}
				}
			}
		}
	}

	public void SetAttackRange(int iTankID)
	{
		// The untouched scale of mAttackRange is captured once, with the zero vector as a "not
		// captured" marker. Scaling is then always applied to that original, so calls do not
		// compound. For example, a base of (2,1,2) and AttackRange 3 gives (6,3,6).
		if (mAttackArea.Equals(Vector3.zero) && mAttackRange != null)
		{
			mAttackArea = mAttackRange.transform.localScale;
		}

		if (mTankActor == null)
		{
			mTankActor = this.GetComponent<TankActor>();
		}
		if (mTankActor != null)
		{
			float fAttRate = mTankActor.AttackRange;
			if (fAttRate > 0)
			{
				if (mAttackRange != null)
				{
					mAttackRange.transform.localScale = new Vector3(mAttackArea.x * fAttRate, mAttackArea.y * fAttRate, mAttackArea.z * fAttRate);
				}
			}
		}
	}

	#region 摇杆
	void HandleJoystickStartEvent(int iEventID, System.Object args)
	{
		// While click-to-fire mode is open, all three joystick event handlers ignore their events.
		if (LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().IsOpenClickFire())
		{
			return;
		}

		EventArgs_Joystick eh = (EventArgs_Joystick)args;
		Vector3 center = eh.center;
		Vector3 worldCenter = eh.worldCenter;
		Vector2 normalizedPosition = eh.normalizedPosition;
		bool bCancel = eh.bCancel;
		if (eh.joystickType == JOYSTICK_TYPE.ATTACK)
		{
			LMMonoSignleton<UIBattle>.GetInstance().SetWeaponType(WeaponType.WeaponType_Normal);
		}

		// A start with no later move leaves this false, so HandleJoystickEndEvent then
		// auto-targets instead of using the stick direction.
		bIsJoystick_move = false;

		mTouchDownTime = Time.realtimeSinceStartup;
		mCurMode = ATTACKMODE.NORMAL;
	}

	void HandleJoystickMoveEvent(int iEventID, System.Object args)
	{
		if (LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().IsOpenClickFire())
		{
			return;
		}

		EventArgs_Joystick eh = (EventArgs_Joystick)args;
		Vector3 center = eh.center;
		Vector3 worldCenter = eh.worldCenter;
		Vector2 normalizedPosition = eh.normalizedPosition;
		bool bCancel = eh.bCancel;
		bIsJoystick_move = true;

		// Rotation in degrees applied to the stick vector about Z: +90 normally, −90 for the blue
		// side in the team-style rules listed. For example, +90 turns (1,0) into (0,1).
		int height = 90;
		if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
			|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
			|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
			|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
			|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
			|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
			|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
		{
			if (mTankActor.GetRoomSide() == RoomSide.enRoomSide_Blue)
			{
				height = -90;
			}
		}

		if (mCurMode == ATTACKMODE.NORMAL)
		{
			normalizedPosition = Quaternion.Euler(0, 0, height) * normalizedPosition;

			Vector3 dstV = Vector3.zero;
			FenbeNex.SkillItem item = null;
			if (LMMonoSignleton<UIBattle>.GetInstance().GetWeaponType() == WeaponType.WeaponType_Skill)
			{
				item = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(false);
			}
			else if (LMMonoSignleton<UIBattle>.GetInstance().GetWeaponType() == WeaponType.WeaponType_Normal)
			{
				item = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(true);
			}
			if (item != null)
			{
				Vector3 newPosition = transform.position;
				// The rotated stick vector is scaled by the skill's attack range and added to the
				// tank in XZ. For example, range 5 with a stick of (0,1) after rotation puts the
				// aim point 5 units along +z.
				Vector2 skillVector = normalizedPosition * item.mAttackRange;
				newPosition += new Vector3(skillVector.x, 0f, skillVector.y);
				dstV = newPosition;

				// Cancelling hides the aim line and withdraws a big skill that was ReadySend. A
				// normal drag aims and raises the state from Full or CancelSend to ReadySend, so
				// the server state tracks the stick.
				if (eh.bCancel)
				{
					SetAimLineVisible(false);

					if (eh.joystickType == JOYSTICK_TYPE.ATTACK)
					{
						Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
						TankSystem tanksys = actor.GetSubSystem<TankSystem>();
						if (mTankActor.SuperSkillState == enBigSkillState.enBigSkillState_ReadySend)
						{
							tanksys.SendSuperSkillState(enBigSkillState.enBigSkillState_CancelSend);
						}
					}
				}
				else
				{
					FirePosMove(dstV);

					if (eh.joystickType == JOYSTICK_TYPE.ATTACK)
					{
						Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
						TankSystem tanksys = actor.GetSubSystem<TankSystem>();
						if (mTankActor.SuperSkillState == enBigSkillState.enBigSkillState_Full
							|| mTankActor.SuperSkillState == enBigSkillState.enBigSkillState_CancelSend)
						{
							tanksys.SendSuperSkillState(enBigSkillState.enBigSkillState_ReadySend);
						}
					}
				}
			}
		}
	}

	void HandleJoystickEndEvent(int iEventID, System.Object args)
	{
		if (LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().IsOpenClickFire())
		{
			return;
		}

		EventArgs_Joystick eh = (EventArgs_Joystick)args;
		Vector3 center = eh.center;
		Vector3 worldCenter = eh.worldCenter;
		Vector2 normalizedPosition = eh.normalizedPosition;
		bool bCancel = eh.bCancel;

		// The aim line is cleared on every release, before the cancel check.
		mWildBattleLine.SetNormal();

		if (bCancel)
		{
			// A cancelled release fires nothing and returns the weapon to the normal attack.
			LMMonoSignleton<UIBattle>.GetInstance().SetWeaponType(WeaponType.WeaponType_Normal);

			return;
		}

		int height = 90;
		if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
			|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
			|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
			|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
			|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
			|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
			|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
		{
			if (mTankActor.GetRoomSide() == RoomSide.enRoomSide_Blue)
			{
				height = -90;
			}
		}
		// Uses the same ±90 rotation as HandleJoystickMoveEvent, so the release point matches the
		// previewed aim.
		normalizedPosition = Quaternion.Euler(0, 0, height) * normalizedPosition;

		Vector3 dstV = Vector3.zero;
		FenbeNex.SkillItem item = null;
		if (LMMonoSignleton<UIBattle>.GetInstance().GetWeaponType() == WeaponType.WeaponType_Skill)
		{
			item = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(false);
		}
		else if (LMMonoSignleton<UIBattle>.GetInstance().GetWeaponType() == WeaponType.WeaponType_Normal)
		{
			item = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(true);
		}
		if (item != null)
		{
			// A dragged stick gives a point at skill range along the stick; a plain tap aims at
			// GetTarget's position instead.
			if (bIsJoystick_move)
			{
				Vector3 newPosition = transform.position;
				Vector2 skillVector = normalizedPosition * item.mAttackRange;
				newPosition += new Vector3(skillVector.x, 0f, skillVector.y);
				dstV = newPosition;
			}
			else
			{
				TankActor tankActor = GetTarget();
				if (tankActor != null)
				{
					dstV = tankActor.transform.position;
				}
			}

			FireClick(dstV, item);
		}
	}
	#endregion



	#region Fire
	void HandleFireClickEvent(int iEventID, System.Object args)
	{
		EventArgs_FireClick eh = (EventArgs_FireClick)args;
		if (mTankActor != null)
		{
			// The gun is first turned toward GetTarget, and then overwritten with the event's
			// direction, flipped for the blue side in team rules, with spread. The shot follows
			// the event direction, not the auto target.
			int curBulletCount = mTankActor.GetCurBulletCount();
			int maxBulletCount = mTankActor.GetMaxBulletCount();
			if (curBulletCount > 0)
			{
				int height = 1;
				if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
					|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
					|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
					|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
					|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
					|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
					|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
				{
					if (mTankActor.GetRoomSide() == RoomSide.enRoomSide_Blue)
					{
						height = -1;
					}
				}
				AutoFireGun();
				mGunMovementForward = MakeDeviation((Vector2)eh.mNor * height);

				doNormalAttack();
				DoTankAttAnim();
			}
		}
	}

	public GameObject mLockArrow = null;
	public GameObject mWarnArea = null;
	public GameObject mWarnAreaRed = null;
	public Animator mTankActAnimator = null;
	public Animator mTankAnimator = null;
	public Animator mTankMoveAnimator = null;
	public MeshRenderer mWheelMeshRenderer = null;
	public int WheelMeshIndex = 0;

	int mFrameCount = 0;
	private Camera mMainCamera = null;
	private float mMovementInput;
	public float mMovementInputLength;
	public bool m_IsJoystickMove = false;
	void Start()
	{
		// The writer must exist before the first processLocalMove; Unity runs Start before the
		// component's first FixedUpdate.
		mBaseStream = new MemoryStream(mMoveSendArray);
		mBinaryWriter = new BinaryWriter(mBaseStream);

		// mTankActor is found before CameraInit because CameraInit returns early when it is null.
		mTankActor = this.gameObject.GetComponent<TankActor>();
		mGameManager = LMMonoSignleton<GameManager>.GetInstance();
		if (mTankAnimator == null)
		{
			mTankAnimator = mRigidBody.GetComponent<Animator>();
		}
		if (mTankAnimator != null)
		{
			mTankAnimator.enabled = true;
		}
		if (mTankMoveAnimator != null)
		{
			mTankMoveAnimator.enabled = true;
		}

		CameraInit();

		if (mTankActor.mLocalPlayer)
		{
			if (LMMonoSignleton<LoginManager>.GetInstance().mIsGuide)
			{
				mGuideGameWall = GameObject.Find("GuideWall/GuideWall1");
			}

			GameObject helpLine = Resources.Load<GameObject>("HelpLine");
			GameObject helpObj = GameObject.Instantiate(helpLine) as GameObject;
			helpObj.transform.parent = this.transform;
			FenbeNex.TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mTankActor.GetTankID());
			if (item != null)
			{
				// mDeviationVars is "distance#degrees". For example, "3#10" gives a distance of 3
				// and a spread of ±5 degrees in MakeDeviation.
				mDeviationCalcDistance = float.Parse(item.mDeviationVars.Split('#')[0]);
				mDeviationMaxDegrees = float.Parse(item.mDeviationVars.Split('#')[1]);
				helpObj.transform.localPosition = UnityEngine.Vector3.zero;
			}

			mWildBattleLine = helpObj.GetComponent<WildBattleLineScript>();
			mWildBattleLine.SetDisplay();


			// Each event is unsubscribed before being subscribed, so a second Start on the same
			// handler cannot register it twice.
			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_JOYSTICK_START, HandleJoystickStartEvent);
			LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_JOYSTICK_START, HandleJoystickStartEvent);

			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_JOYSTICK_MOVE, HandleJoystickMoveEvent);
			LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_JOYSTICK_MOVE, HandleJoystickMoveEvent);

			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_JOYSTICK_END, HandleJoystickEndEvent);
			LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_JOYSTICK_END, HandleJoystickEndEvent);

			EasyJoystick.On_JoystickTouchStart += On_JoystickTouchStart;
			EasyJoystick.On_JoystickMove += On_JoystickMove;
			EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
			EasyJoystick.On_JoystickTouchUp += On_JoystickTouchUp;

			EasyScreenTouch.On_ScreenTouchPress += On_TouchPress;
			EasyScreenTouch.On_ScreenTouchDown += On_TouchDown;

			EasyScreenTouch.On_ScreenTouchUp += OnFireClick;
			EasyScreenTouch.On_ScreenSimpleTapDown += OnFireClick;


			if (mTankActAnimator == null)
			{
				mTankActAnimator = this.GetComponent<Animator>();
			}



			// The edge transforms are looked up by bare name here, while the lazy properties use
			// "CameraEdge/…" paths; FixedUpdate needs all four to follow the camera.
			mTransformLeft = GameObject.Find("Left").transform;
			mTransformRight = GameObject.Find("Right").transform;
			TankActor tankActor = GetComponent<TankActor>();

			mTransformUp = GameObject.Find("Up").transform;
			mTransformDown = GameObject.Find("Down").transform;
		}

		CapsuleCollider collider = GetComponentInChildren<CapsuleCollider>();
		// A child CapsuleCollider is required, and its radius becomes the push-out radius in
		// performMove.
		mRadius = collider.radius;

		GameObject moveJoyObj = GameObject.Find("TankJoystick_Move");
		if (moveJoyObj != null)
		{
			mEasyJoystick = moveJoyObj.GetComponent<EasyJoystick>();
		}
	}

	protected void On_ButtonDown(string btnName)
	{
		if (btnName.Equals("SkillBtn"))
		{
			mBtnDown = true;
			mBtnDownStartTime = Time.realtimeSinceStartup;

			// AutoFireGun passes true for bIgnoreMaxDistance, so it always returns true here after
			// turning the gun toward GetTarget. The shot still requires bullets and CanFire.
			if (AutoFireGun())
			{
				int curBulletCount = mTankActor.GetCurBulletCount();
				if (curBulletCount > 0)
				{
					if (mTankActor.CanFire())
					{
						doNormalAttack();
						DoTankAttAnim();
						mTankActor.StartFireCD();
					}
				}
			}
		}
	}

	protected void On_ButtonPress(string btnName)
	{
		if (btnName.Equals("SkillBtn"))
		{
			mBtnPress = true;
			float pressTime = Time.realtimeSinceStartup - mBtnDownStartTime;
			// After 0.3 s of holding, both flags drop, so a long hold stops counting as pressed.
			if (pressTime > 0.3f)
			{
				mBtnDown = false;
				mBtnPress = false;
			}
		}
	}

	protected void On_ButtonUp(string btnName)
	{
		if (btnName.Equals("SkillBtn"))
		{
			mBtnDown = false;
			mBtnPress = false;
		}
	}

	protected void On_SwipeStart(Gesture gesture)
	{
	}

	protected void On_Swipe(Gesture gesture)
	{
	}

	protected void On_SwipeEnd(Gesture gesture)
	{
		Vector2 up = new Vector2(0, 1);
		Vector2 uv = new Vector2(gesture.deltaPosition.x, gesture.deltaPosition.y);
		uv.Normalize();
		float uaa = Vector2.Angle(up, uv);
		int uab = (int)uaa;
		int uac = 0;
	}

	private bool mBtnDown = false;
	private bool mBtnPress = false;
	private float mBtnDownStartTime = 0f;
	/// <summary>
	/// While true, the touch fire handlers ignore screen touches; On_TouchUp and On_Cancel clear
	/// it.
	/// </summary>
	public void SetTouchUI(bool touchUI)
	{
		mTouchUI = touchUI;
	}

	protected void On_TouchDown(Gesture gesture)
	{
		if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
		{
			return;
		}
		mFireClickTime = Time.realtimeSinceStartup;
	}

	protected void On_TouchPress(Gesture gesture)
	{
		if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
		{
			return;
		}
		// Presses that arrive less than 0.01 s after the touch went down are ignored, so aiming
		// starts only once the touch has been held.
		if (Time.realtimeSinceStartup - mFireClickTime < 0.01)
		{
			return;
		}
		if (!LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().IsOpenClickFire())
		{
			return;
		}
		if (mTouchUI)
		{
			return;
		}
		// A ray through the UI camera filters out touches on the named panels and on the top
		// cached UI object. An empty UI cache stack also blocks the touch, but only when the ray
		// hit something.
		Ray ray = LMMonoSignleton<UIBattle>.GetInstance().mNGUICamera.ScreenPointToRay(gesture.position);
		RaycastHit hit;

		if (Physics.Raycast(ray, out hit))
		{
			if (hit.transform != null)
			{
				if (hit.transform.name.Equals("Panel") || hit.transform.name.Equals("PanelAttack") || hit.transform.name.Equals("Panel_Dy")
					 || hit.transform.name.Equals("Panel_Guide") || hit.transform.name.Equals("Touch_Area"))
				{
					return;
				}
			}

			Func func = LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek();
			if (func == null)
			{
				return;
			}
			else if (func.mObj != null && hit.transform != null && hit.transform.name.Equals(func.mObj.name))
			{
				return;
			}
		}
		Vector3 clickWorldPos = Vector3.zero;
		if (mMainCamera != null)
		{
			ray = mMainCamera.ScreenPointToRay(gesture.position);
			// The ground point comes from the main camera ray against layer mask 4, with y forced
			// to 0. A miss leaves clickWorldPos at Vector3.zero.
			if (Physics.Raycast(ray, out hit, float.PositiveInfinity, 4))
			{
				clickWorldPos = hit.point;
				clickWorldPos.y = 0;
			}
		}
		FirePosMove(clickWorldPos);
	}

	protected void SetAimLineVisible(bool bShow)
	{
		if (bShow)
		{
			mWildBattleLine.SetSkillHelp(true, Vector3.zero);
		}
		else
		{
			mWildBattleLine.SetNormal();
		}
	}

	/// <summary>
	/// Updates the gun direction and the aim-line preview for a pending touch or stick aim. Nothing
	/// is fired here; the click point is only clamped and nudged for display.
	/// </summary>
	protected void FirePosMove(Vector3 clickWorldPos)
	{
		Vector2 vFire = new Vector2(clickWorldPos.x, clickWorldPos.z) - new Vector2(mRigidBodyGun.transform.position.x, mRigidBodyGun.transform.position.z);
		mGunMovementForward = MakeDeviation(vFire.normalized);
		if (LMMonoSignleton<UIBattle>.GetInstance().GetWeaponType() == WeaponType.WeaponType_Skill)
		{
			// The skill preview is shown only when the skill cooldown is done.
			if (LMMonoSignleton<SkillFactory>.GetInstance().GetSkillCD() <= 0)
			{
				FenbeNex.SkillItem item = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(false);
				if (item != null && item.mAttackRange != 0)
				{
					// Points beyond the skill range are pulled back onto the range circle. For
					// example, a tank at the origin, a click at (10,0,0) and range 6 give (6,0,0).
					if ((clickWorldPos - transform.position).magnitude > item.mAttackRange)
					{
						clickWorldPos = transform.position + ((clickWorldPos - transform.position).normalized * item.mAttackRange);
					}
				}

				//矫正落点
				bool bIsBoss = true;
				Vector3 destPos = clickWorldPos;
				// Steps 0.1 at a time from the click toward the tank until the point is clear of
				// UnoccupiedArea and over layer mask 4. The loop stops when such a point is
				// found, or when the tank is reached, in which case the click point is kept.
				float fMaxDis = (transform.position - clickWorldPos).magnitude;
				while (bIsBoss)
				{
					bIsBoss = false;
					Collider[] arrCollad = Physics.OverlapSphere(destPos, 0.5f, LayerMask.GetMask("UnoccupiedArea"));
					if (arrCollad.Length > 0)
					{
						bIsBoss = true;
					}
					if (!bIsBoss)
					{
						Collider[] arrCollad2 = Physics.OverlapSphere(destPos, 0.5f, 4);
						if (arrCollad2.Length > 0)
						{
							clickWorldPos = destPos;
							break;
						}
						else
						{
							bIsBoss = true;
						}
					}

					if (bIsBoss)
					{
						if ((destPos - clickWorldPos).magnitude >= fMaxDis)
						{
							break;
						}
						destPos += (transform.position - clickWorldPos).normalized * 0.1f;
					}
				}

				bool bIsShowWildBattleLine = true;
				// If the player currently has the buff whose id is the first parameter of this
				// skill-type entry, the aim line is not shown.
				SkillTypeCtx skillTypeCtx = LMMonoSignleton<SkillFactory>.GetInstance().PerformSkillType(item.mID, "不显示瞄准线");
				if (skillTypeCtx != null)
				{
					List<BuffInfo> buffList = mTankActor.GetPlayerBuffList();
					for (int i = 0; i < buffList.Count; i++)
					{
						if (buffList[i].iBuffID == int.Parse(skillTypeCtx.mParameters[0]))
						{
							bIsShowWildBattleLine = false;
						}
					}
				}

				if (bIsShowWildBattleLine)
				{
					mWildBattleLine.SetSkillHelp(true, clickWorldPos);
				}

			}
		}
		else if (LMMonoSignleton<UIBattle>.GetInstance().GetWeaponType() == WeaponType.WeaponType_Normal)
		{
			int curBulletCount = mTankActor.GetCurBulletCount();
			FenbeNex.SkillItem item = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(true);
			if (item != null && item.mAttackRange != 0)
			{
				if ((clickWorldPos - transform.position).magnitude > item.mAttackRange)
				{
					clickWorldPos = transform.position + ((clickWorldPos - transform.position).normalized * item.mAttackRange);
				}
			}

			bool bIsShowWildBattleLine = true;
			SkillTypeCtx skillTypeCtx = LMMonoSignleton<SkillFactory>.GetInstance().PerformSkillType(item.mID, "不显示瞄准线");
			if (skillTypeCtx != null)
			{
				List<BuffInfo> buffList = mTankActor.GetPlayerBuffList();
				for (int i = 0; i < buffList.Count; i++)
				{
					if (buffList[i].iBuffID == int.Parse(skillTypeCtx.mParameters[0]))
					{
						bIsShowWildBattleLine = false;
					}
				}
			}

			if (bIsShowWildBattleLine)
			{
				// The attack helper is still drawn with no bullets; the flag passed tells it
				// whether ammo is available.
				if (curBulletCount > 0)
				{
					mWildBattleLine.SetAttackHelp(true, clickWorldPos);
				}
				else
				{
					mWildBattleLine.SetAttackHelp(false, clickWorldPos);
				}
			}
		}

		// Any aim update, with or without a skill, counts as the player's last skill use time.
		mTankActor.mLocalPlayerLastUseSkillTime = Time.time;
	}

	protected void On_TouchUp(Gesture gesture)
	{
		mTouchUI = false;
	}

	protected void On_Cancel(Gesture gesture)
	{
		mTouchUI = false;
	}

	/// <summary>
	/// Registered for both screen touch-up and simple-tap-down. Unlike On_TouchPress, a hit on any
	/// object tagged "UI" also blocks firing here.
	/// </summary>
	protected void OnFireClick(Gesture gesture)
	{
		if (LMMonoSignleton<GameManager>.GetInstance().mGameOver)
		{
			return;
		}

		if (!LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().IsOpenClickFire())
		{
			return;
		}

		if (mTouchUI)
		{
			return;
		}

		Ray ray = LMMonoSignleton<UIBattle>.GetInstance().mNGUICamera.ScreenPointToRay(gesture.position);
		RaycastHit hit;

		if (Physics.Raycast(ray, out hit))
		{
			if (hit.transform != null)
			{
				if (hit.transform.name.Equals("Panel") || hit.transform.name.Equals("PanelAttack") || hit.transform.name.Equals("Panel_Dy")
					 || hit.transform.name.Equals("Panel_Guide") || hit.transform.name.Equals("Touch_Area") || hit.transform.tag.Equals("UI"))
				{
					return;
				}
			}

			Func func = LMMonoSignleton<UIRootCacheManager>.GetInstance().Peek();
			if (func == null)
			{
				return;
			}
			else if (func.mObj != null && hit.transform != null && hit.transform.name.Equals(func.mObj.name))
			{
				return;
			}
		}

		Vector3 clickWorldPos = Vector3.zero;
		if (mMainCamera != null)
		{
			ray = mMainCamera.ScreenPointToRay(gesture.position);
			if (Physics.Raycast(ray, out hit, float.PositiveInfinity, 4))
			{
				clickWorldPos = hit.point;
				clickWorldPos.y = 0;
			}
		}

		// Any weapon type other than Skill fires the normal-attack skill item.
		FenbeNex.SkillItem item = null;
		if (LMMonoSignleton<UIBattle>.GetInstance().GetWeaponType() == WeaponType.WeaponType_Skill)
		{
			item = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(false);
		}
		else
		{
			item = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(true);
		}

		FireClick(clickWorldPos, item);
	}

	/// <summary>
	/// Turns a ground point into an actual skill use or shot, and does nothing in Commander games.
	/// The point is nudged toward the tank onto valid ground and clamped to range before the skill
	/// or attack call.
	/// </summary>
	protected void FireClick(Vector3 clickWorldPos, FenbeNex.SkillItem skillItem)
	{
		if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander)
		{
			return;
		}
		//矫正落点
		bool bIsBoss = true;
		// The same walk as in FirePosMove: step 0.1 from the click toward the tank until a point
		// is clear of UnoccupiedArea and overlaps layer mask 4. If the tank is reached first, the
		// original click point is kept. For example, a click 1 unit away is tested at most about
		// 11 times.
		Vector3 destPos = clickWorldPos;
		float fMaxDis = (transform.position - clickWorldPos).magnitude;
		while (bIsBoss)
		{
			bIsBoss = false;
			Collider[] arrCollad = Physics.OverlapSphere(destPos, 0.5f, LayerMask.GetMask("UnoccupiedArea"));
			if (arrCollad.Length > 0)
			{
				bIsBoss = true;
			}
			if (!bIsBoss)
			{
				Collider[] arrCollad2 = Physics.OverlapSphere(destPos, 0.5f, 4);
				if (arrCollad2.Length > 0)
				{
					clickWorldPos = destPos;
					break;
				}
				else
				{
					bIsBoss = true;
				}
			}

			if (bIsBoss)
			{
				if ((destPos - clickWorldPos).magnitude >= fMaxDis)
				{
					break;
				}
				destPos += (transform.position - clickWorldPos).normalized * 0.1f;
			}
		}
		bool bIsLmmortal = false;
		TankActor localTank = TankActorManager.GetLocalPlayer();
		if (localTank != null)
		{
			List<BuffInfo> localBuffList = localTank.GetPlayerBuffList();
			for (int i = 0; i < localBuffList.Count; i++)
			{
				// Any buff with id 19 on the local player cancels the click entirely, before the
				// aim line is reset.
				if (localBuffList[i].iBuffID == 19)
				{
					bIsLmmortal = true;
					break;
				}
			}
		}
		if (bIsLmmortal)
		{
			return;
		}

		mWildBattleLine.SetNormal();

		#region 判定瞄准线区域
		if (skillItem != null)
		{
			if (LMMonoSignleton<SkillFactory>.GetInstance().IsContainCreateEffect(skillItem.mID))
			{
				// Skills that create effects land on the nearest whole-number x and z. For
				// example, 2.4 becomes 2, 2.6 becomes 3, and −2.5 becomes −2 because of the
				// Floor(x + 0.5) form.
				clickWorldPos = new Vector3(Mathf.Floor(clickWorldPos.x + 0.5f), clickWorldPos.y, Mathf.Floor(clickWorldPos.z + 0.5f));
			}

			#region 判断能否进行攻击
			// If the tank has the buff named by this skill-type entry's first parameter, the
			// attack is dropped.
			SkillTypeCtx skillTypeCtx = LMMonoSignleton<SkillFactory>.GetInstance().PerformSkillType(skillItem.mID, "技能释放中不攻击");
			if (skillTypeCtx != null)
			{
				int iBufID = int.Parse(skillTypeCtx.mParameters[0]);
				List<BuffInfo> buffList = mTankActor.GetPlayerBuffList();
				for (int i = 0; i < buffList.Count; i++)
				{
					if (buffList[i].iBuffID == iBufID)
					{
						return;
					}
				}
			}
			#endregion
		}
		#endregion

		if (mTankActor != null)
		{
			int height = 1;
			Vector2 vFire = new Vector2(clickWorldPos.x, clickWorldPos.z) - new Vector2(mRigidBodyGun.transform.position.x, mRigidBodyGun.transform.position.z);
			if (LMMonoSignleton<UIBattle>.GetInstance().GetWeaponType() == WeaponType.WeaponType_Skill)
			{
				mGunMovementForward = MakeDeviation(height * vFire.normalized);
				// Running MoveUpdate here records and sends a move save that carries the new gun
				// angle before the skill is used.
				MoveUpdate();
				if (LMMonoSignleton<SkillFactory>.GetInstance().GetSkillCD() <= 0)
				{
					// A used skill returns the weapon to normal attack and clears the game
					// manager's attack cache flag.
					LMMonoSignleton<UIBattle>.GetInstance().SetWeaponType(WeaponType.WeaponType_Normal);
					if (LMMonoSignleton<GameManager>.GetInstance().mAttackCache)
					{
						LMMonoSignleton<GameManager>.GetInstance().mAttackCache = false;
					}
					if (skillItem != null)
					{
						if (skillItem.mAttackRange != 0)
						{
							if ((clickWorldPos - transform.position).magnitude > skillItem.mAttackRange)
							{
								clickWorldPos = transform.position + ((clickWorldPos - transform.position).normalized * skillItem.mAttackRange);
							}
						}
						// For use type 3, the target is placed exactly 1 unit from the tank in the
						// click direction, whatever the range.
						if (skillItem.mUseType == 3)
						{
							clickWorldPos = transform.position + (clickWorldPos - transform.position).normalized;
						}
					}
					// The angle passed is the whole-degree angle from +x to the gun direction,
					// made positive when it turns toward +z. For example, (0,1) gives +90, (0,−1)
					// gives −90, and 45.9° truncates to 45.
					LMMonoSignleton<SkillFactory>.GetInstance().UseSkill(clickWorldPos, -Mathf.Sign(Vector3.Cross(new Vector3(1f, 0f, 0f), new Vector3(mGunMovementForward.x, 0f, mGunMovementForward.y)).y) * (int)Vector2.Angle(new Vector2(1f, 0f), mGunMovementForward), false);
					mTankActor.StartFireCD();
				}
			}
			else
			{
				int curBulletCount = mTankActor.GetCurBulletCount();
				if (curBulletCount > 0)
				{
					if (mTankActor.CanFire())
					{
						mGunMovementForward = MakeDeviation(height * vFire.normalized);

						if (skillItem != null && skillItem.mAttackRange != 0)
						{
							if ((clickWorldPos - transform.position).magnitude > skillItem.mAttackRange)
							{
								clickWorldPos = transform.position + ((clickWorldPos - transform.position).normalized * skillItem.mAttackRange);
							}
						}
						doNormalAttack(clickWorldPos);
						mTankActor.StartFireCD();
					}
					else if (mAttackInstructionQueue.Count < curBulletCount && skillItem.mSkillContinuousTime == 0)
					{
						mAttackInstructionQueue.Enqueue(skillItem.mID);
					}
				}
				else
				{
					LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_STOP);
					LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_NO_BULLET);
					if (!LMMonoSignleton<GameManager>.GetInstance().mGameOver)
					{
						LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_NOBULLET), null, 3f, TipsType.Warn);
					}
					// With no bullets, the stop and no-bullet sounds play, a warning tip shows
					// unless the game is over, and the bullet bar animates.
					LMMonoSignleton<UIBattle>.GetInstance().mBullet.mBulletListAnim.Play("BulletAnimation");
				}
			}
		}
		else
		{
			LMMonoSignleton<UIBattle>.GetInstance().ShowClick(false, Input.mousePosition);
		}
	}

	private Queue<int> mAttackInstructionQueue = new Queue<int>();
	/// <summary>
	/// Takes one queued shot per call and fires it at the tank that GetTarget picks now, not at the
	/// original click. If there is no target or the id is not positive, the entry is dropped.
	/// FireClick may queue it again if the cooldown is still running.
	/// </summary>
	public void DoAttackInstructionQueue()
	{
		if (mAttackInstructionQueue.Count > 0)
		{
			int skillID = mAttackInstructionQueue.Dequeue();
			if (skillID > 0)
			{
				TankActor target = GetTarget();
				if (target != null)
				{
					FenbeNex.SkillItem item = null;
					if (LMMonoSignleton<UIBattle>.GetInstance().GetWeaponType() == WeaponType.WeaponType_Skill)
					{
						item = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(false);
					}
					else
					{
						item = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(true);
					}

					FireClick(target.transform.position, item);
				}
			}
		}
	}

	public void ClearAttackInstructionQueue()
	{
		mAttackInstructionQueue.Clear();
	}
	#endregion

	public void ReSetCamera()
	{
		mMoveCamera.transform.localPosition = Vector3.zero;
	}

	public void DoAttackAnimation()
	{
		PlayAnimation(TankAnimtionType.TankBodyAnimtionType_Attack);
	}

	public void DoMoveAnimation(bool isMove)
	{
		if (isMove)
		{
			PlayAnimation(TankAnimtionType.TankBodyAnimtionType_Move);
		}
		else
		{
			PlayAnimation(TankAnimtionType.TankBodyAnimtionType_Stand);
		}
	}

	public void DoSkillAnimation()
	{
		PlayAnimation(TankAnimtionType.TankBodyAnimtionType_Skill);
	}

	private void PlayAnimation(TankAnimtionType type)
	{
		if (null != mTankMoveAnimator)
		{
			// The body animator is left alone while its "skill" state has not reached
			// normalizedTime 1, so move and stand cannot cut a skill animation short.
			AnimatorStateInfo stateinfo = mTankMoveAnimator.GetCurrentAnimatorStateInfo(0);
			// 正在播放技能动作，禁止取消
			if (!(stateinfo.normalizedTime < 1.0f) || !stateinfo.IsName("Base Layer.skill"))
			{
				switch (type)
				{
					case TankAnimtionType.TankBodyAnimtionType_Stand:
						mTankMoveAnimator.Play("stand");
						break;
					case TankAnimtionType.TankBodyAnimtionType_Move:
						mTankMoveAnimator.Play("move");
						break;
					case TankAnimtionType.TankBodyAnimtionType_Skill:
						mTankMoveAnimator.Play("skill");
						break;
				}
			}
		}

		if (null != mTankAnimator)
		{
			switch (type)
			{
				// Attack restarts "shoot" on the base layer and, if an "up" layer exists, from
				// time 0 on that layer at full weight. Stand and Move change only the body
				// animator.
				case TankAnimtionType.TankBodyAnimtionType_Attack:
					mTankAnimator.Play("shoot");
					if (mTankAnimator.GetLayerIndex("up") > -1)
					{
						mTankAnimator.Play("shoot", mTankAnimator.GetLayerIndex("up"), 0f);
						mTankAnimator.SetLayerWeight(mTankAnimator.GetLayerIndex("up"), 1f);
					}
					break;
				case TankAnimtionType.TankBodyAnimtionType_Skill:
					mTankAnimator.Play("skill");
					break;
			}
		}
	}

	/// <summary>
	/// Only the newest ack is kept; one that arrives before processLocalMove has read the previous
	/// one replaces it.
	/// </summary>
	public void SetServerMove(GSProto.CMD_MOVE_SC serverMove)
	{
		mServerMove = serverMove;
	}

	private void On_JoystickTouchStart(MovingJoystick move)
	{
		if (LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().CloseBattlePointsGuide();
		}
		if (move.joystickName.Equals("TankJoystick_Attack"))
		{
		}
		else if (move.joystickName.Equals("TankJoystick_Move"))
		{
			m_IsJoystickMove = true;
		}
	}

	private void On_JoystickTouchUp(MovingJoystick move)
	{
		if (move.joystickName.Equals("TankJoystick_Move"))
		{
			m_IsJoystickMove = false;

			// Input is cleared here only when the ban-move attribute exists; without it, input
			// stays as it was.
			GSProto.AttData banMove = mTankActor.GetAttData(GSProto.enClientAtt.enClientAtt_BanMove);
			if (banMove != null)
			{
				mMovementInput = mMovementInputLength = 0;
			}
		}
		else if (move.joystickName.Equals("TankJoystick_Attack"))
		{
		}
	}

	private void On_JoystickMove(MovingJoystick move)
	{
		if (move.joystickName.Equals("TankJoystick_Move"))
		{
			m_IsJoystickMove = true;

			if (LMMonoSignleton<LoginManager>.GetInstance().mBanMove)
			{
				mMovementInput = mMovementInputLength = 0;
				return;
			}

			GSProto.AttData banMove = mTankActor.GetAttData(GSProto.enClientAtt.enClientAtt_BanMove);
			if (banMove != null)
			{
				if (banMove.iIntValue == 0)
				{
					// mMovementInput is set to 1 regardless of stick deflection, and getSpeed uses
					// that flag, so the tank moves at full speed. The stick magnitude goes only to
					// mMovementInputLength.
					mMovementInput = 1f;
					mMovementInputLength = move.joystickAxis.magnitude;

					int height = 1;
					if ((LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
						&& mTankActor.GetRoomSide() == RoomSide.enRoomSide_Blue)
					{
						// Screen rotation by side and screen switch: blue side in team rules uses
						// −90 with the switch and 180 without it; all others use 90 with the
						// switch and 0 without it. For example, a blue tank without the switch
						// turns a stick of (0,1) into (0,−1).
						if (PlayerPrefs.GetInt(LocalConstKey.SwitchScreen, 0) > 0)
						{
							height = -90;
						}
						else
						{
							height = 180;
						}
					}
					else
					{
						if (PlayerPrefs.GetInt(LocalConstKey.SwitchScreen, 0) > 0)
						{
							height = 90;
						}
						else
						{
							height = 0;
						}
					}
					mMovementForward = Quaternion.Euler(0, 0, height) * move.joystickAxis.normalized;
				}
				else
				{
					mMovementInput = mMovementInputLength = 0;
				}
			}
		}
		else if (move.joystickName.Equals("TankJoystick_Attack"))
		{
		}
	}

	private void On_JoystickMoveEnd(MovingJoystick move)
	{
		if (move.joystickName.Equals("TankJoystick_Move"))
		{
			m_IsJoystickMove = false;
			if (LMMonoSignleton<LoginManager>.GetInstance().mBanMove)
			{
				mMovementInput = mMovementInputLength = 0;
				return;
			}

			GSProto.AttData banMove = mTankActor.GetAttData(GSProto.enClientAtt.enClientAtt_BanMove);
			if (banMove != null)
			{
				mMovementInput = mMovementInputLength = 0;
			}
		}
		else if (move.joystickName.Equals("TankJoystick_Attack"))
		{
		}
	}

	#region 选敌方式
	/// <summary>
	/// Selection always goes through the distance-priority rules; GetTargetByHP is a separate
	/// alternative with the same buckets.
	/// </summary>
	private TankActor GetTarget()
	{
		return GetTargetByDistance();
	}
	#endregion

	/// <summary>
	/// Splits living enemy tanks into three lists: beyond the local tank config's mHitArea
	/// (offDistance), within range but with a layer-512 hit on the line (brickout), and within
	/// range with a clear line (brickin). Friendly NPCs and same-side tanks in team rules are
	/// skipped.
	/// </summary>
	private void GetSelectedTanks(out List<TankActor> brickout, out List<TankActor> brickin, out List<TankActor> offDistance)
	{
		brickout = new List<TankActor>();
		brickin = new List<TankActor>();
		offDistance = new List<TankActor>();

		Vector2 srcV = Vector2.zero;
		TankActor localPlayer = TankActorManager.GetLocalPlayer();
		if (localPlayer != null)
		{
			srcV = new Vector2(localPlayer.transform.position.x, localPlayer.transform.position.z);
		}
		RoomSide localRoomSide = localPlayer.GetRoomSide();

		float fAttRange = 0f;
		int iTankID = localPlayer.GetTankID();
		FenbeNex.TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
		if (item != null)
		{
			fAttRange = item.mHitArea;
		}

		List<TankActor> mTanks = TankActorManager.GetAllTank();
		if (mTanks != null)
		{
			for (int i = 0; i < mTanks.Count; i++)
			{
				if (mTanks[i] != null && !mTanks[i].mLocalPlayer)
				{
					int iHP = mTanks[i].GetHp();
					if (iHP > 0)
					{
						if (mTanks[i].NPC && localPlayer.IsFriend(mTanks[i], mTanks[i].NPCSide))
						{
							continue;
						}

						RoomSide roomSide = mTanks[i].GetRoomSide();
						if ((LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
							|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
							|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
							|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
							|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
							|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
							|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
							&& roomSide == localRoomSide)
						{
							continue;
						}
						Vector2 dstV = new Vector2(mTanks[i].transform.position.x, mTanks[i].transform.position.z);
						float fDis = (dstV - srcV).magnitude;
						if (fDis > fAttRange)
						{
							offDistance.Add(mTanks[i]);
						}
						else
						{
							RaycastHit hit;
							Vector3 fwd = (mTanks[i].transform.position - localPlayer.transform.position).normalized;
							if (Physics.Raycast(localPlayer.transform.position, fwd, out hit, fDis, 512))
							{
								brickout.Add(mTanks[i]);
							}
							else
							{
								brickin.Add(mTanks[i]);
							}
						}
					}
				}
			}
		}
	}

	#region 最近距离
	private TankActor GetTargetByDistance()
	{
		List<TankActor> brickout = null;
		List<TankActor> brickin = null;
		List<TankActor> offDistance = null;
		GetSelectedTanks(out brickout, out brickin, out offDistance);
		Vector2 srcV = Vector2.zero;
		TankActor localPlayer = TankActorManager.GetLocalPlayer();
		if (localPlayer != null)
		{
			srcV = new Vector2(localPlayer.transform.position.x, localPlayer.transform.position.z);
		}
		TankActor dstTank = null;
		//视线内的优先级
		dstTank = getEmenyPriority(brickin, srcV);
		if (dstTank != null)
		{
			return dstTank;
		}

		dstTank = getEmenyPriority(brickout, srcV);
		if (dstTank != null)
		{
			return dstTank;
		}

		float minOutDistance = 10000f;
		for (int i = 0; i < offDistance.Count; i++)
		{
			float fDis = (offDistance[i].transform.position - localPlayer.transform.position).magnitude;

			if (fDis < minOutDistance)
			{
				minOutDistance = fDis;
				dstTank = offDistance[i];
			}
		}
		return dstTank;
	}

	/// <summary>
	/// Scores each tank: −100000 if hidden, +1000 if its HP fraction is below the global limit,
	/// plus 200 − NPCType (+50 more for type 7), plus 100 − XZ distance. For example, NPCType 0 at
	/// distance 8 with healthy HP scores 292, while a low-HP one at distance 20 scores 1280 and
	/// wins.
	/// </summary>
	private TankActor getEmenyPriority(List<TankActor> TankList, Vector2 localTankPos)
	{
		TankActor dstTank = null;
		float maxPriority = 0;
		for (int i = 0; i < TankList.Count; i++)
		{
			if (TankList[i] != null)
			{
				Vector2 dstV = new Vector2(TankList[i].transform.position.x, TankList[i].transform.position.z);
				float dis = (dstV - localTankPos).magnitude;
				float hideEffect = TankList[i].mIsHiddenState ? (-100000) : 0;
				float HPeff = (float)TankList[i].GetHp() / (float)TankList[i].GetMaxHp();
				float HPeffect = HPeff < float.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_ATTACKTARGET_HP_LOWERLIMIT), System.Globalization.CultureInfo.InvariantCulture) ? 1000 : 0;
				float NPCEffect = 200 - TankList[i].NPCType;
				if (TankList[i].NPCType == 7) NPCEffect += 50;
				float DIS = 100 - dis;
				// Only scores above 0 can win, so a hidden tank is never chosen. On equal scores
				// the earlier tank in the list is kept.
				if (hideEffect + HPeffect + NPCEffect + DIS > maxPriority)
				{
					dstTank = TankList[i];
					maxPriority = hideEffect + NPCEffect + DIS + HPeffect;
				}
			}
		}
		return dstTank;
	}
	#endregion

	#region 最低hp
	/// <summary>
	/// Takes the lowest-HP tank from the first non-empty bucket, in the order brickin, brickout,
	/// offDistance; on equal HP the first one found is kept.
	/// </summary>
	private TankActor GetTargetByHP()
	{
		List<TankActor> brickout = null;
		List<TankActor> brickin = null;
		List<TankActor> offDistance = null;
		GetSelectedTanks(out brickout, out brickin, out offDistance);

		int iMinHP = 999999;
		TankActor dstTank = null;
		for (int i = 0; i < brickin.Count; i++)
		{
			if (brickin[i] != null)
			{
				int iHP = brickin[i].GetHp();
				Vector2 dstV = new Vector2(brickin[i].transform.position.x, brickin[i].transform.position.z);
				if (iHP < iMinHP)
				{
					dstTank = brickin[i];
					iMinHP = iHP;
				}
			}
		}
		if (dstTank != null)
		{
			return dstTank;
		}

		iMinHP = 999999;
		for (int i = 0; i < brickout.Count; i++)
		{
			if (brickout[i] != null)
			{
				int iHP = brickout[i].GetHp();
				Vector2 dstV = new Vector2(brickout[i].transform.position.x, brickout[i].transform.position.z);
				if (iHP < iMinHP)
				{
					dstTank = brickout[i];
					iMinHP = iHP;
				}
			}
		}
		if (dstTank != null)
		{
			return dstTank;
		}

		iMinHP = 999999;
		for (int i = 0; i < offDistance.Count; i++)
		{
			if (offDistance[i] != null)
			{
				int iHP = offDistance[i].GetHp();
				Vector2 dstV = new Vector2(offDistance[i].transform.position.x, offDistance[i].transform.position.z);
				if (iHP < iMinHP)
				{
					dstTank = offDistance[i];
					iMinHP = iHP;
				}
			}
		}
		return dstTank;

	}
	#endregion

	#region 电脑按键
	/// <summary>
	/// Turns the gun toward the given tank only when it is strictly inside the local tank's
	/// mHitArea, and returns whether it did.
	/// </summary>
	private bool LockAutoFireGun(TankActor tankActor)
	{
		Vector2 srcV = Vector2.zero;
		TankActor localPlayer = TankActorManager.GetLocalPlayer();
		if (localPlayer != null)
		{
			srcV = new Vector2(localPlayer.transform.position.x, localPlayer.transform.position.z);
		}

		float fAttRange = 0f;
		int iTankID = localPlayer.GetTankID();
		FenbeNex.TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
		if (item != null)
		{
			fAttRange = item.mHitArea;
		}

		Vector2 dstV = Vector2.zero;
		TankActor dstTank = tankActor;
		if (dstTank != null)
		{
			dstV = new Vector2(dstTank.transform.position.x, dstTank.transform.position.z);
		}

		// A null tank leaves dstV at the zero vector, so the distance is measured to the world
		// origin.
		return MoveGun(srcV, dstV, fAttRange, false);
	}

	private bool AutoFireGun()
	{
		Vector2 srcV = Vector2.zero;
		TankActor localPlayer = TankActorManager.GetLocalPlayer();
		if (localPlayer != null)
		{
			srcV = new Vector2(localPlayer.transform.position.x, localPlayer.transform.position.z);
		}

		float fAttRange = 0f;
		int iTankID = localPlayer.GetTankID();
		FenbeNex.TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
		if (item != null)
		{
			fAttRange = item.mHitArea;
		}

		Vector2 dstV = Vector2.zero;
		TankActor dstTank = GetTarget();
		if (dstTank != null)
		{
			dstV = new Vector2(dstTank.transform.position.x, dstTank.transform.position.z);
		}

		return MoveGun(srcV, dstV, fAttRange, true);
	}

	/// <summary>
	/// With bIgnoreMaxDistance true it always aims and returns true. Otherwise it aims only when
	/// the distance is strictly below maxDistance, so a target at exactly the limit is not aimed
	/// at.
	/// </summary>
	private bool MoveGun(Vector2 srcV, Vector2 dstV, float maxDistance, bool bIgnoreMaxDistance = false)
	{
		bool bIsAimTarget = false;
		if (bIgnoreMaxDistance)
		{
			mGunMovementForward = MakeDeviation((dstV - srcV).normalized);
			bIsAimTarget = true;
		}
		else
		{
			float fAttDis = (dstV - srcV).magnitude;
			if (fAttDis < maxDistance)
			{
				mGunMovementForward = MakeDeviation((dstV - srcV).normalized);
				bIsAimTarget = true;
			}
			else
			{
				bIsAimTarget = false;
			}
		}
		return bIsAimTarget;
	}
	#endregion

	/// <summary>
	/// Returns the queue index of the save whose timestamp equals the pending ack, or −1 when there
	/// is no ack or no exact match. With −1, processLocalMove pops nothing.
	/// </summary>
	private int getServerMoveIndex()
	{
		if (mServerMove != null)
		{
			for (int i = 0; i < mLocalMoveSaveList.GetDataSize(); i++)
			{
				ClientMoveSave save = new ClientMoveSave();
				if (mLocalMoveSaveList.Get(i, ref save))
				{
					if (save.saveData.timeStamp == mServerMove.timeStamp)
					{
						return i;
					}
				}
			}
		}
		return -1;
	}

	private void ProcessPCKeyEvent()
	{
		// Keyboard movement is ignored while any touch is active, so touch input takes priority.
		if (Input.touchCount > 0)
		{
			return;
		}

		GSProto.AttData banMove = mTankActor.GetAttData(GSProto.enClientAtt.enClientAtt_BanMove);
		if (banMove != null)
		{
			if (banMove.iIntValue == 0)
			{
				//左 -水平
				//up -垂直
				float h = Input.GetAxis("Horizontal");
				float v = Input.GetAxis("Vertical");
				if (h != 0 || v != 0)
				{
					if (LMMonoSignleton<LoginManager>.GetInstance().mBanMove)
					{
						mMovementInputLength = mMovementInput = 0;
						return;
					}

					if (mGuideGameWall != null)
					{
						// At guide step 4, moving left past the wall's x or up past its z zeroes
						// input, which keeps the tank on the guided side.
						if (LMMonoSignleton<UIBattle>.GetInstance().mGuideStep == 4)
						{
							if (transform.position.x < mGuideGameWall.transform.position.x && h < 0)
							{
								mMovementInputLength = mMovementInput = 0;
								return;
							}
							else if (transform.position.z > mGuideGameWall.transform.position.z && v > 0)
							{
								mMovementInputLength = mMovementInput = 0;
								return;
							}
						}
					}

					// Any non-zero axis counts as full input. The direction uses the same side and
					// screen-switch rotation table as On_JoystickMove.
					mMovementInputLength = mMovementInput = 1;
					Vector2 needMoveDir = new Vector2(h, v);

					int height = 1;
					if ((LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
						|| LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
						&& mTankActor.GetRoomSide() == RoomSide.enRoomSide_Blue)
					{
						if (PlayerPrefs.GetInt(LocalConstKey.SwitchScreen, 0) > 0)
						{
							height = -90;
						}
						else
						{
							height = 180;
						}
					}
					else
					{
						if (PlayerPrefs.GetInt(LocalConstKey.SwitchScreen, 0) > 0)
						{
							height = 90;
						}
						else
						{
							height = 0;
						}
					}

					mMovementForward = Quaternion.Euler(0, 0, height) * needMoveDir.normalized;
				}
				else
				{
					mMovementInputLength = mMovementInput = 0;
				}
			}
			else
			{
				mMovementInputLength = mMovementInput = 0;
			}
		}
	}

	//矩阵旋转
	Vector2 RotationMatrix(Vector2 v, float angle)
	{
		float x = v.x;
		float y = v.y;
		//矩阵旋转公式
		double rad = System.Math.Sin(System.Math.PI * angle / 180);
		double rad1 = System.Math.Cos(System.Math.PI * angle / 180);
		// Returns (x·cos + y·sin, −x·sin + y·cos), a clockwise rotation by angle degrees. For
		// example, (1,0) with 90 gives (0,−1).
		double cosA = x * rad1 + y * rad;
		double sinA = x * (-rad) + y * rad1;
		return new Vector2((float)cosA, (float)sinA);
	}

	public void ShowWarnArea(bool bShow)
	{
		// mRange is toggled only when its state changes, so the per-frame calls from Update do not
		// call SetActive every time.
		if (mRange != null && bShow != mRange.activeSelf)
		{
			mRange.SetActive(bShow);
		}
	}



	#region 移动
	/// <summary>
	/// Plays back replicated moves. Each ReplicateItem is a target XZ position, a rotation and a
	/// duration; the tank lerps from where it stood when the item was popped, and time left over
	/// from one item carries into the next.
	/// </summary>
	void SimMove(bool fixDeltaTime = false)
	{
		if (mReplicateList.GetDataSize() > 0 || mCurReplicateMove.entityHandle != 0)
		{
			//取得等待去仿真的时间
			float fSimTime = 0f;
			if (mCurReplicateMove.entityHandle != 0)
			{
				// Backlog is the unplayed part of the current item plus every queued item's
				// deltaTime.
				fSimTime = Mathf.Max(0, mCurReplicateMove.deltaTime - mSimPassTime);
			}
			for (int i = 0; i < mReplicateList.GetDataSize(); i++)
			{
				ReplicateItem tempItem = new ReplicateItem();
				if (mReplicateList.Get(i, ref tempItem))
				{
					fSimTime += tempItem.deltaTime;
				}
			}

			float fPassTime = Time.deltaTime;
			if (fixDeltaTime)
			{
				fPassTime = Time.fixedDeltaTime;
			}
			// Past 0.15 s of backlog, playback speeds up in proportion to it. For example, a 0.02
			// s fixed step with 0.3 s of backlog advances 0.02 × 0.3 / 0.12 = 0.05 s, 2.5 times
			// normal, until the queue drains.
			if (fSimTime > 0.15f)
			{
				mSimPassTime += fPassTime * fSimTime / 0.12f;
			}
			else
			{
				mSimPassTime += fPassTime;
			}
		}

		while (true)
		{
			if (mCurReplicateMove.entityHandle == 0)
			{
				if (mReplicateList.GetDataSize() == 0)
				{
					mFrameCount++;
					return;
				}
				mReplicateList.Pop(ref mCurReplicateMove);
				mOrgPosition = this.transform.position;
			}

			// The factor is the share of the item already played, clamped to 0–1. A zero deltaTime
			// with zero elapsed time gives NaN, which the check below catches before the tank is
			// moved.
			float fFactor = Mathf.Clamp(mSimPassTime / mCurReplicateMove.deltaTime, 0, 1);
			Vector3 dstV3 = new Vector3(mCurReplicateMove.posX, mOrgPosition.y, mCurReplicateMove.posZ);
			Vector3 newPos = Vector3.Lerp(mOrgPosition, dstV3, fFactor);
			if (float.IsNaN(newPos.x) || float.IsNaN(newPos.y) || float.IsNaN(newPos.z))
			{
				Debug.LogError("SimMove X is " + newPos.x + "|mOrgPosition X :" + mOrgPosition.x + "|mCurReplicateMove X :" + mCurReplicateMove.posX);
				Debug.LogError("SimMove Z is " + newPos.z + "|mOrgPosition Z :" + mOrgPosition.z + "|mCurReplicateMove Z :" + mCurReplicateMove.posZ);

				return;
			}
			this.transform.position = newPos;

			Quaternion dstRotation = Quaternion.AngleAxis(mCurReplicateMove.rotation, new Vector3(0, 1, 0));
			Quaternion srcRotation = mTankActor.GetRotation();

			// The blend runs from the tank's current rotation each tick, not from the rotation at
			// pop time, so it approaches the target faster than linearly.
			Quaternion sada = Quaternion.Lerp(srcRotation, dstRotation, fFactor);
			mTankActor.SetRotaion(sada);
			mTankActor.SetGunRotaion(mCurReplicateMove.shootRotation / 180f * Mathf.PI);
			// A finished item hands its surplus time on and the loop continues, so several short
			// items can complete in one tick. For example, 0.05 s elapsed over 0.02 s items
			// finishes two and carries 0.01 s into the third.
			if (mSimPassTime >= mCurReplicateMove.deltaTime)
			{
				mSimPassTime -= mCurReplicateMove.deltaTime;
				mCurReplicateMove.entityHandle = 0;
			}
			else
			{
				break;
			}
		}
	}
	#endregion

	#region 本地isJoystick_move
	/// <summary>
	/// One prediction tick for the local tank: reconcile with the latest ack, maybe flush the
	/// stopped backlog, record a save from the current input, apply it and send it. A non-zero
	/// ban-move value returns before any of this, leaving the ack unread.
	/// </summary>
	void processLocalMove(bool fixDeltaTime = false)
	{
		float fFixDeltaTime = Time.deltaTime;
		if (fixDeltaTime)
		{
			fFixDeltaTime = Time.fixedDeltaTime;
		}

		GSProto.AttData banMove = mTankActor.GetAttData(GSProto.enClientAtt.enClientAtt_BanMove);
		if (banMove != null)
		{
			if (banMove.iIntValue != 0)
			{
				return;
			}
		}
		int serverIndx = getServerMoveIndex();
		// Pops through the matched index inclusive. For example, a match at index 2 removes three
		// saves, the acked one and the two before it.
		for (int i = 0; i <= serverIndx; i++)
		{
			ClientMoveSave nouse = new ClientMoveSave();
			mLocalMoveSaveList.Pop(ref nouse);
		}

		if (mServerMove != null)
		{
			// On rejection, the tank snaps to the server position (keeping its own y) and
			// rotation, and then replays every save not yet acked. performMove uses the current
			// speed, not the speed at recording time.
			if (!mServerMove.bAckGood)
			{
				this.transform.position = new Vector3(mServerMove.serverPos.x, this.transform.position.y, mServerMove.serverPos.z);
				if (mTankActor == null)
				{
					mTankActor = this.GetComponent<TankActor>();
				}
				mTankActor.SetRotaion(mServerMove.serverRotation);
				for (int i = 0; i < mLocalMoveSaveList.GetDataSize(); i++)
				{
					ClientMoveSave data = new ClientMoveSave();
					if (mLocalMoveSaveList.Get(i, ref data))
					{
						performMove(data);
					}
				}
			}
		}

		mServerMove = null;   //如果mServerMove.bAckGood == true 情况下不去处理mServerMove

		//停止情况下 把发包队列里面的数据发掉
		if (getSpeed() == 0 && !mbFire && mUnSendMoveList.GetDataSize() > 0)
		{
			float fPassTime = Time.deltaTime;
			if (fixDeltaTime)
			{
				fPassTime = Time.fixedDeltaTime;
			}
			this.mUnsendDelayTime += fPassTime;
			if (mUnsendDelayTime >= mMinSendTime)
			{
				sendMovePackage();
			}
		}

		//处理输入  记录到发包队列里面
		float deltaTime = fFixDeltaTime;
		mTimeStamp += deltaTime;
		ClientMoveSave newSave = new ClientMoveSave();
		newSave.deltaTime = deltaTime;
		newSave.saveData.timeStamp = mTimeStamp;
		newSave.saveData.bMove = getSpeed() > 0.001f;
		// Vector2.Angle gives 0–180 degrees, so the sign is taken from the y component and the
		// value truncated to whole degrees. For example, (0,−1) gives −90 and (−1,0) gives 180.
		newSave.saveData.rotation = (int)Vector2.Angle(new Vector2(1, 0), mMovementForward);
		if (mMovementForward.y < 0)
		{
			newSave.saveData.rotation = -newSave.saveData.rotation;
		}
		newSave.saveData.bFire = mbFire;
		newSave.saveData.shootRotation = (int)Vector2.Angle(new Vector2(1, 0), mGunMovementForward);
		if (mGunMovementForward.y < 0)
		{
			newSave.saveData.shootRotation = -newSave.saveData.shootRotation;
		}
		if (mbFire)
		{
			mbFire = false;
		}

		performMove(newSave);
		// The result position is stored in hundredths and truncated. For example, x = 12.345
		// becomes 1234.
		newSave.saveData.resultX = (int)(this.transform.position.x * 100f);
		newSave.saveData.resultZ = (int)(this.transform.position.z * 100f);

		mLocalMoveSaveList.Add(newSave);
		mUnSendMoveList.Add(newSave);

		// A packet is sent on every prediction tick and carries all saves still in the unsent
		// queue.
		sendMovePackage();
	}

	/// <summary>
	/// Packet layout, written from byte 0 of mMoveSendArray: the uint mask, the int command id, and
	/// then mMoveCsMsg. The length sent is the stream position after the last write.
	/// </summary>
	void sendMovePackage()
	{
		mBinaryWriter.BaseStream.Position = 0;
		uint mask = DATA_MASK;
		mBinaryWriter.Write(mask);
		int cmdID = (int)GAMECMD.CMD_MOVE;
		mBinaryWriter.Write(cmdID);
		mMoveCsMsg.count = mUnSendMoveList.GetDataSize();
		for (int i = 0; i < mUnSendMoveList.GetDataSize(); i++)
		{
			ClientMoveSave save = new ClientMoveSave();
			if (mUnSendMoveList.Get(i, ref save))
			{
				mMoveCsMsg.szMoveList[i] = save.saveData;
			}
		}
		mMoveCsMsg.WriteTo(mBinaryWriter);
		PBNetworkWrapper.SendData(mMoveSendArray, 0, (int)mBinaryWriter.BaseStream.Position);
		mUnSendMoveList.Reset();
		mUnsendDelayTime = 0f;
	}

	/// <summary>
	/// Speed is chosen in order from the tank's Speed attribute, the move joystick's speed.x, and
	/// then 4, each multiplied by mMovementInput. Every assignment of that input in this class is 0
	/// or 1, so the result is either 0 or the full speed.
	/// </summary>
	public float getSpeed()
	{
		GSProto.AttData speed = mTankActor.GetAttData(enClientAtt.enClientAtt_Speed);
		if (speed != null)
		{
			return mMovementInput * speed.floatValue;
		}

		if (mEasyJoystick != null)
		{
			return mMovementInput * mEasyJoystick.speed.x;
		}
		else
		{
			return mMovementInput * 4f;
		}
	}

	void performMove(ClientMoveSave data)
	{
		//旋转完成 处理移动  根据方向量进行移动
		Vector3 needMoveDir = Quaternion.AngleAxis(-data.saveData.rotation, new Vector3(0, 1, 0)) * new Vector3(1, 0, 0);
		Vector3 oldPos = this.transform.position;
		float speed = getSpeed();
		if (!data.saveData.bMove)
		{
			speed = 0;
		}

		// Distance is tick length times the current speed. For example, 0.02 s at 4 gives 0.08
		// units; a save with bMove false does not move.
		float distance = data.deltaTime * speed;
		Vector3 dirMove = needMoveDir * distance;
		this.transform.position = oldPos + dirMove;

		//处理碰撞
		int colliderCount = Physics.OverlapSphereNonAlloc(transform.position, mRadius, mCacheCollider, 1049088);
		for (int i = 0; i < colliderCount; i++)
		{
			Collider collider = mCacheCollider[i];

			Vector3 closes = Vector3.zero;
			if (collider.attachedRigidbody == mRigidBody)
			{
				continue;
			}

			if (collider is BoxCollider)
			{
				closes = ClosestPointOn(collider as BoxCollider, this.transform.position);
			}
			else if (collider is SphereCollider)
			{
				closes = ClosestPointOn(collider as SphereCollider, this.transform.position);
			}
			else if (collider is CapsuleCollider)
			{
				closes = ClosestPointOn(collider as CapsuleCollider, this.transform.position);
			}
			Vector3 push = this.transform.position - closes;
			push.y = 0;

			this.transform.position += Vector3.ClampMagnitude(push, Mathf.Clamp(mRadius - push.magnitude, 0, mRadius));

		}

		// Stored angles are degrees with the opposite sign to what TankActor expects, so they are
		// negated and converted to radians.
		mTankActor.SetRotaion(-data.saveData.rotation * Mathf.PI / 180);
		mTankActor.SetGunRotaion(-data.saveData.shootRotation * Mathf.PI / 180);
	}

	Vector3 ClosestPointOn(BoxCollider collider, Vector3 to)
	{
		// An unrotated box can use its world bounds directly. Any rotation needs the oriented-box
		// clamp below.
		if (collider.transform.rotation == Quaternion.identity)
			return collider.ClosestPointOnBounds(to);
		else
			return closestPointOnOBB(collider, to);
	}

	/// <summary>
	/// Moves the point into the box's local space, clamps it to the half-size around the collider
	/// centre, and maps it back to world space. Scale is handled by the transform, because size is
	/// in local units.
	/// </summary>
	Vector3 closestPointOnOBB(BoxCollider collider, Vector3 to)
	{
		Transform t = collider.transform;
		Vector3 local = t.InverseTransformPoint(to);
		local -= collider.center;

		Vector3 localClosest = new Vector3(Mathf.Clamp(local.x, -collider.size.x * .5f, collider.size.x * .5f),
														Mathf.Clamp(local.y, -collider.size.y * .5f, collider.size.y * .5f),
														Mathf.Clamp(local.z, -collider.size.z * .5f, collider.size.z * .5f));
		localClosest += collider.center;
		return t.TransformPoint(localClosest);
	}

	/// <summary>
	/// Returns the point at radius × localScale.x from the sphere centre toward the target. This is
	/// a surface point even when the target lies inside.
	/// </summary>
	Vector3 ClosestPointOn(SphereCollider collider, Vector3 to)
	{
		Vector3 direction = to - collider.transform.position;
		direction.Normalize();
		direction *= collider.radius * collider.transform.localScale.x;
		direction += collider.transform.position;
		return direction;
	}
	/// <summary>
	/// Treats the capsule as a sphere of its radius around the transform position, ignoring its
	/// height, in the same way as the sphere overload.
	/// </summary>
	Vector3 ClosestPointOn(CapsuleCollider collider, Vector3 to)
	{
		Vector3 direction = to - collider.transform.position;
		direction.Normalize();
		direction *= collider.radius * collider.transform.localScale.x;
		direction += collider.transform.position;
		return direction;
	}

	/// <summary>
	/// Adds a random spread of ±half mDeviationMaxDegrees. The rotation is about Z, so it turns
	/// v, taken as (x, y, 0), within its own plane.
	/// </summary>
	public Vector2 MakeDeviation(Vector2 v)
	{
		Vector2 result = Vector2.zero;
		// The angle is drawn from [−0.5, 0.5) × mDeviationMaxDegrees. With the value 0, v is
		// returned unchanged.
		result = Quaternion.AngleAxis((UnityEngine.Random.Range(-0.5f, 0.5f)) * mDeviationMaxDegrees, new Vector3(0, 0, 1)) * v;
		return result;
	}
	#endregion

	void DoTankAttAnim()
	{
	}

	private void doNormalAttack(Vector3 pos)
	{
		// Fires the normal attack at an explicit point, using the same signed whole-degree gun
		// angle as FireClick.
		LMMonoSignleton<SkillFactory>.GetInstance().UseSkill(pos, -Mathf.Sign(Vector3.Cross(new Vector3(1f, 0f, 0f), new Vector3(mGunMovementForward.x, 0f, mGunMovementForward.y)).y) * (int)Vector2.Angle(new Vector2(1f, 0f), mGunMovementForward), true);
	}

	private void doNormalAttack()
	{
		// Without a point, the target is 10 units from the tank along the gun direction.
		LMMonoSignleton<SkillFactory>.GetInstance().UseSkill(this.transform.position + new Vector3(mGunMovementForward.x * 10, 0, mGunMovementForward.y * 10), -Mathf.Sign(Vector3.Cross(new Vector3(1f, 0f, 0f), new Vector3(mGunMovementForward.x, 0f, mGunMovementForward.y)).y) * (int)Vector2.Angle(new Vector2(1f, 0f), mGunMovementForward), true);
	}

	public void doSkillAttack()
	{
		// Aims along the movement direction instead of the gun, with false passed as the last
		// argument instead of true.
		LMMonoSignleton<SkillFactory>.GetInstance().UseSkill(this.transform.position + new Vector3(mMovementForward.x * 10, 0, mMovementForward.y * 10), -Mathf.Sign(Vector3.Cross(new Vector3(1f, 0f, 0f), new Vector3(mMovementForward.x, 0f, mMovementForward.y)).y) * (int)Vector2.Angle(new Vector2(1f, 0f), mMovementForward), false);
	}

	private void WheelAct()
	{
		if (mWheelMeshRenderer != null && WheelMeshIndex >= 0)
		{
			// Scrolls the wheel texture by Time.deltaTime × mWheelSpeedFactor on each call while
			// movement is shown.
			mWheelMeshRenderer.materials[WheelMeshIndex].SetTextureOffset("_MainTex", mWheelMeshRenderer.materials[WheelMeshIndex].mainTextureOffset + new Vector2((Time.deltaTime * mWheelSpeedFactor), 0));
		}
	}

	public void SetActiveTrails(bool bShow)
	{
		// Trails are switched only when both track trail children exist under the tank body.
		if (mRigidBody.transform.Find("TankTrackTrailRight") && mRigidBody.transform.Find("TankTrackTrailLeft"))
		{
			mRigidBody.transform.Find("TankTrackTrailRight").GetComponent<StoneUSToolkit.Effects.Trails.Trail>().enabled = bShow;
			mRigidBody.transform.Find("TankTrackTrailLeft").GetComponent<StoneUSToolkit.Effects.Trails.Trail>().enabled = bShow;
		}
	}

	void CameraInit()
	{
		if (mTankActor == null)
		{
			return;
		}

		if (!mTankActor.mLocalPlayer)
		{
			return;
		}
		// Runs only for the local player, and needs mTankActor to be set first. mMoveCamera is the
		// main camera's parent, which the follow and tween code moves.
		mMainCamera = LMMonoSignleton<UIBattle>.GetInstance().MainCamera.GetComponent<Camera>();
		mMoveCamera = mMainCamera.transform.parent.gameObject;
		bool switchScreen = PlayerPrefs.GetInt(LocalConstKey.SwitchScreen, 0) > 0;
		// With the screen switched, the height unit is scaled by height/width, so the width unit
		// becomes CAMERA_SIZE. For example, at 1920×1080 the height is CAMERA_SIZE × 0.5625 and
		// the width is CAMERA_SIZE.
		if (switchScreen)
		{
			cameraHeightUnit = TankActor.CAMERA_SIZE * Screen.height / Screen.width;
		}
		else
		{
			cameraHeightUnit = TankActor.CAMERA_SIZE;
		}
		cameraWidthUnit = cameraHeightUnit * Screen.width / Screen.height;
		// Mathf.Sin takes radians, so CAMERA_ANGLE is used as a radian value here.
		cameraMoveOffestUnit = cameraHeightUnit / Mathf.Sin(TankActor.CAMERA_ANGLE);

		Debug.Log("cameraWidthUnit:" + cameraWidthUnit + " cameraMoveOffestUnit:" + cameraMoveOffestUnit);
	}
}
