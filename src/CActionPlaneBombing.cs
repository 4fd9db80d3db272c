/*
 * Plays a plane flying along the target's x line while a bomb drops from above onto data.mEndPos,
 * followed by a blast effect and sound there. DoAction derives a fall time from the skill's drive
 * speed and the distance from the gun point to the target. It then sets up tweens for the plane's
 * pass and the bomb's drop, and starts WaitActionStep for that time. WaitActionStep hides the bomb
 * and places the blast. WaitActionEnd hides the blast and the plane two seconds later and sets
 * mIsFinish, which WaitFinish polls.
 */
using UnityEngine;
using System.Collections;
using FenbeNex;

/*
 * (飞机轰炸)
 */
public class CActionPlaneBombing : CAction
{
    //特效名
    public string mEffectName;
    //特效名
    public string mEffectNameJS;

    public string mSoundName;
    public string mSoundName2;
    public string mSoundName3;

    public CActionPlaneBombing()
    {
    }

    public CActionPlaneBombing(string strEffectName, string strEffectName2, string strEffectNameJS, string strSoundName, string strSoundName2, string strSoundName3)
    {
        mEffectName = strEffectName;
        mEffectNameJS = strEffectNameJS;

        mSoundName = strSoundName;
        mSoundName2 = strSoundName2;
        mSoundName3 = strSoundName3;
    }

