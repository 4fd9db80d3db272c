/*
 * Keeps the client's registry of tank actors and bullets keyed by network handle, the pooled
 * effect GameObjects those actors draw from, and static queues for messages and sync data. Tanks
 * enter the registry through AddPlayer, either from CreateNPC, which builds a server-described
 * NPC, or from ChangeTank, which rebuilds an actor on relive and then drops the old handle.
 * Effects come from two dictionaries keyed by asset name, where an inactive object counts as free.
 * InitObjPool must run first to create the general pool that RealInitPool and AllocObj use, and
 * InitSceneEntityEffectPool creates the skill pool behind AllocSkillEffect. Clear empties the maps
 * and drops the pools and queues, so the next match starts again from those init calls; the colour
 * and emoji helpers at the end build text tags.
 */
using System.Collections.Generic;
using FenbeNex;
using UnityEngine;

public static class TankActorManager//TankActor管理类
{
    /// <summary>
    /// NPC type of a tank row (TankItem.mNPCType); 0 is a player's own tank. The numbers are shared
    /// with GSProto.MapElementType and enSceneEntityType.
    /// </summary>
    public enum enNPCType
    {
        MAIN_PLAYER = 0,
        TANK = 1,
        SENTRY = 2,
        TECH = 3,
        BASE = 4,
        MINNIE = 5,
        ABOMB = 6
    }

    #region 变量

    /// <summary>
    /// Every registered actor, keyed by the value of its GetHandle. AddPlayer writes through the
    /// indexer, so a second actor with the same handle replaces the first. Clear empties this map
    /// but keeps the dictionary itself.
    /// </summary>
    private static Dictionary<int, TankActor> mTankActorMap = new Dictionary<int, TankActor>();
    /// <summary>
    /// Bullets keyed by their own handle, with the same replace-on-duplicate rule as the actor map.
    /// </summary>
    private static Dictionary<int, BulletMove> mBulletMap = new Dictionary<int, BulletMove>();
    /// <summary>
    /// 【特殊处理的消息需要自己记录，玩家GameObject初始化前到达的消息】
    /// </summary>
    public static GSProto.SCMessage mScJoinMsg = null;            //玩家加入成功
    public static List<GSProto.SCMessage> mCacheMsgList = null;   //玩家创建完成前收到的消息
    /// <summary>
    /// Skill and buff effect pool keyed by asset name. Only InitSceneEntityEffectPool builds it,
    /// AllocSkillEffect reads it, and Clear sets it back to null.
    /// </summary>
    private static Dictionary<string, List<GameObject>> mSkillEffectPoolDic = null; //技能效果池
    /// <summary>
    /// Reusable buffer that GetAllTank clears and refills on every call, so a list returned earlier
    /// changes under its holder at the next call.
    /// </summary>
    private static List<TankActor> mTankList = new List<TankActor>();
    /// <summary>
    /// Nothing in this class fills these four queues. Clear empties each one and then sets it to
    /// null, so code that reads them must allow null.
    /// </summary>
    public static List<ReplicateItem> mReplicateList = null;/*移动信息同步队列 **/
    public static List<BulletBaseInfo> mBulletAppearList = null;/*子弹出现队列 **/
    public static List<BulletBaseInfo> mBulletMoveList = null;/*子弹移动队列 **/
    public static List<BulletHitInfo> mBulletDisappList = null;/*子弹消失队列 **/
    private static int mPoolLength = 10; //设置池初始化大小为10
    #endregion

    /// <summary>
    /// Scene object named "ObjPool", found by name on first need. RealInitPool parents every
    /// pre-built copy under it and repeats the lookup while the field is still null.
    /// </summary>
    private static GameObject mObjPoolRoot = null;
    /// <summary>
    /// General effect pool keyed by asset name; each list holds copies of one asset, and an object
    /// counts as free while activeSelf is false. It exists only after InitObjPool found its tank
    /// row, and Clear sets it to null.
    /// </summary>
    private static Dictionary<string, List<GameObject>> mObjPoolDic = null;//创建池子dictionary
    /// <summary>
    /// Count of non-NPC actors added since the last InitObjPool. AddPlayer increments it, and none
    /// of the removal methods here change it.
    /// </summary>
    public static int iLeftNum = 0;/*当前存活玩家数 **/
    #region 分配池对象
    /// <summary>
    /// Prepares the general effect pool for a match. It zeroes iLeftNum, then creates a new pool
    /// dictionary only when the tank row for iTankID exists, and fills it with mPoolLength (10)
    /// copies each of that tank's death and cure effects. The be-hit effects of scene elements 2
    /// and 12 then get 15 copies each, written into that same dictionary.
    /// </summary>
    public static void InitObjPool(int iTankID, int iBulletID)
    {
        iLeftNum = 0;

        //***********创建ObjPool************
        if (mObjPoolRoot == null)
        {
            mObjPoolRoot = GameObject.Find("ObjPool");
        }

        int iDefaultBulletID = 0;
        TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
        if (item != null)
        {
            // A fresh dictionary here drops the lists from any earlier match. Their copies stay in
            // the scene, but AllocObj can no longer reach them.
            mObjPoolDic = new Dictionary<string, List<GameObject>>();
            iDefaultBulletID = item.mTankDefaultShellID;
            string str1 = item.mDeathEffect;
            string str2 = item.mBecureEffect;

            // RealInitPool skips empty or null names, so a tank with no death or cure effect adds
            // no entry for it.
            RealInitPool(str1, mPoolLength);
            RealInitPool(str2, mPoolLength);
        }

        SceneElementItem sceneEntity = LMMonoSignleton<SceneFactory>.GetInstance().GetSceneElementItem(2);
        if (sceneEntity != null)
        {
            RealInitPool(sceneEntity.mBeHitEffects, 15);
        }

        //Boss
        SceneElementItem sceneEntity2 = LMMonoSignleton<SceneFactory>.GetInstance().GetSceneElementItem(12);
        if (sceneEntity2 != null)
        {
            RealInitPool(sceneEntity2.mBeHitEffects, 15);
        }
    }

