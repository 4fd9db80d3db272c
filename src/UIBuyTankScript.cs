/*
 * Drives the tank shop detail window: Open finds the requested tank in the shop's tank list, picks
 * the skin or shell tab, and can show the get-new-tank panel, while SetDisplay rebuilds the
 * sliders, type, skill and buy button for the tank at mTankIndex. The attachment list calls back
 * into OnCenterAttachment, which overlays skin or shell bonuses on the base sliders and swaps the
 * 3D model. mTankIndex, mTankID, mShopID and the mCostMoney text are shared state: OnBuyTankClick
 * reads the shop ID and the price that SetDisplay last wrote. Purchase and wear events, subscribed
 * in Open and removed in OnDestroy, refresh the display.
 */
using System.Collections.Generic;
using UnityEngine;
using FenbeNex;

public class UIBuyTankScript : MonoBehaviour {
	public GameObject mRoleObj;
	public UILabel mTankName;
	public GameObject mSuoObj;
	public UITextureInfo mSkill;
	public UILabel mRemainBullet;
	public UILabel mSkillDes;
	public UILabel mSkillColdTime;
	public UILabel mCostMoney;
	public UILabel mBuyDes;
	public UIProperty mProperty;

	public UISlider mSlider1;
	public UISlider mSlider1Attachment;
	public UISlider mSlider2;
	public UISlider mSlider2Attachment;
	public UISlider mSlider3;
	public UISlider mSlider3Attachment;
	public UISlider mSlider4;
	public UISlider mSlider4Attachment;	
	public UISlider mSlider5;
	public UISlider mSlider5Attachment;

	public UILabel mLabelGetSkinName;

	public UISprite mBuyBtnBg;
	public UISprite mBuyBtnUnitIcon;
	public BoxCollider mBuyBoxCollider;

	public UITextureInfo mTextureInfo;
	public GameObject mRoot;
	public UILabel mLabelTankType;

	public UITankAttachmentScript mTankAttachment;

	public UILabel mLabelProperty;
	public UILabel mLabelPropertyDes;

	public Transform mTankDetailTra;

	public GameObject mGetTankSkinObj;

	public UILabel mLabelGetNewTank;

	public GameObject mSkinPropertyObj;

	//play select tank
	GameObject mTankObj;
	//上一个坦克
	GameObject mDestroyGame;
	/// <summary>
	/// Starting value only; Open overwrites it, and SetDisplay replaces it with the ID of the list
	/// entry at mTankIndex.
	/// </summary>
	int mTankID = 2;
	/// <summary>
	/// Position in the shop's tank list; SetDisplay derives mTankID and mCurShowTank from it, and
	/// the arrow handlers wrap it between 0 and iMaxTankIndex.
	/// </summary>
	int mTankIndex = 0;
	/// <summary>
	/// Shop entry that OnBuyTankClick buys; SetDisplay sets it to the shell shop item for an owned
	/// tank, or to the tank's own shop entry otherwise.
	/// </summary>
	int mShopID;
	/// <summary>
	/// Last valid index of the tank list, set in Open; with an empty list it is -1.
	/// </summary>
	int iMaxTankIndex;
	/// <summary>
	/// List entry at mTankIndex as of the last SetDisplay; null when the index is beyond the list.
	/// </summary>
	ShopItemInfo mCurShowTank;
	/// <summary>
	/// Source passed to Open; OnGetTankSkinClick closes the whole window only for the send-tank
	/// source.
	/// </summary>
	enSrcShop mEnType;

	void Start() 
	{

	}

	void OnDestroy() 
	{
		// The handlers subscribed in Open are removed only if an event manager still exists at
		// teardown.
		if (GlobalEventManager.GetInstanceWithoutCreate() != null) 
		{
			GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent ((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyItemFinishEvent);
			GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_TANK_ATTACHMENT_WEARFINISH, HandleWearAttachmentFinishEvent);
		}

		// Drops the references held in fields; value-type fields keep their values.
		mRoleObj = null;
		mTankName = null;
		mSuoObj = null;
		mSkill = null;
		mRemainBullet = null;
		mSkillDes = null;
		mSkillColdTime = null;
		mCostMoney = null;
		mBuyDes = null;
		mTankObj = null;
		mDestroyGame = null;
		mProperty = null;
		mBuyBtnBg = null;
		mBuyBtnUnitIcon = null;
		mBuyBoxCollider = null;
		mTextureInfo = null;
		mRoot = null;
		mCurShowTank = null;
		mSlider1 = null;
		mSlider2 = null;
		mSlider3 = null;
		mSlider4 = null;
		mSlider5 = null;
		mSlider1Attachment = null;
		mSlider2Attachment = null;
		mSlider3Attachment = null;
		mSlider4Attachment = null;
		mSlider5Attachment = null;
		mLabelTankType = null;
		mTankAttachment = null;
		mLabelProperty = null;
		mGetTankSkinObj = null;
		mTankDetailTra = null;
		mLabelGetSkinName = null;
		mLabelPropertyDes = null;
		mLabelGetNewTank = null;
		mSkinPropertyObj = null;
	}

