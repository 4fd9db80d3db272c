/*
 * Fills and runs the chest preview panel that WildShopPreviewBoxSgl opens. Open looks up the shop
 * entry and lays out its contents from the chest detail string in one of two award layouts. It
 * also shows the chest and price, and marks the price red when the player lacks funds. OnBuyClick
 * repeats the funds check, sends the buy request through ShopSystem and closes the panel via
 * WildShopPreviewBoxSgl.Hidden.
 */
using GSProto;
using FenbeNex;
using System;
using UnityEngine;

public class WildShopPreviewBoxScript : MonoBehaviour
{
	public UILabel mLabelGoldNum;

	public UITextureInfo mTextureChest;

	public UILabel mLabelChestName;

	/// <summary>
	/// Count labels for the single-group layout: the gold amount, then four card counts.
	/// </summary>
	public UILabel[] mLabelCardNums;

	/// <summary>
	/// Hero count labels for the two-group layout; Open fills index 0 directly and SetLable fills
	/// the rest.
	/// </summary>
	public UILabel[] mLabelCardNum2s;

	/// <summary>
	/// Skill count labels for the two-group layout, all filled through SetLable.
	/// </summary>
	public UILabel[] mLabelCardNum3s;

	public UILabel mLabelCost;

	public UISprite mSpriteCostIcon;

	public Animator mAnimator;

	public UIGrid GridRoot;

	public UIGrid HeroRoot2;

	public UIGrid SkillRoot3;

	public GameObject mAward1;

	public GameObject mAward2;

	/// <summary>
	/// Index 0 is the hero hint, hidden together with the hero grid; index 1 is moved when no hero
	/// count is positive.
	/// </summary>
	public UILabel[] mHintLabel;

	private int mCost;

	private int mID;

	private enMonetaryUnitType mUnit = enMonetaryUnitType.enMonetaryUnitType_GEM;

