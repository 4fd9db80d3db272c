/*
 * Moves one bullet from position updates pushed through AddMoveInfo and turns its impact into a
 * visual effect. Update snaps the transform to the latest update and caches its speed. Between
 * updates it advances along local +X at that speed. HitTarget removes the bullet from
 * TankActorManager and returns its object to the manager. It then picks an explosion or hit effect
 * name from the game rule and from whose bullet it is. It places the effect at the bullet or at
 * the nearest raycast hit, and releases the effect a second later.
 */
using UnityEngine;
using System.Collections;
using GSProto;

public class BulletMove : MonoBehaviour
{
    public int mBulletType;

    Transform mCacheTrasform;
    int mBulletEntityHandle;
    int mMasterHandle;
    int mMoveListLen = 0;
    float mSpeed = 0;
    TrailRenderer mTrailRenderer = null;
    /// <summary>
    /// Single-slot buffer: only the most recent update is kept, and mMoveListLen = 1 marks it as
    /// not yet applied.
    /// </summary>
    BulletBaseInfo[] mMoveList = new BulletBaseInfo[1];
    void OnEnable()
    {
        // A reactivated bullet would otherwise draw a trail from where it was last shown.
        if (mTrailRenderer != null)
            mTrailRenderer.Clear();
    }

    void OnDestroy()
    {
        mCacheTrasform = null;
        mTrailRenderer = null;
    }

    void Awake()
    {
        // The trail is optional. Without a child named "tuowei", mTrailRenderer stays null and
        // OnEnable skips clearing it.
        Transform tuowei = transform.Find("tuowei");
        if (tuowei != null)
        {
            mTrailRenderer = tuowei.GetComponent<TrailRenderer>();
        }
        mCacheTrasform = transform;
    }

    /// <summary>
    /// Overwrites any update that Update has not consumed yet, so only the newest one is applied.
    /// </summary>
    public void AddMoveInfo(BulletBaseInfo baseInfo)
    {
        mMoveList[0] = baseInfo;
        mMoveListLen = 1;
    }

    public void SetBulletHandle(int iHandle)
    {
        mBulletEntityHandle = iHandle;
    }

    public void SetMasterHandle(int iMasterHandle)
    {
        mMasterHandle = iMasterHandle;
    }

    public TankActor GetMaster()
    {
        return TankActorManager.GetPlayer(mMasterHandle);
    }

    public int GetHandle()
    {
        return mBulletEntityHandle;
    }
    