    public override bool DoAction(CActionData data)
    {
        // The action finishes immediately only without a main object; otherwise the coroutines set
        // mIsFinish.
        mIsFinish = data.mMainObj == null;

        GameObject mainObj = data.mMainObj;

        if (mainObj != null)
        {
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
                        // TryParse gives every drive type a speed from field 1. The second label
                        // then takes field 3 instead.
                        float.TryParse(tmpStrs[1], out fNormalSpeed);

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
                        }
                    }
                }
            }

            Vector3 startPos = mainObj.transform.position;

            TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(data.mTankID);
            float x = 0.0f;
            float y = 0.0f;
            float.TryParse(tankItem.mGunPoint.Split('#')[0], out x);
            float.TryParse(tankItem.mGunPoint.Split('#')[1], out y);
            // Only the second '#' field of mGunPoint is applied, as a height: "0.5#1.2" raises the
            // start by 1.2.
            startPos.y += y;

            Vector3 endPos = data.mEndPos;
            Vector3 direction = endPos - startPos;
            // waitTime is both the bomb's fall time and the delay before the blast. A distance of
            // 20 at speed 10 gives 2 seconds.
            float waitTime = direction.magnitude / fNormalSpeed;

            GameObject effectObj = TankActorManager.AllocSkillEffect(mEffectName);

            if (effectObj != null)
            {
                // The plane starts unrotated. Only a pass from TransformUp to TransformDown turns
                // it 180 degrees about y.
                effectObj.transform.localEulerAngles = new Vector3(0, 0, 0);

                effectObj.SetActive(true);
                TweenPosition tweenPosition = effectObj.GetComponent<TweenPosition>();
                if (tweenPosition != null)
                {
                    CustomCharacterController cusCharCtrl = data.mMainObj.GetComponent<CustomCharacterController>();
                    if (cusCharCtrl != null)
                    {
                        float fFromZ = 0.0f;
                        float fTo = 0.0f;
                        TankActor tankActor = data.mMainObj.GetComponent<TankActor>();
                        TankActor localTank = TankActorManager.GetLocalPlayer();
                        if (tankActor != null && localTank != null)
                        {
                            // The pass direction depends on the side and on camera mirroring. With
                            // a mirrored camera a friend flies Up to Down; without mirroring an
                            // enemy does. The other two cases fly Down to Up. If either tank is
                            // missing, both z values stay 0.
                            bool isFriend = localTank.IsFriend(tankActor, tankActor.GetRoomSide());
                            if (localTank.CameraMirror)
                            {
                                if (isFriend)
                                {
                                    fFromZ = cusCharCtrl.TransformUp.position.z;
                                    fTo = cusCharCtrl.TransformDown.position.z;

                                    effectObj.transform.localEulerAngles = new Vector3(0, 180, 0);
                                }
                                else
                                {
                                    fFromZ = cusCharCtrl.TransformDown.position.z;
                                    fTo = cusCharCtrl.TransformUp.position.z;
                                }
                            }
                            else
                            {
                                if (isFriend)
                                {
                                    fFromZ = cusCharCtrl.TransformDown.position.z;
                                    fTo = cusCharCtrl.TransformUp.position.z;
                                }
                                else
                                {
                                    fFromZ = cusCharCtrl.TransformUp.position.z;
                                    fTo = cusCharCtrl.TransformDown.position.z;

                                    effectObj.transform.localEulerAngles = new Vector3(0, 180, 0);
                                }
                            }
                            
                        }
                        
                        // The plane's speed is chosen so it crosses the target's z just as the
                        // bomb lands. From z -10 with target z 10 and a waitTime of 2, speed is
                        // 10, so a pass ending at z 30 lasts 4 seconds.
                        float speed = Mathf.Abs(endPos.z - fFromZ) / waitTime;
                        tweenPosition.duration = Mathf.Abs(fTo - fFromZ)/ speed;

                        // The plane keeps the target's x and a y of 0, and moves only along z.
                        tweenPosition.from = new Vector3(data.mEndPos.x, 0, fFromZ);
                        tweenPosition.to = new Vector3(data.mEndPos.x, 0, fTo);
                    }

                    // ResetToBeginning before PlayForward restarts the tween from its start even
                    // on a reused effect.
                    tweenPosition.ResetToBeginning();
                    tweenPosition.PlayForward();
                }

                

                if (mSoundName != null)
                {
                    LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(mSoundName);
                }

                // The bomb is the child named Bomb under the plane effect, so its tweens run in
                // the plane's local space.
                GameObject effectBombObj = effectObj.transform.Find("Bomb").gameObject;
                if(effectBombObj != null)
                {
                    effectBombObj.SetActive(true);
                    // AddMissingComponent reuses a tween already on the bomb instead of adding
                    // another each run.
                    TweenPosition tweenPosition1 = NGUITools.AddMissingComponent<TweenPosition>(effectBombObj);
                    if (tweenPosition1 != null)
                    {
                        tweenPosition1.duration = waitTime;
                        // The drop height grows with the fall time: a waitTime of 2 starts the
                        // bomb 40 units above the plane's origin, and it reaches 0 after 2
                        // seconds.
                        tweenPosition1.from = new Vector3(0.0f, 10.0f + 15.0f * waitTime, 0.0f);
                        tweenPosition1.to = new Vector3(0.0f, 0.0f, 0.0f);
                        tweenPosition1.ResetToBeginning();
                        tweenPosition1.PlayForward();
                    }
                    TweenScale tweenScale = NGUITools.AddMissingComponent<TweenScale>(effectBombObj);
                    if (tweenScale != null)
                    {
                        tweenScale.duration = waitTime;
                        tweenScale.from = new Vector3(1.0f, 1.0f, 1.0f);
                        tweenScale.to = new Vector3(1.0f, 1.0f, 1.0f);
                        tweenScale.ResetToBeginning();
                        tweenScale.PlayForward();
                        effectBombObj.transform.localScale = new Vector3(0, 0, 0);
                    }
                }
                

                // The landing step is timed to the same waitTime as the drop tween.
                Coroutiner.StartCoroutine(WaitActionStep(waitTime, effectObj, endPos));
            }
        }

        return false;
    }

    public IEnumerator WaitActionStep(float fWaitTime, GameObject obj, Vector3 vEndPos)
    {
        yield return new WaitForSeconds(fWaitTime);

        GameObject effectBombObj = obj.transform.Find("Bomb").gameObject;
        if (effectBombObj != null)
        {
            // Zero scale hides the bomb on impact without deactivating it, while the plane object
            // stays active.
            effectBombObj.transform.localScale = new Vector3(0, 0, 0);
        }

        if (mEffectNameJS != null && mEffectNameJS.Length > 0)
        {
            GameObject effectObj = TankActorManager.AllocSkillEffect(mEffectNameJS);
            if (effectObj != null)
            {
                effectObj.SetActive(true);
                effectObj.transform.localPosition = Vector3.zero;
                effectObj.transform.position = vEndPos;
            }

            if (mSoundName3 != null)
            {
                // Under the commander rule the sound plays with no source object; otherwise it is
                // tied to the blast effect.
                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander)
                {
                    LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(mSoundName3);
                }
                else
                {
                    LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(mSoundName3, effectObj);
                }
            }

            // Both branches hide the plane after two seconds and set mIsFinish; only this one also
            // has a blast effect to hide.
            Coroutiner.StartCoroutine(WaitActionEnd(2.0f, effectObj, obj));
        }
        else
        {
            Coroutiner.StartCoroutine(WaitActionEnd(2.0f, null, obj));
        }


    }

    public IEnumerator WaitActionEnd(float fWaitTime, GameObject obj, GameObject planeobj)
    {
        yield return new WaitForSeconds(fWaitTime);

        mIsFinish = true;

        if (obj != null)
        {
            obj.SetActive(false);
        }

        if (planeobj)
        {
            planeobj.SetActive(false);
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
        return enActionType.enActionType_PlaneBombing;
    }

    public override string GetActionDes()
    {
        return mEffectName;
    }
}
