/*
 * A single selectable flag icon. SetDisPlay stores a flag id and shows its icon, using this
 * object's own UITextureInfo if none is assigned. OnSelectFlagClick broadcasts that id through
 * EVENT_FIGHTTEAMICON_ITEM_SELECT, which the create panel and the icon picker both handle.
 */
using FenbeNex;
using UnityEngine;

public class WildFightTeamIconItemScript : MonoBehaviour
{
	public UITextureInfo mTexturePlayer;

	private int mFlagID;

	public void SetDisPlay(int iFlag)
	{
		if (this.mTexturePlayer == null)
		{
			this.mTexturePlayer = base.GetComponent<UITextureInfo>();
		}
		// The id is stored even when no matching flag item is found.
		this.mFlagID = iFlag;
		TeamFlagItem teamFlagItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(iFlag);
		if (teamFlagItem != null)
		{
			this.mTexturePlayer.SetDisplay(teamFlagItem.mIcon, false, null);
		}
	}

	public void OnSelectFlagClick()
	{
		EventArgs_FightTeamFlagSelectEvent eventArgs_FightTeamFlagSelectEvent;
		eventArgs_FightTeamFlagSelectEvent = new EventArgs_FightTeamFlagSelectEvent();
		eventArgs_FightTeamFlagSelectEvent.iFlagID = this.mFlagID;
		LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_FIGHTTEAMICON_ITEM_SELECT, eventArgs_FightTeamFlagSelectEvent);
	}

	private void OnDestroy()
	{
		this.mTexturePlayer = null;
	}
}
