/*
 * Renders one milestone of a level-based achievement track and handles its reward. SetDisPlay
 * reads the player's level and experience and marks the milestone finished once the level reaches
 * its maximum progress. It fills the progress bar through GetExpBarValue, colours the stars and
 * parses the '#'-separated reward string to choose a single-reward or two-reward layout.
 * OnReceiveAchievementClick asks for the reward, and after the receive event the owning list calls
 * PlayAnimation, which plays the effect for that reward type and switches the cell to its
 * completed look.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class WildLevelLineItemScript : LMBaseCellScript {
	public UILabel mLabelName;
	public UILabel mLabelDes;
	public UITextureInfo mTextureItem1;
	public UILabel mLabelItem1Num;
	public UITextureInfo mTextureItem2;
	public UILabel mLabelItem2Num;
	public UITextureInfo mTextureItem3;
	public UILabel mLabelItem3Num;
	public UISprite mPropressSlider;
	public UILabel mLabelPropress;
	public GameObject mRewardObj;
	public GameObject mGetBtn;
	public GameObject mPropressObj;
	public GameObject mCompleteObj;
	public UISprite mBg;
	public UITextureInfo mTextureIcon;
	public UITextureInfo mTextureIconBg;
	public UISprite[] mStars;
	public GameObject mBgLong;
	public GameObject mBgShort;

	public GameObject mMultitudeRewardObj;
	public GameObject mSingleObj;
	public TweenRotation mItemRotation;

	public GameObject mLevelBarObj;


	/// <summary>
	/// Holds the record from the last SetDisPlay; PlayAnimation and OnReceiveAchievementClick read
	/// its ID.
	/// </summary>
	private GSProto.AchievementItem mData;
	private bool bFinished = false;

	private bool isLong = false;

	/// <summary>
	/// Set once the name and completed-mark positions are recorded, so later offsets start from the
	/// prefab layout rather than from a shifted position.
	/// </summary>
	private bool mBasePosSaved = false;
	private Vector3 mLabelNameBasePos;
	private Vector3 mCompleteBasePos;

	public UILabel mPlayLevel;

	private string mStrUUID = string.Empty;

	/// <summary>
	/// mbeforeLevel is the level where this milestone's bar starts; the list passes the previous
	/// milestone's maximum progress, or 1 for the first. The method returns early, leaving the
	/// widgets unchanged, when data, actor, player info or the achievement config is missing.
	/// </summary>
	public void SetDisPlay(GSProto.AchievementItem data,string strUUID,int iIndex, int mbeforeLevel)
	{
		if(data == null)
		{
			return;
		}
		mData = data;
		mStrUUID = strUUID;
		// Even indices use the long background and odd ones the short one, which also sets the
		// single-reward block's height below.
		isLong = (iIndex % 2)== 0;
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(actor == null)
		{
			return;
		}
		PlayInfoData playInfoData = actor.GetPlayInfoData();
		if(playInfoData == null)
		{
			return;
		}

		FenbeNex.AchievementItem achievementItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetAchievementItem(data.iAchievementID);
		if(achievementItem == null)
		{
			return;
		}
		// Level is floored at 1 and experience at 0 before they feed the bar and the finished
		// test.
		int level = 1;
		if(playInfoData.mPlayerLevel > level)
		{
			level = playInfoData.mPlayerLevel;
		}
		int exp = 0;
		if(playInfoData.mCurPlayerExp > exp)
		{
			exp = playInfoData.mCurPlayerExp;
		}

		// The claim button only appears when the shown record belongs to the local player.
		bool isCurPlayerInfo = playInfoData.mUUID == mStrUUID;

		// A level-line milestone counts as finished once the player's level reaches its maximum
		// progress, whatever iCurProgress says.
		bFinished = level >= achievementItem.mMaxProgress;

		bool isReceive = mData.bGetReward;

		bool isOneStarAchievement = LMMonoSignleton<PlayerFactory>.GetInstance().IsOneStarAchievementItem(achievementItem.mAchievementID);

		string chienseStr = LMMonoSignleton<LocManager>.GetInstance().GetText(achievementItem.mAchievementTitleID);
		string chieseDes = LMMonoSignleton<LocManager>.GetInstance().GetText(achievementItem.mAchievementDesID);
		mLabelDes.text = (chieseDes != null ? string.Format(chieseDes,achievementItem.mMaxProgress) : string.Empty);
		mLabelDes.gameObject.SetActive(achievementItem.mIsHide != 1);
		mTextureIcon.SetDisplay(achievementItem.mAchievementIcon,true,"achieve_common_Alpha");
		mTextureIcon.mTexture.color = new Color(1.0f,1.0f,1.0f);
		float valueResult = GetExpBarValue(level,mbeforeLevel,achievementItem.mMaxProgress,exp);
		mPropressSlider.fillAmount = valueResult;
		mPlayLevel.text = level.ToString();
		mLabelPropress.text = mData.iCurProgress + "/" + achievementItem.mMaxProgress;
		mGetBtn.SetActive(isCurPlayerInfo && bFinished && isReceive == false);
		mCompleteObj.SetActive(isReceive);
		mBgLong.SetActive(isLong);
		mBgShort.SetActive(!isLong);
		if(isLong)
		{
			mBgLong.transform.Find("ON").gameObject.SetActive(true);
			mSingleObj.transform.localPosition = new Vector3(mSingleObj.transform.localPosition.x,130f,mSingleObj.transform.localPosition.z);
		}
		else
		{
			mBgShort.transform.Find("ON").gameObject.SetActive(true);
			mSingleObj.transform.localPosition = new Vector3(mSingleObj.transform.localPosition.x,46f,mSingleObj.transform.localPosition.z);
		}

		// An unfinished milestone lights one star fewer; with mStar 3 it lights two stars and
		// blacks out the rest.
		int iEnableNum = bFinished ? achievementItem.mStar : achievementItem.mStar - 1;
		for(int i = 0 ; i < iEnableNum;++i)
		{
			mStars[i].color = new Color(1.0f,1.0f,1.0f);
		}
		for(int i = iEnableNum; i < mStars.Length; ++i)
		{
			mStars[i].color = new Color(0.0f,0.0f,0.0f);
		}

		// The reward is a '#'-separated list in groups of type, ID and amount or label; up to
		// three parts is one reward, and four to six parts is two.
		string[] strParam = achievementItem.mReward.Split('#');
		if(strParam.Length <= 3)
		{
			mMultitudeRewardObj.SetActive(false);
			mSingleObj.SetActive(true);

			FenbeNex.ItemItem itemItem = null;
			// Replaces the description set above with the milestone level for single rewards.
			mLabelDes.text = "Lv" + achievementItem.mMaxProgress;

			mTextureIconBg.gameObject.SetActive(false);
			// Spins the reward while it is claimable; PlayAnimation stops the spin.
			if(bFinished && !isReceive)
			{
				mItemRotation.enabled = true;
				mItemRotation.ResetToBeginning();
				mItemRotation.PlayForward();
			}

			if(System.Convert.ToInt32(strParam[0]) == (int)enAwardType.enAwardType_Tank)
			{
				FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(System.Convert.ToInt32(strParam[1]));

				mTextureItem3.SetDisplay(tankItem.mUIArtName);
				mTextureItem3.gameObject.SetActive(true);
				mTextureItem3.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
				mTextureIconBg.transform.localScale = new Vector3(0.8f,0.8f,0.8f);

				mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tankItem.mNameLocID);
				mTextureIconBg.gameObject.SetActive(true);

				GameObject obj = mTextureIconBg.transform.Find("Attribute").gameObject;
				// The attribute badge and the tank quality frame are used only when mNPCType is 0;
				// otherwise the badge is hidden and the skill frame is used.
				if(tankItem.mNPCType == 0)
				{
					if(obj != null)
					{
						obj.SetActive(true);
						UISprite spriteAttribute = obj.transform.Find("AttributeIcon").GetComponent<UISprite>();
						string type = LMMonoSignleton<TankFactory>.GetInstance().GetADTypeSmallSpriteName(tankItem.mID);
						spriteAttribute.spriteName = type;
					}
					mTextureIconBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)tankItem.mQuilty,CardTag_Type.CardTag_Type_Tank));
				}
				else
				{
					if(obj != null)
					{
						obj.SetActive(false);
					}
					mTextureIconBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)tankItem.mQuilty,CardTag_Type.CardTag_Type_Skill));
				}
			}
			else if(System.Convert.ToInt32(strParam[0]) == (int)enAwardType.enAwardType_GameEntry)
			{
				FenbeNex.GameEntryItem gameEntryItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(System.Convert.ToInt32(strParam[1]));
				mTextureItem3.SetDisplay(achievementItem.mAchievementIcon,true,"achieve_common_Alpha");
				mTextureItem3.gameObject.SetActive(true);
				mTextureItem3.SetSize(Vector2.zero);
				mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROAD_GROUP_UNLOCK) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText(gameEntryItem.mModeNameID);
				// Game-entry rewards show as completed as soon as the level is reached, hiding the
				// claim button and stopping the spin.
				if((float)level >= (float)achievementItem.mMaxProgress)
				{
					mCompleteObj.SetActive(true);
					mGetBtn.SetActive(false);
					mItemRotation.enabled = false;
					mItemRotation.gameObject.transform.localRotation = Quaternion.Euler(0.0f,0.0f,0.0f);
				}
			}
			else
			{
				// fSize lifts the name and completed mark: 18 for the shop-based reward and 30 for
				// other items.
				float fSize = 0 ;
				// Item ID 8 is a shop-based reward, where strParam[2] is a shop item ID; the item
				// is resolved through that shop entry and named by its description.
				if(System.Convert.ToInt32(strParam[1]) == 8)
				{
					fSize = 18.0f;
					FenbeNex.ShopItem shopItem1 = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(System.Convert.ToInt32(strParam[2]));
					itemItem = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(System.Convert.ToInt32(strParam[1]),(enAwardType)System.Convert.ToInt32(strParam[0]),shopItem1.mItemID);
					mTextureItem3.SetDisplay(itemItem.mSmallArtID);
					mTextureItem3.gameObject.SetActive(true);
					mTextureItem3.SetSize(Vector2.zero);
					mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(itemItem.mItemDesLocID);
				}
				else
				{
					fSize = 30.0f;
					itemItem = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(System.Convert.ToInt32(strParam[1]),(enAwardType)System.Convert.ToInt32(strParam[0]),0);
					mTextureItem3.SetDisplay(itemItem.mUIArtID);
					mTextureItem3.gameObject.SetActive(true);
					mTextureItem3.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
					// For other items, strParam[2] is shown directly as the name text.
					mLabelName.text = strParam[2];
				}
				// The offset is added to the position recorded on the first call, so a reused cell
				// keeps the same layout on every SetDisPlay call.
				if(!mBasePosSaved)
				{
					mLabelNameBasePos = mLabelName.gameObject.transform.localPosition;
					mCompleteBasePos = mCompleteObj.gameObject.transform.localPosition;
					mBasePosSaved = true;
				}
				mLabelName.gameObject.transform.localPosition = new Vector3(mLabelNameBasePos.x,mLabelNameBasePos.y + fSize,mLabelNameBasePos.z);
				mCompleteObj.gameObject.transform.localPosition = new Vector3(mCompleteBasePos.x,mCompleteBasePos.y + fSize,mCompleteBasePos.z);
			}
		}
		else if(strParam.Length > 3 && strParam.Length <= 6)
		{
			// Two-reward layout: parts 0–2 and 3–5 each give the type, the ID and the amount shown
			// beside the icon.
			mMultitudeRewardObj.SetActive(true);
			mSingleObj.SetActive(false);
			FenbeNex.ItemItem itemItem1 = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(System.Convert.ToInt32(strParam[1]),(enAwardType)System.Convert.ToInt32(strParam[0]),0);
			mTextureItem1.SetDisplay(itemItem1.mSmallArtID);
			mTextureItem1.gameObject.SetActive(true);
			mLabelItem1Num.text = strParam[2];

			FenbeNex.ItemItem itemItem2 = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(System.Convert.ToInt32(strParam[4]),(enAwardType)System.Convert.ToInt32(strParam[3]),0);
			mTextureItem2.SetDisplay(itemItem2.mSmallArtID);
			mTextureItem2.gameObject.SetActive(true);
			mLabelItem2Num.text = strParam[5];
		}

	}

	/// <summary>
	/// Returns the bar fill from 0 to 1 between mbeforeLevel and maxLevel, and shows the level
	/// marker only when the fill is part-way. The fill is experience earned since mbeforeLevel
	/// divided by the sum of per-level experience from mbeforeLevel up to maxLevel - 1. Example:
	/// from level 5 to 8 with 100 per level, at level 6 with 30 experience, the sum is 300 and 130
	/// is earned, giving about 0.43.
	/// </summary>
	public float GetExpBarValue(int curLevel,int mbeforeLevel,int maxLevel,int exp)
	{
		mLevelBarObj.SetActive(false);
		float valueBar = 0.0f;
		if(curLevel < mbeforeLevel)
		{
			valueBar =  0.0f;
		}
		else if(curLevel >= maxLevel)
		{
			valueBar = 1.0f;
		}
		else if((mbeforeLevel <= curLevel) && (curLevel < maxLevel))
		{
			int iSumExp = 0;
			int iCurExp = 0;
			for(int i = mbeforeLevel ;i < maxLevel ; ++i)
			{
				FenbeNex.ExpItem expItem =  LMMonoSignleton<PlayerFactory>.GetInstance().GetExpItem(i);
				iSumExp += expItem.mPlayerExp;
				if(curLevel >  i)
				{
					iCurExp += expItem.mPlayerExp;
				}
			}
			iCurExp += exp;
			// A zero total counts as a full bar instead of dividing by zero.
			if(iSumExp == 0)
			{
				valueBar =  1.0f;
			}
			else
			{
				valueBar = (float)iCurExp/(float)iSumExp;
			}
			mLevelBarObj.SetActive(true);
			// Places the marker at the fill fraction of the slider's height; height 200 at 0.43
			// puts it at x 86.
			int x = mPropressSlider.height;
			mLevelBarObj.transform.localPosition = new Vector3(x * valueBar,0,0);
		}
		return valueBar;
	}

	/// <summary>
	/// Called by the list after the receive event. The reward string is parsed again to choose the
	/// effect, and whatever the type, the cell ends in the completed state with the spin reset.
	/// </summary>
	public void PlayAnimation()
	{
		FenbeNex.AchievementItem achievementItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetAchievementItem(mData.iAchievementID);
		if(achievementItem != null)
		{
			string[] strParam = achievementItem.mReward.Split('#');
			if(System.Convert.ToInt32(strParam[0]) == (int)enAwardType.enAwardType_GameEntry)
			{

			}
			else if(System.Convert.ToInt32(strParam[0]) == (int)enAwardType.enAwardType_Item && System.Convert.ToInt32(strParam[1]) == 8)
			{
				Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
				if(actor == null)
				{
					return;
				}
				FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(System.Convert.ToInt32(strParam[2]));

				ShopSystem shopSystem = actor.GetSubSystem<ShopSystem>();
				if(shopSystem != null)
				{
					shopSystem.SendBuyShopItemRequest(System.Convert.ToInt32(strParam[2]),0);
				}

			}
			else if(System.Convert.ToInt32(strParam[0]) == (int)enAwardType.enAwardType_Tank)
			{
				LMMonoSignleton<WildBuyChipMessageSgl>.GetInstance().Open(System.Convert.ToInt32(strParam[1]),System.Convert.ToInt32(strParam[2]),-1,LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROAD_GROUP_DESC));
			}
			else if(strParam.Length <= 3)
			{
				if(strParam[1] == "1")
				{
					LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold,10,mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetGoldObj().transform, null,150f,50f);
				}
				else if(strParam[1] == "2")
				{
					LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond,10,mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetDiamondObj().transform, null,150f,50f);
				}
			}
			mCompleteObj.SetActive(true);
			mItemRotation.enabled = false;
			mItemRotation.gameObject.transform.localRotation = Quaternion.Euler(0.0f,0.0f,0.0f);
		}

	}

	/// <summary>
	/// Only sends the claim request; the visual change waits for the receive event handled by the
	/// list.
	/// </summary>
	public void OnReceiveAchievementClick()
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(actor == null)
		{
			return;
		}
		PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
		if(playerSystem == null)
		{
			return;
		}
		playerSystem.SendAchievementRewardRequest(mData.iAchievementID);
	}



	public GSProto.AchievementItem GetAchievementItem()
	{
		return mData;
	}

	public bool GetFinishState()
	{
		return bFinished;
	}


	/// <summary>
	/// Drops the inspector references and the record, then runs the base cell cleanup.
	/// </summary>
	private void OnDestroy()
	{
		mLabelName = null;
		mLabelDes = null;
		mTextureItem1 = null;
		mLabelItem1Num = null;
		mTextureItem2 = null;
		mLabelItem2Num = null;
		mTextureItem3 = null;
		mLabelItem3Num = null;
		mRewardObj = null;
		mGetBtn = null;
		mPropressObj = null;
		mCompleteObj = null;
		mData = null;
		mMultitudeRewardObj = null;
		mSingleObj = null;
		mPropressSlider = null;
		mLabelPropress = null;
		mBg = null;
		mTextureIcon = null;
		for(int i = 0; i < mStars.Length ; ++i){
			mStars[i] = null;
		}
		mStars = null;

		base.OnDestroy ();
	}

}
