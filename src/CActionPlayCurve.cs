/*
 * Fires one or more projectiles along a curve from a hang point on the caster to data.mEndPos,
 * with an optional charge effect first. DoAction finds the hang point through SkillHelper and
 * either shows the charge effect for mStoringForceTime milliseconds or goes straight on.
 * StoringForceWait then starts one CreateCurve per shot, spaced 0.4 seconds apart. CreateCurve
 * launches the projectile through SkillCurveEffect, may raise a skill warning, and schedules
 * WaitActionStep, which hides the projectile and places the hit effect where it was. WaitActionEnd
 * sets mIsFinish, which WaitFinish polls.
 */
using UnityEngine;
using System.Collections;
using FenbeNex;

/*
 * 曲线动作类（抛物线移动）
 */
public class CActionPlayCurve : CAction
{
    //蓄力特效名
    public string mStoringForceEffectName;
    //蓄力声音名
    public string mStoringForceSoundName;
    //蓄力时间
    public string mStoringForceTime;

    //特效名
    public string mEffectName;
    public string mEffectNameSJ;

    //特效位置
    public string mEffectPos;

    //击中声音名
    public string mSoundNameSJ;

    /// <summary>
    /// Number of shots; null or empty means one. More than one shot also passes true for the
    /// offset-end flag to SkillCurveEffect.
    /// </summary>
    public string mPlayCount;

    /// <summary>
    /// Upper bound on the arc height. The constructor does not set it; while it stays null or empty
    /// the height is 5.
    /// </summary>
    public string mHeight;

    public CActionPlayCurve()
    {
    }

    public CActionPlayCurve(string strPos, string strEffectName, string strEffectNameSJ, string strSoundNameSJ, string strPlayNum)
    {
        mEffectName = strEffectName;

        mEffectPos = strPos;

        mEffectNameSJ = strEffectNameSJ;
        mSoundNameSJ = strSoundNameSJ;

        mPlayCount = strPlayNum;
    }

    public override bool DoAction(CActionData data)
    {
        // The action finishes immediately only without a main object; otherwise the coroutines set
        // mIsFinish.
        mIsFinish = data.mMainObj == null;

        GameObject mainObj = data.mMainObj;
        bool bNeedRotation = data.mNeedRotation;

        if (mainObj != null)
        {
            GameObject hangRootObj = null;
            SkillHelper skillHelper = mainObj.GetComponent<SkillHelper>();
            if (skillHelper != null)
            {
                //获取挂点
                hangRootObj = skillHelper.GetHangRootObj(mEffectPos);
            }

            if (hangRootObj != null && mStoringForceEffectName != null && mStoringForceEffectName.Length > 0)
            {
                GameObject effectObj = TankActorManager.AllocSkillEffect(mStoringForceEffectName);

                int lanchTypObje = 0;
                TankItem tankItemCfg = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(data.mTankID);
                if (tankItemCfg != null)
                {
                    lanchTypObje = tankItemCfg.mLanchObj;
                }

                // An mLanchObj of 0 parents the charge effect to the hang point so it follows it.
                // Any other value copies the hang point's position once and leaves the effect in
                // place.
                if (lanchTypObje.Equals(0))
                {
                    effectObj.transform.parent = hangRootObj.transform;
                    effectObj.transform.localPosition = Vector3.zero;
                }
                else
                {
                    effectObj.transform.localPosition = Vector3.zero;
                    effectObj.transform.position = hangRootObj.transform.position;
                }

                if (data.mNeedRotation)
                {
                    Quaternion quaternion = data.mQuaternion;
                    effectObj.transform.localRotation = quaternion;
                }

                effectObj.SetActive(true);

                Coroutiner.StartCoroutine(StoringForceWait(int.Parse(mStoringForceTime) / 1000f, effectObj, data));
            }
            else
            {
                // Without a charge effect, the shot phase still runs, as a zero-delay coroutine.
                Coroutiner.StartCoroutine(StoringForceWait(0.0f, null, data));
            }
        }

        return false;
    }

    public IEnumerator StoringForceWait(float fWaitTime, GameObject effectObj, CActionData data)
    {
        yield return new WaitForSeconds(fWaitTime);

        if (effectObj != null)
        {
            effectObj.SetActive(false);
        }

        GameObject mainObj = data.mMainObj;
        if (mainObj != null)
        {
            GameObject hangRootObj = null;
            SkillHelper skillHelper = mainObj.GetComponent<SkillHelper>();
            if (skillHelper != null)
            {
                //获取挂点
                hangRootObj = skillHelper.GetHangRootObj(mEffectPos);
            }

            // The hang point is looked up again after the wait. If it is gone, the action ends
            // with no shot.
            if (hangRootObj == null)
            {
                mIsFinish = true;
                yield break;
            }

            SkillCurveEffect skillCurveEffect = mainObj.GetComponent<SkillCurveEffect>();

            int nPlayCount = 1;
            if(mPlayCount != null && mPlayCount != "")
            {
                nPlayCount = int.Parse(mPlayCount);
            }

            // Shots start at 0, 0.4, 0.8 seconds and so on, so with 3 shots the last leaves 0.8
            // seconds after the charge. All shots share mIsFinish, so the first shot to end marks
            // the action finished.
            for(int index = 0; index < nPlayCount; index++)
            {
                if (skillCurveEffect != null)
                {
                    if (nPlayCount > 1)
                    {
                        Coroutiner.StartCoroutine(CreateCurve(index * 0.4f, hangRootObj, data, skillCurveEffect, true));
                    }
                    else
                    {
                        Coroutiner.StartCoroutine(CreateCurve(index * 0.4f, hangRootObj, data, skillCurveEffect, false));
                    }
                }
            }
        }
        else
        {
            mIsFinish = true;
        }
    }

