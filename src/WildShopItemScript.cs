/*
 * Fills one wild-shop entry and handles a tap on it. SetDisplay or SetStoreDisplay looks up the
 * entry by mID in the shop, item or hero tables, chosen by the entry type. It writes the name,
 * icon, price and progress widgets, and stores the parsed cost and currency in iCost and mUnit.
 * OnBuyClick later reads that stored type, cost and currency to check the player's funds and open
 * the matching dialog, preview box or store purchase, and the confirm handlers send the request
 * through ShopSystem. A buy-finished event refreshes the doubler progress of Buy entries.
 */
using GSProto;
using FenbeNex;
using System;
using UnityEngine;

public class WildShopItemScript : MonoBehaviour
{
	public UILabel mLabelName;

	public UILabel mLabelDiamondNum;

	public UITextureInfo mTextureIcon;

	public UILabel mLabelCost;

	public UISprite mSpriteCostIcon;

	public UISprite mSpriteBg;

	public UIProgressBar mProgress;

	public UILabel mLabelDoubleProgress;

	public UITextureInfo mTextureHeroBg;

	public UIProgressBar mHeroChipProgress;

	public UILabel mLabelHeroChip;

	public UILabel mLabelAlreadyBuy;

	public GameObject mCardDetailObj;

	/// <summary>
	/// Price amount parsed in SetDisplay, which OnBuyClick compares with the player's gold or
	/// diamonds; it stays zero until SetDisplay has run for a priced type.
	/// </summary>
	private int iCost;

	/// <summary>
	/// Defaults to TopUp; every display, buy and event branch switches on this value, so SetDisplay
	/// or SetStoreDisplay must set it before a tap.
	/// </summary>
	private enWildShopItemType mEnType = enWildShopItemType.enWildShopItemType_TopUp;

	/// <summary>
	/// Currency read from the cost string; OnBuyClick checks funds only for Gold and GEM, and any
	/// other value skips the check.
	/// </summary>
	private enMonetaryUnitType mUnit = enMonetaryUnitType.enMonetaryUnitType_Gold;

	/// <summary>
	/// Table key of the entry: TopUp looks it up as a string ID, while the other types parse it
	/// with int.Parse, which throws on non-numeric text.
	/// </summary>
	private string mID = string.Empty;

