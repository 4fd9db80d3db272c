/*
 * Loads buff definitions from game data and tracks, per tank handle, which buffs are active and
 * which looping effect objects belong to them. AddBuff records a context, spawns a one-shot start
 * effect and a display effect on a named child of the tank, and schedules a delayed check that
 * swaps two child objects when the tank's skill names this buff. RemoveBuff reverses these steps.
 * AddBuff writes the two per-handle maps together, and Clear empties them together. Static helpers
 * apply effect strings from a buff row, such as energy gain or invisibility, straight to a tank.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FenbeNex;
using GSProto;

/// <summary>
/// Context passed to AddBuff and UpdateBuff. The handle keys the outer per-tank maps, the buff ID
/// keys the inner map, and mainObj is the object that effects are parented under.
/// </summary>
public class BuffEffectCtx
{
    public int iHandleID; //该buff作用的对象
    public int iBuffID;
    public int iBuffLeftTime;
    public GameObject mainObj;
}

public class BuffFactory : LMMonoSignleton<BuffFactory>
{
    /// <summary>
    /// Buff definitions by ID, filled by Initlize.
    /// </summary>
    private Dictionary<int, BuffItem> mBuffItemDic = new Dictionary<int, BuffItem>();
    //TankActorId, List<BuffId, BuffEffectCtx>
    //包含了每个战车身上的buff集合，如果一个战车身上有便签了，也有只有图标就是该对象上的buff集合
    private Dictionary<int, Dictionary<int, BuffEffectCtx>> mRoleBuffInfoDic = new Dictionary<int, Dictionary<int, BuffEffectCtx>>();

    //TankActorId, List<BuffId, GameObject>
    //表示bufftId和对象id对象的对应表，可以判断该对象是否有该buff
    private Dictionary<int, Dictionary<int, GameObject>> mRoleBuffEffectDic = new Dictionary<int, Dictionary<int, GameObject>>();

    /// <summary>
    /// Loads the buff table, then empties both per-tank maps. Clear only empties the maps, so
    /// effect objects already spawned stay in the scene.
    /// </summary>
    public void Initlize()
    {
        LMMonoSignleton<GameRes>.GetInstance().LoadData<Buff, BuffItem>("Buff", false, true);
        List<BuffItem> dataList = LMMonoSignleton<GameRes>.GetInstance().GetData<BuffItem>();
        if (dataList != null)
        {
            for (int i = 0; i < dataList.Count; ++i)
            {
                // A later row with a repeated ID overwrites the earlier one.
                mBuffItemDic[dataList[i].mID] = dataList[i];
            }
        }
        Clear();
    }

    public void Clear()
    {
        mRoleBuffInfoDic.Clear();
        mRoleBuffEffectDic.Clear();
    }

    /// <summary>
    /// Returns null for an unknown ID.
    /// </summary>
    public BuffItem GetBuffItem(int iID)
    {
        BuffItem tmpItem = null;

        if (mBuffItemDic.ContainsKey(iID))
        {
            mBuffItemDic.TryGetValue(iID, out tmpItem);
        }

        return tmpItem;
    }

    public List<BuffItem> GetBuffItemList()
    {
        // Returns a new list, so callers may change it without touching the table; order follows
        // dictionary enumeration.
        List<BuffItem> tmpList = new List<BuffItem>(mBuffItemDic.Values);
        return tmpList;
    }

    /// <summary>
    /// Waits fTime seconds, then destroys obj unless it is already gone; Unity's overloaded null
    /// check catches an object destroyed in the meantime.
    /// </summary>
    IEnumerator DestoryEntity(float fTime, GameObject obj)
    {
        yield return new WaitForSeconds(fTime);

        if (obj != null)
        {
            GameObject.Destroy(obj);
        }
    }

    //添加buff
    public void AddBuff(BuffEffectCtx ctc)
    {
        // Started before the duplicate check, so the delayed child swap runs even when this add is
        // rejected below.
        StartCoroutine(CheckSkillType(0.7f,ctc.mainObj,ctc.iBuffID,ctc.iHandleID));
		
		
        Dictionary<int, BuffEffectCtx> tmpInfoDic = null;
        Dictionary<int, GameObject> tmpEffectDic = null;

        // Fetches the handle's existing maps or starts fresh ones. Fresh maps are stored only at
        // the end, once the buff is recorded.
        if (mRoleBuffInfoDic.ContainsKey(ctc.iHandleID) == true)
        {
            mRoleBuffInfoDic.TryGetValue(ctc.iHandleID, out tmpInfoDic);
        }
        else
        {
            tmpInfoDic = new Dictionary<int, BuffEffectCtx>();
        }

        if (mRoleBuffEffectDic.ContainsKey(ctc.iHandleID) == true)
        {
            mRoleBuffEffectDic.TryGetValue(ctc.iHandleID, out tmpEffectDic);
        }
        else
        {
            tmpEffectDic = new Dictionary<int, GameObject>();
        }

        // A buff can be active once per handle. A repeat is logged and ignored, leaving the maps,
        // the effects and the stored context unchanged.
        if (tmpInfoDic.ContainsKey(ctc.iBuffID))
        {
            Debug.LogError("HANDLEID|" + ctc.iHandleID + "|BUFFID|" + ctc.iBuffID);
            return;
        }
        tmpInfoDic.Add(ctc.iBuffID, ctc);

        // An unknown buff ID is still recorded in the info map, just with no effects spawned.
        BuffItem buffItem = BuffFactory.GetInstance().GetBuffItem(ctc.iBuffID);

        if (buffItem != null)
        {
            string startEffect = buffItem.mStartEffect;
            // The start effect is one-shot: it sits at the tank's origin, is destroyed 1.5 seconds
            // later and is never put in the effect map.
            if (startEffect != null && startEffect.Length > 0)
            {
                GameObject effectRes = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, startEffect) as GameObject;
                if (effectRes != null)
                {
                    GameObject obj = (GameObject)GameObject.Instantiate(effectRes);
                    obj.transform.parent = ctc.mainObj.transform;
                    obj.transform.localPosition = Vector3.zero;
                    obj.transform.localScale = Vector3.one;
                    obj.SetActive(true);

                    StartCoroutine(DestoryEntity(1.5f, obj));
                }
            }

            //add effect show
            string effectShow = buffItem.mEffectShow;
            // mEffectShowPos picks the child the display effect attaches to. Values other than
            // car, gun, foot and bullet attach it to the tank root.
            int effectPos = buffItem.mEffectShowPos;

            if (effectShow != null && effectShow.Length > 0)
            {
                GameObject effectRes = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, effectShow) as GameObject;

                if (effectRes != null)
                {
                    GameObject obj = (GameObject)GameObject.Instantiate(effectRes);
                    if (effectPos == (int)BuffEffectPosition.BUFF_EFFECT_POS_CAR)//车坦
                    {
                        // If the named child is missing, the effect stays unparented and is
                        // deactivated below.
                        Transform t = ctc.mainObj.transform.Find("Tank_Car");
                        if (t != null)
                        {
                            obj.transform.parent = t;
                            obj.transform.localRotation = Quaternion.identity;
                            obj.transform.localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else if (effectPos == (int)BuffEffectPosition.BUFF_EFFECT_POS_GUN)
                    {
                        Transform t = ctc.mainObj.transform.Find("Tank_Car/Tank_Gun");
                        if (t != null)
                        {
                            obj.transform.parent = t;
                            obj.transform.localRotation = Quaternion.identity;
                        }
                    }
                    else if (effectPos == (int)BuffEffectPosition.BUFF_EFFECT_POS_FOOT)
                    {
                        //脚底位置
                        Transform t = ctc.mainObj.transform.Find("Tank_Car/jidi");
                        // Falls back to the car node when the foot node is absent.
                        if (t == null)
                        {
                            t = ctc.mainObj.transform.Find("Tank_Car");
                        }
                        if (t != null)
                        {
                            obj.transform.parent = t;
                            obj.transform.localRotation = Quaternion.identity;
                            obj.transform.localScale = new Vector3(1, 1, 1);
                        }
                    }
                    else if (effectPos == (int)BuffEffectPosition.BUFF_EFFECT_POS_BULLET)
                    {
                        //子弹头尾部
                        Transform t = ctc.mainObj.transform.Find("Tank_Car/Tank_Gun/Gun_animtionObj/zidantexiao");
                        // Falls back to the gun node when the node at the end of the bullet path
                        // is absent.
                        if (t == null)
                        {
                            t = ctc.mainObj.transform.Find("Tank_Car/Tank_Gun");
                        }
                        if (t != null)
                        {
                            obj.transform.parent = t;
                            obj.transform.localRotation = Quaternion.identity;
                        }
                    }
                    else
                    {
                        obj.transform.parent = ctc.mainObj.transform;
                    }

                    // An effect that found no anchor is kept but hidden; an anchored one is
                    // centered on its anchor and shown.
                    if (obj.transform.parent == null)
                    {
                        obj.SetActive(false);
                    }
                    else
                    {
                        obj.transform.localPosition = Vector3.zero;
                        obj.SetActive(true);
                    }

                    // The effect is tracked so RemoveBuff can destroy it; a hidden, unanchored
                    // effect is tracked too.
                    if (tmpEffectDic.ContainsKey(ctc.iBuffID) == false)
                    {
                        tmpEffectDic.Add(ctc.iBuffID, obj);
                    }
                }
            }
        }

        // Writes the maps back. For a handle seen for the first time, this registers it in both
        // maps at once, which RemoveBuff relies on.
        if (mRoleBuffInfoDic.ContainsKey(ctc.iHandleID) == true)
        {
            mRoleBuffInfoDic[ctc.iHandleID] = tmpInfoDic;
        }
        else
        {
            mRoleBuffInfoDic.Add(ctc.iHandleID, tmpInfoDic);
        }

        if (mRoleBuffEffectDic.ContainsKey(ctc.iHandleID) == true)
        {
            mRoleBuffEffectDic[ctc.iHandleID] = tmpEffectDic;
        }
        else
        {
            mRoleBuffEffectDic.Add(ctc.iHandleID, tmpEffectDic);
        }
    }

    //增加该方法因为播放特效动画时间存在0.5秒,暂时在播放0.7秒后检测是否有变坦事件
    IEnumerator CheckSkillType(float fTime,GameObject obj,int iBuffID,int iTankHandleID)
    {
        // After the delay, looks up the tank's skill and its skill-type context under a fixed type
        // name. When the first parameter parses to this buff ID, child jidi is scaled to zero and
        // child jidi2 is shown at 0.48. int.Parse throws if that parameter is not an integer.
        yield return new WaitForSeconds(fTime);
		
		FenbeNex.SkillItem skillItem = null;
        skillItem = SkillFactory.GetInstance().GetTankSkillItem(false, iTankHandleID);
		if(skillItem!=null)
		{
			SkillTypeCtx skillTypeCtx = SkillFactory.GetInstance().PerformSkillType(skillItem.mID,"技能变形");
			if(skillTypeCtx != null)
			{
			    int tmpBuffId= int.Parse(skillTypeCtx.mParameters[0]);
				if (tmpBuffId == iBuffID)
				{
					//变形
					Transform jidiTransform = obj.transform.Find("Tank_Car/jidi");
					if (jidiTransform != null)
					{
						jidiTransform.localScale = new Vector3(0,0,0);
					}
					Transform jidiTransform2 = obj.transform.Find("Tank_Car/jidi2");
					if (jidiTransform2 != null)
					{
						jidiTransform2.localScale = new Vector3(0.48f,0.48f,0.48f);
					}   
				}
			}
		}
    }

    //更新buff
    public void UpdateBuff(BuffEffectCtx ctc, int iHandleID)
    {
        // Replaces the stored context only when the handle, taken from ctc.iHandleID, already has
        // this buff. No effects are spawned or moved, and unknown pairs are ignored.
        Dictionary<int, BuffEffectCtx> tmpInfoDic = null;

        if (mRoleBuffInfoDic.ContainsKey(ctc.iHandleID) == true)
        {
            mRoleBuffInfoDic.TryGetValue(ctc.iHandleID, out tmpInfoDic);
        }
        else
        {
            return;
        }

        if (tmpInfoDic.ContainsKey(ctc.iBuffID) == true)
        {
            tmpInfoDic[ctc.iBuffID] = ctc;
        }

        if (mRoleBuffInfoDic.ContainsKey(ctc.iHandleID) == true)
        {
            mRoleBuffInfoDic[ctc.iHandleID] = tmpInfoDic;
        }
    }

    /// <summary>
    /// Removes a buff's record and its tracked display effect for a handle. Returns early, changing
    /// nothing, when the handle was never added.
    /// </summary>
    public void RemoveBuff(int iBuffID, int iHandleID)
    {
        Dictionary<int, BuffEffectCtx> tmpInfoDic = null;
        Dictionary<int, GameObject> tmpEffectDic = null;

        if (mRoleBuffInfoDic.ContainsKey(iHandleID) == true)
        {
            mRoleBuffInfoDic.TryGetValue(iHandleID, out tmpInfoDic);
        }
        else
        {
            return;
        }

        if (mRoleBuffEffectDic.ContainsKey(iHandleID) == true)
        {
            mRoleBuffEffectDic.TryGetValue(iHandleID, out tmpEffectDic);
        }
        else
        {
            return;
        }

        //加入结束buff
        GameObject obj = null;
        // If the row has an end effect and the buff is still recorded, it is spawned under the
        // tank at its origin; nothing here schedules its destruction.
        BuffItem buffItem = BuffFactory.GetInstance().GetBuffItem(iBuffID);
        if (buffItem != null)
        {
            string endEffect = buffItem.mEndEffect;
            if (endEffect != null && endEffect.Length > 0)
            {
                GameObject effectRes = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, endEffect) as GameObject;
                if (effectRes != null && tmpInfoDic.ContainsKey(iBuffID) == true)
                {
                    BuffEffectCtx tmpCtc;
                    tmpInfoDic.TryGetValue(iBuffID, out tmpCtc);

                    obj = (GameObject)GameObject.Instantiate(effectRes);
                    obj.transform.parent = tmpCtc.mainObj.transform;
                    obj.transform.localPosition = Vector3.zero;
                }
            }
        }

        // Removing a buff ID that isn't recorded leaves the map as it was, but the skill check
        // below still runs.
        tmpInfoDic.Remove(iBuffID);

        mRoleBuffInfoDic[iHandleID] = tmpInfoDic;
        if (tmpEffectDic.ContainsKey(iBuffID) == true)
        {
            // obj now refers to the tracked display effect, which is destroyed.
            tmpEffectDic.TryGetValue(iBuffID, out obj);
            if (obj != null)
            {
                GameObject.Destroy(obj);
            }
            tmpEffectDic.Remove(iBuffID);

            mRoleBuffEffectDic[iHandleID] = tmpEffectDic;
        }
		FenbeNex.SkillItem skillItem = null;
        skillItem = SkillFactory.GetInstance().GetTankSkillItem(false, iHandleID);
		if(skillItem!=null)
		{
			// Reverses CheckSkillType: jidi goes back to 0.48 and jidi2 to zero. The tank is found
			// by handle through the actor manager, not through the stored context.
			SkillTypeCtx skillTypeCtx = SkillFactory.GetInstance().PerformSkillType(skillItem.mID,"技能变形");
			if(skillTypeCtx != null)
			{
			 	int tmpBuffId= int.Parse(skillTypeCtx.mParameters[0]);
				if (tmpBuffId == iBuffID)
				{
					//变回去
					TankActor tankActor= TankActorManager.GetPlayer(iHandleID);
					
					Transform jidiTransform = tankActor.transform.Find("Tank_Car/jidi");
					if (jidiTransform != null)
					{
						jidiTransform.localScale = new Vector3(0.48f,0.48f,0.48f);
					}
				
					Transform jidiTransform2 = tankActor.transform.Find("Tank_Car/jidi2");
					if (jidiTransform2 != null)
					{
						jidiTransform2.localScale = new Vector3(0,0,0);
					}  
				}
			}
		}
    }

    public int[] GetLootScores()
    {
        // Sums the overlap counts of buff 30 across all tanks. Index 0 collects tanks the local
        // player treats as friends and index 1 the rest; tanks with no buff list are skipped.
        // Example: friends with overlaps 2 and 3 and an enemy with 4 give {5, 4}.
        int[] scoreList = new int[2] { 0, 0 };
        TankActor player = TankActorManager.GetLocalPlayer();
        List<TankActor> tmpList = TankActorManager.GetAllTank();
        for (int i = 0; i < tmpList.Count; i++)
        {
            List<BuffInfo> buffInfoList = tmpList[i].GetPlayerBuffList();
            if (buffInfoList != null)
            {
                if (player.IsFriend(tmpList[i], tmpList[i].GetRoomSide()))
                {
                    for (int bufi = 0; bufi < buffInfoList.Count; bufi++)
                    {
                        if (buffInfoList[bufi].iBuffID == 30)
                        {
                            scoreList[0] += buffInfoList[bufi].iOverlap;
                        }
                    }
                }
                else
                {
                    for (int bufi = 0; bufi < buffInfoList.Count; bufi++)
                    {
                        if (buffInfoList[bufi].iBuffID == 30)
                        {
                            scoreList[1] += buffInfoList[bufi].iOverlap;
                        }
                    }
                }
            }
        }

        return scoreList;
    }

    /// <summary>
    /// True only when AddBuff recorded this buff for the handle and it has not been removed since.
    /// </summary>
    public bool bIsAddBuff(int iBuffID, int iHandleID)
    {
        Dictionary<int, BuffEffectCtx> tmpInfoDic = null;

        if (mRoleBuffInfoDic.ContainsKey(iHandleID) == true)
        {
            mRoleBuffInfoDic.TryGetValue(iHandleID, out tmpInfoDic);
        }
        else
        {
            return false;
        }

        if (tmpInfoDic.ContainsKey(iBuffID) == true)
        {
            return true;
        }

        return false;
    }

    //获取BUFF特效
    public static void DoBuffEffect(int iBuffID, TankActor tankActor, bool bAdd, BuffEffectType effectType)
    {
        // Applies or reverts the effect string chosen by effectType. The string is split on '#'
        // and scanned for marker tokens; the energy marker takes the following token as its
        // amount. An effect type with no case leaves the string empty, so no marker matches.
        BuffItem buffItem = BuffFactory.GetInstance().GetBuffItem(iBuffID);
        if (buffItem != null)
        {
            string type = string.Empty;
            switch (effectType)
            {
                case BuffEffectType.BuffEffectType_Normal1:
                    type = buffItem.mNormalEffect1;
                    break;
                case BuffEffectType.BuffEffectType_Normal2:
                    type = buffItem.mNormalEffect2;
                    break;
                case BuffEffectType.BuffEffectType_Normal3:
                    type = buffItem.mNormalEffect3;
                    break;
                case BuffEffectType.BuffEffectType_Normal4:
                    type = buffItem.mNormalEffect4;
                    break;
                case BuffEffectType.BuffEffectType_Special1:
                    type = buffItem.mSpecialEffect1;
                    break;
                case BuffEffectType.BuffEffectType_Special2:
                    type = buffItem.mSpecialEffect2;
                    break;
                case BuffEffectType.BuffEffectType_Special3:
                    type = buffItem.mSpecialEffect3;
                    break;
                case BuffEffectType.BuffEffectType_Special4:
                    type = buffItem.mSpecialEffect4;
                    break;
            }

            string[] typeSplit = type.Split('#');
            int i = 0;

            TankActor playerActor = TankActorManager.GetLocalPlayer();

            while (i < typeSplit.Length)
            {
                if (typeSplit[i] == "能量增加值")
                {
                    TankAdditionalEnergyScript script = NGUITools.AddMissingComponent<TankAdditionalEnergyScript>(tankActor.gameObject);
                    if (script != null)
                    {
                        if (bAdd)
                        {
                            // The interval is scaled by 0.001 and truncated, so 2500 becomes 2.
                            script.AddEnergyNum(int.Parse(typeSplit[++i]), (int)(buffItem.mIntervalTime * 0.001f));
                        }
                        else
                        {
                            // On removal the amount token is not consumed, but it matches neither
                            // marker, so the loop passes over it.
                            GameObject.Destroy(script);
                        }
                    }
                }
                else if (typeSplit[i] == "隐身")
                {
                    if (bAdd)
                    {
                        // Allies of the local player see the tank half transparent through the
                        // _Alpha material value. Others have its listed parts and head name
                        // deactivated.
                        if (playerActor.IsFriend(tankActor, tankActor.GetRoomSide()))
                        {
                            //透明
                            for (int j = 0; j < tankActor.mNeedHidden.Length; j++)
                            {
                                MeshRenderer meshRenderer = tankActor.mNeedHidden[j].GetComponent<MeshRenderer>();
                                if (meshRenderer != null)
                                {
                                    // Renderer.materials returns this renderer's own material
                                    // instances, so the alpha change does not reach other
                                    // renderers sharing the material.
                                    for (var k = 0; k < meshRenderer.materials.Length; k++)
                                    {
                                        meshRenderer.materials[k].SetFloat("_Alpha", 0.5f);
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < tankActor.mNeedHidden.Length; j++)
                            {
                                tankActor.mNeedHidden[j].SetActive(false);
                            }

                            if (tankActor.GetHeadName() != null)
                            {
                                tankActor.GetHeadName().SetActive(false);
                            }
                        }
                    }
                    else
                    {
                        // Reverting restores full alpha and reactivates every listed part,
                        // whichever branch applied the effect.
                        for (int j = 0; j < tankActor.mNeedHidden.Length; j++)
                        {
                            MeshRenderer meshRenderer = tankActor.mNeedHidden[j].GetComponent<MeshRenderer>();
                            if (meshRenderer != null)
                            {
                                for (var k = 0; k < meshRenderer.materials.Length; k++)
                                {
                                    meshRenderer.materials[k].SetFloat("_Alpha", 1);
                                }
                            }

                            tankActor.mNeedHidden[j].SetActive(true);
                            if (tankActor.GetHeadName() != null)
                            {
                                tankActor.GetHeadName().SetActive(true);
                            }
                        }
                    }
                }

                i++;
            }
        }
    }

    /// <summary>
    /// Checks only mNormalEffect1, looking for an exact token match after splitting on '#'; an
    /// unknown buff ID gives false.
    /// </summary>
    public static bool IsContainsNormalEffectInBuff(string strEffect,int iBuffId)
    {
        bool bIsSpecial = false;
        BuffItem buffItem = BuffFactory.GetInstance().GetBuffItem(iBuffId);
        if (buffItem != null)
        {
            string[] effectsSplit = buffItem.mNormalEffect1.Split('#');
            for (int i = 0; i < effectsSplit.Length; i++)
            {
                if (effectsSplit[i]==strEffect)
                {
                    bIsSpecial = true;
                    break;
                }
            }
        }

        return bIsSpecial;
    }
}
