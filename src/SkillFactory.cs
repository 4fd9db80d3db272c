/*
 * Indexes the Skill and SceneEntity config tables by ID and serves the tank skill logic built on
 * them. Initlize must run first; until then every lookup returns null and every list is empty.
 * Most of the remaining methods reach the on-battle tank through TankFactory, take its
 * SkillSystem, and read or act on its equipped skill or normal attack: getting and setting the
 * cooldown, looking up config, and using the skill. DoSkillEffect fills a SkillEffectCtx and hands
 * it to a coroutine that runs the skill's actions one after another. PerformSkillType parses the
 * '#'-separated show-type field of a skill's config row.
 */
using System;
using System.Collections.Generic;
using FenbeNex;
using UnityEngine;
using System.Collections;
//skill工厂、
public class SkillFactory:LMMonoSignleton<SkillFactory>
{
    /// <summary>
    /// Config rows keyed by mID; filled only by Initlize and read by every lookup below.
    /// </summary>
    Dictionary<int,SkillItem> mSkillItemDic = new Dictionary<int, SkillItem>();
    Dictionary<int, SceneEntityItem> mSceneEntityItemDic = new Dictionary<int,SceneEntityItem>();

    public void Initlize()
    {
        // Loads the table, then reads it back by row type; a later row with the same mID
        // overwrites an earlier one in the dictionary.
        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.Skill, SkillItem>("Skill", false, true);
        List<SkillItem> skillList = LMMonoSignleton<GameRes>.GetInstance().GetData<SkillItem>();
        // A null list leaves the dictionary empty, so GetSkillItem then returns null for any ID.
        if (skillList != null)
        {
            for (int i = 0; i < skillList.Count; i++)
            {
                mSkillItemDic[skillList[i].mID] = skillList[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<FenbeNex.SceneEntity, SceneEntityItem>("SceneEntity", false, true);
        List<SceneEntityItem> sceneList = LMMonoSignleton<GameRes>.GetInstance().GetData<SceneEntityItem>();
        if (sceneList != null)
        {
            for (int i = 0; i < sceneList.Count; i++)
            {
                mSceneEntityItemDic[sceneList[i].mID] = sceneList[i];
            }
        }
    }
    public SceneEntityItem GetSceneEntityItem(int iID)
    {
        // Unknown IDs give null instead of throwing.
        SceneEntityItem item = null;
        if (mSceneEntityItemDic.ContainsKey(iID))
        {
            mSceneEntityItemDic.TryGetValue(iID, out item);
        }
        return item;
    }
    public List<SceneEntityItem> GetAllSceneEntityList()
    {
        // Builds a new list on each call, so callers may add or remove entries without touching
        // the dictionary.
        List<SceneEntityItem> list = new List<SceneEntityItem>(mSceneEntityItemDic.Values);
        return list;
    }

    public List<SkillItem> GetAllSkillList()
    {
        List<SkillItem> list = new List<SkillItem>(mSkillItemDic.Values);
        return list;
    }

    public SkillItem GetSkillItem(int iID)
    {
        SkillItem item = null;
        if (mSkillItemDic.ContainsKey(iID))
        {
            mSkillItemDic.TryGetValue(iID, out item);
        }

        return item;
    }

    //工厂创建一个skill
    public Skill CreateSkill(int iSkillID, int iSkillItemID)
    {
        SkillItem item = null;
        // Unknown skill IDs yield null. SkillSystem.CreateSkill passes an ID it has already found
        // in this table, so its call always finds the row.
        if (!mSkillItemDic.TryGetValue(iSkillID, out item))
        {
            return null;
        }

        // Each call builds a fresh Skill. The config row supplies mSkillID and mSkillCfg, while
        // iSkillItemID is stored as given and not checked against any table.
        Skill skill = new Skill();
        skill.mSkillID = item.mID;
        skill.mSkillItemID = iSkillItemID;
        skill.mSkillCfg = item;
        return skill;
    }

    public int GetSkillCD()
    {
        // 0 is returned both for a zero cooldown and when there is no on-battle tank, no
        // SkillSystem or no equipped skill.
        int mCDTime = 0;
        Entity master = TankFactory.GetInstance().GetOnBattleTank();
        if (master != null)
        {
            SkillSystem sys = master.GetSubSystem<SkillSystem>();
            if (sys != null)
            {
                Skill skill = sys.GetCurSkill();
                if (skill != null)
                    mCDTime = skill.GetCDTime();
            }
        }
        return mCDTime;
    }
    /// <summary>
    /// Uses the same lookup chain as GetSkillCD; when any link is missing, the call does nothing.
    /// </summary>
    public void SetSkillCD(int iCDTime)
    {
        Entity master = TankFactory.GetInstance().GetOnBattleTank();
        if (master != null)
        {
            SkillSystem sys = master.GetSubSystem<SkillSystem>();
            if (sys != null)
            {
                Skill skill = sys.GetCurSkill();
                if (skill != null)
                    skill.SetCDTime(iCDTime);
            }
        }
    }

    //获得出战坦克的普攻或技能
    public SkillItem GetOnBattleSkillItem(bool isNormalAtt)
    {
        int mSkillID = 0;

        SkillItem item = null;
        Entity master = TankFactory.GetInstance().GetOnBattleTank();
        if (master != null)
        {
            SkillSystem sys = master.GetSubSystem<SkillSystem>();
            if (sys != null)
            {
                Skill skill = null;
                // When isNormalAtt is set, GetCurNormalAttSkill reads slot 0 of the local player's
                // skill list; otherwise GetCurSkill reads slot 1.
                if (isNormalAtt)
                {
                    skill = sys.GetCurNormalAttSkill();
                }
                else
                {
                    skill = sys.GetCurSkill();
                }
                if (skill != null)
                {
                    mSkillID = skill.mSkillID;
                }

                item = GetSkillItem(mSkillID);
            }
        }
        return item;
    }

    public SkillItem GetTankSkillItem(bool isNormalAtt, int iTankHandleID)
    {
        SkillItem item = null;

        // Unlike the on-battle methods, this reads the skill list of any player by handle, local
        // or remote, without going through a SkillSystem.
        TankActor player = TankActorManager.GetPlayer(iTankHandleID);
        if (player != null)
        {
            // Slot 0 holds the normal attack and slot 1 the skill, matching
            // SkillSystem.GetCurNormalAttSkill and GetCurSkill.
            int index = 0;
            if (!isNormalAtt)
            {
                index = 1;
            }
            //玩家技能列表
            List<GSProto.SkillInfo> SkillList = null;
            if (player.mLocalPlayer)
            {
                SkillList = player.GetLocalPlayerBase().szSkillList;
            }
            else
            {
                SkillList = player.GetOtherPlayerBase().szSkillList;
            }
            // The list needs an entry at index. For example, a list of one entry with isNormalAtt
            // false gives index 1 and Count 1, so the result is null.
            if (SkillList != null && SkillList.Count > index)
            {
                item = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(SkillList[index].iSkillID);
            }
        }

        return item;
    }

    public int UseSkill(Vector3 pos, float fMovement, bool isNormalAtt = false)
    {
        // Returns the used skill's mSkillID, or 0 when nothing was used.
        int returnValue = 0;
        Entity master = TankFactory.GetInstance().GetOnBattleTank();
        if (master != null)
        {
            SkillSystem sys = master.GetSubSystem<SkillSystem>();
            if (sys != null)
            {
                Skill skill = null;
                if (isNormalAtt)
                {
                    skill = sys.GetCurNormalAttSkill();
                }
                else
                {
                    skill = sys.GetCurSkill();
                }
                if (skill != null)
                {
                    skill.UseSkill(pos, fMovement);
                    returnValue = skill.mSkillID;
                }
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Fills ctx with the tank ID and the Skill, plays the skill sound, then starts the action
    /// steps. The coroutine starts only when ctx.mSkill is set, since it reads ctx.mSkill.
    /// </summary>
    public void DoSkillEffect(Tank tank, SkillEffectCtx ctx)
    {
        if (tank != null)
        {
            ctx.mTankID = tank.mTankID;
            SkillSystem sys = tank.GetSubSystem<SkillSystem>();
            if (sys != null)
            {
                Skill skill = sys.GetSkill(ctx.mSkillID);
                if (skill != null)
                {
                    ctx.mSkill = skill;
                    SkillItem item = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(skill.mSkillID);
					//播放技能音效
						if (item != null && item.mSkillSound!=null)
                    {
                            // An unset BattleMute pref reads as 0, so the sound plays unless a
                            // positive value was stored.
                            bool mute = PlayerPrefs.GetInt("BattleMute", 0) > 0 ? true : false;
                            if(!mute){
							//播放UI音效
								if(LoginManager.GetInstance().mFightRule==GSProto.RoomGameRule.enRoomGameRule_Commander){
								LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(item.mSkillSound, null);
								}else{
									LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(item.mSkillSound, ctx.mTankObj);
								}
                            }
                    }
                }else{
                    Debug.LogError("Skill is null ;SkillID:" + ctx.mSkillID + " TankID:" + ctx.mTankID);
                }
            }

        }
        // Checks ctx.mSkill rather than the local skill, so a ctx that already carries a Skill
        // still drives its actions when tank is null.
        if (ctx.mSkill != null)
        {
            StartCoroutine(DriveActionCoroutine(ctx));
        }
    }

    IEnumerator DriveActionCoroutine(SkillEffectCtx ctx)
    {
        // Actions run in list order. Each one gets a fresh CActionData, so no step sees edits made
        // by another.
        for (int i = 0; i < ctx.mSkill.GetActionList().Count; i++)
        {
            CActionData Ad = new CActionData();
            Ad.mMainObj = ctx.mTankObj;
            Ad.mTankID = ctx.mTankID;
            Ad.mEndPos = ctx.mPos;
            Ad.mTankHandleID = ctx.mTankHandleID;
            Ad.mSKillID = ctx.mSkillID;
            // Only skills whose config mSkillType is 0 pass the ctx rotation on and ask for it to
            // be applied.
            if (ctx.mSkill.mSkillCfg.mSkillType == 0)
            {
                Ad.mQuaternion = ctx.mQuaternion;
                Ad.mNeedRotation = true;
            }

            // A true result from DoAction ends the whole chain. For example, with three actions
            // where the second returns true, the third never runs.
            bool isFinish = ctx.mSkill.GetActionList()[i].DoAction(Ad);
            if (isFinish)
            {
                yield break;
            }

            // Otherwise the next action waits until this one's WaitFinish coroutine completes.
            yield return StartCoroutine(ctx.mSkill.GetActionList()[i].WaitFinish());
        }
    }

    public bool IsContainCreateEffect(int iSkillID)
    {
        // True when the skill's show-type list contains this type, which takes no parameters.
        SkillTypeCtx ctx = PerformSkillType(iSkillID, "需要空间");
        if (ctx == null)
        {
            return false;
        }
        return true;
    }

    public SkillTypeCtx PerformSkillType(int iSkill, string strType)
    {
        int iParameterLen = 0;
        // Sets how many '#' fields after a matched type name are its parameters; the
        // parameter-free type and unknown names take none.
        switch (strType)
        {
            case "技能释放中不攻击":
                iParameterLen = 1;
                break;
            case "需要空间":
                break;
            case "技能变形":
                iParameterLen = 1;
                break;
            case "不显示瞄准线":
                iParameterLen = 1;
                break;
            default:
                break;
        }

        SkillTypeCtx ctx = null;
        SkillItem item = GetSkillItem(iSkill);
        if (item != null)
        {
            // For example, for a type that takes one parameter, a field "T#x#U" with strType "T"
            // splits into three parts, matches at j 0 and copies part 1, so mParameters is {"x"}.
            string[] listSkillShowType = item.mSkillShowType.Split(new char[] { '#' });
            for (int j = 0; j < listSkillShowType.Length; j++)
            {
                if (listSkillShowType[j] == strType)
                {
                    ctx = new SkillTypeCtx();
                    ctx.mSkillType = strType;
                    ctx.mParameters = new string[iParameterLen];
                    for (int n = 0; n < iParameterLen; n++)
                    {
                        // Advances j past the consumed parameters; the break right after stops the
                        // outer scan from treating them as type names.
                        j = j + 1;
                        ctx.mParameters[n] = listSkillShowType[j];
                    }
                    break;
                }
            }
        }

        // Null when the skill is unknown or the type is absent. Only the first occurrence of the
        // type is used.
        return ctx;
    }
}
