/*
 * Renders one cell of the language grid, showing an entry's description and marking itself
 * selected when its ID equals LocManager's current language.
 */
using FenbeNex;
using UnityEngine;

public class UILanguageSelectItem : LMBaseCellScript
{
	public UISprite mLanguageBg;

	public UILabel mLanguageName;

	public GameObject mSelectObj;

	private void Start()
	{
	}

	public void SetDisPlay(LocalizationItem localizationItem)
	{
		this.mLanguageName.text = localizationItem.mLanguageDes;
		enLocalization language = LMMonoSignleton<LocManager>.GetInstance().GetLanguage();
		// Compares the enum's integer value against mID.
		if ((int)language == localizationItem.mID)
		{
			this.SetSelect(true);
		}
		else
		{
			this.SetSelect(false);
		}
	}

	public void SetSelect(bool bSelected)
	{
		if (bSelected)
		{
			this.mSelectObj.SetActive(true);
		}
		else
		{
			this.mSelectObj.SetActive(false);
		}
	}

	private void OnDestroy()
	{
		this.mLanguageBg = null;
		this.mLanguageName = null;
		this.mSelectObj = null;
	}
}
