/*
 * Shows an optional charge effect at a hang point on the caster, then the main effect at the same
 * point for the time given by its EffectTimeScript. DoAction places the charge effect and starts
 * WaitActionEnd after mStoringForceTime milliseconds, or at once when there is no charge effect.
 * WaitActionEnd hides the charge effect, places the main effect and starts WaitActionEnd1.
 * WaitActionEnd1 hides the main effect and sets mIsFinish, which WaitFinish polls.
 */
using UnityEngine;
using System.Collections;
using FenbeNex;

/*特效动作类*/
public class CActionPlayEffect : CAction
{
	//蓄力特效名
	public string mStoringForceEffectName;
	//蓄力声音名
	public string mStoringForceSoundName;
	//蓄力时间
	public string mStoringForceTime;

	//特效名
	public string mEffectName;

	//特效位置
	public string mEffectPos;

    	public CActionPlayEffect()
	{
	}

	public CActionPlayEffect(string strPos,  string strEffectName)
	{
		mEffectName = strEffectName;

		mEffectPos = strPos;
	}

	public override bool DoAction(CActionData data)
	{
		// mIsFinish is cleared first; a null main object sets it again below, and otherwise the
		// coroutines set it.
		mIsFinish = false;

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

				// An mLanchObj of 0 parents the effect to the hang point so it follows it. Any
				// other value copies the hang point's position once.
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

				// An effect that ends up exactly at the world origin is not shown, and the main
				// phase starts with no delay.
				if (effectObj.transform.position != Vector3.zero)
				{
					effectObj.SetActive(true);

					// mStoringForceTime is in milliseconds, so "1500" holds the charge effect for
					// 1.5 seconds.
					Coroutiner.StartCoroutine(WaitActionEnd(int.Parse(mStoringForceTime) / 1000f, effectObj, data));
				}
				else
				{
					Coroutiner.StartCoroutine(WaitActionEnd(0.0f, null, data));
				}
			}
			else
			{
				Coroutiner.StartCoroutine(WaitActionEnd(0.0f, null, data));
			}
		}
		else
		{
			mIsFinish = true;
		}

		return false;
	}

	public IEnumerator WaitActionEnd1(float fWaitTime, GameObject obj)
	{
		yield return new WaitForSeconds(fWaitTime);

		mIsFinish = true;

		if (obj != null)
		{
			obj.SetActive(false);
		}
	}

    public IEnumerator WaitActionEnd(float fWaitTime, GameObject obj, CActionData data)
    {
        yield return new WaitForSeconds(fWaitTime);

        if (obj != null)
        {
            obj.SetActive(false);
        }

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

            // The hang point is looked up again after the charge. If it is gone, the action ends
            // without the main effect.
            if (hangRootObj == null)
            {
                mIsFinish = true;
                yield break;
            }

            GameObject effectObj = TankActorManager.AllocSkillEffect(mEffectName);

            int lanchTypObje = 0;
            TankItem tankItemCfg = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(data.mTankID);
            if (tankItemCfg != null)
            {
                lanchTypObje = tankItemCfg.mLanchObj;
            }

            // The main effect is placed by the same mLanchObj rule as the charge effect.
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

            // The origin rule also applies to the main effect: at the origin it is hidden and the
            // action finishes at once.
            if (effectObj.transform.position != Vector3.zero)
            {
                effectObj.SetActive(true);
                EffectTimeScript effectTimeScript = effectObj.GetComponent<EffectTimeScript>();
                // The main effect's lifetime comes from EffectTimeScript.mEffectTime. Without that
                // component, the effect is hidden and the action ends immediately.
                if (effectTimeScript != null)
                {
                    Coroutiner.StartCoroutine(WaitActionEnd1(effectTimeScript.mEffectTime, effectObj));
                }
                else
                {
                    mIsFinish = true;
                    if(effectObj != null)
                    {
                        effectObj.SetActive(false);
                    }

                    
                }
            }
            else
            {
                mIsFinish = true;

                if (effectObj != null)
                {
                    effectObj.SetActive(false);
                }
            }
        }
        else
        {
            mIsFinish = true;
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
		return enActionType.enActionType_PlayEffect;
	}

	public override string GetActionDes()
	{
		return mEffectName;
	}
}