	/// <summary>
	/// Open calls this after SetDisplay has built the attachment list for the skin tab.
	/// </summary>
	public void SelectSkin(int iTankSkinID)
	{
		mTankAttachment.OnSelectSkin (iTankSkinID);
	}

	public void SelectShell(int iTankShellID)
	{
		mTankAttachment.OnSelectShell (iTankShellID);
	}

	/// <summary>
	/// Called by UIBuyTankSgl.Open. The two event handlers are subscribed here and stay subscribed
	/// until OnDestroy.
	/// </summary>
	public void Open(int iTankID, enSrcShop enType, bool isGetSkin, AdditionData data)
	{
		GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyItemFinishEvent);
		GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_TANK_ATTACHMENT_WEARFINISH, HandleWearAttachmentFinishEvent);
		mTextureInfo.SetDisplay ("bj_2",false,null);
		mEnType = enType;
		mProperty.SetDisplay ();
		// A missing actor or subsystem returns early, after the subscriptions and background
		// set-up above have already run.
		Actor ntAcor = GameManager.GetInstance().GetActor();
		if (ntAcor == null)
			return;
		ShopSystem ntShopSystem = ntAcor.GetSubSystem<ShopSystem>();
		if (ntShopSystem == null)
			return;
		TankSystem ntTankSystem = ntAcor.GetSubSystem<TankSystem>();
		if (ntTankSystem == null)
			return;

		mTankID = iTankID;
		List<ShopItemInfo> lstTankInfo = ntShopSystem.GetShopItemInfoList(enShopTab.enShopTab_Tank);
			
		// With 4 shop tanks this is 3; the arrow handlers wrap between 0 and this value.
		iMaxTankIndex = lstTankInfo.Count - 1;
		//展示坦克
		for(int i = 0;i < lstTankInfo.Count;i++)
		{
			// Keeps the last match; if the ID is not in the list, mTankIndex keeps its previous
			// value, so SetDisplay shows whichever tank sits there and replaces mTankID with that
			// tank's ID.
			if (lstTankInfo[i].mID == mTankID)
			{
				mTankIndex = i;
			}
		}

		// Additional data selects the tab and preselects the given skin or shell; data of any
		// other item type skips SetDisplay here, and no data opens the skin tab.
		if (data != null) {
			if (data.shopItem == enShopItemType.enShopItemType_SKIN) {
				SetDisplay (enShopTab.enShopTab_Skin);
				SelectSkin (data.iID);
			} else if (data.shopItem == enShopItemType.enShopItemType_SHELL) {
				SetDisplay (enShopTab.enShopTab_Shell);
				SelectShell (data.iID);
			}

		} else {
			SetDisplay (enShopTab.enShopTab_Skin);
		}
		// Get-skin mode moves the detail transform 4000 units up in local space and activates the
		// get-tank panel; the else branch puts it back at the origin and hides the panel.
		if (isGetSkin) {
			mTankDetailTra.localPosition = new Vector3 (0f, 4000, 0f);
			mGetTankSkinObj.SetActive (true);
			TankItemInfo tankInfo = ntTankSystem.GetTankItemInfo (mTankID);
			if (tankInfo != null) {
				// A current skin of 0 falls back to the tank's default skin; the label then reads
				// as a new tank when the skin is the default and as a new skin otherwise.
				int tankSkinID = tankInfo.iCurSkin;
				TankItem tankItem = TankFactory.GetInstance ().GetTankItem (mTankID);
				if (tankItem != null) {
					if (tankSkinID == 0 && tankItem != null) {
						tankSkinID = tankItem.mTankDefaultSkinID;
					} 
					if (tankSkinID == tankItem.mTankDefaultSkinID) {
						mLabelGetNewTank.text = LocManager.GetInstance ().GetText (enLanguage.KEY_GET_NEWTANK);
					} else {
						mLabelGetNewTank.text = LocManager.GetInstance ().GetText (enLanguage.KEY_GET_NEWTANKSKIN);
					}
				}

				TankSkinItem tankSkinItem = TankFactory.GetInstance ().GetTankSkinItemByID (tankSkinID);

				if (tankSkinItem != null) {
					// The previous model is kept in mDestroyGame, the new one is added under
					// mRoleObj, and then the old one is destroyed; if the asset is missing, the
					// old model stays.
					GameObject childObj = AssetBundleMgr.GetAssetObject (enResType.enResType_UITank, tankSkinItem.m3DDisplay) as GameObject;
					if (null != childObj) {
						mDestroyGame = mTankObj;
						mTankObj = NGUITools.AddChild (mRoleObj, childObj) as GameObject;
						Destroy (mDestroyGame);
					} 
					mLabelGetSkinName.text = LocManager.GetInstance ().GetText (tankSkinItem.mNameLocID);
				}
			}
		} else {
			mTankDetailTra.localPosition = new Vector3 (0f, 0f, 0f);
			mGetTankSkinObj.SetActive (false);
		}
	}

	/// <summary>
	/// Rebuilds the window for the tank at mTankIndex. The arrow and event handlers call it with
	/// the default enShopTab_NULL; the tab is passed straight to the attachment list.
	/// </summary>
	public void SetDisplay(enShopTab enShopTab = enShopTab.enShopTab_NULL)
	{
		Actor ntAcor = GameManager.GetInstance().GetActor();
		if (ntAcor != null) 
		{			
			BagSystem ntBagSystem = ntAcor.GetSubSystem<BagSystem>();
			if (ntBagSystem == null)
				return;
			TankSystem ntTankSystem = ntAcor.GetSubSystem<TankSystem>();
			if (ntTankSystem == null)
				return;
			ShopSystem ntShopSystem = ntAcor.GetSubSystem<ShopSystem>();
			if (ntShopSystem == null)
				return;
			List<ShopItemInfo> lstTankInfo = ntShopSystem.GetShopItemInfoList(enShopTab.enShopTab_Tank);
		
			// Cleared first so that an index past the end of the list leaves it null rather than
			// pointing at an earlier tank.
			mCurShowTank = null;
			for(int i = 0;i < lstTankInfo.Count;i++)
			{
				if (i == mTankIndex)
				{
					mCurShowTank = lstTankInfo [i];
					mTankID = lstTankInfo [i].mID;
				}
			}

			// OnCenterAttachment is the callback the attachment list uses for its centered item.
			mTankAttachment.SetDisplay (mTankID, OnCenterAttachment, enShopTab);

			TankItem tankItem = TankFactory.GetInstance().GetTankItem(mTankID);
			if(tankItem != null)
			{
				// Expects five '#'-separated base values in the order HP, attack, shell speed,
				// speed, range, each divided by the matching global maximum; e.g. '1200' with a
				// max HP of '3000' gives slider 1 the value 0.4. Any other count leaves the
				// sliders unchanged.
				string[] strTankProperty = tankItem.mTankShowProperty.Split('#');
				if (strTankProperty.Length == 5) {
					mSlider1.value = float.Parse (strTankProperty [0]) / float.Parse (PlayerFactory.GetInstance ().GetGlobalValue (enGlobal.KEY_TANKMAXHP));
					mSlider2.value = float.Parse (strTankProperty [1]) / float.Parse(PlayerFactory.GetInstance ().GetGlobalValue (enGlobal.KEY_TANKMAXATTACK));
					mSlider3.value = float.Parse (strTankProperty [2]) / float.Parse(PlayerFactory.GetInstance ().GetGlobalValue (enGlobal.KEY_TANKMAXSHELLSPEED));
					mSlider4.value = float.Parse (strTankProperty [3]) / (float)float.Parse(PlayerFactory.GetInstance ().GetGlobalValue (enGlobal.KEY_TANKMAXSPEED));
					mSlider5.value = float.Parse (strTankProperty [4]) / (float)float.Parse(PlayerFactory.GetInstance ().GetGlobalValue (enGlobal.KEY_TANKMAXRANGE));
				}

				TankTypeItem tankTypeItem = TankFactory.GetInstance ().GetTankTypeItem (tankItem.mTankType);
				if (tankTypeItem != null) {
					// Each known type wraps its localized name in its own NGUI color tag; unknown
					// types reuse the Defense tag. The result fills the type description format.
					string strType = string.Empty;
					if (tankTypeItem.mID == (int)enType_TankType.enType_TankType_Defense) {
						strType = "[ffe760]" + LocManager.GetInstance().GetText(tankTypeItem.mTypeNameLocalID) + "[-]";
					} else if(tankTypeItem.mID == (int)enType_TankType.enType_TankType_Attack) {
						strType = "[38f8ff]" + LocManager.GetInstance().GetText(tankTypeItem.mTypeNameLocalID) + "[-]";
					} else if(tankTypeItem.mID == (int)enType_TankType.enType_TankType_Help) {
						strType = "[86ff94]" + LocManager.GetInstance().GetText(tankTypeItem.mTypeNameLocalID) + "[-]";
					} else {
						strType = "[ffe760]" + LocManager.GetInstance().GetText(tankTypeItem.mTypeNameLocalID) + "[-]";
					} 
					mLabelTankType.text = string.Format(LocManager.GetInstance().GetText(enLanguage.KEY_TANK_TYPEDES),strType);
				}

				if (null != mSkillDes) {
					mSkillDes.text = LocManager.GetInstance ().GetText (tankItem.mDesLocID);
				}
				//技能图标
				if(null != mSkill)
				{					
					// The icon comes from the tank's skill item, which is the same item counted as
					// shells below, not from the skill ID used for the cooldown.
					int iSkillID = tankItem.mSkillItem;
					ItemItem itemItem = ItemFactory.GetInstance().GetItem(iSkillID);
					if(null != itemItem)
					{   
						mSkill.SetDisplay(itemItem.mUIArtID,true,null);
					}
				}
				//技能冷却时间
				if (null != mSkillColdTime) {
					SkillItem skillItem = SkillFactory.GetInstance().GetSkillItem(tankItem.mSkillID);
					if(null != skillItem)
					{   
						// The cooldown is divided by 1000 before formatting, so 8000 shows as 8.
						mSkillColdTime.text = string.Format (LocManager.GetInstance().GetText(enLanguage.KEY_TANKSHOP_COLDTIME),skillItem.mCDTime / 1000);
					}
				}
			}

			// For an owned tank the button buys shells for its skill item; otherwise it buys the
			// tank itself and the lock object is shown.
			if(ntTankSystem.GetSameTankCount(mTankID) > 0)
			{
				mSuoObj.SetActive (false);
				mRemainBullet.gameObject.SetActive (true);
				//买炮弹
				mBuyDes.text = LocManager.GetInstance().GetText(enLanguage.KEY_TANKSHOP_RELOADDES);
				// Shells are counted against 100 and shown as 'count/100'.
				int hasCount = ntBagSystem.GetSameItemCount(tankItem.mSkillItem);
				mRemainBullet.text = hasCount.ToString() + "/100";
				ShopItem pShopItem = ShopFactory.GetInstance().GetShopItemByItemID(tankItem.mSkillItem,enShopItemType.enShopItemType_ITEM);

				if (pShopItem != null) {
					// mShopCost is '#'-separated: field 1 is the currency type and field 2 is the
					// price used once the count has reached 100.
					string[] strCost = pShopItem.mShopCost.Split('#');
					// Below 100, the price is the gold price of the missing shells: with 37 held
					// and a gold price of 5, (100 - 37) * 5 = 315.
					if (hasCount < 100) {
						int iItemID = tankItem.mSkillItem;
						ItemItem itemItem = ItemFactory.GetInstance().GetItem(iItemID);
						if (itemItem != null) {
							mCostMoney.text = ((100 - hasCount) * itemItem.mGoldPrice).ToString();
						}
					} else {
						mCostMoney.text = strCost [2];
					}

					mShopID = pShopItem.mID;
					// OnBuyTankClick parses the same currency field again when checking money.
					int iCostType = int.Parse (strCost [1]);

					mBuyBtnUnitIcon.spriteName = ShopFactory.GetInstance().GetStrMonetarySprite((enMonetaryUnitType)iCostType);
				}
			}
			else
			{
				mSuoObj.SetActive (true);
				mRemainBullet.gameObject.SetActive (false);
				//买坦克
				mBuyDes.text = LocManager.GetInstance().GetText(enLanguage.KEY_TANKSHOP_BUYTANKDES);
				// The tank's shop entry and currency come from the list entry chosen above.
				mShopID = mCurShowTank.mShopID;
				mBuyBtnUnitIcon.spriteName = ShopFactory.GetInstance().GetStrMonetarySprite(mCurShowTank.mEnMonetaryUnit);

				ShopItem pShopItem = ShopFactory.GetInstance().GetShopItem (mShopID);
				// An entry with a nonzero mSrcDes hides the buy button, and the price label is not
				// refreshed for it; otherwise the list entry's money value becomes the price.
				if (pShopItem != null && pShopItem.mSrcDes != 0) {
					mBuyBoxCollider.gameObject.SetActive (false);
				} else {
					if (mCurShowTank != null) {
						mCostMoney.text = mCurShowTank.mMoney.ToString ();
					}
					mBuyBoxCollider.gameObject.SetActive (true);
				}
			}

		}
	}

	/// <summary>
	/// When the window was opened from the send-tank source, closing the get panel closes the whole
	/// window; from other sources it only restores the detail view.
	/// </summary>
	public void OnGetTankSkinClick()
	{
		if (mEnType == enSrcShop.enSrcShop_SendTank) {
			UIBuyTankSgl.PopHidden ();
		} else {
			mTankDetailTra.localPosition = new Vector3 (0f, 0f, 0f);
			mGetTankSkinObj.SetActive (false);
		}
	}

	/// <summary>
	/// Owned tanks buy shells and others buy the tank; this repeats SetDisplay's test, so mShopID
	/// and the price in mCostMoney must come from a SetDisplay call for the same tank.
	/// </summary>
	public void OnBuyTankClick()
	{
		Actor ntAcor = GameManager.GetInstance().GetActor();
		if (ntAcor == null)
			return;
		ShopSystem ntShopSystem = ntAcor.GetSubSystem<ShopSystem>();
		if (ntShopSystem == null)
			return;
		TankSystem ntTankSystem = ntAcor.GetSubSystem<TankSystem>();
		if (ntTankSystem == null)
			return;
		BagSystem ntBagSystem = ntAcor.GetSubSystem<BagSystem>();
		if (ntBagSystem == null)
			return;
		bool bBullet = false;
		//买坦克还是子弹
		if (ntTankSystem.GetSameTankCount (mTankID) > 0) {
			bBullet = true;
			LMAudioSgl.GetInstance().PlayUISoundEffect(enSound.KEY_UI_FILL,null);
		} else {
			bBullet = false;
			LMAudioSgl.GetInstance().PlayUISoundEffect(enSound.KEY_UI_BUY,null);
		}

		// Affordability uses the cost's currency field and the number currently shown in
		// mCostMoney, so the label text is the price that is checked.
		ShopItem pShopItem = ShopFactory.GetInstance ().GetShopItem (mShopID);
		string[] strCost = pShopItem.mShopCost.Split ('#');
		if (GameManager.GetInstance().CheckMoney((enMonetaryUnitType)int.Parse(strCost[1]),int.Parse(mCostMoney.text))) {
			//可以购买时，买炮弹还是坦克
			if (bBullet) {
				int iSkillItemID = 0;
				TankItem tankItem = TankFactory.GetInstance().GetTankItem(mTankID);
				if (tankItem != null) {
					int iSkillID = tankItem.mSkillItem;
					int hasCount = ntBagSystem.GetSameItemCount (iSkillID);
					// Below 100 shells the fill request goes through the tank system with the tank
					// ID; at 100 or more, the shell shop entry is bought with 0 as the second
					// argument.
					if (hasCount < 100) {
						ntTankSystem.SendFillBulletRequest (mTankID);
					} else {
						ntShopSystem.SendBuyShopItemRequest (mShopID, iSkillItemID);
					}
				}
			} else {
				// A tank purchase sends the shop ID from the tank's list entry, with 0 as the
				// second argument.
				int iSkillItemID = 0;
				ntShopSystem.SendBuyShopItemRequest (mShopID, iSkillItemID);
			}
		} else {
			//没有足够的钱
			// The tip is the one of the price's currency: the tank's, or the shells' gold.
			enMonetaryUnitType unit = (enMonetaryUnitType)int.Parse(strCost[1]);
			// Cocoa beans and gems open an OK message box with different callbacks, and gold shows
			// a warning tip under mRoot; any other currency gets no feedback.
			if (unit == enMonetaryUnitType.enMonetaryUnitType_CocoaBeans) {
				MessageBoxData messageBoxData = new MessageBoxData ();
				messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK;
				messageBoxData.mTitle = LocManager.GetInstance ().GetText (enLanguage.KEY_MESSAGEBOX_NOCOCOABEANS);
				messageBoxData.mMidBtnDes = LocManager.GetInstance ().GetText (enLanguage.KEY_MESSAGEBOX_OK);
				messageBoxData.mContent = LocManager.GetInstance ().GetText (enLanguage.KEY_MESSAGEBOX_GETMORECOCOABEANS);
				UIMessageBoxSgl.GetInstance ().Open (messageBoxData, HandleNoBuyMessageBox, enMessageGetMoreType.enType_Diamond);
			} else if (unit == enMonetaryUnitType.enMonetaryUnitType_Gold) {
				string tips = LocManager.GetInstance ().GetText (enLanguage.KEY_BUY_NOGOLDTIP);
				SampleTipsSgl.GetInstance ().Open (tips, mRoot, 3f, TipsType.Warn);
			} else if (unit == enMonetaryUnitType.enMonetaryUnitType_GEM) {
				MessageBoxData messageBoxData = new MessageBoxData ();
				messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK;
				messageBoxData.mTitle = LocManager.GetInstance ().GetText (enLanguage.KEY_MESSAGEBOX_NODIAMIND);
				messageBoxData.mMidBtnDes = LocManager.GetInstance ().GetText (enLanguage.KEY_MESSAGEBOX_OK);
				messageBoxData.mContent = LocManager.GetInstance ().GetText (enLanguage.KEY_MESSAGEBOX_GETMOREDIAMIND);
				UIMessageBoxSgl.GetInstance ().Open (messageBoxData, HandleBuyDiamond, enMessageGetMoreType.enType_Diamond);
			}
		}
	}

	/// <summary>
	/// Steps to the previous tank, wrapping from 0 to the last index; e.g. with 4 tanks, left from
	/// 0 goes to 3. SetDisplay then runs without a tab.
	/// </summary>
	public void OnLeftClick()
	{
		if (mTankIndex > 0)
		{
			mTankIndex--;
		}
		else
		{
			mTankIndex = iMaxTankIndex;
		}
		SetDisplay ();
	}

	/// <summary>
	/// Mirror of OnLeftClick: from the last index it wraps to 0.
	/// </summary>
	public void OnRightClick()
	{
		if (mTankIndex < iMaxTankIndex)
		{
			mTankIndex++;
		}
		else
		{
			mTankIndex = 0;
		}
		SetDisplay ();
	}

	/// <summary>
	/// Both message box callbacks hide the box first; here only a YES answer opens the share
	/// window.
	/// </summary>
	void HandleNoBuyMessageBox(enClickType type)
	{
		UIMessageBoxSgl.PopHidden ();
		if (type == enClickType.enType_YES) 
		{
			LMMonoSignleton<UIPlayerShareSgl>.GetInstance().Open();
		}
	}

	/// <summary>
	/// A YES answer opens the tank shop on its top-up tab.
	/// </summary>
	void HandleBuyDiamond(enClickType type)
	{
		UIMessageBoxSgl.PopHidden ();
		if (type == enClickType.enType_YES) {
			UITankShopSgl.GetInstance().Open(enShopTab.enShopTab_Topup);
		}
	}

	/// <summary>
	/// Runs for every finished shop purchase while subscribed, because the shop ID is not compared
	/// with mShopID.
	/// </summary>
	void HandleBuyItemFinishEvent(int iEventID,object args)
	{
		// The event argument must be EventArgs_Buy_ShopItem_Finish, or the cast throws.
		EventArgs_Buy_ShopItem_Finish buy_shopitem_finish = (EventArgs_Buy_ShopItem_Finish)args;

		ShopItem data = ShopFactory.GetInstance().GetShopItem(buy_shopitem_finish.mShopID);
		if (data != null) {
			Actor ntAcor = GameManager.GetInstance().GetActor();
			if (ntAcor == null)
				return;
			ShopSystem ntShopSystem = ntAcor.GetSubSystem<ShopSystem>();
			if (ntShopSystem == null)
				return;
			// Resetting the index makes the following SetDisplay show the tank at position 0 of
			// the list.
			mTankIndex = 0;
			// Items and top-ups show a success tip; a bought tank switches to the get-new-tank
			// panel the same way Open does in get-skin mode.
			if (data.mItemType == (int)enShopItemType.enShopItemType_ITEM || data.mItemType == (int)enShopItemType.enShopItemType_TOPUP) {
				SampleTipsSgl.GetInstance ().Open (LocManager.GetInstance ().GetText (enLanguage.KEY_BUYITEM_SUCCESSTIP), mRoot, 3f, TipsType.Warn);
			} else if (data.mItemType == (int)enShopItemType.enShopItemType_TANK) {
				//进入获得新坦克界面
				mTankDetailTra.localPosition = new Vector3 (0f, 4000, 0f);
				mGetTankSkinObj.SetActive (true);
			}
		}

		// Refreshes even when the shop entry is unknown, so counts and prices follow the purchase.
		SetDisplay ();
	}

	/// <summary>
	/// After an attachment is worn, shows a tip and rebuilds the display.
	/// </summary>
	void HandleWearAttachmentFinishEvent(int iEventID,object args)
	{
		SampleTipsSgl.GetInstance ().Open (LocManager.GetInstance ().GetText (enLanguage.KEY_MYTANK_ATTACHMENT_WEAR_FINISH), mRoot, 3f, TipsType.Warn);
		SetDisplay ();
	}

	public void OnCloseClick()
	{
		UIBuyTankSgl.PopHidden();
	}

	/// <summary>
	/// Previews the centered skin or shell: bonus sliders overlay the base sliders that SetDisplay
	/// set, the property label lists the bonuses, and the model switches to the previewed skin.
	/// </summary>
	public void OnCenterAttachment(GameObject obj)
	{
		if (obj != null)
		{
			Actor ntAcor = GameManager.GetInstance().GetActor();
			if (ntAcor == null)
				return;
			TankSystem ntTankSystem = ntAcor.GetSubSystem<TankSystem>();
			if (ntTankSystem == null)
				return;

			UITankAttachmentItem item = obj.GetComponent<UITankAttachmentItem>();
			if(null != item && item.mShopItemInfo != null)
			{			
				string[] strSkinProperty = null;
				string strProperty = string.Empty;

				TankItem tankItem = TankFactory.GetInstance().GetTankItem(mTankID);
				// Starts from the skin worn on an owned tank, where 0 means the default, or the
				// default skin for an unowned tank; a centered skin replaces it and a centered
				// shell keeps it.
				int iTankSkinID = tankItem.mTankDefaultSkinID;
				TankItemInfo tankInfo = ntTankSystem.GetTankItemInfo (tankItem.mID);
				if (tankInfo != null) {
					iTankSkinID = tankInfo.iCurSkin;
					if (iTankSkinID == 0) {
						iTankSkinID = tankItem.mTankDefaultSkinID;
					}
				}
					
				if (item.mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_SKIN) {
					TankSkinItem tankSkinItem = TankFactory.GetInstance().GetTankSkinItemByID(item.mShopItemInfo.mID);
					if (tankSkinItem != null) {
						strSkinProperty = tankSkinItem.mTankProperty.Split ('#');
						strProperty = LocManager.GetInstance ().GetText (tankSkinItem.mDesLocID);
						iTankSkinID = tankSkinItem.mID;
					}
					mLabelPropertyDes.text = LocManager.GetInstance().GetText(enLanguage.KEY_SKIN_PROPERTY_DES);
				} else if (item.mShopItemInfo.mEnShopType == enShopItemType.enShopItemType_SHELL) {
					TankShellItem tankShellItem = TankFactory.GetInstance().GetTankShellItemByID(item.mShopItemInfo.mID);
					if (tankShellItem != null) {
						strSkinProperty = tankShellItem.mTankProperty.Split ('#');
						strProperty = LocManager.GetInstance ().GetText (tankShellItem.mDesLocID);
					}
					mLabelPropertyDes.text = LocManager.GetInstance().GetText(enLanguage.KEY_SHELL_PROPERTY_DES);
				}
					
				string strTankPro = string.Empty;

				// Zeroed first so that stats without a bonus in the new item show no overlay.
				mSlider1Attachment.value = 0;
				mSlider2Attachment.value = 0;
				mSlider3Attachment.value = 0;
				mSlider4Attachment.value = 0;
				mSlider5Attachment.value = 0;

				// The property string holds 'propertyID#value' pairs; each odd index is a value
				// and the index before it is its property ID. For '1#50#3#0.1', index 1 pairs 50
				// with property 1 and index 3 pairs 0.1 with property 3.
				for (int i = 0; i < strSkinProperty.Length; i++) {
					if (i % 2 > 0) {
						// Unknown property IDs count as fixed values and add no label line.
						PropNumType enPropNumType = PropNumType.FIXED;
						PropertyItem propertyItem = RuneFactory.GetInstance().GetPropertyItemByID(int.Parse(strSkinProperty[i - 1]));
						if (propertyItem != null) {
							enPropNumType = (PropNumType)propertyItem.mNumType;

							if (propertyItem.mNumType == (int)PropNumType.FIXED) {
								strProperty = strProperty + LocManager.GetInstance().GetText(propertyItem.mName) + "+" + strSkinProperty[i] + "\n";
							} else if (propertyItem.mNumType == (int)PropNumType.PERCENT) {
								// A percentage is written as value * 100, so 0.1 reads '+10%'.
								strProperty = strProperty + LocManager.GetInstance().GetText(propertyItem.mName) + "+" + float.Parse(strSkinProperty[i]) * 100 + "%" + "\n";
							}
						}
						// Fixed bonuses add value / global maximum to the base slider, so 50 over
						// a max of 500 adds 0.1; percentage bonuses scale it, so 0.1 on a base of
						// 0.4 gives 0.44.
						if (int.Parse(strSkinProperty[i - 1]) == (int)enProperty.KEY_PROPERTY_LIFE) {
							if(enPropNumType == PropNumType.FIXED)
							{
								mSlider1Attachment.value = mSlider1.value + float.Parse(strSkinProperty[i]) / float.Parse (PlayerFactory.GetInstance ().GetGlobalValue (enGlobal.KEY_TANKMAXHP));
							}
							else if(enPropNumType == PropNumType.PERCENT)
							{
								float fra = float.Parse(strSkinProperty[i]);
								mSlider1Attachment.value = mSlider1.value * (1 + fra);
							}
						} else if (int.Parse(strSkinProperty[i - 1]) == (int)enProperty.KEY_PROPERTY_ATTACK) {
							if(enPropNumType == PropNumType.FIXED)
							{
								mSlider2Attachment.value = mSlider2.value + float.Parse(strSkinProperty[i]) / float.Parse(PlayerFactory.GetInstance ().GetGlobalValue (enGlobal.KEY_TANKMAXATTACK));
							}
							else if(enPropNumType == PropNumType.PERCENT)
							{
								float fra = float.Parse(strSkinProperty[i]);
								mSlider2Attachment.value = mSlider2.value * (1 + fra);
							}
						} else if (int.Parse(strSkinProperty[i - 1]) == (int)enProperty.KEY_PROPERTY_SHOOTSPEED) {
							if(enPropNumType == PropNumType.FIXED)
							{
								mSlider3Attachment.value = mSlider3.value + float.Parse(strSkinProperty[i]) / float.Parse(PlayerFactory.GetInstance ().GetGlobalValue (enGlobal.KEY_TANKMAXSHELLSPEED));
							}
							else if(enPropNumType == PropNumType.PERCENT)
							{
								float fra = float.Parse(strSkinProperty[i]);
								mSlider3Attachment.value = mSlider3.value * (1 + fra);
							}
						} else if (int.Parse(strSkinProperty[i - 1]) == (int)enProperty.KEY_PROPERTY_SPEED) {
							if(enPropNumType == PropNumType.FIXED)
							{
								mSlider4Attachment.value = mSlider4.value + float.Parse(strSkinProperty[i]) / float.Parse(PlayerFactory.GetInstance ().GetGlobalValue (enGlobal.KEY_TANKMAXSPEED));
							}
							else if(enPropNumType == PropNumType.PERCENT)
							{
								float fra = float.Parse(strSkinProperty[i]);
								mSlider4Attachment.value = mSlider4.value * (1 + fra);
							}
						} else if (int.Parse(strSkinProperty[i - 1]) == (int)enProperty.KEY_PROPERTY_SHOOTRANGE) {
							if(enPropNumType == PropNumType.FIXED)
							{
								mSlider5Attachment.value = mSlider5.value + float.Parse(strSkinProperty[i]) / float.Parse(PlayerFactory.GetInstance ().GetGlobalValue (enGlobal.KEY_TANKMAXRANGE));
							}
							else if(enPropNumType == PropNumType.PERCENT)
							{
								float fra = float.Parse(strSkinProperty[i]);
								mSlider5Attachment.value = mSlider5.value * (1 + fra);
							}
						}
					}
				}
				// strTankPro stays empty, so the label holds the description plus the bonus lines;
				// when both are empty, the property panel is hidden.
				mLabelProperty.text = strTankPro + strProperty;
				if (mLabelProperty.text == string.Empty) {
					mSkinPropertyObj.SetActive (false);
				} else {
					mSkinPropertyObj.SetActive (true);
				}
					
				string strDisplay = string.Empty;

				if(tankItem != null)
				{
					// Shows the chosen skin's name in both name labels and replaces the 3D model
					// the same way Open does.
					TankSkinItem skinItem = TankFactory.GetInstance().GetTankSkinItemByID (iTankSkinID);
					if (skinItem != null) {
						strDisplay = skinItem.m3DDisplay;
					}						
					if(null != mTankName)
					{
						mTankName.text = LocManager.GetInstance().GetText(skinItem.mNameLocID);
						mLabelGetSkinName.text = LocManager.GetInstance().GetText(skinItem.mNameLocID);
					}
					GameObject childObj = AssetBundleMgr.GetAssetObject (enResType.enResType_UITank, strDisplay) as GameObject;
					if (null != childObj) {
						mDestroyGame = mTankObj;
						mTankObj = NGUITools.AddChild (mRoleObj, childObj) as GameObject;
						Destroy (mDestroyGame);
					} 
				}
			}
		}
	}

}
