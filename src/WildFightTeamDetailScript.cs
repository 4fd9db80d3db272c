/*
 * Shows the summary panel for the player's own fight team: name, cup points, member count, flag,
 * team chat, a red point for pending applications, and a friendship-fight button.
 * OpenFightTeamInfo asks FightTeamSystem for the team details and the room list. When the refresh
 * event arrives, HandleRefreshFightTeamInfoEvent copies mPlayerTeamInfo from the subsystem and
 * SetDisplay draws it. The friendship-fight label switches between cancel text and start text
 * based on LoginManager.mRoomID, which is checked again on start, on leaving a room and on a
 * language change. The red point is always hidden for elders and plain members.
 */
using FenbeNex;
using UnityEngine;

public class WildFightTeamDetailScript : MonoBehaviour
{
	public UITextureInfo mFightTeamFlag;

	public UILabel mLabelFightTeamName;

	public UILabel mLabelFightTeamPoints;

	public UILabel mLabelFightTeamOnLineNum;

	public UIChat mChat;

	public UILabel mLabelFriendShipFight;

	public GameObject mRedPointObj;

	/// <summary>
	/// Copy of the team info taken from FightTeamSystem on each refresh event. SetDisplay reads it
	/// without a null check, so SetDisplay should only run after a refresh.
	/// </summary>
	private GSProto.CMD_TEAM_GET_PLAYER_TEAM_INFO_SC mPlayerTeamInfo;