    public IEnumerator CreateCurve(float fWaitTime, GameObject hangRootObj, CActionData data, SkillCurveEffect skillCurveEffect, bool bIsOffestEnd)
    {
        yield return new WaitForSeconds(fWaitTime);

        GameObject effectObj = TankActorManager.AllocSkillEffect(mEffectName);

        if (effectObj)
        {
            // The projectile starts parented to the hang point, at its origin.
            effectObj.transform.parent = hangRootObj.transform;
            effectObj.transform.localPosition = Vector3.zero;
            effectObj.SetActive(true);
        }

        Vector3 startPos = data.mMainObj.transform.position;

        TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(data.mTankID);
        float x = 0.0f;
        float y = 0.0f;
        float.TryParse(tankItem.mGunPoint.Split('#')[0], out x);
        float.TryParse(tankItem.mGunPoint.Split('#')[1], out y);
        // Only the second '#' field of mGunPoint is applied, as a height offset for the distance
        // used in the speed scaling.
        startPos.y += y;

        float fNormalSpeed = 0;
        SkillItem skillItemCfg = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(data.mSKillID);
        if (skillItemCfg != null)
        {
            string tmpStr = skillItemCfg.mSkillDrive;
            if (tmpStr != null && tmpStr.Length > 0)
            {
                string[] tmpStrs = tmpStr.Split('#');
                if (tmpStrs.Length > 0)
                {
                    // An unknown drive type, or one with no '#', keeps the fallback speed of 14.
                    fNormalSpeed = 14.0f;

                    // Only a drive string with more than one field is matched against the labels,
                    // and the second label reads field 3.
                    switch (tmpStrs.Length > 1 ? tmpStrs[0] : "")
                    {
                        case "抛物线":
                            {
                                fNormalSpeed = float.Parse(tmpStrs[1]);
                            }
                            break;
                        case "多次抛物线":
                            {
                                fNormalSpeed = float.Parse(tmpStrs[3]);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        
        float distance = (startPos - data.mEndPos).magnitude;
        // The base speed is scaled by the gun-height distance over the hang-point distance: 12 and
        // 10 with the fallback of 14 give 16.8.
        float newSpeed = distance * fNormalSpeed / (hangRootObj.transform.position - data.mEndPos).magnitude;

        float fHeight = 5.0f;
        if(mHeight != null && mHeight != "")
        {
            float tmp = float.Parse(mHeight);
            // With mHeight set, the arc height is the smaller of the distance and mHeight. A
            // distance of 3 with mHeight "8" gives 3; a distance of 20 gives 8. The int cast then
            // drops any fraction.
            fHeight = distance;
            if (fHeight > tmp)
            {
                fHeight = tmp;
            }
        }

        GameObject[] effects = new GameObject[1];
        effects[0] = effectObj;
        // The returned value is the flight time, which schedules the hit unless the tank config
        // overrides it below.
        float fWaitTime2 = skillCurveEffect.DoAction(newSpeed, hangRootObj.transform.position, data.mEndPos, effects, bIsOffestEnd, (int)fHeight, true);

        if (tankItem != null)
        {
            // A positive mWarnTime replaces the flight time, so the hit follows the tank config's
            // warning time rather than the curve.
            if (tankItem.mWarnTime > 0.0f)
            {
                fWaitTime2 = tankItem.mWarnTime;
            }
        }
        
        SkillItem skItem = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(data.mSKillID);
        if (skItem != null)
        {
            // An mIsWarn of 1 or more shows a warning at the target for the same time, on the tank
            // found by mTankHandleID.
            if(skItem.mIsWarn >= 1)
            {
                TankActor tank = TankActorManager.GetPlayer(data.mTankHandleID);
                if (tank != null)
                {
                    tank.DoSkillWarn(fWaitTime2, data.mEndPos);
                }
            }
        }

        Coroutiner.StartCoroutine(WaitActionStep(fWaitTime2, effectObj));
    }

    public IEnumerator WaitActionStep(float fWaitTime, GameObject obj)
    {
        yield return new WaitForSeconds(fWaitTime);

        if (mEffectNameSJ != null && mEffectNameSJ.Length > 0 && obj != null)
        {
            GameObject effectObj = TankActorManager.AllocSkillEffect(mEffectNameSJ);
            if (effectObj)
            {
                effectObj.SetActive(true);
                effectObj.transform.localPosition = Vector3.zero;
                effectObj.transform.position = obj.transform.position;
            }

            if (mSoundNameSJ != null)
            {
                // Under the commander rule the hit sound plays with no source object; otherwise it
                // is tied to the projectile.
                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander)
                {
                    LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(mSoundNameSJ);
                }
                else
                {
                    LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(mSoundNameSJ, obj);
                }
            }

            // The hit effect stays for two seconds before it is hidden and the action is marked
            // finished.
            Coroutiner.StartCoroutine(WaitActionEnd(2.0f, effectObj));
        }
        else
        {
            mIsFinish = true;
        }

        // The projectile is hidden on arrival in both branches.
        if (obj)
        {
            obj.SetActive(false);
        }
    }

    public IEnumerator WaitActionEnd(float fWaitTime, GameObject obj)
    {
        yield return new WaitForSeconds(fWaitTime);

        mIsFinish = true;

        if (obj != null)
        {
            obj.SetActive(false);
        }
    }

    public override IEnumerator WaitFinish()
    {
        while (!mIsFinish)
        {
            yield return null;
        }

        yield break;
    }

    public override enActionType GetActionType()
    {
        return enActionType.enActionType_PlayCurve;
    }

    public override string GetActionDes()
    {
        return mEffectName;
    }
}