    /// <summary>
    /// bHitTarget true means the bullet struck something: a living target gets the hit effect,
    /// otherwise the wall effect is used. False means it ended without a hit and shows the plain
    /// bomb effect.
    /// </summary>
    public void HitTarget(TankActor target, bool bHitTarget)
    {
        // Removal and object release happen whether or not an effect is found. Effect spawning
        // only changes visuals.
        TankActorManager.RemoveBullet(this);
        TankActor masterPlayer = TankActorManager.GetPlayer(mMasterHandle);
        GameObject effect = null;
        if (masterPlayer != null)
        {
            int iTankType = masterPlayer.GetTankID();
            int iBulletType = masterPlayer.BulletID;
            //爆炸特效名称操作
            string BombEffectName = null;
            string BeHitEffectName = null;
            // In these rules the shooter's own bullets use the NORMALBOMB/HITBOMB names and
            // everyone else's use the 2 variants. Rules outside both lists leave the names null.
            if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Single || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
            {
                if (masterPlayer.mLocalPlayer)
                {
                    BombEffectName = TankActorManager.GetObjName(iTankType, iBulletType, enObjType.NORMALBOMB);
                    BeHitEffectName = TankActorManager.GetObjName(iTankType, iBulletType, enObjType.HITBOMB);
                }
                else
                {
                    BombEffectName = TankActorManager.GetObjName(iTankType, iBulletType, enObjType.NORMALBOMB2);
                    BeHitEffectName = TankActorManager.GetObjName(iTankType, iBulletType, enObjType.HITBOMB2);
                }
            }
            else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
            {
                // In team-style rules, bullets from the local player's side use the first variants
                // and the opposing side's use the 2 variants. Without a local player the names
                // stay null and only a log is written.
                TankActor localPlayer = TankActorManager.GetLocalPlayer();
                if (localPlayer != null)
                {
                    RoomSide mineSide = localPlayer.GetRoomSide();
                    RoomSide objSide = masterPlayer.GetRoomSide();
                    if (objSide == mineSide)
                    {
                        BombEffectName = TankActorManager.GetObjName(iTankType, iBulletType, enObjType.NORMALBOMB);
                        BeHitEffectName = TankActorManager.GetObjName(iTankType, iBulletType, enObjType.HITBOMB);
                    }
                    else
                    {
                        BombEffectName = TankActorManager.GetObjName(iTankType, iBulletType, enObjType.NORMALBOMB2);
                        BeHitEffectName = TankActorManager.GetObjName(iTankType, iBulletType, enObjType.HITBOMB2);
                    }
                }
                else
                {
                    UnityEngine.Debug.Log("CMD_BULLET_APPEAR GetLocalPlayer() is null!!!");
                }
            }
            if (bHitTarget)//击中目标
            {
                // A target with 0 hp or less, or no target at all, is treated like a wall hit,
                // with the wall sound and the effect of scene element 2.
                if (target != null && target.GetHp() > 0)
                {
                    effect = TankActorManager.AllocObj(BeHitEffectName);
                    bool bMute = PlayerPrefs.GetInt("BattleMute", 0) > 0 ? true : false;
                }
                else
                {
                    // The BattleMute preference only gates the wall sound. Any value above 0
                    // counts as muted.
                    bool bMute = PlayerPrefs.GetInt("BattleMute", 0) > 0 ? true : false;
                    if (!bMute)
                        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_SHOOTWALL, null);
                    //墙效果
                    FenbeNex.SceneElementItem data = LMMonoSignleton<SceneFactory>.GetInstance().GetSceneElementItem(2);
                    if (data != null)
                        effect = TankActorManager.AllocObj(data.mBeHitEffects);
                }
            }
            else//未击中
            {
                if (BombEffectName != string.Empty)
                {
                    effect = TankActorManager.AllocObj(BombEffectName);
                }
            }
        }
        else
        {
            // When the shooter is no longer found, the local player's tank and bullet ids choose
            // the plain bomb effect.
            masterPlayer = TankActorManager.GetLocalPlayer();
            if (masterPlayer != null)
            {
                string effectName = TankActorManager.GetObjName(masterPlayer.GetTankID(), masterPlayer.BulletID,enObjType.NORMALBOMB);
                effect = TankActorManager.AllocObj(effectName);
            }
        }
        // The bullet is handed back first. The effect below is positioned from this transform,
        // which this method still reads after the release.
        TankActorManager.ReleaseObj(gameObject);
        if (effect == null)
            return;
        effect.SetActive(true);
        effect.transform.position = transform.position;
        //打中目标，以目标Y坐标为主，打到墙面以墙高度为主
        if (bHitTarget)
        {
            // Starts above the 2.5 ray length, so any layer-9 hit sets it. A layer-10 hit then
            // wins only when it is strictly nearer.
            float miniDis = 1000;
            Vector3 hitPos = effect.transform.position;
            RaycastHit hitInfo;
            // The bullet flies along its local +X axis (see Update), so the rays are cast in that
            // direction.
            Vector3 forward = mCacheTrasform.rotation * new Vector3(1,0,0);
            //target点
            if (Physics.Raycast(effect.transform.position, forward, out hitInfo, 2.5f, (1 << 9)))
            {
                miniDis = (hitInfo.point - effect.transform.position).magnitude;
                hitPos = hitInfo.point;
            }
            //Enemy点
            if(Physics.Raycast(effect.transform.position, forward, out hitInfo, 2.5f, (1 << 10)))
            {
                if ((hitInfo.point - effect.transform.position).magnitude < miniDis)
                {
                    hitPos = hitInfo.point;
                }
            }
            effect.transform.position = hitPos;
        }
        // The effect is only played and scheduled for release when it has a ParticleSystem.
        ParticleSystem particleSys = effect.GetComponent<ParticleSystem>();
        if (particleSys != null)
        {
            particleSys.Play();
            Coroutiner.StartCoroutine(ReleaseBombEffect(effect, 1, bHitTarget));
        }
    }

    IEnumerator ReleaseBombEffect(GameObject effect, float time, bool bHitTarget)
    {
        yield return new WaitForSeconds(time);
        // Skips the release if the effect object was destroyed during the wait.
        if (effect == null)
            yield break;
        TankActorManager.ReleaseObj(effect);
    }

    void Update()
    {
        // No new update is pending, so the bullet extrapolates by forward * speed * deltaTime
        // using the speed from the last update. Before any update, mSpeed is 0 and it does not
        // move.
        if (mMoveListLen <= 0)
        {
            Vector3 forward = mCacheTrasform.rotation * new Vector3(1, 0, 0);
            Vector3 dir = forward * Time.deltaTime * mSpeed;
            mCacheTrasform.position += dir;
            return;
        }
        BulletBaseInfo baseInfo = mMoveList[0];
        mSpeed = baseInfo.speed;
        mCacheTrasform.position = new Vector3(baseInfo.pos.x, baseInfo.pos.y, baseInfo.pos.z);
        // rotation arrives in radians and is turned into degrees about Y. For example, 1.5707964 *
        // 180 / 3.1415927 = 90 degrees.
        mCacheTrasform.rotation = Quaternion.AngleAxis(baseInfo.rotation * 180.0f / 3.1415927f, new Vector3(0, 1, 0));
        mMoveListLen = 0;
    }
}
