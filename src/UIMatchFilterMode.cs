/*
 * Drives the drop-down filter for the match-watching list. The chosen enMode is kept in
 * mCurModeType, shown as localized text, highlighted among the list items, and mapped to an
 * enSuggest for a suggest-player request. Item GameObjects must be named with their enMode's
 * integer value, because both OnItemEvent and ChangeMode parse that name. Start selects enMode_1,
 * and OnModeEvent toggles the list open or closed.
 */
using UnityEngine;
using GSProto;

public class UIMatchFilterMode : MonoBehaviour
{
	//下拉列表大控件
	public GameObject mItems;
	//列表控件子项
	public GameObject[] mItemArray;
	//显示当前模式的标签
	public UILabel mCurMode;
	//箭头控件
	public GameObject mArrow;
	
	/// <summary>
	/// The current filter, shared by GetMode, SetCurMode, ChangeMode and OnItemEvent.
	/// </summary>
	private enMode mCurModeType;

	void OnDestroy()
	{
		for (int i = 0; i < mItemArray.Length; ++i)
		{
			mItemArray[i] = null;
		}
		mItemArray = null;
		mItems = null;
		mCurMode = null;
		mArrow = null;
	}
	
	void Start()
	{
		mCurModeType = enMode.enMode_1;
		SetCurMode(mCurModeType);
	}

	/// <summary>
	/// Plain mapping from mode to suggest type; an unmatched value yields All.
	/// </summary>
	public enSuggest GetMode()
	{
		enSuggest eMode = enSuggest.enSuggest_All;
		switch (mCurModeType)
		{
			case enMode.enMode_1:
				eMode = enSuggest.enSuggest_All;
				break;
			case enMode.enMode_2:
				eMode = enSuggest.enSuggest_Misc;
				break;
			case enMode.enMode_3:
				eMode = enSuggest.enSuggest_Team;
				break;
			case enMode.enMode_4:
				eMode = enSuggest.enSuggest_1V1;
				break;
			case enMode.enMode_5:
				eMode = enSuggest.enSuggest_Custom;
				break;
		}

		return eMode;
	}

	private void SetCurMode(enMode curModeType)
	{
		// The mode 1 text is the default if no case matches.
		string strText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_FILEERMODE_1);

		switch (curModeType)
		{
			case enMode.enMode_1:
				strText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_FILEERMODE_1);
				break;
			case enMode.enMode_2:
				strText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_FILEERMODE_2);
				break;
			case enMode.enMode_3:
				strText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_FILEERMODE_3);
				break;
			case enMode.enMode_4:
				// Mode 4 uses label key 5 and mode 5 uses key 4, exactly as written here.
				strText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_FILEERMODE_5);
				break;
			case enMode.enMode_5:
				strText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_FILEERMODE_4);
				break;
		}

		if (mCurMode != null)
		{
			mCurMode.text = strText;
		}
	}

	private void ChangeMode()
	{
		for (int i = 0; i < mItemArray.Length; ++i)
		{
			if (mItemArray[i] != null)
			{
				// An item is highlighted when its parsed name equals the current mode's integer;
				// each item needs a child named Bkg with a UISprite.
				if ((int)mCurModeType == int.Parse(mItemArray[i].name))
				{
					mItemArray[i].transform.Find("Bkg").GetComponent <UISprite>().spriteName = "anniu_xiala3";
				}
				else
				{
					mItemArray[i].transform.Find("Bkg").GetComponent <UISprite>().spriteName = "anniu_xiala2";
				}
			}
		}
	}

	public void OnItemEvent(GameObject obj)
	{
		if (obj != null)
		{
			// The clicked item's name is parsed as the new mode value.
			mCurModeType = (enMode)int.Parse(obj.name);
			ChangeMode();
			SetCurMode(mCurModeType);
			
			// The list closes once a choice is made.
			mItems.SetActive(false);
			
			Actor localActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if (null == localActor)
			{
				return;
			}
			MatchesSystem matchesSystem = localActor.GetSubSystem<MatchesSystem>();
			if (null == matchesSystem)
			{
				return;
			}

			enSuggest eSuggest = enSuggest.enSuggest_All;

			// A zero value maps to All; the remaining branches repeat GetMode's mapping.
			if ((int) mCurModeType == 0)
			{
				eSuggest = enSuggest.enSuggest_All;
			}
			else if (mCurModeType == enMode.enMode_2)
			{
				eSuggest = enSuggest.enSuggest_Misc;
			}
			else if (mCurModeType == enMode.enMode_3)
			{
				eSuggest = enSuggest.enSuggest_Team;
			}
			else if (mCurModeType == enMode.enMode_4)
			{
				eSuggest = enSuggest.enSuggest_1V1;
			}
			else if (mCurModeType == enMode.enMode_5)
			{
				eSuggest = enSuggest.enSuggest_Custom;
			}

			matchesSystem.SendSuggestPlayerReq(eSuggest);

			// Shows a network tip for 3 seconds after the request is sent.
			LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3.0f);

		}
	}

	public void OnModeEvent()
	{
		if (mItems.activeSelf == true)
		{
			mItems.SetActive(false);
			// Closing sets the arrow's z rotation to 1 degree; opening sets it to 180.
			mArrow.transform.localRotation = Quaternion.Euler(mArrow.transform.localRotation.x,
				mArrow.transform.localRotation.y, 1.0f);
		}
		else
		{
			mItems.SetActive(true);
			mArrow.transform.localRotation = Quaternion.Euler(mArrow.transform.localRotation.x,
				mArrow.transform.localRotation.y, 180.0f);
		}

		// The highlight is refreshed on every toggle.
		ChangeMode();
	}
}
