/*
 * Drives the commander panel: tank slots, a next-tank preview and an energy bar that refills over
 * time. Start subscribes to the global commander events, reads the energy cap and the per-point
 * recovery time, then Open copies state from the actor's CommanderSystem and draws the slots. Each
 * Update advances a recovery timer, writes fractional and whole energy back to CommanderSystem and
 * redraws the bar. The event handlers resync from CommanderSystem or from event arguments, and
 * OnDestroy unsubscribes and drops its references.
 */
using GSProto;
using System.Collections.Generic;
using UnityEngine;

public class WildCommanderScript : LMMonoSignleton<WildCommanderScript>
{
	public WildCommanderItemScript[] mTankItemList;
	public WildCommanderItemScript[] mTankSkillItemList;
	public WildCommanderItemScript mNextTank;
	public UISprite[] mEnergyList;
	public UILabel mmLabelEnergy;
	public int mCurEnergy;
	public List<TankInfoCommander> mTankCommanderList = new List<TankInfoCommander>();
	public TankInfoCommander mNextTankCommander = new TankInfoCommander();
	public List<SkillInfo> mTalentSkillList = new List<SkillInfo>();
	/// <summary>
	/// Seconds needed to recover one energy point; iCDProgress counts up toward it and restarts
	/// after each point.
	/// </summary>
	private float iCD;
	private float iCDProgress;
	/// <summary>
	/// Energy cap as a float; Update stops recovering at it and SetEnergyList hides bar slots at or
	/// past it.
	/// </summary>
	private float mMaxEnergy;
	private CommanderSystem commanderSys;
	private int mPopIndex;