    /// <summary>
    /// 技能effect 对象池初始化
    /// </summary>
    public static void InitTankObj(int iTank, int iTankSkinID, int iTankSkillID, bool bIsFriend = true)
    {
        // Pre-builds the effects one skill will need, and only when the skin row for iTankSkinID
        // exists. The skill's scene entity gets one copy of each of its two models, and each buff
        // listed in the skill gets one copy of its shown effect. The skill's bullet row then
        // decides the shot, projectile and explosion assets, picked by bIsFriend.
        TankSkinItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(iTankSkinID);
        if (tankSkinItem != null)
        {
            SkillItem mSkillItem = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(iTankSkillID);
            if (mSkillItem != null)
            {
                SceneEntityItem entityItem = LMMonoSignleton<SkillFactory>.GetInstance().GetSceneEntityItem(mSkillItem.mEntityID);
                if (entityItem != null)
                {
                    RealInitPool(entityItem.mModel, 1);
                    RealInitPool(entityItem.mModel1, 1);
                }

                // mBuffID holds '#'-separated numeric IDs, so "101#205" splits into two buff
                // lookups. int.Parse throws on any piece that is not a whole number, such as the
                // empty piece left by a trailing '#'.
                if (mSkillItem.mBuffID != string.Empty)
                {
                    string[] strBuffID = mSkillItem.mBuffID.Split('#');
                    for (int i = 0; i < strBuffID.Length; i++)
                    {
                        BuffItem buff = LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(int.Parse(strBuffID[i]));
                        if (buff != null)
                        {
                            RealInitPool(buff.mEffectShow, 1);
                        }
                    }
                }

                TankShellItem tankShellItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankShellItemByID(mSkillItem.mBulletID);		//通过技能里面子弹的ID来找子弹的特效

                if (tankShellItem != null)
                {
                    string shootEffect = tankShellItem.mShootEffect;
                    string selfBullet = tankShellItem.mSelfBullet;
                    string normalBombEffect = tankShellItem.mNomalBombEffect;
                    string hitBombEffect = tankShellItem.mHitBombEffect;

                    // Friendly tanks pool the first set of shell assets and others pool the second
                    // set (mShootEffect2, mOtherBullet and the two *2 bomb effects). Friend and
                    // foe copies therefore sit in separately named lists.
                    if (bIsFriend)
                    {
                        shootEffect = tankShellItem.mShootEffect;
                        selfBullet = tankShellItem.mSelfBullet;
                        normalBombEffect = tankShellItem.mNomalBombEffect;
                        hitBombEffect = tankShellItem.mHitBombEffect;
                    }
                    else
                    {
                        shootEffect = tankShellItem.mShootEffect2;
                        selfBullet = tankShellItem.mOtherBullet;
                        normalBombEffect = tankShellItem.mNomalBombEffect2;
                        hitBombEffect = tankShellItem.mHitBombEffect2;
                    }
                    // The shot effect gets three copies, while the projectile and both explosions
                    // are sized by mBulletMaxNum. With a value of 0 or less the loop adds nothing
                    // and makes no dictionary entry, so AllocObj later loads that asset on demand
                    // instead.
                    RealInitPool(shootEffect, 3);
                    RealInitPool(selfBullet, tankShellItem.mBulletMaxNum);
                    RealInitPool(normalBombEffect, tankShellItem.mBulletMaxNum);
                    RealInitPool(hitBombEffect, tankShellItem.mBulletMaxNum);
                }
            }
        }
    }

