/*
 * Draws one slot of a rune page in one of four states. RefreshUI stores the state and rune id,
 * then a routine for that state sets which of the texture, backdrop sprite and label are visible.
 * The empty, limited and closed states pick a backdrop sprite by the slot's rune type, read from
 * the factory by slotid, while the filled state shows the rune's art. A click forwards slotid to
 * the owning pages script, and the highlight object is toggled separately.
 */
using UnityEngine;
using FenbeNex;

public class PageRuneUnitScript : MonoBehaviour {

	public UITextureInfo mT;

	public UISprite mD;

	public GameObject mHl;

	public UILabel mLbl;

	public RunePagesScript mRunePagesScript;

	/// <summary>
	/// Must be set before RefreshUI, since every state except Fill looks up slot config by it.
	/// </summary>
	public int slotid;

	public int mRuneId;

	/// <summary>
	/// Stays Close until the first RefreshUI.
	/// </summary>
	public SlotState state = SlotState.Close;




    void OnDestroy()
    {
        mT = null;
        mD = null;
        mHl = null;
        mLbl = null;
        mRunePagesScript = null;
    }


	public void RefreshUI(SlotState stat,int runeId = 0,bool highLight = false)
	{
		state = stat;

		// Stored before the switch because SetFillSlot reads this field, not the argument.
		mRuneId = runeId;

		switch (stat) 
		{
		case SlotState.Empty:
			setEmptySlot ();
			break;
		case SlotState.Fill:
			SetFillSlot();
			break;
		case SlotState.Limiting:
			setLimitingSlot ();
			break;
		case SlotState.Close:
			setCloseSlot ();
			break;
		default:
			Debug.LogError("未知类型");
			break;
		}
	}

	private void setEmptySlot()
	{
		mT.gameObject.SetActive (false);

		mD.gameObject.SetActive (true);

		mLbl.gameObject.SetActive (false);


		// Each state has its own sprite for each of the three rune types; any other type leaves
		// the previous sprite and logs an error.
		switch ((RuneType)LMMonoSignleton<RuneFactory>.GetInstance ().GetRuneSlotItemByID (slotid).mType) 
		{
		case RuneType.RED:
			mD.spriteName = "zb_dihong1";
			break;
		case RuneType.GREEN:
			mD.spriteName = "zb_dilv1";
			break;
		case RuneType.BLUE:
			mD.spriteName = "zb_dilan1";
			break;
		default:
			Debug.LogError("未知类型");
			break;
		}
	}

	/// <summary>
	/// Needs a positive mRuneId; with 0 the texture is made visible but gets no new art, and an
	/// error is logged.
	/// </summary>
	private void SetFillSlot()
	{
		mT.gameObject.SetActive (true);

		mD.gameObject.SetActive (false);

		mLbl.gameObject.SetActive (false);



		if (mRuneId > 0) 
		{
			mT.SetDisplay(LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(mRuneId).mArtID);
		}
		else
		{
			Debug.LogError("错误的runeId");
		}
	}

	private void setLimitingSlot()
	{
		FenbeNex.RuneSlotItem item = LMMonoSignleton<RuneFactory>.GetInstance ().GetRuneSlotItemByID (slotid);

		mT.gameObject.SetActive (false);

		mD.gameObject.SetActive (true);

		mLbl.gameObject.SetActive (true);

		// Only this state shows the label, filled from a localized template with the slot's level
		// limit; a limit of 10 puts 10 into the template's placeholder.
		mLbl.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText (enLanguage.KEY_RUNEUNIT_LIMITDES), item.mLimitLevel);


		switch ((RuneType)item.mType) 
		{
		case RuneType.RED:
			mD.spriteName = "zb_dihong2";
			break;
		case RuneType.GREEN:
			mD.spriteName = "zb_dilv2";
			break;
		case RuneType.BLUE:
			mD.spriteName = "zb_dilan2";
			break;
		default:
			Debug.LogError("未知类型");
			break;
		}
	}

	private void setCloseSlot()
	{
		mT.gameObject.SetActive (false);

		mD.gameObject.SetActive (true);

		mLbl.gameObject.SetActive (false);


		switch ((RuneType)LMMonoSignleton<RuneFactory>.GetInstance ().GetRuneSlotItemByID (slotid).mType) 
		{
		case RuneType.RED:
			mD.spriteName = "zb_dihong3";
			break;
		case RuneType.GREEN:
			mD.spriteName = "zb_dilv3";
			break;
		case RuneType.BLUE:
			mD.spriteName = "zb_dilan3";
			break;
		default:
			Debug.LogError("未知类型");
			break;
		}
	}

	/// <summary>
	/// Bound as the slot's button handler; the pages script decides what a slot click does.
	/// </summary>
	public void OnBtnClick()
	{
		mRunePagesScript.OnSlotClick (slotid);
	}

	public void SetHighLight(bool b)
	{
		mHl.gameObject.SetActive (b);
	}
}
