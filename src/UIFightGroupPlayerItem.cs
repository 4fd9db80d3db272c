/*
 * Draws one slot of a fight group. The slot either shows a member, with name, head, state, a
 * commander marker and an exit button, or shows an empty slot. The exit button appears only where
 * the viewing player may remove someone: a commander sees it on every other member, and any other
 * player sees it only on their own row. Clicking exit opens a confirm box, and a YES answer sends
 * either a leave request for yourself or a force-leave request for another member. These requests
 * use the member and the group and team UUIDs saved by SetDisPlay.
 */
using GSProto;
using UnityEngine;

public class UIFightGroupPlayerItem : MonoBehaviour
{
	public GameObject mCommondObj;

	public UIHeadPortrait mHead;

	public UILabel mLabelState;

	public GameObject mExitObj;

	public UILabel mLabelName;

	public GameObject mJoinObj;

	public GameObject mNoJoinObj;

	private TeamGroupMember mData;

	private string mStrGroupUUID = string.Empty;

	private string mStrTeamUUID = string.Empty;

	public void SetDisPlay(TeamGroupMember data, bool isInChampionship, string strCommondUUID, string strGroupUUID, string strTeamUUID, bool isNoTeam = false, bool isGroup = true)
	{
		// This branch returns before the actor lookup and leaves the join objects and the stored
		// data unchanged.
		if (isNoTeam)
		{
			if (mCommondObj != null)
			{
				mCommondObj.SetActive(false);
			}
			if (mLabelState != null)
			{
				mLabelState.gameObject.SetActive(false);
			}
			if (mExitObj != null)
			{
				mExitObj.SetActive(false);
			}
			if (mLabelName != null)
			{
				mLabelName.gameObject.SetActive(false);
			}
			return;
		}
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor == null)
		{
			Debug.Log("acotor is null");
			return;
		}
		PlayInfoData playInfoData = actor.GetPlayInfoData();
		if (playInfoData == null)
		{
			Debug.Log("playInfoData is null");
			return;
		}
		// There are three cases: a member is present, an empty slot is seen by the commander
		// (mNoJoinObj), or an empty slot is seen by anyone else (mJoinObj, with everything else
		// hidden).
		if (data != null)
		{
			mData = data;
			mStrGroupUUID = strGroupUUID;
			mStrTeamUUID = strTeamUUID;
			mLabelName.text = data.strName;
			mLabelName.gameObject.SetActive(true);
			// The exit button is hidden first and then turned back on for each role. If A is the
			// commander and views member B's row, it shows; on A's own row it stays hidden. If B
			// is the viewer and is not the commander, it shows on B's row and stays hidden on A's.
			if (mExitObj != null)
			{
				mExitObj.SetActive(false);
			}
			if (playInfoData.mUUID == strCommondUUID)
			{
				if (data.strUUID != strCommondUUID && mExitObj != null)
				{
					mExitObj.SetActive(true);
				}
			}
			else if (data.strUUID == playInfoData.mUUID && mExitObj != null)
			{
				mExitObj.SetActive(true);
			}
			if (data.strUUID == strCommondUUID)
			{
				if (mCommondObj != null)
				{
					mCommondObj.SetActive(true);
				}
			}
			else if ((bool)mCommondObj)
			{
				mCommondObj.SetActive(false);
			}
			string headPortraitIcon = LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(data.iHeadID);
			mHead.SetDisplay(headPortraitIcon);
			// isGroup sets whether the label is visible at all. After that, an iState of 3 shows
			// offline in white, 1 hides the label, and 2 shows in fight with a light red tint. Any
			// other value keeps the previous text.
			mLabelState.gameObject.SetActive(isGroup);
			if (data.iState == 3)
			{
				mLabelState.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSSTATE_OFFLINE);
				mLabelState.color = new Color(1f, 1f, 1f);
			}
			else if (data.iState == 1)
			{
				mLabelState.gameObject.SetActive(false);
			}
			else if (data.iState == 2)
			{
				mLabelState.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSSTATE_INFIGHT);
				mLabelState.color = new Color(1f, 0.64705884f, 0.64705884f);
			}
			if (mJoinObj != null)
			{
				mJoinObj.SetActive(true);
			}
			if (mNoJoinObj != null)
			{
				mNoJoinObj.SetActive(false);
			}
		}
		else if (playInfoData.mUUID == strCommondUUID)
		{
			if (mJoinObj != null)
			{
				mJoinObj.SetActive(false);
			}
			if (mNoJoinObj != null)
			{
				mNoJoinObj.SetActive(true);
			}
		}
		else
		{
			if (mJoinObj != null)
			{
				mJoinObj.SetActive(true);
			}
			if (mNoJoinObj != null)
			{
				mNoJoinObj.SetActive(false);
			}
			if (mCommondObj != null)
			{
				mCommondObj.SetActive(false);
			}
			if (mLabelState != null)
			{
				mLabelState.gameObject.SetActive(false);
			}
			if (mExitObj != null)
			{
				mExitObj.SetActive(false);
			}
			if (mLabelName != null)
			{
				mLabelName.gameObject.SetActive(false);
			}
		}
		// This runs last, so in a championship it overrides every earlier choice for the exit and
		// join objects.
		if (isInChampionship)
		{
			if (mExitObj != null)
			{
				mExitObj.SetActive(false);
			}
			if (mJoinObj != null)
			{
				mJoinObj.SetActive(false);
			}
			if (mNoJoinObj != null)
			{
				mNoJoinObj.SetActive(false);
			}
		}
	}

	public void OnExitClick()
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor == null)
		{
			Debug.Log("actor is null");
			return;
		}
		FightTeamSystem subSystem = actor.GetSubSystem<FightTeamSystem>();
		if (subSystem == null)
		{
			Debug.Log("fightTeamSystem is null");
			return;
		}
		PlayInfoData playInfoData = actor.GetPlayInfoData();
		if (playInfoData == null)
		{
			Debug.Log("playInfoData is null");
			return;
		}
		MessageBoxData messageBoxData = new MessageBoxData();
		messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK;
		messageBoxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);
		messageBoxData.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONFIRM);
		// mData is set only when SetDisPlay received a member, so this click expects a filled
		// slot.
		if (playInfoData.mUUID == mData.strUUID)
		{
			messageBoxData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_GROUPEXIT_MESSAGE2);
		}
		else
		{
			messageBoxData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_GROUPEXIT_MESSAGE1);
		}
		LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(messageBoxData, HandleMessageTipClick, enMessageGetMoreType.enType_Diamond);
	}

	private void HandleMessageTipClick(enClickType type)
	{
		// The message box is popped for every click type before the answer is checked.
		UIMessageBoxSgl.PopHidden();
		if (type == enClickType.enType_YES)
		{
			Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if (actor == null)
			{
				Debug.Log("actor is null");
				return;
			}
			FightTeamSystem subSystem = actor.GetSubSystem<FightTeamSystem>();
			if (subSystem == null)
			{
				Debug.Log("fightTeamSystem is null");
				return;
			}
			PlayInfoData playInfoData = actor.GetPlayInfoData();
			// The actor, the system and the player data are looked up again because the box may
			// stay open for some time before the answer.
			if (playInfoData == null)
			{
				Debug.Log("playInfoData is null");
			}
			else if (playInfoData.mUUID == mData.strUUID)
			{
				// Leaving yourself needs only the group and team UUIDs, while a force leave also
				// passes the target member's UUID.
				subSystem.SendLeaveFightTeamRequest(mStrGroupUUID, mStrTeamUUID);
			}
			else
			{
				subSystem.SendForceLeaveFightTeamRequest(mStrGroupUUID, mData.strUUID, mStrTeamUUID);
			}
		}
	}

	public void OnInvitationClick()
	{
	}

	/// <summary>
	/// Only references are cleared here, and no base OnDestroy is called.
	/// </summary>
	private void OnDestroy()
	{
		mCommondObj = null;
		mHead = null;
		mLabelState = null;
		mExitObj = null;
		mLabelName = null;
		mJoinObj = null;
		mNoJoinObj = null;
		mData = null;
	}
}
