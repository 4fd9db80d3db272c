/*
 * Drives the panel that creates a fight team or, when the player already has one, edits it.
 * SetDisplay picks the mode from PlayInfoData.mFightTeamUUID, fills the inputs and sets the two
 * selector indices. OnCreatFightTeamClick then checks the inputs and sends either a change or a
 * create request through FightTeamSystem. The left and right click handlers cycle
 * iCurApplyTypeIndex and iCurNeedCupIndex with wraparound, and SetApplyState shows the chosen
 * values. The flag id changes when an icon item raises EVENT_FIGHTTEAMICON_ITEM_SELECT. SetDisplay
 * must run before the cup handlers or SetApplyState, because it is what fills mNeedCups.
 */
using FenbeNex;
using System;
using System.Text;
using UnityEngine;

public class WildFightTeamCreateScript : MonoBehaviour
{
	public UIInput mInputName;

	public UIInput mInputAnnouncement;

	public UITextureInfo mTextureInfoFlag;

	public UILabel mLabelCreateGoldCost;

	public UILabel mLabelApplyType;

	public UILabel mLabelNeedCup;

	public UILabel mLabelTitle;

	public GameObject mCreateBtnObj;

	public GameObject mChangeBtnObj;

	public GameObject mBackObj;

	/// <summary>
	/// Maximum length passed to GameTool.SubInputString, which cuts the team name before it is
	/// checked.
	/// </summary>
	public int iMaxNameCount = 12;

	/// <summary>
	/// Maximum length passed to GameTool.SubInputString, which cuts the announcement before it is
	/// checked.
	/// </summary>
	public int iMaxDeclarationCount = 30;

	/// <summary>
	/// Flag id sent with the create or change request. It starts at 1 and is replaced by the team's
	/// own flag in edit mode, or by a flag-select event.
	/// </summary>
	public int mFightTeamFlagID = 1;

	/// <summary>
	/// The order of this array is the order the apply-type selector cycles through.
	/// iCurApplyTypeIndex indexes into it.
	/// </summary>
	private GSProto.em_team_type[] mApplyType = new GSProto.em_team_type[]
	{
		GSProto.em_team_type.em_team_type_open,
		GSProto.em_team_type.em_team_type_aprove,
		GSProto.em_team_type.em_team_type_close
	};

	/// <summary>
	/// Cup thresholds taken from the '#'-separated KEY_FIGHTTEAM_JOIN_NEEDCUP global value. Each
	/// entry must parse as an int, because edit-mode matching and the requests call int.Parse on
	/// it.
	/// </summary>
	private string[] mNeedCups;

	/// <summary>
	/// Stays within 0..mApplyType.Length-1 through the click handlers. If edit mode finds no
	/// matching team type, it keeps its previous value.
	/// </summary>
	private int iCurApplyTypeIndex;

	/// <summary>
	/// Stays within 0..mNeedCups.Length-1 through the click handlers. If edit mode finds no
	/// matching threshold, it keeps its previous value.
	/// </summary>
	private int iCurNeedCupIndex;

