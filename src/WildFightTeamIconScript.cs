/*
 * Flag picker panel. SetDisplay gives each configured team flag id to the slot with the same index
 * in mWildFightTeamIconItems, and the panel hides itself whenever a flag-select event fires.
 */
using FenbeNex;
using System.Collections.Generic;
using UnityEngine;

public class WildFightTeamIconScript : MonoBehaviour
{
	public WildFightTeamIconItemScript[] mWildFightTeamIconItems;

	private void Start()
	{
		LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_FIGHTTEAMICON_ITEM_SELECT, new EventNotify(this.HandleSelectFightTeamFlagEvent));
	}

	public void SetDisplay()
	{
		List<TeamFlagItem> teamFlagItemList = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItemList();
		if (teamFlagItemList != null)
		{
			for (int i = 0; i < teamFlagItemList.Count; i++)
			{
				// Flags beyond the number of slots are not shown, and slots beyond the number of
				// flags keep whatever they showed before.
				if (i < this.mWildFightTeamIconItems.Length)
				{
					this.mWildFightTeamIconItems[i].SetDisPlay(teamFlagItemList[i].mID);
				}
			}
		}
	}

	public void OnCloseEvent()
	{
		base.gameObject.SetActive(false);
	}

	private void HandleSelectFightTeamFlagEvent(int iEventID, object args)
	{
		this.OnCloseEvent();
	}

	private void OnDestroy()
	{
		// Unsubscribes only if the event manager still exists, then clears the slot array.
		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_FIGHTTEAMICON_ITEM_SELECT, new EventNotify(this.HandleSelectFightTeamFlagEvent));
		}
		for (int i = 0; i < this.mWildFightTeamIconItems.Length; i++)
		{
			this.mWildFightTeamIconItems[i] = null;
		}
		this.mWildFightTeamIconItems = null;
	}
}