	public void Open(int iShopID)
	{
		FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(iShopID);
		if (shopItem != null)
		{
			mID = shopItem.mID;
			// Detail groups are split by '|'. Two or more groups select mAward2, with heroes in
			// group 0 and skills in group 1, while a single group selects mAward1.
			string[] detailGroups = shopItem.mChestDetail.Split('|');
			if (detailGroups.Length > 1)
			{
				mAward1.SetActive(value: false);
				mAward2.SetActive(value: true);
				string[] heroFields = detailGroups[0].Split('#');
				string[] skillFields = detailGroups[1].Split('#');
				if (heroFields.Length > 0)
				{
					mLabelCardNum2s[0].text = heroFields[0];
					int num = SetLable(heroFields, mLabelCardNum2s);
					HeroRoot2.repositionNow = true;
					// If no hero count is positive, the hero grid and its hint are hidden, and the
					// skill block and its hint move up into the freed space.
					if (num <= 0)
					{
						mHintLabel[1].transform.localPosition = new Vector3(0f, -50f);
						SkillRoot3.transform.localPosition = new Vector3(0f, 30f);
					}
					HeroRoot2.gameObject.SetActive(num > 0);
					mHintLabel[0].gameObject.SetActive(num > 0);
				}
				if (skillFields.Length > 0)
				{
					SetLable(skillFields, mLabelCardNum3s, 0);
				}
				SkillRoot3.repositionNow = true;
			}
			else
			{
				// The single group needs at least five '#' fields, gold then four counts, so
				// "500#2#1#0#3" shows 500, x2, x1, x0 and x3. Zero counts stay visible in this
				// layout.
				string[] fixedFields = detailGroups[0].Split('#');
				mLabelGoldNum.text = fixedFields[0];
				mLabelCardNums[0].text = "x" + fixedFields[1];
				mLabelCardNums[1].text = "x" + fixedFields[2];
				mLabelCardNums[2].text = "x" + fixedFields[3];
				mLabelCardNums[3].text = "x" + fixedFields[4];
				mAward2.SetActive(value: false);
				mAward1.SetActive(value: true);
			}
			FenbeNex.ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(shopItem.mItemID);
			if (item != null)
			{
				mTextureChest.SetDisplay(item.mUIArtID + "_on", true, null);
				mTextureChest.SetSize(Vector2.zero);
				mTextureChest.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
				mLabelChestName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mNameLocID);
			}
			// Uses the same cost format as the shop entry: field 1 is the currency and field 2 the
			// amount.
			string[] costParts = shopItem.mShopCost.Split('#');
			mLabelCost.text = string.Format(costParts[2]);
			mCost = int.Parse(costParts[2]);
			mUnit = (enMonetaryUnitType)int.Parse(costParts[1]);
			mSpriteCostIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(mUnit);
			if (mAnimator != null)
			{
				mAnimator.Play("OpenWindow", -1);
			}
			GridRoot.repositionNow = true;
			Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if (actor == null)
			{
				return;
			}
			PlayInfoData playInfoData = actor.GetPlayInfoData();
			if (playInfoData != null)
			{
				// The price turns red when the player can't afford it; a currency other than Gold
				// or GEM is never marked.
				if (mUnit == enMonetaryUnitType.enMonetaryUnitType_Gold)
				{
					if (playInfoData.mGold < mCost)
					{
						mLabelCost.color = new Color(1f, 0f, 0f);
					}
				}
				else if (mUnit == enMonetaryUnitType.enMonetaryUnitType_GEM && playInfoData.mDiamond < mCost)
				{
					mLabelCost.color = new Color(1f, 0f, 0f);
				}
			}
		}
	}

	/// <summary>
	/// Fills the labels from index onward with "x" plus the matching field, hides the parent of any
	/// whose value is zero or less, and returns how many were positive. Each label position needs a
	/// numeric field at the same position, or int.Parse or the array access throws. Open passes 1
	/// for heroes, whose slot 0 it fills itself, and 0 for skills.
	/// </summary>
	public int SetLable(string[] strChestDetails, UILabel[] mLabelCardNum, int index = 1)
	{
		int num = 0;
		for (int i = index; i < mLabelCardNum.Length; i++)
		{
			if (mLabelCardNum.Length >= 1)
			{
				if (int.Parse(strChestDetails[i]) > 0)
				{
					mLabelCardNum[i].text = "x" + strChestDetails[i];
					num++;
				}
				else
				{
					mLabelCardNum[i].parent.gameObject.SetActive(value: false);
				}
			}
		}
		return num;
	}

	/// <summary>
	/// With no actor or play info, nothing is sent and the panel stays open. A shortage opens the
	/// get-more box for that currency and closes the preview; otherwise the buy request for mID
	/// goes out and the panel closes.
	/// </summary>
	public void OnBuyClick()
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor == null)
		{
			return;
		}
		PlayInfoData playInfoData = actor.GetPlayInfoData();
		if (playInfoData != null)
		{
			if (mUnit == enMonetaryUnitType.enMonetaryUnitType_Gold)
			{
				if (playInfoData.mGold < mCost)
				{
					LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOGOLD), null);
					LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(enMessageGetMoreType.enType_Gold);
					OnCloseClick();
					return;
				}
			}
			else if (mUnit == enMonetaryUnitType.enMonetaryUnitType_GEM && playInfoData.mDiamond < mCost)
			{
				LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(enMessageGetMoreType.enType_Diamond);
				OnCloseClick();
				return;
			}
		}
		else
		{
			return;
		}
		ShopSystem subSystem = actor.GetSubSystem<ShopSystem>();
		if (subSystem != null)
		{
			subSystem.SendBuyShopItemRequest(mID);
		}
		OnCloseClick();
	}

	/// <summary>
	/// Closes by destroying the singleton object, whose OnDestroy also destroys this panel.
	/// </summary>
	public void OnCloseClick()
	{
		WildShopPreviewBoxSgl.Hidden();
	}

	private void OnDestroy()
	{
		mLabelGoldNum = null;
		mTextureChest = null;
		for (int i = 0; i < mLabelCardNums.Length; i++)
		{
			mLabelCardNums[i] = null;
		}
		for (int j = 0; j < mLabelCardNum2s.Length; j++)
		{
			mLabelCardNum2s[j] = null;
		}
		mLabelCardNum2s = null;
		for (int k = 0; k < mLabelCardNum3s.Length; k++)
		{
			mLabelCardNum3s[k] = null;
		}
		mLabelCardNum3s = null;
		mLabelCardNums = null;
		mLabelChestName = null;
		mLabelCost = null;
		mSpriteCostIcon = null;
		mAnimator = null;
		mHintLabel = null;
		mHintLabel = null;
		mAward1 = null;
		mAward2 = null;
		HeroRoot2 = null;
		SkillRoot3 = null;
	}
}
