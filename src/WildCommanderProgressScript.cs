/*
 * Mirrors the commander subsystem's current energy as a row of progress segments. Awake caches the
 * CommanderSystem from the game manager's actor, and each Update redraws only when the energy
 * differs from the value drawn last time.
 */
using UnityEngine;

public class WildCommanderProgressScript : MonoBehaviour
{
	public TweenScale[] mProgress;
	private CommanderSystem mCommanderSys;
	private int iCurEnergy;

	private void Awake()
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor != null)
		{
			mCommanderSys = actor.GetSubSystem<CommanderSystem>();
		}
	}

	private void Update()
	{
		// Skips when the array cannot hold the segment at index curEnergy-1 or nothing changed;
		// Awake must have found an actor, since mCommanderSys is read without a check.
		if (!(mProgress == null) && (int)mProgress.Length > mCommanderSys.curEnergy - 1 && iCurEnergy != mCommanderSys.curEnergy)
		{
			for (int i = 0; i < (int)mProgress.Length; i++)
			{
				if (i < mCommanderSys.curEnergy - 1)
				{
					if (!mProgress[i].gameObject.activeSelf)
					{
						mProgress[i].gameObject.SetActive(true);
					}
				}
				if (i == mCommanderSys.curEnergy - 1)
				{
					if (!mProgress[i].gameObject.activeSelf)
					{
						mProgress[i].gameObject.SetActive(true);
					}
					// Only a rise animates: going from 2 to 3 grows segment 2 in x from 0 to 1
					// over 0.1 s, while a drop just hides segments.
					if (iCurEnergy < mCommanderSys.curEnergy)
					{
						mProgress[i].from = new Vector3(0f, 1f, 1f);
						mProgress[i].to = Vector3.one;
						mProgress[i].duration = 0.1f;
						mProgress[i].ResetToBeginning();
						mProgress[i].PlayForward();
					}
				}
				if (i > mCommanderSys.curEnergy - 1)
				{
					if (mProgress[i].gameObject.activeSelf)
					{
						mProgress[i].gameObject.SetActive(false);
					}
				}
			}
			iCurEnergy = mCommanderSys.curEnergy;
		}
	}

	private void OnDestroy()
	{
		mCommanderSys = null;
		for (int i = 0; i < (int)mProgress.Length; i++)
		{
			mProgress[i] = null;
		}
		mProgress = null;
	}
}