	private void Start()
	{
		// Each pair removes any earlier registration of the handler before adding it again.
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_TANK, new EventNotify(HandleUseCommanderTank));
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_TANK, new EventNotify(HandleUseCommanderTank));
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_SKILL, new EventNotify(HandleUseCommanderSkill));
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_SKILL, new EventNotify(HandleUseCommanderSkill));
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_TANK_FAIL, new EventNotify(HandleUseCommanderTankFail));
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_TANK_FAIL, new EventNotify(HandleUseCommanderTankFail));
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_COMMANDER_DOUBLE_ENERGY, new EventNotify(HandleCommanderDoubleEnrgy));
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_COMMANDER_DOUBLE_ENERGY, new EventNotify(HandleCommanderDoubleEnrgy));
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_COMMANDER_CHOOSE_STATE, new EventNotify(HandleCommanderChooseState));
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_COMMANDER_CHOOSE_STATE, new EventNotify(HandleCommanderChooseState));
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_ADDITIONAL_ENERGY, new EventNotify(HandleAdditionalEnergy));
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_ADDITIONAL_ENERGY, new EventNotify(HandleAdditionalEnergy));
		// Both values are read as strings and parsed, so float.Parse throws if either is not a
		// number; recovery is in milliseconds, so 3000 becomes an iCD of 3 s.
		mMaxEnergy = float.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_COMMANDER_ENERGYMAX));
		iCD = float.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_COMMANDER_ENERGYRECOVERY)) / 1000f;
		// Update needs Open to have found an actor, because it writes to commanderSys without a
		// check.
		Open();
	}
	private void Update()
	{
		// At the cap the timer is frozen at its current value and only the bar is redrawn.
		if ((mCurEnergy >= mMaxEnergy))
		{
			SetEnergyList();
			return;
		}
		else if (iCDProgress < iCD)
		{
			iCDProgress += Time.deltaTime;
			// Publishes fractional energy: 2 points with 1.5 s of a 3 s iCD gives 2.5.
			commanderSys.changeEnergy = mCurEnergy + iCDProgress / iCD;
		}
		else
		{
			// Once the timer reaches iCD, this frame adds one whole point and restarts the timer,
			// dropping any overshoot.
			mCurEnergy = mCurEnergy + 1;
			commanderSys.curEnergy = mCurEnergy;
			iCDProgress = 0f;
		}
		SetEnergyList();
	}
	private void OnDestroy()
	{
		// Checked without creating the manager, so teardown does not build a new instance just to
		// unsubscribe.
		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_TANK, new EventNotify(HandleUseCommanderTank));
			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_SKILL, new EventNotify(HandleUseCommanderSkill));
			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_TANK_FAIL, new EventNotify(HandleUseCommanderTankFail));
			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_COMMANDER_DOUBLE_ENERGY, new EventNotify(HandleCommanderDoubleEnrgy));
			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_COMMANDER_CHOOSE_STATE, new EventNotify(HandleCommanderChooseState));
			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_ADDITIONAL_ENERGY, new EventNotify(HandleAdditionalEnergy));
		}
		for (int i = 0; i < (int)mTankItemList.Length; i++)
		{
			mTankItemList[i] = null;
		}
		mTankItemList = null;
		for (int j = 0; j < (int)mTankSkillItemList.Length; j++)
		{
			mTankSkillItemList[j] = null;
		}
		mTankSkillItemList = null;
		mNextTank = null;
		for (int k = 0; k < (int)mEnergyList.Length; k++)
		{
			mEnergyList[k] = null;
		}
		mEnergyList = null;
		mmLabelEnergy = null;
		mTankCommanderList.Clear();
		mTankCommanderList = null;
		mNextTankCommander = null;
		mTalentSkillList.Clear();
		mTalentSkillList = null;
		// Resets chooseIndex to -1, a negative value of the kind HandleCommanderChooseState
		// ignores.
		commanderSys.chooseIndex = -1;
		commanderSys = null;
	}
	/// <summary>
	/// Draws one sprite per point: slots below mCurEnergy at full scale, the first empty slot
	/// stretched in x by the recovery fraction, later slots scaled to zero, slots at or past the
	/// cap hidden. With cap 5, energy 2 and the timer 40% done, slots 0 and 1 are full, slot 2 is
	/// 0.4 wide, slots 3 and 4 are invisible.
	/// </summary>
	public void SetEnergyList()
	{
		bool d = false;
		for (int crtIndex = 0; crtIndex < mEnergyList.Length; crtIndex++)
		{
			if (crtIndex < mMaxEnergy)
			{
				if (crtIndex < mCurEnergy)
				{
					mEnergyList[crtIndex].transform.localScale = Vector3.one;
				}
				else if (!d)
				{
					d = true;
					float baseBFB = iCDProgress / iCD;
					// iCDProgress can exceed iCD, for a frame before Update turns it into a point
					// or after HandleCommanderDoubleEnrgy shortens iCD.
					if (baseBFB > 1f)
					{
						baseBFB = 1f;
					}
					mEnergyList[crtIndex].transform.localScale = new Vector3(baseBFB, 1f, 1f);
				}
				else
				{
					mEnergyList[crtIndex].transform.localScale = Vector3.zero;
				}
			}
			else if (mEnergyList[crtIndex].gameObject.activeSelf)
			{
				mEnergyList[crtIndex].gameObject.SetActive(false);
			}
		}
		mmLabelEnergy.text = mCurEnergy.ToString();
	}
	public void Open()
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor != null)
		{
			commanderSys = actor.GetSubSystem<CommanderSystem>();
			mTankCommanderList.Clear();
			mTankCommanderList.AddRange(commanderSys.tankCommanderList);
			mNextTankCommander = commanderSys.nextTankCommander;
			mCurEnergy = commanderSys.curEnergy;
			commanderSys.index.Clear();
			SetDisplay();
		}
	}
	public void SetDisplay()
	{
		for (int i = 0; i < mTankCommanderList.Count; i++)
		{
			// Tanks beyond the scene's slot array are not shown.
			if (i < mTankItemList.Length)
			{
				if (mTankItemList != null)
				{
					mTankItemList[i].SetDisPlay(mTankCommanderList[i].iTankID, Type_CommanderItem.Type_Tank, i);
				}
				else
				{
					Debug.Log("mTankItemList == null");
				}
			}
		}
		// The preview passes Type_Null and index -1, while list slots pass their own position.
		mNextTank.SetDisPlay(mNextTankCommander.iTankID, Type_CommanderItem.Type_Null, -1);
		mmLabelEnergy.text = mCurEnergy.ToString();
	}
	private void HandleUseCommanderTank(int iEventID, object args)
	{
		mTankCommanderList.Clear();
		mTankCommanderList.AddRange(commanderSys.tankCommanderList);
		mNextTankCommander = commanderSys.nextTankCommander;
		// Resyncs the whole panel from commanderSys rather than from the event arguments.
		mCurEnergy = commanderSys.curEnergy;
		SetDisplay();
	}
	private void HandleUseCommanderSkill(int iEventID, object args)
	{
		EventArgs_CommanderUseSkill eventArgs_CommanderUseSkill = (EventArgs_CommanderUseSkill)args;
		// Only the local count changes here; commanderSys.curEnergy is overwritten from it at the
		// next recovered point or added energy.
		mCurEnergy = eventArgs_CommanderUseSkill.energy;
	}
	private void HandleUseCommanderTankFail(int iEventID, object args)
	{
		// args must be a boxed int inside mTankItemList's range.
		int index = (int)args;
		mTankItemList[index].UseCommanderFail();
	}
	private void HandleCommanderDoubleEnrgy(int iEventID, object args)
	{
		int num = (int)args;
		// The new recovery time is also in milliseconds, so 1500 makes a point take 1.5 s; the
		// running timer is kept, and SetEnergyList clamps it if it now exceeds iCD.
		iCD = (float)num / 1000f;
		LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD29), null, 5f, TipsType.Warn);
	}
	private void HandleCommanderChooseState(int iEventID, object args)
	{
		int num = (int)args;
		// For a valid choice, every other slot is reset through UseCommanderFail.
		if (num < 0)
		{
			return;
		}
		for (int i = 0; i < (int)mTankItemList.Length; i++)
		{
			if (i != num)
			{
				mTankItemList[i].UseCommanderFail();
			}
		}
	}
	private void HandleAdditionalEnergy(int iEventID, object args)
	{
		EventArgs_AdditionalEnergy eventArgs_AdditionalEnergy = (EventArgs_AdditionalEnergy)args;
		mCurEnergy += eventArgs_AdditionalEnergy.iEnergy;
		// Clamped to the cap: with cap 5, energy 4 and +3, the result is 5.
		if ((float)mCurEnergy > mMaxEnergy)
		{
			mCurEnergy = (int)mMaxEnergy;
		}
		// Both fields get the whole value, so the fractional progress in changeEnergy is dropped
		// until the next Update.
		commanderSys.changeEnergy = mCurEnergy;
		commanderSys.curEnergy = mCurEnergy;
	}
}
