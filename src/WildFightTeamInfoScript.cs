/*
 * A Unity panel that shows one fight team's details, its member grid, the contribution popup and
 * the team chest, and lets the player apply, leave or manage members. Open stores the team UUID
 * and asks FightTeamSystem for the detail, the member list and the apply red point. The replies
 * come back as global events subscribed in Start. The detail event copies the team data into
 * mOtherData and redraws the labels. The member event rebuilds mTeamMemberList, which the grid
 * reads through HandleSetCell. Chest state is recomputed only once both replies are present, and a
 * one-second repeating invoke counts the chest timer down, then re-requests everything when it
 * reaches zero.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;
using FenbeNex;
/// <summary>
/// Most inspector references are used directly without checks, so each one must be assigned in the
/// scene.
/// </summary>
public class WildFightTeamInfoScript : MonoBehaviour
{
	public UILabel mLabelFightTeamName;
	public UILabel mLabelFightAnnouncement;
	public UILabel mLabelCapNum;
	public UILabel mLabelFightTeamUUID;
	public UILabel mLabelFightTeamMemberNum;
	public UISprite mSpriteJoinBtn;
	public UITextureInfo mTextureInfo;
	public GameObject mFightSetObj;
	public UIScrollView mScrollView;
	public LMGridScript mGrid;
	public UILabel mLabelQuit;
	public WildFightTeamIconScript mTeamIcon;
	
	public Animator mAnimator;
	public GameObject mOperationObj;
	public GameObject mChangeFightTeamBtnObj;
	public UILabel mLabelApplyType;
	public UILabel mLabelNeedCupNum;
	//贡献度
	public UIProgressBar mProgressBar;
	public UILabel mLabelContributionNum;
	//等级
	public UILabel mLabelLevel;
	public UILabel mLabelContributionGold;
	public GameObject mContributionObj;
	public GameObject mApplyBtnObj;
	public GameObject mContributionBtnObj;
	public GameObject mApplyRedObj;
	public GameObject mRootObj;
	//基本信息
	public GameObject mInfoObj;
	//战队宝箱
	public GameObject mChestObj;
	public UILabel mLabelChestName;
	public UITextureInfo mTextureChest;
	public UILabel mLabelChestProgress;
	public UIProgressBar mProgressChest;
	public GameObject mTimeLeft;
	public UILabel mLabelChestNextTime;
	public UILabel mLabelChestTime;
	
	public UISprite[]		mTabSprites;
	public UILabel[]		mTabLabels;
	/// <summary>
	/// The gold amount chosen in the contribution popup. It moves in steps of 10 and is reset to 0
	/// each time the popup opens.
	/// </summary>
	private int iContributionGold = 0;
	//宝箱次数
	public GameObject mLabelNumObj;
	//宝箱按钮
	public BoxCollider mChestBoxCollider;
	/// <summary>
	/// The active tab. HandleSetCell reads it so that newly filled cells match the tab, and
	/// SetTabButton reads it to highlight a sprite.
	/// </summary>
	private enWildFightTeamTabType mEnType;
	/// <summary>
	/// The latest team detail, taken from FightTeamSystem.mOtherTeamInfo. It stays null until the
	/// first detail event, and SetDisPlay does nothing while it is null.
	/// </summary>
	private GSProto.CMD_TEAM_GET_TEAMINFO_SC mOtherData = null;
	 
	/// <summary>
	/// Rebuilt on every member event, with the member whose right is 1 first and the sorted rest
	/// after it. Grid cell indexes map straight into this list.
	/// </summary>
	public List<TeamMember> mTeamMemberList = new List<TeamMember> ();
	/// <summary>
	/// The UUID passed to Open. It is reused for the re-requests when the countdown ends, for cell
	/// display, and for the own-team check in HandleCellClick.
	/// </summary>
	private string mStrTeamUUID = string.Empty;
	/// <summary>
	/// When true, filled cells fade in. HandleSetCell clears it once the last member index has been
	/// filled.
	/// </summary>
	private bool IsListTween = false;
	/// <summary>
	/// Set by UpdateChestState when the player's own member entry has more than 0 crowns.
	/// OnFightTeamChestClick checks it before it buys the chest.
	/// </summary>
	private bool bIsContribution = false;
	/// <summary>
	/// Copied from the player's member entry. A spinning chest needs contribution and this flag to
	/// be false.
	/// </summary>
	private bool bIsChestGet = false;
	/// <summary>
	/// Detail events are ignored unless this is true, so the panel never shows its root or data
	/// otherwise.
	/// </summary>
	public bool bIsMyFightTeamInfo = false;
	//右边的滑动列表
	public GameObject mRightListObj;
	/// <summary>
	/// Seconds left on the chest timer. SetDisPlay sets it, and FightTeamChestCountDown lowers it
	/// once per second.
	/// </summary>
	int mChestCountDown;
	/// <summary>
	/// Subscribes to the detail, member list and red point events and hooks the grid callbacks.
	/// OnDestroy removes all of these.
	/// </summary>
	void Start()
	{
		LMMonoSignleton<GlobalEventManager>.GetInstance ().SubscribeEvent ((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_DETAIL, HandleRefreshFightTeamInfoEvent);
		LMMonoSignleton<GlobalEventManager>.GetInstance ().SubscribeEvent ((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_MEMBERLIST, HandleRefreshFightTeamMemberListEvent);
		LMMonoSignleton<GlobalEventManager>.GetInstance ().SubscribeEvent ((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYREDPOINT, HandleFightTeamApplyRedEvent);
		mGrid.onSetCell += HandleSetCell;
		mGrid.onCellClick += HandleCellClick;
	}
	//根据战队信息
	public void Open(string strTeamUUID)
	{
		// The UUID is stored first because the event handlers and the later countdown refresh read
		// it.
		mStrTeamUUID = strTeamUUID;
		Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (player == null)
		{
			Debug.Log("Actor is null");
		}
		FightTeamSystem fightTeamSys = player.GetSubSystem<FightTeamSystem>();
		// The cached red point flag is shown at once, and HandleFightTeamApplyRedEvent updates it
		// when the fresh reply arrives.
		mApplyRedObj.SetActive(fightTeamSys.bIsApplyRed);
		fightTeamSys.SendFightTeamDetailRequest(mStrTeamUUID);
		fightTeamSys.SendMemberListRequest(mStrTeamUUID);
		//查看是否有红点
		fightTeamSys.SendApplyRedPointListRequest(mStrTeamUUID);
		// The root stays hidden until HandleRefreshFightTeamInfoEvent has filled the labels and
		// activates it again. The settings panel is closed on every open.
		mRootObj.SetActive(false);
		mFightSetObj.SetActive(false);
		if(mAnimator != null)
		{
			mAnimator.Play("OpenWindow");
		}
	}
	public void OnContributionCloseClick()
	{
		mContributionObj.SetActive(false);
	}
	public void HideRightListClick()
	{
		if(mRightListObj != null)
		{
			mRightListObj.SetActive(false);
		}
	}

	public void ShowRightListClick()
	{
		if(mRightListObj != null)
		{
			mRightListObj.SetActive(true);
		}
	}
	//显示贡献度
	public void OnContributionClick()
	{
		// Each opening starts the amount from 0 rather than from the last value chosen.
		mContributionObj.SetActive(true);
		iContributionGold = 0;
		mLabelContributionGold.text = iContributionGold.ToString();
	}
	//战队申请
	public void OnApplyClick()
	{
		LMMonoSignleton<WildFightTeamApplySgl>.GetInstance().Open();
	}
	//显示修改战队属性界面
	public void OnSelectTeamFlagClick()
	{
		mTeamIcon.SetDisplay();
		mTeamIcon.gameObject.SetActive(true);
	}
	public void OnContributionLeftClick()
	{
		// It only decreases while positive. Since every change is ±10 from 0, the value stays a
		// multiple of 10 and stops at 0, for example 20 → 10 → 0 → 0.
		if(iContributionGold > 0)
		{
			iContributionGold -= 10;
		}
		
		mLabelContributionGold.text = iContributionGold.ToString();
	}

	public void OnContributionRightClick()
	{
		// No upper bound is applied here.
		iContributionGold += 10;
		mLabelContributionGold.text = iContributionGold.ToString();
	}

	public void OnContributionConfirm()
	{
		// A zero amount shows a warning and leaves the popup open. Any other amount closes the
		// popup before the request is built.
		if(iContributionGold == 0)
		{
			LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_CONTRIBUTION_DES3), null, 3.0f, TipsType.Warn);
		}else{
			mContributionObj.SetActive(false);
			Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if(player == null)
			{
				return;
			}
			FightTeamSystem fightTeamSys = player.GetSubSystem<FightTeamSystem>();
			if(fightTeamSys == null)
			{
				return;
			}
			
			PlayInfoData playInfoData = player.GetPlayInfoData();
			if(playInfoData == null)
			{
				return;
			}
			if(iContributionGold > 0)
			{
				// The request carries the player's own team UUID from PlayInfoData, not the viewed
				// mStrTeamUUID.
				fightTeamSys.SendContributionConfirmRequest(iContributionGold, playInfoData.mFightTeamUUID, playInfoData.mUUID);
			}
		}
	}
	/// <summary>
	/// Redraws everything from mOtherData. The team-level labels always refresh. The button, chest
	/// and timer parts need both an actor and PlayInfoData. It starts a new countdown whenever the
	/// reply holds a positive time.
	/// </summary>
	public void SetDisPlay()
	{
		if(mOtherData != null)
		{
			mLabelFightTeamName.text = mOtherData.strTeamName;
			mLabelFightAnnouncement.text = mOtherData.strTeamNotice;
			mLabelCapNum.text = mOtherData.iTeamCupNum.ToString();
			mLabelFightTeamUUID.text = mOtherData.strTeamUIDCode;
			mLabelLevel.text = "LV."+mOtherData.iTeamLevel.ToString();
			// The level config gives both the upgrade cost shown below and the crown count needed
			// to open the chest, which is used further down.
			FenbeNex.TeamGroupItem teamGroupItem = LMMonoSignleton<FightTeamFactory>.GetInstance ().GetTeamGroupItem (mOtherData.iTeamLevel);
			//下一级
			if(teamGroupItem.mUpCost > 0)
			{
				// A positive mUpCost means there is a next level. Progress is the gold toward it,
				// for example 300 gathered of 1000 shows "300/1000" and a bar of 0.3.
				mLabelContributionNum.text = LMMonoSignleton<FightTeamFactory>.GetInstance().curUpFightTeamGold(mOtherData.iTeamLevel, mOtherData.iTeamLevelProcess)+"/"+teamGroupItem.mUpCost;
				mProgressBar.value = (float)LMMonoSignleton<FightTeamFactory>.GetInstance().curUpFightTeamGold(mOtherData.iTeamLevel, mOtherData.iTeamLevelProcess)/(float)teamGroupItem.mUpCost;
			}else{
				//满级了
				mLabelContributionNum.text = "max";
				// A cost of 0 is shown as max with a full bar.
				mProgressBar.value = 1;
			}
			//战队申请权限
			if(mOtherData.iTeamType == 0)
			{
				// iTeamType 0 uses the OPEN text, 2 uses ONLYAPPLY and 1 uses CLOSE. Any other
				// value leaves the previous text in place.
				mLabelApplyType.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_APPLYTYPE_OPEN);
			}else if(mOtherData.iTeamType == 2){
				//只能申请
				mLabelApplyType.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_APPLYTYPE_ONLYAPPLY);
			}else if(mOtherData.iTeamType == 1){
				mLabelApplyType.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_APPLYTYPE_CLOSE);
			}
			mLabelNeedCupNum.text = mOtherData.iTeamCupNumMin.ToString();
			FenbeNex.TeamFlagItem teamFlagItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(mOtherData.iTeamFlagID);
			if(teamFlagItem != null)
			{
				mTextureInfo.SetDisplay(teamFlagItem.mIcon);
			}
			// Shown as "count/max", for example "12/30".
			mLabelFightTeamMemberNum.text = mOtherData.iMemberCount +"/" + mOtherData.iMemberMaxCount;
			Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if(player != null)
			{
				PlayInfoData playInfoData = player.GetPlayInfoData();
				if(playInfoData != null)
				{
					// The tint, the collider and the change button are reset on every refresh,
					// because the branches below only darken or hide them.
					mSpriteJoinBtn.color = new Color(1, 1, 1);
					BoxCollider boxCollier = mLabelQuit.GetComponent<BoxCollider>();
					if(boxCollier != null)
					{
						boxCollier.enabled = true;
					}
					mChangeFightTeamBtnObj.SetActive(false);
					// An empty team UUID means the player has no team, so the button offers
					// joining. It is tinted black when the team is type 1, or when the player's
					// cups are below the minimum, for example 400 cups against 500. The tint is
					// visual only, and OnSendApplyClick repeats the checks.
					if(playInfoData.mFightTeamUUID == string.Empty)
					{
						mApplyBtnObj.SetActive(false);
						mApplyRedObj.SetActive(false);
						mContributionBtnObj.SetActive(false);
						mSpriteJoinBtn.spriteName = "btn_yellow_M";
						mLabelQuit.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE18);
						//战队能申请
						if(mOtherData.iTeamType == 2)
						{
							if(playInfoData.mCapNum < mOtherData.iTeamCupNumMin)
							{
								mSpriteJoinBtn.color = new Color(0, 0, 0);
							}
						}else if(mOtherData.iTeamType == 1){
							//不让申请
							mSpriteJoinBtn.color = new Color(0, 0, 0);
						}else if(mOtherData.iTeamType == 0){
							if(playInfoData.mCapNum < mOtherData.iTeamCupNumMin)
							{
								mSpriteJoinBtn.color = new Color(0, 0, 0);
							}
						}
					}else if(playInfoData.mFightTeamUUID == mOtherData.strTeamUUID)
					{
						// Viewing the player's own team shows the contribution button. Captain and
						// vice captain also see the apply page, only the captain sees the change
						// button, and every rank gets the red leave button.
						mContributionBtnObj.SetActive(true);
						if(playInfoData.mFightMemberRight == GSProto.TeamMemberRight.en_Right_Captain)
						{
							//队长 能进入设置和申请页面
							mApplyBtnObj.SetActive(true);
							mSpriteJoinBtn.spriteName = "btn_red_M";
							mLabelQuit.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE20);
							//队长可以修改信息
							mChangeFightTeamBtnObj.SetActive(true);
						}else if(playInfoData.mFightMemberRight == GSProto.TeamMemberRight.en_Right_ViceCaptain)
						{
							//副队长
							mApplyBtnObj.SetActive(true);
							mChangeFightTeamBtnObj.SetActive(false);
							mSpriteJoinBtn.spriteName = "btn_red_M";
							mLabelQuit.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE20);
						}else{
							mApplyBtnObj.SetActive(false);
							mSpriteJoinBtn.spriteName = "btn_red_M";
							mLabelQuit.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE20);
						}
					}else{
						// The player is in a different team, so the management buttons are hidden
						// and the join button is darkened.
						mApplyBtnObj.SetActive(false);
						mApplyRedObj.SetActive(false);
						mContributionBtnObj.SetActive(false);
						mLabelQuit.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE18);
						mSpriteJoinBtn.color = new Color(0, 0, 0);
					}
					//取得宝箱的配置
					FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mOtherData.iChestID);
					// The chest's name and art come from the shop item's ItemID; if either lookup
					// fails, the old texts stay.
					if(shopItem != null)
					{
						FenbeNex.ItemItem chestItem = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(shopItem.mItemID);
						if(chestItem != null)
						{
							mLabelChestName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(chestItem.mNameLocID);
							mTextureChest.SetDisplay(chestItem.mUIArtID);
						}
					}
					//取得宝箱时间
					if(mOtherData.iChestLeftEndSec > 0)
					{
						// A positive end time is counted first with the ENDTIME text, otherwise
						// the begin time with the STARTTIME text. UpdateChestState compares that
						// label text later. If both are 0 or less, mChestCountDown keeps its
						// previous value.
						mChestCountDown = mOtherData.iChestLeftEndSec;
						mLabelChestNextTime.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_ENDTIME);
					}else if(mOtherData.iChestLeftBeginSec > 0)
					{
						mChestCountDown = mOtherData.iChestLeftBeginSec;
						mLabelChestNextTime.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_STARTTIME);
					}
					else
					{
						Debug.LogError("Both iChestLeftEndSec iChestLeftBeginSec <= 0, invalid state?");
					}

					if(mTimeLeft != null)
					{
						// The time row is visible only while the countdown is positive.
						mTimeLeft.SetActive(mChestCountDown > 0);
					}

					if(mChestCountDown > 0)
					{
						// Cancelling first stops repeated refreshes from stacking timers. The
						// first tick runs at once, then every second.
						CancelInvoke();
						InvokeRepeating("FightTeamChestCountDown", 0, 1);
					}
					//杯数有冲突
					if(mOtherData.iChestCrownNum > teamGroupItem.mChestOpenNeedCrown)
					{
						// The text is clamped to the requirement, for example 12 crowns against 10
						// needed shows "10/10". The bar below gets the raw ratio.
						mLabelChestProgress.text = teamGroupItem.mChestOpenNeedCrown+"/"+teamGroupItem.mChestOpenNeedCrown;
					}else{
						mLabelChestProgress.text = mOtherData.iChestCrownNum+"/"+teamGroupItem.mChestOpenNeedCrown;
					}
					// The float cast avoids integer division, for example 5 of 10 gives 0.5.
					// UpdateChestState treats 1 or more as full.
					mProgressChest.value = mOtherData.iChestCrownNum/(float)teamGroupItem.mChestOpenNeedCrown;
				}
			}
		}
	}
	/// <summary>
	/// Needs mOtherData and a filled member list, which both callers check. It reads the bar value
	/// and the timer label text left by SetDisPlay, so it must run after SetDisPlay.
	/// </summary>
	public void UpdateChestState()
	{
		Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		PlayInfoData playInfoData = player.GetPlayInfoData();
		// It resets so that a player missing from the list counts as not contributed. bIsChestGet
		// keeps its old value in that case.
		bIsContribution = false;
		if(mTeamMemberList != null)
		{
			for(int i = 0; i < mTeamMemberList.Count; i++)
			{
				if(mTeamMemberList[i].strUUID == playInfoData.mUUID)
				{
					if(mTeamMemberList[i].iCrownNum > 0)
					{
						bIsContribution = true;
					}
					bIsChestGet = mTeamMemberList[i].bChestgot;
				}
			}
		}
		// The texture is expected to carry a TweenRotation, which is used as the chest spin.
		TweenRotation rotaiton = mTextureChest.GetComponent<TweenRotation>();
		if(playInfoData.mFightTeamUUID == mOtherData.strTeamUUID)
		{
			//如果是当前战队
			//进度条满
			//时间是开始战斗中的
			if(mProgressChest.value >= 1 && mLabelChestNextTime.text == LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_STARTTIME))
			{
				//设置状态
				if(mChestBoxCollider != null)
				{
					// The chest is clickable when it is the player's own team, the bar is full and
					// the begin countdown is showing. It spins only if the player contributed and
					// has not collected yet.
					mChestBoxCollider.enabled = true;
					if(bIsContribution && !bIsChestGet)
					{
						rotaiton.enabled = true;
					}else{
						rotaiton.enabled = false;
					}
				}
			}else{
				//设置状态
				if(mChestBoxCollider != null)
				{
					mChestBoxCollider.enabled = false;
					rotaiton.enabled = false;
				}
			}
		}else{
			//设置状态
			if(mChestBoxCollider != null)
			{
				mChestBoxCollider.enabled = false;
				rotaiton.enabled = false;
			}
		}
	}
	
	public void OnRuleHelpClick()
	{
		LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(new MessageBoxData()
		                                                    {
			mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CLANCHESET_DESC),
			mMessageBoxType = enMessageBoxType.enType_OK,
			mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONFIRM),
			mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE),
		}, HandleRuleConfirmClick);
	}
	void HandleRuleConfirmClick(enClickType type)
	{
		UIMessageBoxSgl.PopHidden();
	}
	/// <summary>
	/// Runs once per second by InvokeRepeating. The first tick comes with zero delay, so a received
	/// 3 shows 2, 1, 0. The next tick stops the timer and re-requests all three replies, and the
	/// detail reply may restart it.
	/// </summary>
	private void FightTeamChestCountDown()
	{
		if(mChestCountDown > 0)
		{
			mChestCountDown--;
			mLabelChestTime.text = LMMonoSignleton<GameTool>.GetInstance().GetDscTimeBySecond(mChestCountDown);
		}else
		{
			CancelInvoke();
			//获取详细信息
			Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if(player != null)
			{
				FightTeamSystem fightTeamSys = player.GetSubSystem<FightTeamSystem>(); 
				if(fightTeamSys != null)
				{
					fightTeamSys.SendFightTeamDetailRequest(mStrTeamUUID);
					fightTeamSys.SendMemberListRequest(mStrTeamUUID);
					fightTeamSys.SendApplyRedPointListRequest(mStrTeamUUID);
				}
			}
		}
	}
	/// <summary>
	/// The list is rebuilt from FightTeamSystem.mTeamMember, and the Sort and RemoveAt calls change
	/// that shared list itself.
	/// </summary>
	void HandleRefreshFightTeamMemberListEvent(int iEventID, System.Object args)
	{
		Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(player == null)
		{
			Debug.Log("actor is null");
		}
		FightTeamSystem fightTeamSys = player.GetSubSystem<FightTeamSystem>();
		if(fightTeamSys == null)
		{
			Debug.Log("fightTeamSys is null");
		}
		mTeamMemberList.Clear();
		for(int mdInx = 0; mdInx < fightTeamSys.mTeamMember.Count; mdInx++)
		{
			if(fightTeamSys.mTeamMember[mdInx].iMemberRight == 1)
			{
				mTeamMemberList.Add(fightTeamSys.mTeamMember[mdInx]);
				// The first member with right 1 is moved to the front and taken out of the
				// system's list. A later event without new data would no longer find it there.
				fightTeamSys.mTeamMember.RemoveAt(mdInx);
				break;
			}
		}
		// Only the remaining members are sorted, so the one moved earlier stays first.
		fightTeamSys.mTeamMember.Sort(new CompareTeamMemberItem());
		mTeamMemberList.AddRange(fightTeamSys.mTeamMember);

		// Cells fill through HandleSetCell by indexing mTeamMemberList, so the list must be
		// complete before this call.
		mGrid.SetCount(mTeamMemberList.Count);
		PlayInfoData playInfoData = player.GetPlayInfoData();
		if(playInfoData == null)
		{
			Debug.Log("playInfoData is null");
		}
		//自己的没有贡献就还是不要横互动的按钮了
		for(int i = 0; i < mTeamMemberList.Count; i++)
		{
			// A player with zero crowns gets the chest collider and spin turned off.
			if(mTeamMemberList[i].strUUID == playInfoData.mUUID)
			{
				if(mTeamMemberList[i].iCrownNum == 0)
				{
					if(mChestBoxCollider != null)
					{
						mChestBoxCollider.enabled = false;
						TweenRotation rotaiton = mTextureChest.GetComponent<TweenRotation>();
						if( rotaiton != null)
						{
							rotaiton.enabled = false;
						}
					}
					break;
				}
			}
		}
		// UpdateChestState then recomputes the collider and spin, so the block above only decides
		// them while no detail has arrived.
		if(mOtherData != null && mTeamMemberList.Count > 0)
		{
			//设置状态
			UpdateChestState();
		}
	}
	/// <summary>
	/// Only works when bIsMyFightTeamInfo is set. It takes the detail held by FightTeamSystem
	/// rather than the event args.
	/// </summary>
	void HandleRefreshFightTeamInfoEvent(int iEventID, System.Object args)
	{
		//根据战队信息算出按钮状态
		if(bIsMyFightTeamInfo)
		{
			Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if(player == null)
			{
				Debug.Log("actor is null");
			}
			FightTeamSystem fightTeamSys = player.GetSubSystem<FightTeamSystem>();
			if(fightTeamSys == null)
			{
				Debug.Log("fightTeamSys is null");
			}
			mOtherData = fightTeamSys.mOtherTeamInfo;
			SetDisPlay();
			// The root is shown only after SetDisPlay, which hides the empty labels until they are
			// filled.
			mRootObj.SetActive(true);
			if(mOtherData != null && mTeamMemberList.Count > 0)
			{
				//设置状态
				UpdateChestState();
			}
		}
	}
	void HandleSetCellFinish()
	{
	}
	void HandleSetCell(LMBaseCellScript cell)
	{
		// Turns grid position into a list index, for example row 2, column 1 with 3 cached columns
		// gives 7.
		int index = cell.mRow * mGrid.mCacheCol + cell.mCol;
		WildFightTeamPlayerItemScript item = cell.GetComponent<WildFightTeamPlayerItemScript>();
		if (item != null)
		{
			item.SetDisPlay(mTeamMemberList[index], index, mStrTeamUUID);
			item.SetShowProperty(mEnType == enWildFightTeamTabType.enWildFightTeamTabType_Info);
			if (IsListTween)
			{
				//成员做渐变
				UIWidget cellWidget = item.GetComponent<UIWidget>();
				if (cellWidget == null)
				{
					cellWidget = item.gameObject.AddComponent<UIWidget>();
				}
				cellWidget.alpha = 0;
				TweenAlpha cellAlpha = item.GetComponent<TweenAlpha>();
				if (cellAlpha == null)
				{
					cellAlpha = item.gameObject.AddComponent<TweenAlpha>();
				}
				cellAlpha.from = 0;
				cellAlpha.to = 1;
				cellAlpha.duration = 0.1f;
				// The fade is staggered by index, so index 7 starts after 0.1 + 7 × 0.05 = 0.45 s.
				cellAlpha.delay = 0.1f + index * 0.05f;
				cellAlpha.PlayForward();
			}
			// Filling the last index ends the fade mode, so later refills of the same cells do not
			// fade again.
			if (index == mTeamMemberList.Count - 1)
			{
				IsListTween = false;
			}
		}
	}

	/// <summary>
	/// Opens the member action menu only when the player views their own team, clicks someone else
	/// and is captain or vice captain. Every other cell's menu is closed.
	/// </summary>
	void HandleCellClick(int row, int col, GameObject obj)
	{
		Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (player != null)
		{

			PlayInfoData playInfoData = player.GetPlayInfoData();
			if (playInfoData != null)
			{
				if (playInfoData.mFightTeamUUID != mStrTeamUUID)
				{
					return;
				}
				WildFightTeamPlayerItemScript memberItem = obj.GetComponent<WildFightTeamPlayerItemScript>();
				if (memberItem != null)
				{
					if (memberItem.GetTeamMember().strUUID == playInfoData.mUUID)
					{
						//不可操作自己
						return;
					}
				}
				if(playInfoData.mFightMemberRight != GSProto.TeamMemberRight.en_Right_Captain && playInfoData.mFightMemberRight != GSProto.TeamMemberRight.en_Right_ViceCaptain)
				{
					return;
				}
			}

			// The same row and column formula as HandleSetCell, compared with each position in the
			// grid's cell list.
			int index  = row * mGrid.mCacheCol + col;
			List<LMBaseCellScript> listData = mGrid.GetListData();
			if (listData != null)
			{
				for (int i = 0; i < listData.Count; ++i)
				{
					//开启关闭二次菜单
					WildFightTeamPlayerItemScript item = (WildFightTeamPlayerItemScript)listData[i];
					if (item != null)
					{
						if (index == i)
						{
							// The menu opens only when the target's right value is numerically
							// greater than the player's own.
							if (item.GetTeamMember().iMemberRight > (int)playInfoData.mFightMemberRight)
							{
								item.SetOperationState(true);
							}
						}
						else
						{
							item.SetOperationState(false);
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Any button first closes the message box. Only YES sends the leave request, shows the tip,
	/// closes this panel and hides the side list.
	/// </summary>
	void HandleQuitFightTeamEvent(enClickType type)
	{
		UIMessageBoxSgl.PopHidden();
		if (type == enClickType.enType_YES)
		{
			Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if (player != null)
			{
				PlayInfoData playInfoData = player.GetPlayInfoData();
				if (playInfoData != null)
				{
						FightTeamSystem fightTeamSys  = player.GetSubSystem<FightTeamSystem>();
						if (fightTeamSys != null)
						{
						// Both ranks send the same request for the player's own team.
						if(playInfoData.mFightMemberRight == GSProto.TeamMemberRight.en_Right_Captain)
						{
							fightTeamSys.SendQuitFightTeamRequest(playInfoData.mFightTeamUUID);
						}else{
							fightTeamSys.SendQuitFightTeamRequest(playInfoData.mFightTeamUUID);
						}
						// The tip is placed under the object found by this name.
						GameObject topUIRootObj = GameObject.Find("PopUIRootCache");
						LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_QUIT_FIGHTTEAMDES), topUIRootObj, 3.0f, TipsType.Warn);
						OnCloseClick();
						HideRightListClick();
					}
				}
			}
		}
	}

	public void OnCloseClick()
	{
		WildFightTeamInfoSgl.PopHidden();
	}

	/// <summary>
	/// bIsContribution comes from the last UpdateChestState, so a player with no crowns gets a
	/// warning and nothing is sent.
	/// </summary>
	public void OnFightTeamChestClick()
	{
		Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(bIsContribution)
		{
			if(player != null)
			{
				ShopSystem shopSystem = player.GetSubSystem<ShopSystem>();
				if(shopSystem != null)
				{
					// The chest is bought as the shop item with iChestID and 0 as the second
					// argument. The spin stops locally straight away.
					shopSystem.SendBuyShopItemRequest(mOtherData.iChestID, 0);
					TweenRotation rotaiton = mTextureChest.GetComponent<TweenRotation>();
					if( rotaiton != null)
					{
						rotaiton.enabled = false;
					}
				}
			}
		}else{
			LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ERRORCODE_NOENOUGHREACHGOTCHEST), null, 3.0f, TipsType.Warn);
		}
	}
	/// <summary>
	/// Three cases. With no team, the player applies after the type, cup and size checks. In this
	/// team, the leave dialog opens. In another team, a tip is shown.
	/// </summary>
	public void OnSendApplyClick()
	{
		Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(player != null)
		{
			PlayInfoData playInfoData = player.GetPlayInfoData();
			// Types 0 and 2 both need cups at or above the minimum, and type 1 refuses at once.
			if(playInfoData != null && playInfoData.mFightTeamUUID == string.Empty)
			{
				//申请战队
				//没有战队
				if(mOtherData.iTeamType == 2)
				{
					//能申请的战队
					if(playInfoData.mCapNum >= mOtherData.iTeamCupNumMin)
					{
					}else{
						//天杯数少
						GameObject topUIRootObj = GameObject.Find("PopUIRootCache");
						LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE26), topUIRootObj, 3.0f, TipsType.Warn);
						return;
					}
				}else if(mOtherData.iTeamType == 1)
				{
					GameObject topUIRootObj = GameObject.Find("PopUIRootCache");
					//不让加
					LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE27), topUIRootObj, 3.0f, TipsType.Warn);
					return;
				}
				else if(mOtherData.iTeamType == 0)
				{
					//那你来吧
					if(playInfoData.mCapNum >= mOtherData.iTeamCupNumMin)
					{
						
					}else{
						//天杯数少
						GameObject topUIRootObj = GameObject.Find("PopUIRootCache");
						LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE26), topUIRootObj, 3.0f, TipsType.Warn);
						return;
					}
				}
				//人数少
				if(mOtherData.iMemberCount < mOtherData.iMemberMaxCount)
				{
					// Capacity is checked last, for example 29/30 may apply while 30/30 gets the
					// full tip.
					FightTeamSystem fightTeamSys = player.GetSubSystem<FightTeamSystem>();
					if(fightTeamSys != null)
					{
						// The request uses the system's mOtherTeamInfo UUID. The tip text depends
						// on type: 0 uses TITLE28 and the others use TITLE19.
						fightTeamSys.SendApplyJoinFightTeamRequest(fightTeamSys.mOtherTeamInfo.strTeamUUID);
						GameObject topUIRootObj = GameObject.Find("PopUIRootCache");
						if(mOtherData.iTeamType == 0)
						{
							LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE28), topUIRootObj, 3.0f, TipsType.Warn);
						}else{
							LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE19), topUIRootObj, 3.0f, TipsType.Warn);
						}
						mOperationObj.SetActive(false);
					}
				}else{
					GameObject topUIRootObj = GameObject.Find("PopUIRootCache");
					LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_JOIN_FULL_TIP), topUIRootObj, 3.0f, TipsType.Warn);
				}
			}else if(playInfoData.mFightTeamUUID == mOtherData.strTeamUUID)
			{
				//离开战队
				
				string strTip = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_EXITFIGHTTEAMTIPS);
				// A captain may leave only as the sole member, and then sees the captain warning.
				// With other members present, leaving is blocked.
				if(playInfoData.mFightMemberRight == GSProto.TeamMemberRight.en_Right_Captain)
				{
					if(mOtherData.iMemberCount == 1)
					{
						strTip = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_CAPTAINEXITFIGHTTEAMTIPS);
					}else{
						GameObject topUIRootObj = GameObject.Find("PopUIRootCache");
						LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_CAPTAINNOEXITTIP), topUIRootObj, 3.0f, TipsType.Warn);
						return;
					}
				}

				// The YES or NO answer goes to HandleQuitFightTeamEvent.
				LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(new MessageBoxData()
				{
					mContent = strTip, 
					mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL),
					mMessageBoxType = enMessageBoxType.enType_YES_NO,
					mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONFIRM),
					mShowClose = false,
					mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE),
				}, HandleQuitFightTeamEvent);

			}else{
				//不是你的战队
				GameObject topUIRootObj = GameObject.Find("PopUIRootCache");
				LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SHEJIAO_TITLE25), topUIRootObj, 3.0f, TipsType.Warn);
			}
		}
	}
	//刷新是否有申请
	void HandleFightTeamApplyRedEvent(int iEventID, System.Object args)
	{
		// args must be an EventArgs_FightTeamApplyRed, since the cast is direct.
		EventArgs_FightTeamApplyRed data = (EventArgs_FightTeamApplyRed)args;
		mApplyRedObj.SetActive(data.data.bIsRed);
	}
	//修改战队属性
	public void OnChangeFightTeamInfoClick()
	{
		mFightSetObj.SetActive(true);
		WildFightTeamCreateScript createFightTeam = mFightSetObj.GetComponent<WildFightTeamCreateScript>();
		if(createFightTeam != null)
		{
			createFightTeam.SetDisplay();
		}
	}
	
	public void OnTab1Click()
	{
		// The field is set before SetTabButton because that method branches on mEnType, not on its
		// parameter.
		mEnType = enWildFightTeamTabType.enWildFightTeamTabType_Info;
		SetTabButton(enWildFightTeamTabType.enWildFightTeamTabType_Info);
		mInfoObj.SetActive(true);
		mChestObj.SetActive(false);
		List<LMBaseCellScript> listData = mGrid.GetListData();
		if (listData != null)
		{
			for (int i = 0; i < listData.Count; ++i)
			{
				WildFightTeamPlayerItemScript item = (WildFightTeamPlayerItemScript)listData[i];
				if (item != null)
				{
					item.SetShowProperty(true);
				}
			}
		}
	}
	
	/// <summary>
	/// Existing cells hide the property view. Cells filled later read mEnType in HandleSetCell.
	/// </summary>
	public void OnTab2Click()
	{
		mEnType = enWildFightTeamTabType.enWildFightTeamTabType_Chest;
		SetTabButton(enWildFightTeamTabType.enWildFightTeamTabType_Chest);
		mInfoObj.SetActive(false);
		mChestObj.SetActive(true);

		List<LMBaseCellScript> listData = mGrid.GetListData();
		if (listData != null)
		{
			for (int i = 0; i < listData.Count; ++i)
			{
				WildFightTeamPlayerItemScript item = (WildFightTeamPlayerItemScript)listData[i];
				if (item != null)
				{
					item.SetShowProperty(false);
				}
			}
		}
	}

	/// <summary>
	/// Returns the crown count of the player's own member entry, or 0 when there is no actor, no
	/// play data or no entry.
	/// </summary>
	private int GetPlayerCrownNum()
	{
		int iCupNum = 0;
		Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (player != null)
		{
			PlayInfoData playInfoData = player.GetPlayInfoData();
			if (playInfoData != null)
			{
				for (int i = 0; i < mTeamMemberList.Count; ++i)
				{
					if (mTeamMemberList[i].strUUID == playInfoData.mUUID)
					{
						iCupNum = mTeamMemberList[i].iCrownNum;
						break;
					}
				}
			}
		}
		return iCupNum;
	}
	
	/// <summary>
	/// Both tabs are reset to the unselected sprite first, so exactly one tab ends up highlighted,
	/// or none for any other enum value.
	/// </summary>
	private void SetTabButton(enWildFightTeamTabType enType)
	{
		mTabSprites[0].spriteName = "tabbar_selected12";
		mTabSprites[1].spriteName = "tabbar_selected12";
		Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		PlayInfoData playInfoData = player.GetPlayInfoData();
		if (mEnType == enWildFightTeamTabType.enWildFightTeamTabType_Info)
		{
			mTabSprites[0].spriteName = "tabbar_selected11";
		}
		else if (mEnType == enWildFightTeamTabType.enWildFightTeamTabType_Chest)
		{
			mTabSprites[1].spriteName = "tabbar_selected11";
		}
	}

	/// <summary>
	/// Unsubscribes only while the event manager instance still exists. It then clears the grid
	/// callbacks and references.
	/// </summary>
	void OnDestroy()
	{
		if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null 
		   && LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() is GlobalEventManager)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent ((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_DETAIL, HandleRefreshFightTeamInfoEvent);
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent ((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_MEMBERLIST, HandleRefreshFightTeamMemberListEvent);
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent ((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAM_APPLYREDPOINT, HandleFightTeamApplyRedEvent);
		}
		mScrollView = null;
		mGrid.onSetCell = null;
		mGrid.onCellClick = null;
		mGrid.onSetCellFinish = null;
		mFightSetObj = null;
		//公告
		mLabelFightTeamName = null;
		mLabelFightAnnouncement = null;
		mLabelCapNum = null;
		mLabelFightTeamUUID = null;
		mLabelFightTeamMemberNum = null;
		mSpriteJoinBtn = null;
		mGrid = null;
		mTextureInfo = null;
		mLabelQuit = null;
		mOperationObj = null;
		mChangeFightTeamBtnObj = null;
		mLabelApplyType = null;
		mLabelNeedCupNum = null;
		mProgressBar = null;
		mLabelContributionNum = null;
		mLabelLevel = null;
		mLabelContributionGold = null;
		mContributionObj = null;
		mApplyBtnObj = null;
		mContributionBtnObj = null;
		mApplyRedObj = null ;
		//Tab
		mInfoObj = null;
		mChestObj = null;
		for(int i = 0; i < mTabSprites.Length; i++)
		{
			mTabSprites[i] = null;
		}
		mTabSprites = null;
		for(int i = 0; i < mTabLabels.Length; i++)
		{
			mTabLabels[i] = null;
		}
		mTabLabels = null;
		mRootObj = null;
		//宝箱
		mTimeLeft = null;
		mLabelChestTime = null;
		mLabelChestName = null;
		mTextureChest = null;
		mLabelChestProgress = null;
		mProgressChest = null;
		mLabelNumObj = null;
		mLabelChestNextTime = null;
		mChestBoxCollider = null;
		// This stops the chest countdown so the timer callback no longer runs on this destroyed
		// object.
		CancelInvoke();
		mTeamIcon = null;
		mRightListObj = null;

	}
}