	private void Start()
	{
		// GetInstanceWithoutCreate is used here, so the event manager must already exist when this
		// panel starts.
		LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_FIGHTTEAMICON_ITEM_SELECT, new EventNotify(this.HandleSelectFightTeamFlagEvent));
		this.mInputName.defaultText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE2223);
		this.mInputAnnouncement.defaultText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE10);
	}

	private void OnDestroy()
	{
		// The null check handles the case where the event manager is already gone when this object
		// is destroyed.
		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_FIGHTTEAMICON_ITEM_SELECT, new EventNotify(this.HandleSelectFightTeamFlagEvent));
		}
		this.mInputName = null;
		this.mInputAnnouncement = null;
		this.mTextureInfoFlag = null;
		this.mLabelApplyType = null;
		this.mLabelNeedCup = null;
		this.mLabelTitle = null;
		this.mCreateBtnObj = null;
		this.mChangeBtnObj = null;
		this.mBackObj = null;
	}

	public void SetDisplay()
	{
		if (this.mLabelCreateGoldCost != null)
		{
			this.mLabelCreateGoldCost.text = LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_CREATE_FIGHTTEAM_COST);
		}
		// For example, a value of "0#100#500" gives three thresholds to choose from.
		this.mNeedCups = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_FIGHTTEAM_JOIN_NEEDCUP).Split(new char[]
		{
			'#'
		});
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor != null)
		{
			PlayInfoData playInfoData = actor.GetPlayInfoData();
			// A non-empty team UUID means the player is already in a team, so the panel switches
			// to edit mode.
			if (playInfoData != null && playInfoData.mFightTeamUUID != string.Empty)
			{
				FightTeamSystem subSystem = actor.GetSubSystem<FightTeamSystem>();
				if (subSystem != null && subSystem.mPlayerTeamInfo != null)
				{
					this.mInputName.value = subSystem.mPlayerTeamInfo.strTeamName;
					this.mInputName.UpdateLabel();
					// In edit mode the name input is locked and greyed out, so the existing name
					// is sent unchanged.
					BoxCollider component = this.mInputName.GetComponent<BoxCollider>();
					if (component != null)
					{
						component.enabled = false;
					}
					UISprite component2 = this.mInputName.GetComponent<UISprite>();
					if (component2 != null)
					{
						component2.color = new Color(0.61960787f, 0.61960787f, 0.61960787f);
					}
					this.mInputAnnouncement.value = subSystem.mPlayerTeamInfo.strTeamNotice;
					this.mInputAnnouncement.UpdateLabel();
					this.mFightTeamFlagID = subSystem.mPlayerTeamInfo.iTeamFlagID;
					TeamFlagItem teamFlagItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(subSystem.mPlayerTeamInfo.iTeamFlagID);
					this.mTextureInfoFlag.SetDisplay(teamFlagItem.mIcon, false, null);
					// Maps the stored numeric team type back to a selector index.
					for (int i = 0; i < this.mApplyType.Length; i++)
					{
						if ((int)this.mApplyType[i] == subSystem.mPlayerTeamInfo.iTeamType)
						{
							this.iCurApplyTypeIndex = i;
							break;
						}
					}
					// Does the same for the cup threshold. For example, with mNeedCups
					// {"0","100","500"} and iTeamCupNumMin 100, iCurNeedCupIndex becomes 1.
					for (int j = 0; j < this.mNeedCups.Length; j++)
					{
						if (int.Parse(this.mNeedCups[j]) == subSystem.mPlayerTeamInfo.iTeamCupNumMin)
						{
							this.iCurNeedCupIndex = j;
							break;
						}
					}
				}
				this.mLabelTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE21);
				this.mCreateBtnObj.SetActive(false);
				this.mChangeBtnObj.SetActive(true);
				this.mBackObj.SetActive(true);
			}
			else
			{
				// Create mode re-enables the name input and restores its colour, undoing any
				// edit-mode lock left on this panel instance.
				BoxCollider component3 = this.mInputName.GetComponent<BoxCollider>();
				if (component3 != null)
				{
					component3.enabled = true;
				}
				UISprite component4 = this.mInputName.GetComponent<UISprite>();
				if (component4 != null)
				{
					component4.color = new Color(1f, 1f, 1f);
				}
				this.mLabelTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE5);
				this.mCreateBtnObj.SetActive(true);
				this.mChangeBtnObj.SetActive(false);
				this.mBackObj.SetActive(true);
			}
		}
		// Runs in both modes, and also when no actor is found, so the selector labels always match
		// the current indices.
		this.SetApplyState();
	}

	/// <summary>
	/// Checks run in this order: the name is cut and tested against reserved words, the
	/// announcement is cut and tested, then the name is tested for being empty. Any failure shows a
	/// warning tip and returns with the panel still open.
	/// </summary>
	public void OnCreatFightTeamClick()
	{
		string input = this.mInputName.value;
		input = LMMonoSignleton<GameTool>.GetInstance().SubInputString(input, this.iMaxNameCount);
		if (input != null && LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(input))
		{
			string nameErrorTip = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_NAMEERROR_CREATE);
			LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(nameErrorTip, null, 3f, TipsType.Warn);
			return;
		}
		// Writes the cut name back so the input shows exactly what will be sent.
		this.mInputName.value = input;
		string input2 = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(this.mInputAnnouncement.value));
		input2 = LMMonoSignleton<GameTool>.GetInstance().SubInputString(input2, this.iMaxDeclarationCount);
		if (input2 != null && LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(input2))
		{
			string declarationErrorTip = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_DECLARATIONERROR_CREATE);
			LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(declarationErrorTip, null, 3f, TipsType.Warn);
			return;
		}
		string s = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(this.mInputName.value));
		if (s == null || s.Length == 0)
		{
			string emptyNameTip = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INPUTNAMENONULLTIPS);
			LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(emptyNameTip, null, 3f, TipsType.Warn);
			return;
		}
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor == null)
		{
			Debug.Log("actor is null");
			return;
		}
		FightTeamSystem subSystem = actor.GetSubSystem<FightTeamSystem>();
		if (subSystem == null)
		{
			Debug.Log("fightTeamSys is null");
			return;
		}
		PlayInfoData playInfoData = actor.GetPlayInfoData();
		if (playInfoData == null)
		{
			Debug.Log("playInfoData is null");
			return;
		}
		// Uses the same UUID test as SetDisplay to choose between change and create. Only the
		// create path checks the gold cost read from KEY_FIGHTTEAM_NEEDGOLD.
		if (playInfoData.mFightTeamUUID != string.Empty)
		{
			subSystem.SendChangeFightTeamRequest(s, this.mFightTeamFlagID, input2, playInfoData.mFightTeamUUID, this.mApplyType[this.iCurApplyTypeIndex], int.Parse(this.mNeedCups[this.iCurNeedCupIndex]));
		}
		else
		{
			int num = int.Parse(LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_FIGHTTEAM_NEEDGOLD));
			if (LMMonoSignleton<GameManager>.GetInstance().CheckMoney(enMonetaryUnitType.enMonetaryUnitType_Gold, num))
			{
				subSystem.SendCreateFightTeamRequest(s, this.mFightTeamFlagID, input2, this.mApplyType[this.iCurApplyTypeIndex], int.Parse(this.mNeedCups[this.iCurNeedCupIndex]));
			}
			else
			{
				string noGoldTip = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOGOLD_TIP);
				// When gold is short, a get-more-gold message box opens and no request is sent.
				LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(enMessageGetMoreType.enType_Gold);
			}
		}
		// Reached after a request or the gold box. The early returns above skip this line, so the
		// panel stays open when validation fails.
		this.Hide();
	}

	public void Hide()
	{
		base.gameObject.SetActive(false);
	}

	public void OnApplyTypeLeftClick()
	{
		// Wraps around: from index 0 it moves to the last apply type.
		if (this.iCurApplyTypeIndex > 0)
		{
			this.iCurApplyTypeIndex--;
		}
		else
		{
			this.iCurApplyTypeIndex = this.mApplyType.Length - 1;
		}
		this.SetApplyState();
	}

	public void OnApplyTypeRightClick()
	{
		// Wraps around: after the last apply type it goes back to 0.
		if (this.iCurApplyTypeIndex < this.mApplyType.Length - 1)
		{
			this.iCurApplyTypeIndex++;
		}
		else
		{
			this.iCurApplyTypeIndex = 0;
		}
		this.SetApplyState();
	}

	public void OnNeedCupLeftClick()
	{
		// Wraps around: from index 0 it moves to the last cup threshold.
		if (this.iCurNeedCupIndex > 0)
		{
			this.iCurNeedCupIndex--;
		}
		else
		{
			this.iCurNeedCupIndex = this.mNeedCups.Length - 1;
		}
		this.SetApplyState();
	}

	public void OnNeedCupRightClick()
	{
		// Wraps around: after the last cup threshold it goes back to 0.
		if (this.iCurNeedCupIndex < this.mNeedCups.Length - 1)
		{
			this.iCurNeedCupIndex++;
		}
		else
		{
			this.iCurNeedCupIndex = 0;
		}
		this.SetApplyState();
	}

	private void HandleSelectFightTeamFlagEvent(int iEventID, object args)
	{
		// args is cast without a check, so this event must carry an
		// EventArgs_FightTeamFlagSelectEvent. The icon is updated before the id is stored.
		EventArgs_FightTeamFlagSelectEvent eventArgs_FightTeamFlagSelectEvent = (EventArgs_FightTeamFlagSelectEvent)args;
		TeamFlagItem teamFlagItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(eventArgs_FightTeamFlagSelectEvent.iFlagID);
		this.mTextureInfoFlag.SetDisplay(teamFlagItem.mIcon, false, null);
		this.mFightTeamFlagID = eventArgs_FightTeamFlagSelectEvent.iFlagID;
	}

	private void SetApplyState()
	{
		// The apply-type label uses a different localized text for each enum value. The cup label
		// shows the raw string from mNeedCups.
		if (this.mApplyType[this.iCurApplyTypeIndex] == GSProto.em_team_type.em_team_type_open)
		{
			this.mLabelApplyType.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_APPLYTYPE_OPEN);
		}
		else if (this.mApplyType[this.iCurApplyTypeIndex] == GSProto.em_team_type.em_team_type_aprove)
		{
			this.mLabelApplyType.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_APPLYTYPE_ONLYAPPLY);
		}
		else if (this.mApplyType[this.iCurApplyTypeIndex] == GSProto.em_team_type.em_team_type_close)
		{
			this.mLabelApplyType.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_APPLYTYPE_CLOSE);
		}
		this.mLabelNeedCup.text = this.mNeedCups[this.iCurNeedCupIndex];
	}
}