	private void Start()
	{
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_DETAIL, new EventNotify(this.HandleRefreshFightTeamInfoEvent));
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYREDPOINT, new EventNotify(this.HandleFightTeamApplyRedEvent));
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_ROOM, new EventNotify(this.HandleQuitRoomEvent));
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, new EventNotify(this.OnLanguageConfigChange));
		// A positive room id means the player is in a friendship room, so the button offers to
		// cancel.
		if (LMMonoSignleton<LoginManager>.GetInstance().mRoomID > 0)
		{
			this.mLabelFriendShipFight.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FEEDBACK_CANCEL);
		}
		else
		{
			this.mLabelFriendShipFight.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FRIENDSHIP_FIGHT_BTN_DES);
		}
	}

	protected void OnLanguageConfigChange(int iEventID, object args)
	{
		if (LMMonoSignleton<LoginManager>.GetInstance().mRoomID > 0)
		{
			this.mLabelFriendShipFight.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FEEDBACK_CANCEL);
		}
		else
		{
			this.mLabelFriendShipFight.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FRIENDSHIP_FIGHT_BTN_DES);
		}
	}

	public void OpenFightTeamInfo()
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor != null)
		{
			PlayInfoData playInfoData = actor.GetPlayInfoData();
			if (playInfoData != null)
			{
				this.mLabelFightTeamName.text = playInfoData.mFightTeam;
			}
			FightTeamSystem subSystem = actor.GetSubSystem<FightTeamSystem>();
			if (subSystem != null)
			{
				subSystem.SendFightTeamDetailRequest(string.Empty);
				subSystem.SendFightTeamRoomListRequest();
				// The red point first follows the subsystem's bIsApplyRed flag, then is turned off
				// for elder and member ranks, so it can stay visible only for other ranks.
				this.mRedPointObj.SetActive(subSystem.bIsApplyRed);
				if (playInfoData.mFightMemberRight == GSProto.TeamMemberRight.en_Right_Elder || playInfoData.mFightMemberRight == GSProto.TeamMemberRight.en_Right_Member)
				{
					this.mRedPointObj.SetActive(false);
				}
			}
		}
	}

	private void HandleQuitRoomEvent(int iEventID, object args)
	{
		if (LMMonoSignleton<LoginManager>.GetInstance().mRoomID > 0)
		{
			this.mLabelFriendShipFight.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FEEDBACK_CANCEL);
		}
		else
		{
			this.mLabelFriendShipFight.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FRIENDSHIP_FIGHT_BTN_DES);
		}
	}

	private void HandleFightTeamApplyRedEvent(int iEventID, object args)
	{
		EventArgs_FightTeamApplyRed eventArgs_FightTeamApplyRed = (EventArgs_FightTeamApplyRed)args;
		// Follows the same rule as OpenFightTeamInfo: the event's flag is applied first, then
		// overridden to hidden for elders and members.
		this.mRedPointObj.SetActive(eventArgs_FightTeamApplyRed.data.bIsRed);
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor != null)
		{
			PlayInfoData playInfoData = actor.GetPlayInfoData();
			if (playInfoData != null && (playInfoData.mFightMemberRight == GSProto.TeamMemberRight.en_Right_Elder || playInfoData.mFightMemberRight == GSProto.TeamMemberRight.en_Right_Member))
			{
				this.mRedPointObj.SetActive(false);
			}
		}
	}

	public void SetDisplay()
	{
		this.mLabelFightTeamPoints.text = this.mPlayerTeamInfo.iTeamCupNum.ToString();
		// Shows text such as 12/30, built from iMemberCount and iMemberMaxCount.
		this.mLabelFightTeamOnLineNum.text = this.mPlayerTeamInfo.iMemberCount + "/" + this.mPlayerTeamInfo.iMemberMaxCount;
		TeamFlagItem teamFlagItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(this.mPlayerTeamInfo.iTeamFlagID);
		if (teamFlagItem != null)
		{
			this.mFightTeamFlag.SetDisplay(teamFlagItem.mIcon, false, null);
		}
		this.mChat.Open(string.Empty);
	}

	public void OnFriendShipFightClick()
	{
		// Inside a room this sends a quit-room command with an empty body; otherwise it opens the
		// friendship fight window. In both cases mRoomID is then reset to -1 and the label goes
		// back to the start text.
		if (LMMonoSignleton<LoginManager>.GetInstance().mRoomID > 0)
		{
			GSProto.CSMessage cSMessage = new GSProto.CSMessage();
			cSMessage.iCmd = 10024;
			cSMessage.quitRoom = new GSProto.CMD_QUIT_ROOM_CS();
			PBNetworkWrapper.SendData(cSMessage, false);
		}
		else
		{
			LMMonoSignleton<WildFriendShipFightSgl>.GetInstance().Open();
		}
		LMMonoSignleton<LoginManager>.GetInstance().mRoomID = -1;
		this.mLabelFriendShipFight.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FRIENDSHIP_FIGHT_BTN_DES);
	}

	public void OnFightTeamInfoClick()
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor != null)
		{
			PlayInfoData playInfoData = actor.GetPlayInfoData();
			if (playInfoData != null)
			{
				// Opens the team info window for the player's own team UUID.
				LMMonoSignleton<WildFightTeamInfoSgl>.GetInstance().Open(playInfoData.mFightTeamUUID);
			}
		}
	}

	private void HandleRefreshFightTeamInfoEvent(int iEventID, object args)
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor == null)
		{
			Debug.Log("actor is null");
		}
		FightTeamSystem subSystem = actor.GetSubSystem<FightTeamSystem>();
		if (subSystem == null)
		{
			Debug.Log("fightTeamSys is null");
		}
		// Takes the subsystem's current team info before SetDisplay reads it.
		this.mPlayerTeamInfo = subSystem.mPlayerTeamInfo;
		this.SetDisplay();
	}

	private void OnDestroy()
	{
		// Removes all four subscriptions only if the event manager still exists, then clears the
		// references.
		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_DETAIL, new EventNotify(this.HandleRefreshFightTeamInfoEvent));
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYREDPOINT, new EventNotify(this.HandleFightTeamApplyRedEvent));
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUIT_ROOM, new EventNotify(this.HandleQuitRoomEvent));
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, new EventNotify(this.OnLanguageConfigChange));
		}
		this.mFightTeamFlag = null;
		this.mLabelFightTeamName = null;
		this.mLabelFightTeamPoints = null;
		this.mLabelFightTeamOnLineNum = null;
		this.mPlayerTeamInfo = null;
		this.mChat = null;
		this.mRedPointObj = null;
		this.mLabelFriendShipFight = null;
	}
}
