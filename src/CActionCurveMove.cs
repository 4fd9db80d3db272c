/*
 * Moves the caster's rotating body along a curve from its own position to data.mEndPos, with an
 * optional effect carried along, then plays a hit effect and sound and restores the body. DoAction
 * starts CreateCurve. CreateCurve detaches the body, hides the tank's mNeedHidden parts, derives a
 * curve speed from the skill config and hands the objects to SkillCurveEffect.DoAction. The time
 * that call returns schedules WaitActionStep, which shows the hit, re-parents the body and shows
 * the hidden parts. WaitActionEnd later sets mIsFinish, the flag WaitFinish polls.
 */
using UnityEngine;
using System.Collections;
using FenbeNex;

/*
 * 曲线动作类
 * (直线移动)（现已兼容直线移动，添加高度参数）
 */
public class CActionCurveMove : CAction
{
    //特效名
    public string mEffectName;
    /// <summary>
    /// Name of the effect allocated at the end of the move. If it is null or empty, or no moving
    /// effect was allocated, WaitActionStep skips the hit effect and sound and sets mIsFinish at
    /// once.
    /// </summary>
    public string mEffectNameSJ;

    public string mSoundName;
    //击中声音名
    public string mSoundNameSJ;

    //抛物线高度
    public string mHeight;

    public CActionCurveMove()
    {
    }

    public CActionCurveMove(string strEffectName, string strEffectNameSJ, string strSoundNameSJ, string strSoundName, string strHeight)
    {
        mEffectName = strEffectName;

        mEffectNameSJ = strEffectNameSJ;
        mSoundNameSJ = strSoundNameSJ;
        mSoundName = strSoundName;
        mHeight = strHeight;
    }

    public override bool DoAction(CActionData data)
    {
        // The action is marked finished here only when there is no main object; otherwise setting
        // mIsFinish is left to the coroutine chain.
        mIsFinish = data.mMainObj == null;

        GameObject mainObj = data.mMainObj;

        if (mainObj != null)
        {
            GameObject hangRootObj = mainObj;
            SkillCurveEffect skillCurveEffect = mainObj.GetComponent<SkillCurveEffect>();
            Coroutiner.StartCoroutine(CreateCurve(0.0f, hangRootObj, data, skillCurveEffect));
        }

        // DoAction returns false right away; completion is reported only through mIsFinish, which
        // WaitFinish polls.
        return false;
    }

    public IEnumerator CreateCurve(float fWaitTime, GameObject hangRootObj, CActionData data, SkillCurveEffect skillCurveEffect)
    {
        yield return new WaitForSeconds(fWaitTime);

        TankActor tankActor = hangRootObj.GetComponent<TankActor>();

        if(tankActor != null)
        {
            if(tankActor.mLocalPlayer)
            {
                CameraShake.StopShake();
            }

            // Detaching the body lets the curve move it in world space without carrying the tank
            // with it. WaitActionStep later re-parents it and zeroes its local position.
            tankActor.mRotationBody.transform.parent = null;

            for (int index = 0; index < tankActor.mNeedHidden.Length; index++)
            {
                tankActor.mNeedHidden[index].SetActive(false);
            }
        }

        GameObject effectObj = TankActorManager.AllocSkillEffect(mEffectName);

        if (effectObj)
        {
            effectObj.transform.position = hangRootObj.transform.position;
            effectObj.SetActive(true);
        }

        Vector3 startPos = data.mMainObj.transform.position;

        TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(data.mTankID);
        float x = 0.0f;
        float y = 0.0f;
        // mGunPoint holds two '#'-separated numbers, and only the second is applied, as a height
        // offset: "0.5#1.2" lifts startPos by 1.2.
        float.TryParse(tankItem.mGunPoint.Split('#')[0], out x);
        float.TryParse(tankItem.mGunPoint.Split('#')[1], out y);
        startPos.y += y;

        float fNormalSpeed = 0;
        SkillItem skillItemCfg = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(data.mSKillID);
        if (skillItemCfg != null)
        {
            string tmpStr = skillItemCfg.mSkillDrive;
            if (tmpStr != null && tmpStr.Length > 0)
            {
                string[] tmpStrs = tmpStr.Split('#');
                if (tmpStrs.Length > 1)
                {
                    // Field 1 is read first for any drive type. The second label then replaces it
                    // with field 3, so that label's config needs at least four fields.
                    fNormalSpeed = float.Parse(tmpStrs[1]);

                    switch (tmpStrs[0])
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

        Vector3 direction = startPos - data.mEndPos;
        float distance = direction.magnitude;
        // The base speed is scaled by the ratio of the gun-height distance to the distance from
        // the root object. For example, 12 and 10 with a base of 14 give 16.8.
        float newSpeed = distance * fNormalSpeed / (hangRootObj.transform.position - data.mEndPos).magnitude;
        float fHeight = 5.0f;
        if (mHeight != null && mHeight != "")
        {
            float tmp = float.Parse(mHeight);
            fHeight = tmp;
        }

        GameObject[] effects;
        if (effectObj)
        {
            // direction points from the target back to the start, so negating it turns the
            // effect's x axis toward the target.
            effectObj.transform.right = -direction.normalized;
            effects = new GameObject[2];
            effects[0] = effectObj;
            effects[1] = tankActor.mRotationBody.gameObject;
        }
        else
        {
            effects = new GameObject[] { tankActor.mRotationBody.gameObject };
        }
        // The returned value is the flight time, and it sets when the landing step runs.
        float fWaitTime2 = skillCurveEffect.DoAction(newSpeed, hangRootObj.transform.position, data.mEndPos, effects, false, (int)fHeight, false);

        Coroutiner.StartCoroutine(WaitActionStep(fWaitTime2, effectObj, tankActor));
    }

    public IEnumerator WaitActionStep(float fWaitTime, GameObject obj, TankActor tankActor)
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
                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander)
                {
                    LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(mSoundNameSJ);
                }
                else
                {
                    LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(mSoundNameSJ, obj);
                }
            }

            CameraShake.StartShake(0.2f, 0.5f);

            // The hit effect stays for two seconds; WaitActionEnd then hides it and marks the
            // action finished.
            Coroutiner.StartCoroutine(WaitActionEnd(2.0f, effectObj));
        }
        else
        {
            mIsFinish = true;
        }

        if (tankActor != null)
        {
            for (int index = 0; index < tankActor.mNeedHidden.Length; index++)
            {
                tankActor.mNeedHidden[index].SetActive(true);
            }

            // Re-parenting and zeroing the local position puts the body back on the tank after the
            // flight.
            tankActor.mRotationBody.transform.parent = tankActor.transform;
            tankActor.mRotationBody.transform.localPosition = Vector3.zero;
        }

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