    /// <summary>
    /// Loads one effect prefab by name and adds iPoolLength inactive copies to mObjPoolDic under
    /// that name, appending when the name was pooled before. A null or empty name does nothing, and
    /// a name the asset loader does not resolve is only logged. mObjPoolDic must already exist,
    /// which InitObjPool arranges.
    /// </summary>
    private static void RealInitPool(string strObjName, int iPoolLength = 1)
    {
        if (strObjName != null && strObjName.Length > 0)
        {
            GameObject preObj = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, strObjName) as GameObject;

            if (preObj != null) // 不为空才要
            {
                for (int i = 0; i < iPoolLength; i++)
                {
                    GameObject obj = GameObject.Instantiate(preObj) as GameObject;
                    if (obj != null)
                    {
                        // Deactivating the copy first marks it free for AllocObj, which only hands
                        // out inactive objects.
                        obj.SetActive(false);
                        //***********创建ObjPool************
                        if (mObjPoolRoot == null)
                        {
                            mObjPoolRoot = GameObject.Find("ObjPool");
                        }
                        // Parenting under the ObjPool root keeps all pre-built copies together in
                        // the hierarchy.
                        obj.transform.parent = mObjPoolRoot.transform;
                        // Instantiate gives the clone a "(Clone)" suffix. Renaming it to the pool
                        // key keeps the object's name equal to the asset name it is pooled under.
                        obj.name = strObjName;

                        // Appending keeps earlier copies, so two calls asking for 1 copy each of
                        // the same effect leave a list of 2.
                        if (mObjPoolDic.ContainsKey(strObjName))
                        {
                            List<GameObject> lstObjPool = null;
                            mObjPoolDic.TryGetValue(strObjName, out lstObjPool);
                            lstObjPool.Add(obj);

                            mObjPoolDic[strObjName] = lstObjPool;
                        }
                        else
                        {
                            List<GameObject> lstObjPool = new List<GameObject>();
                            lstObjPool.Add(obj);
                            mObjPoolDic.Add(strObjName, lstObjPool);
                        }
                    }
                }
            }
            else
            {
                Debug.Log("Effect " + strObjName + " is not config in CSV！！！！！！");
            }
        }
    }

    /// <summary>
    /// 对象池
    /// </summary>
    /// <param name="strObjName"></param>
    /// <returns></returns>
    public static GameObject AllocObj(string strObjName)
    {
        // Returns a copy of the named effect from mObjPoolDic, or null when the name is null or
        // the pool has not been created. A free copy is handed back still inactive. The caller
        // must activate it, or the next call for the same name returns that same object again.
        // ReleaseObj is the matching return step.
        if (strObjName == null)
        {
            return null;
        }

        List<GameObject> lstObjPool = null;
        if (mObjPoolDic == null)
        {
            return null;
        }

        // A pooled name is served from its list. An unknown name is loaded, instantiated and
        // stored as a new one-entry pool.
        if (mObjPoolDic.ContainsKey(strObjName))
        {
            mObjPoolDic.TryGetValue(strObjName, out lstObjPool);
            if (lstObjPool != null)
            {
                GameObject retObj = null;
                // Null slots, such as entries whose GameObject was destroyed, are skipped. The
                // first inactive copy wins, so list order decides which copy is reused.
                for (int i = 0; i < lstObjPool.Count; i++)
                {
                    if (lstObjPool[i] == null)
                    {
                        continue;
                    }
                    if (lstObjPool[i].activeSelf == false)
                    {
                        retObj = lstObjPool[i];
                        break;
                    }
                }

                // With every copy busy, slot 0 serves as the template and its clone is appended.
                // The pool grows by one per extra request: three busy copies lead to a fourth. A
                // null slot 0 yields null and adds nothing.
                if (retObj == null)//是否有没使用的Obj
                {
                    if (lstObjPool[0] != null)
                    {
                        retObj = GameObject.Instantiate(lstObjPool[0]) as GameObject;
                        lstObjPool.Add(retObj);
                    }


                    return retObj;
                }
                return retObj;
            }
        }
        else//不存在就创建
        {
            GameObject retObj = null;
            GameObject preObj = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, strObjName) as GameObject;
            if (preObj != null)
            {
                // The new copy goes straight into a fresh list, so later calls for this name reuse
                // it once it has been released.
                retObj = GameObject.Instantiate(preObj) as GameObject;

                lstObjPool = new List<GameObject>();
                lstObjPool.Add(retObj);
                mObjPoolDic.Add(strObjName, lstObjPool);
            }
            else
            {
                Debug.LogError(strObjName + " is null asset !!!");
            }
            return retObj;
        }
        return null;
    }

    /// <summary>
    /// Returns an object to its pool only by deactivating it; the object stays in the same list and
    /// under the same parent. A null argument is ignored.
    /// </summary>
    public static void ReleaseObj(GameObject releaseObj)
    {
        if (releaseObj == null)
        {
            return;
        }
        releaseObj.SetActive(false);
    }

    /// <summary>
    /// Maps a tank ID, a bullet ID and an effect kind to an asset name. DEATH and BECURE come from
    /// the tank row and are returned when non-empty. Every other kind, or an empty tank effect,
    /// falls through to the shell row. When nothing matches, objName is returned as it stands:
    /// null, or the empty name read from the tank row.
    /// </summary>
    public static string GetObjName(int iTankID, int iBulletID, enObjType objType)  //返回objName
    {
        string objName = null;
        int iDefaultBulletID = 0;
        TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);

        if (item != null)
        {
            iDefaultBulletID = item.mTankDefaultShellID;
            string deathEffect = item.mDeathEffect;
            string becureEffect = item.mBecureEffect;
            switch (objType)
            {
                case enObjType.DEATH:
                    objName = deathEffect;
                    break;

                case enObjType.BECURE:
                    objName = becureEffect;
                    break;
            }
        }

        if (objName != null && objName.Length > 0)
        {
            return objName;
        }

        // A bullet ID of 0 or less means the tank's default shell. With iBulletID 0 and
        // mTankDefaultShellID 12, shell 12 is read. A missing tank row leaves the default at 0, so
        // shell 0 is looked up.
        if (iBulletID <= 0)
        {
            iBulletID = iDefaultBulletID;
        }

        TankShellItem mTankShellItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankShellItemByID(iBulletID);
        if (mTankShellItem != null)
        {
            string shootEffect = mTankShellItem.mShootEffect;
            string shootEffect2 = mTankShellItem.mShootEffect2;
            string selfBullet = mTankShellItem.mSelfBullet;
            string otherBullet = mTankShellItem.mOtherBullet;
            string normalBombEffect = mTankShellItem.mNomalBombEffect;
            string hitBombEffect = mTankShellItem.mHitBombEffect;
            string hitBombEffect2 = mTankShellItem.mHitBombEffect2;
            string normalBombEffect2 = mTankShellItem.mNomalBombEffect2;
            switch (objType)
            {
                case enObjType.SHOOT:
                    objName = shootEffect;
                    break;

                case enObjType.SHOOT2:
                    objName = shootEffect2;
                    break;

                case enObjType.SELFBULLET:
                    objName = selfBullet;
                    break;

                case enObjType.TARGETBULLET:
                    objName = otherBullet;
                    break;

                case enObjType.NORMALBOMB:
                    objName = normalBombEffect;
                    break;

                case enObjType.HITBOMB:
                    objName = hitBombEffect;
                    break;

                case enObjType.NORMALBOMB2:
                    objName = normalBombEffect2;
                    break;

                case enObjType.HITBOMB2:
                    objName = hitBombEffect2;
                    break;
            }
        }

        return objName;
    }
    #endregion
    /// <summary>
    /// Builds and registers the actor for one server-described NPC. The tank row for iBaseID must
    /// exist and the prefab from LoginManager.GetTank must be non-null, or null is returned before
    /// anything is registered. The new actor gets its position, gun angle, appear data, HP, level
    /// and side from sceneNpcBase, and AddPlayer then puts it into the handle map.
    /// </summary>
    public static TankActor CreateNPC(GSProto.SceneNpcBase sceneNpcBase)
    {
        int iTankBaseID = sceneNpcBase.iBaseID;
        int iObjHandle = sceneNpcBase.iHandle;
        int iHP = sceneNpcBase.iHP;
        int iMasterHandle = sceneNpcBase.iMasterHandle;
        int iTankLv = sceneNpcBase.iTankPropLevel;
        int iMaxHp = sceneNpcBase.iMaxHP;

        GSProto.PBVector3 pos = sceneNpcBase.pos;
        float rotation = sceneNpcBase.rotation;
        float shootRotation = sceneNpcBase.shootRotation;
        int iTankSide = sceneNpcBase.iSide;
        int iReliveTime = sceneNpcBase.iReliveTime;
        int iFortressID = sceneNpcBase.iFortressID;


        TankItem mTankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankBaseID);
        if (mTankItem == null)
        {
            Debug.Log(iTankBaseID + " is not exist !!!");
            return null;
        }

        GameObject mTankPrefab = null;
        GameObject mNewTankObj = null;
        TankActor tank = null;

        int iSkinIndex = mTankItem.mTankDefaultSkinID;

        //跟随主人的皮肤
        TankActor otherTank = GetPlayer(iMasterHandle);
        // NPC skins are offset by 1000 from their master's skin. A master on skin 3 makes the NPC
        // use skin 1003, provided that skin row exists; otherwise the tank's default skin stays.
        if (otherTank != null && LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(otherTank.SkinID + 1000) != null)
        {
            iSkinIndex = otherTank.SkinID + 1000;
        }

        // Fight rule 0 and the one-on-one, survive and star-fight rules build the model without a
        // side. The team-style rules below also call SetSide on the new model.
        if ((LMMonoSignleton<LoginManager>.GetInstance().mFightRule == 0) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_OnePKOne) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Survive) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_StarFight))
        {
            mTankPrefab = LMMonoSignleton<LoginManager>.GetInstance().GetTank(iTankBaseID, iSkinIndex);

            if (mTankPrefab == null)
            {
                return null;
            }

            mNewTankObj = GameObject.Instantiate(mTankPrefab) as GameObject;
            tank = mNewTankObj.GetComponent<TankActor>();

            tank.SetTankID(iTankBaseID);
        }
        else if ((LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Team) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Championship) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Defense) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_DIYChampionship) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Soccer) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_BossFight))
        {
            // The local player is needed only to compare sides. When it is missing, the NPC takes
            // the non-teammate branch.
            TankActor localPlayer = GetLocalPlayer();
            if (localPlayer == null)
            {
                Debug.Log("Tank Color GetLocalPlayer() null");
            }

            //判定队友/敌人
            if (localPlayer != null && iTankSide == (int)localPlayer.GetRoomSide())
            {
                mTankPrefab = LMMonoSignleton<LoginManager>.GetInstance().GetTank(iTankBaseID, iSkinIndex);

                if (mTankPrefab == null)
                {
                    return null;
                }

                mNewTankObj = GameObject.Instantiate(mTankPrefab) as GameObject;
                tank = mNewTankObj.GetComponent<TankActor>();

                tank.SetSide((GSProto.RoomSide)iTankSide, false);//设置模型Side
                tank.SetTankID(iTankBaseID);
            }
            else
            {
                mTankPrefab = LMMonoSignleton<LoginManager>.GetInstance().GetTank(iTankBaseID, iSkinIndex);
                if (mTankPrefab == null)
                {
                    return null;
                }
                mNewTankObj = GameObject.Instantiate(mTankPrefab) as GameObject;
                tank = mNewTankObj.GetComponent<TankActor>();

                tank.SetSide((GSProto.RoomSide)iTankSide, false);//设置模型Side
                tank.SetTankID(iTankBaseID);
            }
        }

        // Rows whose NPC type is 9 start with their GameObject inactive.
        if (mTankItem.mNPCType == 9)
        {
            mNewTankObj.gameObject.SetActive(false);
        }

        if (tank == null)
        {
            Debug.Log("NPC Create Failed !!!!");
        }

        tank.mLocalPlayer = false;
        // X and Z come from the server, while Y keeps the prefab's own height, so the server's Y
        // value is not applied here.
        mNewTankObj.transform.position = new Vector3(sceneNpcBase.pos.x, mNewTankObj.transform.position.y, sceneNpcBase.pos.z);
        // The server angle is converted from degrees to the radians that SetGunRotaion takes: 90
        // becomes 90 / 180 × π ≈ 1.5708.
        tank.SetGunRotaion(sceneNpcBase.shootRotation / 180f * Mathf.PI);

        // NPCs reuse the player appear message. Its bullet is the tank's default shell, and its
        // skin is the one picked above, including the 1000-offset master skin.
        GSProto.PlayerAppear data = new GSProto.PlayerAppear();
        data.iHP = iHP;
        data.iMaxHP = iMaxHp;
        data.iTankID = iTankBaseID;
        data.iSide = iTankSide;
        data.objectHandle = iObjHandle;
        data.iSkinId = iSkinIndex;
        data.iBulletId = mTankItem.mTankDefaultShellID;
        data.pos = pos;
        data.shootRotation = shootRotation;
        data.rotation = rotation;

        tank.SetAppearData(data);

        tank.StartInvincible();

        // Assistant count and experience start at zero and SetLevel gets 0, while SetTankLevel
        // takes the server's prop level.
        tank.Assistant = 0;
        tank.BulletID = mTankItem.mTankDefaultShellID;
        tank.SkinID = iSkinIndex;

        tank.SetLevel(0);
        tank.SetTankLevel(iTankLv);
        tank.SetExp(0);

        tank.NPC = true;
        tank.NPCMasterHandle = iMasterHandle;

        // Towers and MonsterMonster rows take their level from the building level table by tank
        // ID. When such a row exists, it replaces the server value set just above.
        if (tank.NPCType == (int)GSProto.MapElementType.enMapElementType_Tower || tank.NPCType == (int)GSProto.MapElementType.enMapElementType_MonsterMonster)
        {
            BuildingLvUpItem tBuildingLvUpItem = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(tank.GetTankID());
            if (tBuildingLvUpItem != null)
            {
                tank.SetTankLevel(tBuildingLvUpItem.mBuildingLevel);
            }
        }

        tank.SetMaxHP(iMaxHp);
        tank.SetHP(iHP, GSProto.enClientAtt.enClientAtt_HP);

        // ChangNPCSide also applies the server side under rules whose model got no SetSide call
        // above.
        tank.ChangNPCSide((GSProto.RoomSide)sceneNpcBase.iSide);

        tank.iReliveTmie = iReliveTime;
        tank.iFortressID = iFortressID;

        // Gets the final skin index, including a skin derived from the master.
        tank.CreateObjectPool(iTankBaseID, iSkinIndex);

        //蓝方的塔转向
        if (tank.GetRoomSide() == GSProto.RoomSide.enRoomSide_Blue &&  tank.NPCType == (int)GSProto.MapElementType.enMapElementType_Tower )
        {
            // Only blue-side towers turn their Tank_Body child 180 degrees about Y. A prefab
            // without that child is left as it is.
            Transform body = tank.transform.Find("Tank_Body");
            if (body != null)
            {
                body.Rotate(new Vector3(0f, 180, 0f));
            }
        }

        //NPCType为固定NPC且CanMoveInClient标签为true时, 设置为可移动NPC
        if (tank.NPCType != (int)GSProto.MapElementType.enMapElementType_TankSelf 
            && tank.NPCType != (int)GSProto.MapElementType.enMapElementType_MonsterSoul)
        {
            // Every NPC type except TankSelf and MonsterSoul takes the server's bCanMoveInClient
            // flag. Those two types always count as movable on the client.
            tank.NPCCanMoveInClient = sceneNpcBase.bCanMoveInClient;
        }
        else
        {
            tank.NPCCanMoveInClient = true;
        }

        // The attack range object starts hidden for NPCs.
        if (tank.mAttackRangeObj != null)
        {
            tank.mAttackRangeObj.SetActive(false);
        }

        // Registration is the last step, so an early return above leaves no entry in the map.
        AddPlayer(tank);

        return tank;
    }

    /// <summary>
    /// Registers an actor under its handle after CreateEntity, overwriting any actor already stored
    /// with that handle. It then raises EVENT_PLAYER_NUM_CHANGE with no payload. Only non-NPC
    /// actors raise iLeftNum, so registering an NPC leaves the living-player count unchanged.
    /// </summary>
    public static void AddPlayer(TankActor entity)
    {
        entity.CreateEntity();
        mTankActorMap[entity.GetHandle()] = entity;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_PLAYER_NUM_CHANGE, null);

        //存活玩家数增加
        if (entity.NPC == false)
        {
            iLeftNum++;
        }
    }

    /// <summary>
    /// Replaces an actor on relive. The actor under entityOldHandle decides which data is used, and
    /// a new GameObject is built from the new tank, skin and bullet IDs. The new actor is
    /// registered and the old handle's entry is removed last. Null data does nothing. The old actor
    /// must still be registered, because its local flag, country and region are read from it.
    /// </summary>
    public static void ChangeTank(GSProto.CMD_RELIVE_SC data)  //改变坦克皮肤形象
    {
        if (data != null)
        {
            TankActor tank = GetPlayer(data.entityOldHandle);//获得老坦克实体
            // The local player's rebuild reads data.playerInfo; any other actor's rebuild reads
            // data.szPlayerList.
            if (tank.mLocalPlayer)
            {
                GameObject mTankPrefab = null;
                GameObject gameObj = null;
                TankActor tar = null;

                int iTankBaseID = data.playerInfo.iTankID;
                int iBulletId = data.playerInfo.iBulletId;
                int iSkinIndex = data.playerInfo.iSkinId;

                if ((LMMonoSignleton<LoginManager>.GetInstance().mFightRule == 0) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_OnePKOne) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Survive) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_StarFight))
                {
                    mTankPrefab = LMMonoSignleton<LoginManager>.GetInstance().GetTank(iTankBaseID, iSkinIndex);
                    if (mTankPrefab == null)
                    {
                        Debug.Log(iTankBaseID + "|" + iSkinIndex);
                        return;
                    }
                    tar = mTankPrefab.GetComponent<TankActor>();
                }
                else if ((LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Team) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Championship) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Defense) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_DIYChampionship) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_BossFight) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Soccer))
                {
                    // Under the team-style rules the local player's colorID comes from its side
                    // number: side 1 gets 5 and side 0 gets 2. The same side numbers pick blue and
                    // red below.
                    if (data.playerInfo.iSide == 1)
                    {
                        data.playerInfo.colorID = 5;
                        mTankPrefab = LMMonoSignleton<LoginManager>.GetInstance().GetTank(iTankBaseID, iSkinIndex);
                        tar = mTankPrefab.GetComponent<TankActor>();
                    }
                    else if (data.playerInfo.iSide == 0)
                    {
                        data.playerInfo.colorID = 2;
                        mTankPrefab = LMMonoSignleton<LoginManager>.GetInstance().GetTank(iTankBaseID, iSkinIndex);
                        tar = mTankPrefab.GetComponent<TankActor>();
                    }
                }

                gameObj = GameObject.Instantiate(mTankPrefab) as GameObject;
                TankActor entity = gameObj.GetComponent<TankActor>();
                entity.Assistant = data.playerInfo.iAssistantCnt;
                entity.SetTankID(iTankBaseID);
                // SetAttackCD is called only in this local-player rebuild, with the tank ID.
                entity.SetAttackCD(iTankBaseID);
                entity.BulletID = iBulletId;
                entity.SkinID = iSkinIndex;

                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Team ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Championship ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Soccer ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Defense ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_DIYChampionship ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_BossFight)
                {
                    if (data.playerInfo.iSide == 1)
                    {
                        entity.SetSide(GSProto.RoomSide.enRoomSide_Blue, true);
                    }
                    else if (data.playerInfo.iSide == 0)
                    {
                        entity.SetSide(GSProto.RoomSide.enRoomSide_Red, true);
                    }
                }

                // Country and region carry over from the old actor. They are written into the
                // relive message's player info before SetLocalPlayerData reads it.
                data.playerInfo.strCountry = tank.GetCountry();
                data.playerInfo.strRegion = tank.GetRegion();

                entity.mLocalPlayer = true;
                entity.SetLocalPlayerData(data.playerInfo);
                entity.AddMirror();
                // The mirror background follows the side number: side 1 passes true to both the
                // actor and UIBattle, and any other side passes false.
                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Team ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Championship ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Defense ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_DIYChampionship ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Soccer ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_BossFight)
                {
                    if (data.playerInfo.iSide == 1)
                    {
                        entity.SetMirrorBg(true);
                        LMMonoSignleton<UIBattle>.GetInstance().AddMirror(true);
                    }
                    else
                    {
                        entity.SetMirrorBg(false);
                        LMMonoSignleton<UIBattle>.GetInstance().AddMirror(false);
                    }
                }
                

                // The network handlers move to the new actor. Each -= before += removes a delegate
                // for this same actor method if one is already attached, so repeat calls never
                // leave it subscribed twice. The old actor's handlers are not detached here.
                PBNetworkWrapper.RemoveRecvEvent("localActor_OnRecvPackage");
                PBNetworkWrapper.mReplicateEvent -= new PBNetworkWrapper.OnReplicateMsg(entity.OnReplicateMoveMsg);
                PBNetworkWrapper.mReplicateEvent += new PBNetworkWrapper.OnReplicateMsg(entity.OnReplicateMoveMsg);
                PBNetworkWrapper.mBulletAppearEvent -= new PBNetworkWrapper.OnBulletAppear(entity.OnBulletAppear);
                PBNetworkWrapper.mBulletAppearEvent += new PBNetworkWrapper.OnBulletAppear(entity.OnBulletAppear);
                PBNetworkWrapper.mBulletDisappearEvent -= new PBNetworkWrapper.OnBulletDisapp(entity.OnBulletDisApp);
                PBNetworkWrapper.mBulletDisappearEvent += new PBNetworkWrapper.OnBulletDisapp(entity.OnBulletDisApp);
                PBNetworkWrapper.mBulletMoveEvent -= new PBNetworkWrapper.OnBulletMove(entity.OnBulletMove);
                PBNetworkWrapper.mBulletMoveEvent += new PBNetworkWrapper.OnBulletMove(entity.OnBulletMove);
                PBNetworkWrapper.AddRecvEvent("localActor_OnRecvPackage");
                PBNetworkWrapper.mRecvEvent -= new PBNetworkWrapper.OnRecvPackage(entity.OnRecvPackage);
                PBNetworkWrapper.mRecvEvent += new PBNetworkWrapper.OnRecvPackage(entity.OnRecvPackage);

                // The new local actor is registered only after its handlers are attached.
                entity.ResetBeHitAnim();
                AddPlayer(entity);
            }
            else
            {
                // Other actors are rebuilt from szPlayerList. Unlike the local branch, their
                // colorID depends on whether they share the local player's side, not on the side
                // number itself.
                int iColorID = data.szPlayerList.colorID;
                int iTankBaseID = data.szPlayerList.iTankID;
                int iAssistantCnt = data.szPlayerList.iAssistantCnt;
                int iSkinIndex = data.szPlayerList.iSkinId;
                int iBulletId = data.szPlayerList.iBulletId;

                GameObject mTankPrefab = null;
                GameObject gameObj = null;
                TankActor entity = null;

                if ((LMMonoSignleton<LoginManager>.GetInstance().mFightRule == 0) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_OnePKOne) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Survive) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_StarFight))
                {
                    mTankPrefab = LMMonoSignleton<LoginManager>.GetInstance().GetTank(iTankBaseID, iSkinIndex);
                    gameObj = GameObject.Instantiate(mTankPrefab) as GameObject;
                    entity = gameObj.GetComponent<TankActor>();
                    entity.SetTankID(iTankBaseID);
                }
                else if ((LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Team) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Championship) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Defense) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_DIYChampionship) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_BossFight) ||
                    (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Soccer))
                {
                    TankActor localPlayer = GetLocalPlayer();
                    if (localPlayer == null)
                    {
                        Debug.Log("Tank Color GetLocalPlayer() null");
                    }
                    //判定队友/敌人
                    if (localPlayer != null && data.szPlayerList.iSide == (int)localPlayer.GetRoomSide())
                    {
                        // A teammate of the local player gets the blue model and colorID 5, and
                        // anyone else gets the red model and colorID 2, whatever their actual side
                        // number is.
                        data.szPlayerList.colorID = 5;
                        mTankPrefab = LMMonoSignleton<LoginManager>.GetInstance().GetTank(iTankBaseID, iSkinIndex);
                        gameObj = GameObject.Instantiate(mTankPrefab) as GameObject;
                        entity = gameObj.GetComponent<TankActor>();
                        entity.SetSide(GSProto.RoomSide.enRoomSide_Blue, true);
                        entity.SetTankID(iTankBaseID);
                    }
                    else
                    {
                        data.szPlayerList.colorID = 2;
                        mTankPrefab = LMMonoSignleton<LoginManager>.GetInstance().GetTank(iTankBaseID, iSkinIndex);
                        gameObj = GameObject.Instantiate(mTankPrefab) as GameObject;
                        entity = gameObj.GetComponent<TankActor>();
                        entity.SetSide(GSProto.RoomSide.enRoomSide_Red, false);
                        entity.SetTankID(iTankBaseID);
                    }
                }

                entity.mLocalPlayer = false;
                // Country and region come from the old actor here too, overwriting the values in
                // szPlayerList before SetAppearData reads them.
                data.szPlayerList.strCountry = tank.GetCountry();
                data.szPlayerList.strRegion = tank.GetRegion();
                entity.SetAppearData(data.szPlayerList);
                entity.StartInvincible();

                entity.Assistant = iAssistantCnt;
                entity.BulletID = iBulletId;
                entity.SkinID = iSkinIndex;
                entity.SetLevel(data.szPlayerList.iLevel);
                entity.SetTankLevel(data.szPlayerList.iTankPropLevel);
                entity.SetExp(data.szPlayerList.iCurExp);

                // The message's bool becomes 1 or 0 for InVisible.
                entity.InVisible = data.szPlayerList.bInVisible ? 1 : 0;

                entity.CreateObjectPool(iTankBaseID, iSkinIndex);
                // The skill list carried in the relive message is handed to the rebuilt actor.
                entity.ConvertCollectBuffArray(data.szPlayerList.szTmpSkillList);

                AddPlayer(entity);
            }
            // The removal by the old handle runs after AddPlayer and raises
            // EVENT_PLAYER_NUM_CHANGE a second time. Only the map entry is removed; the old
            // GameObject is not touched by this method.
            RemovePlayer(data.entityOldHandle);
        }
    }

    /// <summary>
    /// Rebuilds the skill effect pool from the scene entity and buff rows, creating iPoolLength
    /// inactive copies of each name. The dictionary is replaced on every call but filled only under
    /// the team-style rules and the survive rule. Under other rules it stays empty, and
    /// AllocSkillEffect loads each effect on demand. Unlike RealInitPool, these copies are neither
    /// renamed nor parented under the ObjPool root.
    /// </summary>
    public static void InitSceneEntityEffectPool(int iPoolLength = 1)
    {

        mSkillEffectPoolDic = new Dictionary<string, List<GameObject>>();

        if ((LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Team) ||
       (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Championship) ||
       (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Defense) ||
        (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_DIYChampionship) ||
        (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander) ||
        (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_BossFight) ||
            (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Soccer) ||
        (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Survive)
    )
        {
            List<SceneEntityItem> list = LMMonoSignleton<SkillFactory>.GetInstance().GetAllSceneEntityList();

            for (int i = 0; i < list.Count; i++)
            {
                SceneEntityItem item = list[i];
                if (item != null)
                {
                    // Only scene entities of type 2 contribute, through their mModel asset. With
                    // iPoolLength 2 and two such entities sharing one model, that model's list
                    // ends with 4 copies.
                    if (item.mType == 2)//技能
                    {
                        string effect = item.mModel;

                        for (int j = 0; j < iPoolLength; j++)
                        {
                            // The asset is fetched again for every copy. A name that does not
                            // resolve is skipped silently here, where RealInitPool logs it.
                            GameObject preObj = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, effect) as GameObject;

                            if (preObj != null) // 不为空才要
                            {
                                GameObject obj = GameObject.Instantiate(preObj) as GameObject;
                                if (obj != null)
                                {
                                    obj.SetActive(false);

                                    if (mSkillEffectPoolDic.ContainsKey(effect))
                                    {
                                        List<GameObject> lstObjPool = null;
                                        mSkillEffectPoolDic.TryGetValue(effect, out lstObjPool);
                                        lstObjPool.Add(obj);

                                        mSkillEffectPoolDic[effect] = lstObjPool;
                                    }
                                    else
                                    {
                                        List<GameObject> lstObjPool = new List<GameObject>();
                                        lstObjPool.Add(obj);
                                        mSkillEffectPoolDic.Add(effect, lstObjPool);
                                    }
                                }
                            }
                        }
                    }
                }//if (item != null)
            }

            List<BuffItem> lstBuff = LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItemList();
            if (lstBuff != null)
            {
                for (int i = 0; i < lstBuff.Count; i++)
                {
                    BuffItem buffItem = lstBuff[i];
                    if (buffItem != null)
                    {
                        // Only buffs whose mEffectType is 2 add entries, with up to two names
                        // each: the start effect and the shown effect. Either name is skipped when
                        // empty.
                        if (buffItem.mEffectType == 2)
                        {
                            string startEffect = buffItem.mStartEffect;
                            if (startEffect != null && startEffect.Length > 0)
                            {
                                for (int j = 0; j < iPoolLength; j++)
                                {
                                    GameObject preObj = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, startEffect) as GameObject;

                                    if (preObj != null) // 不为空才要
                                    {
                                        GameObject obj = GameObject.Instantiate(preObj) as GameObject;
                                        if (obj != null)
                                        {
                                            obj.SetActive(false);

                                            if (mSkillEffectPoolDic.ContainsKey(startEffect))
                                            {
                                                List<GameObject> lstObjPool = null;
                                                mSkillEffectPoolDic.TryGetValue(startEffect, out lstObjPool);
                                                lstObjPool.Add(obj);

                                                mSkillEffectPoolDic[startEffect] = lstObjPool;
                                            }
                                            else
                                            {
                                                List<GameObject> lstObjPool = new List<GameObject>();
                                                lstObjPool.Add(obj);
                                                mSkillEffectPoolDic.Add(startEffect, lstObjPool);
                                            }
                                        }
                                    }
                                }
                            }

                            string effectShow = buffItem.mEffectShow;
                            if (effectShow != null && effectShow.Length > 0)
                            {
                                for (int j = 0; j < iPoolLength; j++)
                                {
                                    GameObject preObj = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, effectShow) as GameObject;

                                    if (preObj != null) // 不为空才要
                                    {
                                        GameObject obj = GameObject.Instantiate(preObj) as GameObject;
                                        if (obj != null)
                                        {
                                            obj.SetActive(false);

                                            if (mSkillEffectPoolDic.ContainsKey(effectShow))
                                            {
                                                List<GameObject> lstObjPool = null;
                                                mSkillEffectPoolDic.TryGetValue(effectShow, out lstObjPool);
                                                lstObjPool.Add(obj);

                                                mSkillEffectPoolDic[effectShow] = lstObjPool;
                                            }
                                            else
                                            {
                                                List<GameObject> lstObjPool = new List<GameObject>();
                                                lstObjPool.Add(obj);
                                                mSkillEffectPoolDic.Add(effectShow, lstObjPool);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }//if (buffItem != null)
                }
            }
        }
    }

    /// <summary>
    /// Returns an effect object for a skill or buff name. A name pooled by
    /// InitSceneEntityEffectPool is served by _AllocCommon. Any other name is loaded and
    /// instantiated once, and that copy seeds a new list when the skill pool exists. As with
    /// AllocObj, a pooled object comes back inactive and is in use only once the caller activates
    /// it.
    /// </summary>
    public static GameObject AllocSkillEffect(string effectName)
    {
        GameObject retObj = null;

        List<GameObject> lstObjPool = null;

        // An empty or null name is logged and gets null, as no asset can be loaded by it.
        if (effectName == null || (effectName != null && effectName.Length <= 0))
        {
            Debug.Log("effectName : " + effectName);
            return null;
        }

        if (effectName != null && effectName.Length > 0
            && mSkillEffectPoolDic != null
            && mSkillEffectPoolDic.ContainsKey(effectName))
        {
            mSkillEffectPoolDic.TryGetValue(effectName, out lstObjPool);

            retObj = _AllocCommon(lstObjPool, effectName);
        }
        else
        {
            GameObject preObj = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, effectName) as GameObject;

            if (preObj != null)
            {
                retObj = GameObject.Instantiate(preObj) as GameObject;
            }

            // The list is stored even when loading failed, so an unresolved name gets a list whose
            // slot 0 is null. On later calls _AllocCommon retries the asset load into that slot.
            lstObjPool = new List<GameObject>();
            lstObjPool.Add(retObj);
            if(mSkillEffectPoolDic!=null)
                mSkillEffectPoolDic.Add(effectName, lstObjPool);
        }

        if (retObj != null)
        {
            // A reused effect keeps the trail points it drew at its last position.
            // TrailRenderer.Clear drops them, so the trail starts fresh wherever the object is
            // placed next.
            TrailRenderer[] lstTR = retObj.GetComponentsInChildren<TrailRenderer>();
            for (int i = 0; i < lstTR.Length; i++)
            {
                lstTR[i].Clear();
            }
        }

        return retObj;
    }

    /// <summary>
    /// Picks the first inactive object in pool, logging and skipping null slots. When none is free,
    /// slot 0 serves as the template: a null slot 0 is refilled from the asset, and a clone of it
    /// is appended and returned, so a list of two busy effects grows to three. The pool must hold
    /// at least one entry because slot 0 is read directly. Null comes back only when slot 0 stays
    /// null after the reload.
    /// </summary>
    public static GameObject _AllocCommon(List<GameObject> pool, string effectName)
    {
        GameObject retObj = null;
        for (int i = 0; i < pool.Count; i++)
        {
            if (pool[i] == null)
            {
                Debug.Log("pool contain null");
            }
            else if (pool[i].activeSelf == false)
            {
                retObj = pool[i];
                break;
            }
        }

        //没有可用池 =》创建
        if (retObj == null)
        {
            if (pool[0] == null)
            {
                GameObject preObj = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, effectName) as GameObject;
                if (preObj != null)
                {
                    // The refilled slot holds a fresh instance rather than the asset itself, and
                    // the object handed back is a second clone made from that instance.
                    pool[0] = GameObject.Instantiate(preObj) as GameObject;
                }
            }

            if (pool[0] == null)
            {
                return null;
            }
            retObj = GameObject.Instantiate(pool[0]) as GameObject;
            pool.Add(retObj);

            return retObj;
        }

        return retObj;
    }

    /// <summary>
    /// Ends a match. The buff table, actor map, bullet map and tank buffer are emptied but kept.
    /// Both effect pools, the cached messages and the four sync queues are emptied and set to null,
    /// so InitObjPool and InitSceneEntityEffectPool must run again before their pools are used.
    /// Only lists are cleared; no GameObject is destroyed, and iLeftNum is left for InitObjPool to
    /// reset.
    /// </summary>
    public static void Clear()
    {
        LMMonoSignleton<BuffFactory>.GetInstance().Clear();
        mTankActorMap.Clear();           /*Tank Map */
        mScJoinMsg = null;               /*NPC存在的情况下，玩家加入成功 发 */

        if (mObjPoolDic != null)
        {
            Dictionary<string, List<GameObject>>.Enumerator aIt = mObjPoolDic.GetEnumerator();
            while (aIt.MoveNext())
            {
                // Each list is cleared before the dictionary, so any list reference still held
                // elsewhere is empty afterwards as well.
                aIt.Current.Value.Clear();
            }
            mObjPoolDic.Clear();
            mObjPoolDic = null;
        }
        if (mCacheMsgList != null)
        {
            mCacheMsgList.Clear();
            mCacheMsgList = null;
        }
        if (mBulletMap != null)
        {
            mBulletMap.Clear();
        }
        if (mReplicateList != null)
        {
            mReplicateList.Clear();
            mReplicateList = null;
        }
        if (mBulletAppearList != null)
        {
            mBulletAppearList.Clear();
            mBulletAppearList = null;
        }
        if (mBulletMoveList != null)
        {
            mBulletMoveList.Clear();
            mBulletMoveList = null;
        }
        if (mBulletDisappList != null)
        {
            mBulletDisappList.Clear();
            mBulletDisappList = null;
        }

        if (mTankList != null)
        {
            mTankList.Clear();
        }

        if (mSkillEffectPoolDic != null)
        {
            Dictionary<string, List<GameObject>>.Enumerator aIt = mSkillEffectPoolDic.GetEnumerator();
            while (aIt.MoveNext())
            {
                aIt.Current.Value.Clear();
            }
            mSkillEffectPoolDic.Clear();
            mSkillEffectPoolDic = null;
        }
    }

    /// <summary>
    /// Stores the bullet under its handle, replacing any earlier bullet with the same handle.
    /// </summary>
    public static void AddBullet(BulletMove move)
    {
        mBulletMap[move.GetHandle()] = move;
    }

    /// <summary>
    /// Returns null for a handle that is not registered.
    /// </summary>
    public static BulletMove GetBullet(int iHandle)
    {
        BulletMove move = null;

        if (mBulletMap.TryGetValue(iHandle, out move))
        {
            return move;
        }

        return null;
    }

    public static int GetBulletObjsCount()
    {
        return mBulletMap.Count;
    }

    /// <summary>
    /// Removes the entry under the bullet's current handle; a handle that is not registered leaves
    /// the map unchanged.
    /// </summary>
    public static void RemoveBullet(BulletMove move)
    {
        mBulletMap.Remove(move.GetHandle());
    }

    /// <summary>
    /// Drops the handle from the actor map and raises EVENT_PLAYER_NUM_CHANGE even when the handle
    /// was not registered. iLeftNum is left as it is.
    /// </summary>
    public static void RemoveNpc(int iHandleID)
    {
        mTankActorMap.Remove(iHandleID);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_PLAYER_NUM_CHANGE, null);
    }

    /// <summary>
    /// Takes the same steps as RemoveNpc: the map entry is removed and the player-count event is
    /// raised.
    /// </summary>
    public static void RemovePlayer(int iHandleID)
    {
        mTankActorMap.Remove(iHandleID);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_PLAYER_NUM_CHANGE, null);
    }

    /// <summary>
    /// Direct lookup by handle, returning null when the handle is absent.
    /// </summary>
    public static TankActor GetPlayer(int iHandle)
    {
        TankActor player = null;

        if (mTankActorMap.TryGetValue(iHandle, out player))
        {
            return player;
        }


        return null;
    }

    /// <summary>
    /// Scans every actor through GetAllTank, which refills the shared tank buffer. The local actor
    /// is matched on strUserUUID from its local player data, and all others on strUUID from their
    /// other-player data. The scan does not stop at a match, so if two actors share the id the last
    /// one enumerated is returned; null means none matched.
    /// </summary>
    public static TankActor GetPlayer(string strUUID)
    {
        TankActor retActor = null;

        List<TankActor> lstActor = GetAllTank();
        if (lstActor != null)
        {
            for (int i = 0; i < lstActor.Count; i++)
            {
                if (lstActor[i].mLocalPlayer)
                {
                    var info = lstActor[i].GetLocalPlayerBase();
                    if (info.strUserUUID == strUUID)
                    {
                        retActor = lstActor[i];
                    }
                }
                else
                {
                    var baseInfo = lstActor[i].GetOtherPlayerBase();
                    if (baseInfo.strUUID == strUUID)
                    {
                        retActor = lstActor[i];
                    }
                }
            }
        }

        return retActor;
    }

    /// <summary>
    /// Rebuilds the shared mTankList from the actor map and returns that same list. Callers get a
    /// snapshot that the next call overwrites, and editing it does not change the map. Null comes
    /// back only when one of the two static collections is null.
    /// </summary>
    public static List<TankActor> GetAllTank()
    {
        if (mTankActorMap != null)
        {
            if (mTankList != null)
            {
                mTankList.Clear();
                Dictionary<int, TankActor>.Enumerator aIt = mTankActorMap.GetEnumerator();
                while (aIt.MoveNext())
                {
                    mTankList.Add(aIt.Current.Value);
                }
                return mTankList;
            }
            return null;
        }
        return null;
    }

    /// <summary>
    /// 获取当前本地玩家
    /// </summary>
    /// <returns></returns>
    public static TankActor GetLocalPlayer()
    {
        // Returns the first actor flagged mLocalPlayer, or null. Dictionary enumeration order is
        // not defined, so with several flagged actors any one of them may come back.
        Dictionary<int, TankActor>.Enumerator aIt = mTankActorMap.GetEnumerator();
        while (aIt.MoveNext())
        {
            if (aIt.Current.Value.mLocalPlayer)
            {
                return aIt.Current.Value;
            }
        }
        return null;

    }

    /// <summary>
    /// 旗帜争夺战专用：获取敌方玩家
    /// </summary>
    /// <returns></returns>
    public static TankActor GetCommanderEnemyTank()
    {
        // Returns the first actor that is neither local nor an NPC, or null. With more than one
        // candidate, the choice follows dictionary enumeration order.
        Dictionary<int, TankActor>.Enumerator aIt = mTankActorMap.GetEnumerator();
        while (aIt.MoveNext())
        {
            if (!aIt.Current.Value.mLocalPlayer && !aIt.Current.Value.NPC)
            {
                return aIt.Current.Value;
            }
        }
        return null;

    }

    public static TankActor GetMyBase()
    {
        // Needs a registered local player, because IsFriend is called on it for every actor, with
        // each actor's own room side. Returns the first tower the local player counts as friendly.
        TankActor localPlayer = GetLocalPlayer();

        Dictionary<int, TankActor>.Enumerator aIt = mTankActorMap.GetEnumerator();
        while (aIt.MoveNext())
        {
            bool bIsFriend = localPlayer.IsFriend(aIt.Current.Value, aIt.Current.Value.GetRoomSide());
            if (bIsFriend)
            {
                if (aIt.Current.Value.NPCType == (int)GSProto.MapElementType.enMapElementType_Tower)
                {
                    return aIt.Current.Value;
                }
            }
        }
        return null;
    }

    public static TankActor GetEnemyBase()
    {
        // Works like GetMyBase with the test reversed: returns the first tower that IsFriend
        // rejects, or null when no such tower is registered.
        TankActor localPlayer = GetLocalPlayer();

        Dictionary<int, TankActor>.Enumerator aIt = mTankActorMap.GetEnumerator();
        while (aIt.MoveNext())
        {
            bool bIsFriend = localPlayer.IsFriend(aIt.Current.Value, aIt.Current.Value.GetRoomSide());
            if (bIsFriend == false)
            {
                if (aIt.Current.Value.NPCType == (int)GSProto.MapElementType.enMapElementType_Tower)
                {
                    return aIt.Current.Value;
                }
            }
        }
        return null;
    }

    public static void ReSetTankSoccerState()
    {
        // Only non-NPC tanks stop their soccer state. GetAllTank refills the shared buffer first.
        List<TankActor> lstTank = GetAllTank();
        for (int i = 0; i < lstTank.Count; i++)
        {
            if (lstTank[i].NPC == false)
            {
                lstTank[i].StopPlayerGetSoccer();
            }
        }
    }
   
    public static string GetColorStrEnd()
    {
        // Closing tag paired with the bracketed tags from GetColorStr and GetFontColorStr.
        return "[-]";
    }

    public static string GetEmojiStr(int iEmojiIndex)
    {
        // Index 3 gives "emoji3"; zero or a negative index gives an empty string.
        if (iEmojiIndex <= 0)
        {
            return string.Empty;
        }
        else
        {
            return string.Format("{0}", "emoji" + iEmojiIndex);
        }
    }

    //激活颜色
    public static string GetColorStr(int iColorID)
    {
        // Maps colour IDs 1 to 10 to bracketed colour tags, and any other ID, including 0, to an
        // empty string. The colorID values 5 and 2 set in ChangeTank both fall inside this range.
        if (iColorID == 1)
        {
            return "[ea8b1c]";
        }
        else if (iColorID == 2)
        {
            return "[cb4658]";
        }
        else if (iColorID == 3)
        {
            return "[d1d73a]";
        }
        else if (iColorID == 4)
        {
            return "[72969e]";
        }
        else if (iColorID == 5)
        {
            return "[4d75c5]";
        }
        else if (iColorID == 6)
        {
            return "[89c54d]";
        }
        else if (iColorID == 7)
        {
            return "[4dc5bd]";
        }
        else if (iColorID == 8)
        {
            return "[c35fda]";
        }
        else if (iColorID == 9)
        {
            return "[b07061]";
        }
        else if (iColorID == 10)
        {
            return "[6847b6]";
        }

        return string.Empty;
    }

    //激活聊天框字体颜色
    public static string GetFontColorStr(int iColorID)
    {
        // Chat font colour table with IDs 1 to 14, separate from GetColorStr: IDs 1 to 10 exist in
        // both tables with different tags. Any ID outside 1 to 14 gives an empty string.
        if (iColorID == 1)
        {
            return "[51d3fb]";
        }
        else if (iColorID == 2)
        {
            return "[313131]";
        }
        else if (iColorID == 3)
        {
            return "[00c3ff]";
        }
        else if (iColorID == 4)
        {
            return "[ffa5a5]";
        }
        else if (iColorID == 5)
        {
            return "[8db6ed]";
        }
        else if (iColorID == 6)
        {
            return "[b4b4b4]";
        }
        else if (iColorID == 7)
        {
            return "[9ffa6d]";
        }
        else if (iColorID == 8)
        {
            return "[dadada]";
        }
        else if (iColorID == 9)
        {
            return "[a0eeff]";
        }
        else if (iColorID == 10)
        {
            return "[fff45c]";
        }
        else if (iColorID == 11)
        {
            return "[00ffff]";
        }
        else if (iColorID == 12)
        {
            return "[30f81b]";
        }
        else if (iColorID == 13)
        {
            return "[ffad0e]";
        }
        else if (iColorID == 14)
        {
            return "[bddff2]";
        }

        return string.Empty;
    }
}