	private void Start()
	{
		// Any earlier registration of this handler is dropped before it is added, so the
		// buy-finished event reaches it once.
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, new EventNotify(HandleBuyShopFinishEvent));
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, new EventNotify(HandleBuyShopFinishEvent));
	}

	/// <summary>
	/// Fills a TopUp entry from a Unity IAP product. The product's definition id keys the store
	/// table for the name and amount, the price text comes from the store's localized metadata, and
	/// SetState greys the entry while IAPTools reports not ready.
	/// </summary>
	public void SetStoreDisplay(UnityEngine.Purchasing.Product product)
	{
		mID = product.definition.id;
		mEnType = enWildShopItemType.enWildShopItemType_TopUp;
		FenbeNex.StoreItem storeItem = LMMonoSignleton<ShopFactory>.GetInstance().GetStoreItem(mID);
		if (storeItem != null)
		{
			mLabelDiamondNum.text = storeItem.mValue.ToString();
			mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(storeItem.mNameLocID);
		}
		mLabelCost.text = product.metadata.localizedPriceString;
		if (mSpriteCostIcon != null)
		{
			mSpriteCostIcon.gameObject.SetActive(false);
		}
		SetState(LMMonoSignleton<IAPTools>.GetInstance().IsReady());
	}

	/// <summary>
	/// Each branch leaves the widgets untouched when its table lookup returns null, so they keep
	/// whatever they showed before. bAlreadyBuy is read only by the Hero branch.
	/// </summary>
	public void SetDisplay(string sID, enWildShopItemType enType, bool bAlreadyBuy = false)
	{
		mID = sID;
		mEnType = enType;
		if (mEnType == enWildShopItemType.enWildShopItemType_TopUp)
		{
			FenbeNex.StoreItem storeItem = LMMonoSignleton<ShopFactory>.GetInstance().GetStoreItem(mID);
			if (storeItem != null)
			{
				mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(storeItem.mNameLocID);
				mLabelDiamondNum.text = storeItem.mValue.ToString();
				mTextureIcon.SetDisplay(storeItem.mIcon, true, null);
				mTextureIcon.SetSize(Vector2.zero);
				if (mSpriteCostIcon != null)
				{
					mSpriteCostIcon.gameObject.SetActive(false);
				}
			}
		}
		else if (mEnType == enWildShopItemType.enWildShopItemType_Buy || mEnType == enWildShopItemType.enWildShopItemType_DoubleGold)
		{
			FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(int.Parse(mID));
			if (shopItem != null)
			{
				FenbeNex.ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(shopItem.mItemID);
				if (item != null)
				{
					mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mNameLocID);
					mTextureIcon.SetDisplay(item.mUIArtID, true, null);
					mTextureIcon.SetSize(Vector2.zero);
					if (mEnType == enWildShopItemType.enWildShopItemType_DoubleGold)
					{
						mTextureIcon.transform.localScale = new Vector2(0.7f, 0.7f);
					}
				}
				if (mLabelDiamondNum != null)
				{
					mLabelDiamondNum.gameObject.SetActive(false);
				}
				// A missing actor or play info returns before the cost is parsed, so iCost and
				// mUnit keep their earlier values.
				Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
				if (actor == null)
				{
					return;
				}
				PlayInfoData playInfoData = actor.GetPlayInfoData();
				if (playInfoData == null)
				{
					return;
				}
				// The cost string is '#'-separated, with field 1 as the currency number and field
				// 2 as the amount, so "a#2#150" gives mUnit (enMonetaryUnitType)2 and iCost 150.
				// Fewer than three fields throw.
				string[] costParts = shopItem.mShopCost.Split('#');
				mLabelCost.text = string.Format(costParts[2]);
				iCost = int.Parse(costParts[2]);
				mUnit = (enMonetaryUnitType)int.Parse(costParts[1]);
				mSpriteCostIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(mUnit);
				// Item type 9 with a positive cap shows the doubler bar as total over max, so 3 of
				// 10 gives 0.3 and "3/10". A zero cap skips the division and sets the bar to 0.
				if (shopItem.mItemType == 9 && playInfoData.mDoublerGoldMax > 0)
				{
					if (mProgress != null)
					{
						mProgress.gameObject.SetActive(true);
						mProgress.value = (float)playInfoData.mDoublerGoldTotal / (float)playInfoData.mDoublerGoldMax;
					}
					mLabelDoubleProgress.text = playInfoData.mDoublerGoldTotal + "/" + playInfoData.mDoublerGoldMax;
				}
				else if (mProgress != null)
				{
					mProgress.value = 0f;
				}
			}
		}
		else if (mEnType == enWildShopItemType.enWildShopItemType_VAULT)
		{
			// VAULT entries trade diamonds for gold: the amount label shows the gold, the cost is
			// the diamond price and the icon is always the gem sprite, so mUnit is not changed
			// here.
			DiamondToGoldItem storeItem2 = LMMonoSignleton<ShopFactory>.GetInstance().GetStoreItem(int.Parse(mID));
			if (storeItem2 != null)
			{
				mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(storeItem2.mNameLocID);
				mTextureIcon.SetDisplay(storeItem2.mGoldIcon, true, null);
				mTextureIcon.SetSize(Vector2.zero);
				mLabelDiamondNum.text = storeItem2.mGold.ToString();
				mLabelCost.text = storeItem2.mDiamond.ToString();
				iCost = storeItem2.mDiamond;
				mSpriteCostIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(enMonetaryUnitType.enMonetaryUnitType_GEM);
			}
		}
		else if (mEnType == enWildShopItemType.enWildShopItemType_Hero)
		{
			FenbeNex.ShopItem shopItem3 = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(int.Parse(mID));
			if (shopItem3 != null)
			{
				FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(shopItem3.mItemID);
				if (tankItem != null)
				{
					mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tankItem.mNameLocID);
					mTextureIcon.SetDisplay(tankItem.mUIArtName, true, null);
					mTextureHeroBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)tankItem.mQuilty, CardTag_Type.CardTag_Type_Tank), true, null);
				}
				// The lines below read the hero, so a shop entry whose hero is missing from the
				// table fills nothing more.
				if (tankItem == null)
				{
					return;
				}
				// The attribute icon sits under the hero background. It is shown with the hero's
				// small type sprite only when mNPCType is 0, and hidden otherwise.
				GameObject attributeObj = mTextureHeroBg.transform.Find("Attribute").gameObject;
				if (tankItem.mNPCType == 0)
				{
					if (attributeObj != null)
					{
						attributeObj.SetActive(value: true);
						UISprite component = attributeObj.transform.Find("AttributeIcon").GetComponent<UISprite>();
						string aDTypeSmallSpriteName = LMMonoSignleton<TankFactory>.GetInstance().GetADTypeSmallSpriteName(shopItem3.mItemID);
						component.spriteName = aDTypeSmallSpriteName;
					}
				}
				else if (attributeObj != null)
				{
					attributeObj.SetActive(value: false);
				}
				mLabelDiamondNum.text = "x" + shopItem3.mCount;
				Actor actor3 = LMMonoSignleton<GameManager>.GetInstance().GetActor();
				if (actor3 == null)
				{
					return;
				}
				PlayInfoData playInfoData3 = actor3.GetPlayInfoData();
				if (playInfoData3 != null)
				{
					TankSystem subSystem = actor3.GetSubSystem<TankSystem>();
					if (subSystem != null)
					{
						TankItemInfo tankItemInfo = subSystem.GetTankItemInfo(shopItem3.mItemID);
						if (tankItemInfo != null)
						{
							// An owned hero shows its chip count alone with an empty bar. An
							// unowned one shows progress toward mBuyChips, so 4 of 20 chips gives
							// 0.2 and "4/20".
							if (tankItemInfo.mIsGet)
							{
								mHeroChipProgress.value = 0f;
								mLabelHeroChip.text = tankItemInfo.iHeroChip.ToString();
							}
							else
							{
								mHeroChipProgress.value = (float)tankItemInfo.iHeroChip / (float)tankItem.mBuyChips;
								mLabelHeroChip.text = tankItemInfo.iHeroChip + "/" + tankItem.mBuyChips;
							}
						}
						else
						{
							// With no info for this hero, it is shown as zero chips toward
							// mBuyChips.
							mHeroChipProgress.value = 0f;
							mLabelHeroChip.text = 0 + "/" + tankItem.mBuyChips;
						}
					}
					string[] costParts = shopItem3.mShopCost.Split('#');
					mLabelCost.text = string.Format(costParts[2]);
					iCost = int.Parse(costParts[2]);
					mUnit = (enMonetaryUnitType)int.Parse(costParts[1]);
					mSpriteCostIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(mUnit);
					// OnBuyClick checks whether mLabelAlreadyBuy is active, so showing it here
					// also blocks further taps on the entry.
					if (bAlreadyBuy)
					{
						mLabelCost.gameObject.SetActive(value: false);
						mLabelAlreadyBuy.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_PURCHASED);
						mLabelAlreadyBuy.gameObject.SetActive(value: true);
					}
					else
					{
						mLabelCost.gameObject.SetActive(value: true);
						mLabelAlreadyBuy.gameObject.SetActive(value: false);
					}
				}
			}
		}
		else
		{
			Debug.Log("UnKnown ShopItemType!!");
		}
	}

	/// <summary>
	/// Switches the entry between available and greyed. True gives the background and icon a white
	/// tint and the amount label a green colour; false tints them black and turns the label white.
	/// Only colours change here.
	/// </summary>
	public void SetState(bool bIsNormal)
	{
		BoxCollider component = GetComponent<BoxCollider>();
		if (bIsNormal)
		{
			mSpriteBg.color = new Color(1f, 1f, 1f);
			mTextureIcon.mTexture.color = new Color(1f, 1f, 1f);
			mLabelDiamondNum.color = new Color(51f / 255f, 1f, 0.44313726f);
		}
		else
		{
			mSpriteBg.color = new Color(0f, 0f, 0f);
			mTextureIcon.mTexture.color = new Color(0f, 0f, 0f);
			mLabelDiamondNum.color = new Color(1f, 1f, 1f);
		}
	}

	/// <summary>
	/// Confirm-box callback for VAULT entries: YES sends a diamond-to-gold exchange for mID, and
	/// the box is hidden whichever button was pressed.
	/// </summary>
	private void HandleConfirmDiamondToGold(enClickType type)
	{
		if (type == enClickType.enType_YES)
		{
			Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if (actor != null)
			{
				ShopSystem subSystem = actor.GetSubSystem<ShopSystem>();
				if (subSystem != null)
				{
					subSystem.SendElementChangeItemRequest(int.Parse(mID), enExchangeCommand.enExchange_DiamondToGold);
				}
			}
		}
		UIMessageBoxSgl.PopHidden();
	}

	/// <summary>
	/// Confirm-box callback for DoubleGold entries, following the same pattern but sending a plain
	/// buy request for mID.
	/// </summary>
	private void HandleConfirmBuyShopItem(enClickType type)
	{
		if (type == enClickType.enType_YES)
		{
			Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if (actor != null)
			{
				ShopSystem subSystem = actor.GetSubSystem<ShopSystem>();
				if (subSystem != null)
				{
					subSystem.SendBuyShopItemRequest(int.Parse(mID));
				}
			}
		}
		UIMessageBoxSgl.PopHidden();
	}

	/// <summary>
	/// Opens a yes/no box with the localized buy tip, title and button texts; the callback receives
	/// the button the player chose.
	/// </summary>
	private void ConfirmBuy(OnEventCallBack callback)
	{
		MessageBoxData data = new MessageBoxData();
		data.mMessageBoxType = enMessageBoxType.enType_YES_NO;
		data.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHOP_MESSAGE_BUYTIP);
		data.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);
		data.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
		data.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
		LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(data, callback, enMessageGetMoreType.enType_Diamond);
	}

	public void OnBuyClick()
	{
		// An entry that SetDisplay marked as purchased ignores taps.
		if (mLabelAlreadyBuy != null && mLabelAlreadyBuy.gameObject.activeSelf)
		{
			return;
		}
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		PlayInfoData playInfoData = actor.GetPlayInfoData();
		// Buy entries open the chest preview, which does its own funds check and sends the request
		// itself.
		if (mEnType == enWildShopItemType.enWildShopItemType_Buy)
		{
			LMMonoSignleton<WildShopPreviewBoxSgl>.GetInstance().Open(int.Parse(mID));
		}
		else if (mEnType == enWildShopItemType.enWildShopItemType_DoubleGold)
		{
			// Funds are checked before confirming, and a currency other than Gold or GEM goes
			// straight to the confirm box.
			if (mUnit == enMonetaryUnitType.enMonetaryUnitType_Gold)
			{
				if (playInfoData.mGold < iCost)
				{
					LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOGOLD), null);
					return;
				}
			}
			else if (mUnit == enMonetaryUnitType.enMonetaryUnitType_GEM && playInfoData.mDiamond < iCost)
			{
				LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NODIAMIND), null);
				return;
			}
			ConfirmBuy(HandleConfirmBuyShopItem);
		}
		else if (mEnType == enWildShopItemType.enWildShopItemType_TopUp)
		{
			// On this build target a fixed tip is shown in place of any payment.
			if (BuildSystemConfig.BUILD_TARGET.Equals(BuildSystemConfig.TARGET_banshu))
			{
				LMMonoSignleton<SampleTipsSgl>.GetInstance().Open("抱歉，支付系统尚未接入。", null);
				return;
			}
			FenbeNex.StoreItem storeItem = LMMonoSignleton<ShopFactory>.GetInstance().GetStoreItem(mID);
			if (storeItem != null)
			{
				if (LMMonoSignleton<IAPTools>.GetInstance().IsReady())
				{
					// With no network, the tap only writes the localized tip to the error log.
					if (Application.internetReachability == NetworkReachability.NotReachable)
					{
						Debug.LogError(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NO_NET_TIPS));
					}
					else
					{
						// The price is passed to the purchase call as text via ToString.
						LMMonoSignleton<IAPTools>.GetInstance().BuyProductByID(storeItem.mID, storeItem.mPrice.ToString(), LMMonoSignleton<LocManager>.GetInstance().GetText(storeItem.mNameLocID));
					}
				}
				else
				{
					LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_NOPAY_TIP), null);
				}
			}
		}
		else if (mEnType == enWildShopItemType.enWildShopItemType_VAULT)
		{
			// VAULT checks diamonds through actor.GetDiamond rather than play info; with no actor
			// the confirm box still opens.
			if (actor != null)
			{
				int diamond = actor.GetDiamond();
				if (diamond < iCost)
				{
					LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NODIAMIND), null);
					return;
				}
			}
			ConfirmBuy(HandleConfirmDiamondToGold);
		}
		else if (mEnType == enWildShopItemType.enWildShopItemType_Hero)
		{
			if (actor != null)
			{
				// A shortage opens the get-more box for that currency in place of a tip. With
				// enough funds, the chip purchase dialog receives the hero ID, the cost and the
				// shop ID.
				if (mUnit == enMonetaryUnitType.enMonetaryUnitType_Gold)
				{
					if (playInfoData.mGold < iCost)
					{
						LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(enMessageGetMoreType.enType_Gold);
						return;
					}
				}
				else if (mUnit == enMonetaryUnitType.enMonetaryUnitType_GEM && playInfoData.mDiamond < iCost)
				{
					LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(enMessageGetMoreType.enType_Diamond);
					return;
				}
			}
			FenbeNex.ShopItem shopItem2 = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(int.Parse(mID));
			if (shopItem2 != null)
			{
				LMMonoSignleton<WildBuyChipMessageSgl>.GetInstance().Open(shopItem2.mItemID, iCost, shopItem2.mID, LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_HERO_SHOP_BUYMESSAGE_TITLE));
			}
		}
	}

	/// <summary>
	/// Refreshes the doubler progress after a purchase finishes, but only for Buy entries whose
	/// item type is 9. The cast throws if args has another type.
	/// </summary>
	private void HandleBuyShopFinishEvent(int iEventID, object args)
	{
		EventArgs_Buy_ShopItem_Finish eventArgs_Buy_ShopItem_Finish = (EventArgs_Buy_ShopItem_Finish)args;
		if (mEnType == enWildShopItemType.enWildShopItemType_Buy)
		{
			FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(int.Parse(mID));
			if (shopItem != null && shopItem.mItemType == 9)
			{
				Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
				if (actor == null)
				{
					return;
				}
				PlayInfoData playInfoData = actor.GetPlayInfoData();
				if (playInfoData == null)
				{
					return;
				}
				// The positive-max check keeps the division from dividing by zero.
				if (playInfoData.mDoublerGoldMax > 0)
				{
					if (mProgress != null)
					{
						mProgress.gameObject.SetActive(value: true);
						mProgress.value = (float)playInfoData.mDoublerGoldTotal / (float)playInfoData.mDoublerGoldMax;
					}
					if (mLabelDoubleProgress != null)
					{
						mLabelDoubleProgress.text = playInfoData.mDoublerGoldTotal + "/" + playInfoData.mDoublerGoldMax;
					}
				}
			}
		}
	}

	public string GetShopID()
	{
		return mID;
	}

	/// <summary>
	/// Drops the widget references when the entry is destroyed.
	/// </summary>
	private void OnDestroy()
	{
		mLabelName = null;
		mLabelDiamondNum = null;
		mTextureIcon = null;
		mLabelCost = null;
		mSpriteCostIcon = null;
		mSpriteBg = null;
		mProgress = null;
		mLabelDoubleProgress = null;
		mLabelAlreadyBuy = null;
		mCardDetailObj = null;
	}
}
