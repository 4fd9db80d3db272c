/*
 * Shows the end-of-match result screen from a finished-game message, choosing one of three layouts
 * by game rule. Open stores the message in mData and fills either the team panel (rules 1, 5, 8,
 * 9), the single-player panel with a 3D tank model (rules 0, 4, 6, 7) or the commander panel
 * through CommaderResult (rule 10). OnMaskClick is the second stage and reads mData, so Open must
 * run first. It fills the summary panel, plays the finish animations, writes back season points
 * and feeds the national-flag grid through HandleTopSetCell. Start subscribes to the room-open
 * event and OnDestroy unsubscribes it.
 */
using System;
using System.Collections.Generic;
using GSProto;
using FenbeNex;
using UnityEngine;
using UnityEngine.SceneManagement;

public class WildBattleResultScript : MonoBehaviour
{
	public GameObject mWinObj;

	public GameObject mLostObj;

	public GameObject mVictoryObj;

	public GameObject mDefeatObj;

	public GameObject mDrawObj;

	public UILabel mScoreL;

	public UILabel mScoreR;

	public WildBattleResultItemScript mPlayerItem;

	public WildBattleResultItemScript[] mMyTeam;

	public WildBattleResultItemScript[] mEnemyTeam;

	public GameObject mResult1Obj;

	public GameObject mResult2Obj;

	public GameObject mResult3Obj;

	public GameObject mResult4Obj;

	public GameObject mResult33dRoleRoot;

	public UILabel mLabelExpNum;

	public UILabel mLabelCurNum;

	public UILabel mLabelHeroName;

	public UILabel mLabelPlayerLevel;

	public GameObject mMVPObj;

	public GameObject mWinExpObj;

	public UILabel mLabelWinExp;

	public UILabel mLabelCapSymbol;

	public UILabel mLabelWinExpDes;

	public UILabel mCommaderLabelExp;

	public UILabel mCommaderLabelLevel;

	public WildBattleResultGoldItemScript[] mResultGolds;

	public WildBattleResultGoldItemScript mResultChest;

	public GameObject mGoldRoot;

	public UILabel mRankLevel;

	public GameObject mLevelObj;

	public GameObject mGameOverObj;

	public UIProgressBar mProgressBar;

	public Animator mAnimator;

	public Animator mMiscAnimator;

	public TweenPosition mMiscGameOverPostion;

	public TweenPosition mMiscHeroPostion;

	public BoxCollider mCollider;

	public UIProgressBar mCapProgressBar;

	public UILabel mLabalCap;

	public UILabel mLabelCapLevel;

	public Animator mTeam3DAnimator;

	public Animator mBgAnimator;

	public Animator mResult2Animator;

	public GameObject mBgObj;

	public GameObject mMyTeamRootObj;

	public GameObject mEnemyTeamRootObj;

	public GameObject m3DAfterRootObj;

	public LMGridScript mGrid;

	public GameObject mTopObj;

	public UIGrid[] mGemIcon;

	public GameObject mOnceAgainObj;

	/// <summary>
	/// Message passed to Open, kept so OnMaskClick and CommaderResult can read its result and
	/// member list later.
	/// </summary>
	private CMD_GAME_FINISH_SC mData;

	/// <summary>
	/// Flag names of the local player, copied from the matching member in OnMaskClick and read by
	/// index in HandleTopSetCell.
	/// </summary>
	private List<string> vecNationalFlag = new List<string>();

	/// <summary>
	/// Ratio of current to required experience, e.g. 300 of 1000 gives 0.3. It is recomputed in
	/// Open and OnMaskClick.
	/// </summary>
	private float mExpPropress = 0.5f;

	/// <summary>
	/// Trophy progress within the current cup level, in the range 0 to 1 except when table values
	/// push the ratio past 1.
	/// </summary>
	private float mCapPropress = 0.5f;

	public UIGrid mGolds;

	public UILabel mCLabelPlayerLevel;

	public UILabel mCLabelExpNum;

	public UILabel mCLabelCurNum;

	public UISprite mCLevelSprite;

	public WildSeasonLevelScript mSeasonLevel;

	public UILabel mCLevelLabelCur;

	public UIProgressBar LevelProgress;

	public WildBattleResultGoldItemScript mChestItem;

	/// <summary>
	/// Season points needed for the next season level; CommaderResult sets it and Open passes it to
	/// LevelAnimationFinish.
	/// </summary>
	private int mLevelTotalValue;

	/// <summary>
	/// Season points after the match, from the result segment.
	/// </summary>
	private int mLevelCurValur;

	/// <summary>
	/// Season-point threshold of the level reached after the match.
	/// </summary>
	private int mBeforeLevelCurValur;

	/// <summary>
	/// Season points before the match, from the old segment.
	/// </summary>
	private int mLeveloldCurValur;

	/// <summary>
	/// Set by CommaderResult when the season level is 42 or higher; Open then skips the level
	/// animation.
	/// </summary>
	private bool isMax;

	/// <summary>
	/// Both progress bars start empty and the flag grid stays hidden until OnMaskClick finds flags.
	/// </summary>
	private void Start()
	{
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OPEN, HandleOpenRoomEvent);
		mProgressBar.value = 0f;
		mCapProgressBar.value = 0f;
		mGrid.gameObject.SetActive(false);
		// The replay button is hidden in guide mode and team training; otherwise a room query
		// (command 12018, room id -1) is sent, and HandleOpenRoomEvent hides the button when a
		// room-open event arrives.
		if (LMMonoSignleton<LoginManager>.GetInstance().mIsGuide || LMMonoSignleton<LoginManager>.GetInstance().mGameSecondType == GSProto.GameSecondType.GameSecondType_TeamTraining)
		{
			mOnceAgainObj.SetActive(false);
		}
		else
		{
			CSMessage message = new CSMessage();
			message.iCmd = 12018;
			message.csQueryRoom = new CMD_QUERY_ROOM_CS();
			message.csQueryRoom.iRoomID = -1;
			PBNetworkWrapper.SendData(message);
		}
	}

	/// <summary>
	/// Shows or hides the child at index 2 of every gem grid and of each row's "Item" grid, then
	/// flags those grids to reposition so the remaining children close up. mEnemyTeam must be at
	/// least as long as mMyTeam, because the loop indexes both with the same counter.
	/// </summary>
	private void setIconShow(bool iShow)
	{
		for (int i = 0; i < mGemIcon.Length; i++)
		{
			mGemIcon[i].GetChild(2).gameObject.SetActive(iShow);
		}
		for (int j = 0; j < mMyTeam.Length; j++)
		{
			mMyTeam[j].transform.Find("Item").GetChild(2).gameObject.SetActive(iShow);
			mEnemyTeam[j].transform.Find("Item").GetChild(2).gameObject.SetActive(iShow);
			mMyTeam[j].transform.Find("Item").GetComponent<UIGrid>().repositionNow = true;
			mEnemyTeam[j].transform.Find("Item").GetComponent<UIGrid>().repositionNow = true;
		}
		mPlayerItem.transform.Find("Item").GetChild(2).gameObject.SetActive(iShow);
	}

	/// <summary>
	/// Called by name through Invoke in Open, so renaming it breaks that delayed call.
	/// </summary>
	private void PlayAnimation()
	{
		mAnimator.Play("WildResultFinish", -1);
		mTeam3DAnimator.Play("WildResultFinish_3DTeamRole", -1);
	}

	/// <summary>
	/// Does nothing when the message, the game actor or its play info is null. Rules outside the
	/// three groups only hide the commander panel and store mData.
	/// </summary>
	public void Open(CMD_GAME_FINISH_SC data)
	{
		if (data == null)
		{
			return;
		}
		TankActor localPlayer = TankActorManager.GetLocalPlayer();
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
		LMMonoSignleton<AnalyticsManager>.GetInstance().PlayBattleEvent((RoomGameRule)data.result.iGameRule);
		if (data.result.iGameResult == 0)
		{
			// Reads the local player's tank id for the win event; only a result of 0 sends it.
			LMMonoSignleton<AnalyticsManager>.GetInstance().PlayBattleHeroEvent((RoomGameRule)data.result.iGameRule, localPlayer.GetTankID().ToString());
		}
		// The commander panel is hidden first. The rule 10 branch depends on this, because
		// CommaderResult fills that panel only while it is inactive.
		mResult4Obj.SetActive(false);
		mData = data;
		if (data.result.iGameRule == 1 || data.result.iGameRule == 5 || data.result.iGameRule == 9 || data.result.iGameRule == 8)
		{
			// Loot scores appear only for rule 1 and only when the score array is not empty.
			// Entries 0 and 1 go to the left and right labels. With an empty array the labels and
			// icons keep their previous state.
			if (data.result.iGameRule == 1)
			{
				if (LMMonoSignleton<BuffFactory>.GetInstance().GetLootScores().Length > 0)
				{
					mScoreR.gameObject.SetActive(true);
					mScoreL.gameObject.SetActive(true);
					mScoreL.text = LMMonoSignleton<BuffFactory>.GetInstance().GetLootScores()[0].ToString();
					mScoreR.text = LMMonoSignleton<BuffFactory>.GetInstance().GetLootScores()[1].ToString();
					setIconShow(true);
				}
			}
			else
			{
				mScoreR.gameObject.SetActive(false);
				mScoreL.gameObject.SetActive(false);
				setIconShow(false);
			}
			WildBattleResultData wildBattleResultData = new WildBattleResultData();
			// The game result is cast straight to the result enum, and the banner code below
			// treats 0 as victory.
			wildBattleResultData.enType = (enTypeWildBattleResult)data.result.iGameResult;
			for (int i = 0; i < data.memberList.Count; i++)
			{
				// Members on the local side go to the own-team list and all others to the enemy
				// list. The local player is found by UUID, and only that match drives the MVP
				// badge. The hero name stays unset when the skin lookup fails.
				if (data.memberList[i].iSide == data.result.iSelfSide)
				{
					WildBattleResultItemData myItemData = new WildBattleResultItemData();
					myItemData.bIsMvp = data.memberList[i].bMVP;
					if (data.memberList[i].strUUID == playInfoData.mUUID)
					{
						myItemData.bIsPlayer = true;
						mMVPObj.SetActive(myItemData.bIsMvp);
					}
					else
					{
						myItemData.bIsPlayer = false;
					}
					myItemData.iSkinID = data.memberList[i].iTankSkinId;
					myItemData.strUUID = data.memberList[i].strUUID;
					TankSkinItem mySkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(data.memberList[i].iTankSkinId);
					if (mySkinItem != null)
					{
						myItemData.mHeroName = LMMonoSignleton<LocManager>.GetInstance().GetText(mySkinItem.mNameLocID);
					}
					myItemData.iKill = data.memberList[i].iKillCount;
					myItemData.iDeath = data.memberList[i].iDeadCount;
					myItemData.mPlayerName = data.memberList[i].strPlayerName;
					wildBattleResultData.mMyTeamData.Add(myItemData);
				}
				else
				{
					WildBattleResultItemData enemyItemData = new WildBattleResultItemData();
					enemyItemData.bIsMvp = data.memberList[i].bMVP;
					enemyItemData.strUUID = data.memberList[i].strUUID;
					enemyItemData.iSkinID = data.memberList[i].iTankSkinId;
					TankSkinItem enemySkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(data.memberList[i].iTankSkinId);
					if (enemySkinItem != null)
					{
						enemyItemData.mHeroName = LMMonoSignleton<LocManager>.GetInstance().GetText(enemySkinItem.mNameLocID);
					}
					enemyItemData.mPlayerName = data.memberList[i].strPlayerName;
					enemyItemData.iKill = data.memberList[i].iKillCount;
					enemyItemData.iDeath = data.memberList[i].iDeadCount;
					wildBattleResultData.mEnemyTeamData.Add(enemyItemData);
				}
			}
			if (wildBattleResultData != null)
			{
				// Works on a copy, so taking the local player out for mPlayerItem leaves the built
				// result data whole. The remaining teammates then fill mMyTeam in order. For
				// example, four teammates including the player fill three rows, and a fourth row
				// is hidden.
				List<WildBattleResultItemData> myTeamList = new List<WildBattleResultItemData>();
				myTeamList.AddRange(wildBattleResultData.mMyTeamData);
				bool foundPlayer = false;
				for (int j = 0; j < myTeamList.Count; j++)
				{
					if (myTeamList[j].bIsPlayer)
					{
						mPlayerItem.gameObject.SetActive(true);
						mPlayerItem.SetDisplay(myTeamList[j], wildBattleResultData.enType);
						myTeamList.RemoveAt(j);
						foundPlayer = true;
						break;
					}
				}
				if (!foundPlayer)
				{
					mPlayerItem.gameObject.SetActive(false);
				}
				// Slots beyond the available members are deactivated. Slots that are filled are
				// not explicitly reactivated here.
				for (int k = 0; k < mMyTeam.Length; k++)
				{
					if (k < myTeamList.Count)
					{
						mMyTeam[k].SetDisplay(myTeamList[k], wildBattleResultData.enType);
					}
					else
					{
						mMyTeam[k].gameObject.SetActive(false);
					}
				}
				List<WildBattleResultItemData> enemyTeamList = new List<WildBattleResultItemData>();
				enemyTeamList.AddRange(wildBattleResultData.mEnemyTeamData);
				for (int l = 0; l < mEnemyTeam.Length; l++)
				{
					if (l < enemyTeamList.Count)
					{
						mEnemyTeam[l].SetDisplay(enemyTeamList[l], wildBattleResultData.enType);
					}
					else
					{
						mEnemyTeam[l].gameObject.SetActive(false);
					}
				}
				// Victory, draw and loss each show one banner and play one sound. Any other result
				// value shows no banner and plays no sound.
				if ((int)wildBattleResultData.enType == 0)
				{
					mWinObj.SetActive(false);
					mLostObj.SetActive(false);
					mVictoryObj.SetActive(true);
					mDefeatObj.SetActive(false);
					mDrawObj.SetActive(false);
					LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SONGSHU_WIN);
				}
				else if (wildBattleResultData.enType == enTypeWildBattleResult.enTypeWildBattleResult_Draw)
				{
					mWinObj.SetActive(false);
					mLostObj.SetActive(false);
					mVictoryObj.SetActive(false);
					mDefeatObj.SetActive(false);
					mDrawObj.SetActive(true);
					LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SONGSHU_DRAW);
				}
				else if (wildBattleResultData.enType == enTypeWildBattleResult.enTypeWildBattleResult_Loss)
				{
					mWinObj.SetActive(false);
					mLostObj.SetActive(false);
					mVictoryObj.SetActive(false);
					mDefeatObj.SetActive(true);
					mDrawObj.SetActive(false);
					LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SONGSHU_LOSS);
				}
			}
			mResult1Obj.SetActive(true);
			mResult2Obj.SetActive(false);
			// The team panel is shown immediately, and its finish animations start 0.5 seconds
			// later through PlayAnimation.
			Invoke("PlayAnimation", 0.5f);
		}
		else if (data.result.iGameRule == 0 || data.result.iGameRule == 4 || data.result.iGameRule == 6 || data.result.iGameRule == 7)
		{
			// Builds a display copy of the local player's tank model under mResult33dRoleRoot,
			// using the 3D prefab named by the skin entry.
			TankSkinItem localSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(localPlayer.SkinID);
			if (localSkinItem != null)
			{
				mLabelHeroName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(localSkinItem.mNameLocID);
				GameObject rolePrefab = (GameObject)AssetBundleMgr.GetAssetObject(enResType.enResType_Tank, localSkinItem.m3DDisplay);
				if (rolePrefab != null)
				{
					GameObject roleObj = NGUITools.AddChild(mResult33dRoleRoot, rolePrefab);
					if (roleObj != null)
					{
						// The controller and skill-curve components are removed from the copy.
						// Skin materials are applied through the child TankActor before the root's
						// TankActor is destroyed. Object.Destroy takes effect at the end of the
						// frame, so the child's skins are still usable in this loop.
						UnityEngine.Object.Destroy(roleObj.GetComponent<CustomCharacterController>());
						UnityEngine.Object.Destroy(roleObj.GetComponent<SkillCurveEffect>());
						TankActor roleTankActor = roleObj.GetComponentInChildren<TankActor>();
						if (roleTankActor != null)
						{
							for (int m = 0; m < roleTankActor.mTankSkins.Length; m++)
							{
								roleTankActor.mTankSkins[m].SetSkinMaterial(localPlayer.GetTankID(), localPlayer.SkinID);
							}
							UnityEngine.Object.Destroy(roleObj.GetComponent<TankActor>());
						}
						// The optional children "quan", "tuowei" and "CameraMove" are hidden only
						// when they exist. The model is then turned by -90 degrees around Y.
						if (roleObj.transform.Find("quan") != null)
						{
							roleObj.transform.Find("quan").gameObject.SetActive(false);
						}
						if (roleObj.transform.Find("tuowei") != null)
						{
							roleObj.transform.Find("tuowei").gameObject.SetActive(false);
						}
						if ((bool)roleObj.transform.Find("CameraMove"))
						{
							roleObj.transform.Find("CameraMove").gameObject.SetActive(false);
						}
						roleObj.transform.Rotate(new Vector3(0f, -90f, 0f));
						if ((bool)roleObj.transform.Find("Tank_Body"))
						{
							// Every transform under Tank_Body is moved to the "ResultUI" layer,
							// and the first animator found under it plays "stand". Tank_Car below
							// does the same, but it looks for its animator on the Tank_Car object
							// itself rather than its children.
							Transform[] bodyChildren = roleObj.transform.Find("Tank_Body").GetComponentsInChildren<Transform>();
							foreach (Transform bodyChild in bodyChildren)
							{
								bodyChild.gameObject.layer = LayerMask.NameToLayer("ResultUI");
							}
							Animator bodyAnimator = roleObj.transform.Find("Tank_Body").GetComponentInChildren<Animator>();
							if (bodyAnimator != null)
							{
								bodyAnimator.enabled = true;
								bodyAnimator.Play("stand");
							}
						}
						if ((bool)roleObj.transform.Find("Tank_Car"))
						{
							Transform[] carChildren = roleObj.transform.Find("Tank_Car").GetComponentsInChildren<Transform>();
							foreach (Transform carChild in carChildren)
							{
								carChild.gameObject.layer = LayerMask.NameToLayer("ResultUI");
							}
							Animator carAnimator = roleObj.transform.Find("Tank_Car").GetComponent<Animator>();
							if (carAnimator != null)
							{
								carAnimator.enabled = true;
								carAnimator.Play("stand");
							}
						}
					}
				}
			}
			// A rank of 1 plays the win sound; every other rank plays the loss sound.
			if (data.result.iRank == 1)
			{
				LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SONGSHU_WIN);
			}
			else
			{
				LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SONGSHU_LOSS);
			}
			mMVPObj.SetActive(false);
			mScoreR.gameObject.SetActive(false);
			mScoreL.gameObject.SetActive(false);
			// The shown level is never below 1, so a stored level of 0 shows 1. Experience for
			// that level comes from the exp table. If the table's required exp is 0, the float
			// division gives Infinity or NaN instead of throwing.
			int playerLevel = 1;
			if (LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mPlayerLevel > playerLevel)
			{
				playerLevel = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mPlayerLevel;
			}
			mLabelPlayerLevel.text = playerLevel.ToString();
			ExpItem expItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetExpItem(playerLevel);
			if (expItem != null)
			{
				mLabelCurNum.text = playInfoData.mCurPlayerExp.ToString();
				mLabelExpNum.text = expItem.mPlayerExp.ToString();
				mExpPropress = (float)playInfoData.mCurPlayerExp / (float)expItem.mPlayerExp;
			}
			TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
			if (tankSystem != null)
			{
				TankItemInfo tankItemInfo = tankSystem.GetTankItemInfo(localPlayer.GetTankID());
				if (tankItemInfo != null)
				{
					// The cup level is looked up from the trophy total after this match, that is
					// the stored count plus iCupCount.
					int cupLevel = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelByCupNum(tankItemInfo.iCapNum + mData.result.iCupCount);
					mLabelCapLevel.text = cupLevel.ToString();
					CuplevelItem curCupLevelItem = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelItemByLevel(cupLevel);
					if (curCupLevelItem != null)
					{
						CuplevelItem nextCupLevelItem = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelItemByLevel(cupLevel + 1);
						// A gain or zero shows "+N" with a "+" symbol. A loss shows the magnitude
						// with a "-" symbol, so -12 gives "12" and "-".
						if (mData.result.iCupCount >= 0)
						{
							mLabalCap.text = "+" + mData.result.iCupCount;
							mLabelCapSymbol.text = "+";
						}
						else
						{
							mLabalCap.text = Mathf.Abs(mData.result.iCupCount).ToString();
							mLabelCapSymbol.text = "-";
						}
						// Trophy progress counts from the current cup level's threshold and is
						// clamped at 0 when the new total is below it, e.g. 1050 total with a
						// threshold of 1000 and a next-level value of 200 gives 0.25.
						// At the top cup level there is no following entry and the bar is full.
						if (tankItemInfo.iCapNum + mData.result.iCupCount - curCupLevelItem.mCupNum < 0)
						{
							mCapPropress = 0f;
						}
						else if (nextCupLevelItem == null)
						{
							mCapPropress = 1f;
						}
						else
						{
							mCapPropress = (float)(tankItemInfo.iCapNum + mData.result.iCupCount - curCupLevelItem.mCupNum) / (float)nextCupLevelItem.mCupNum;
						}
					}
				}
			}
			// rewardCount is both the next free slot in mResultGolds and the number of rows to
			// show. Rows are added in this order: gold for the result (0 win, 2 loss, 1 draw),
			// extra gold when nonzero, energy, iron, double gold, medals, chest. mResultGolds
			// needs as many slots as rows produced, up to seven.
			mLabelWinExp.text = "+" + data.result.iAddExp;
			int rewardCount = 0;
			if (data.result.iGameResult == 0)
			{
				mLabelWinExpDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_WIN);
				mResultGolds[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_WIN), data.result.iGetGold);
				rewardCount++;
				mWinObj.SetActive(true);
				mLostObj.SetActive(false);
			}
			else if (data.result.iGameResult == 2)
			{
				mLabelWinExpDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_LOSS);
				mResultGolds[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_LOSS), data.result.iGetGold);
				rewardCount++;
				mWinObj.SetActive(false);
				mLostObj.SetActive(true);
			}
			else if (data.result.iGameResult == 1)
			{
				mLabelWinExpDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_DRAW);
				mResultGolds[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_DRAW), data.result.iGetGold);
				rewardCount++;
				// A draw uses the same banner as a win.
				mWinObj.SetActive(true);
				mLostObj.SetActive(false);
			}
			// Uses != 0 rather than > 0, so a negative extra-gold value also gets a row.
			if (data.result.iExternGold != 0)
			{
				mResultGolds[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GIFT_AD_4_DESC), data.result.iExternGold);
				rewardCount++;
			}
			if (mData.result.iSource > 0)
			{
				mResultGolds[rewardCount].SetDisplay("ic_energy2", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD33), mData.result.iSource);
				rewardCount++;
			}
			if (mData.result.iIron > 0)
			{
				mResultGolds[rewardCount].SetDisplay("ic_steel2", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD34), mData.result.iIron);
				rewardCount++;
			}
			if (data.result.iDoubleGold > 0)
			{
				mResultGolds[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WEAPON_NAME_5), data.result.iDoubleGold);
				rewardCount++;
			}
			if (mData.result.iMedalCount > 0)
			{
				mResultGolds[rewardCount].SetDisplay("ic_winpoint2", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WEAPON_NAME_4), mData.result.iMedalCount);
				rewardCount++;
				// Medal rewards also cache the rule and count on PlayerSystem through
				// setWinpointGameRule.
				setWinpointGameRule(mData.result.iGameRule, mData.result.iMedalCount);
			}
			// The chest row shows the chest's item art and name, looked up through the shop item.
			// The slot count still advances when either lookup fails.
			if (data.result.iChestID > 0)
			{
				FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(data.result.iChestID);
				if (shopItem != null)
				{
					ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(shopItem.mItemID);
					if (item != null)
					{
						mResultGolds[rewardCount].SetDisplay(item.mUIArtID, LMMonoSignleton<LocManager>.GetInstance().GetText(item.mNameLocID), data.result.iChestID, true);
					}
				}
				rewardCount++;
			}
			// The first rewardCount slots are shown and the rest hidden, then the grid is
			// repositioned so the shown rows pack together.
			for (int n = 0; n < mResultGolds.Length; n++)
			{
				if (n < rewardCount)
				{
					mResultGolds[n].gameObject.SetActive(true);
				}
				else
				{
					mResultGolds[n].gameObject.SetActive(false);
				}
			}
			mGoldRoot.GetComponent<UIGrid>().repositionNow = true;
			mRankLevel.text = data.result.iRank.ToString();
			mResult3Obj.SetActive(true);
			mResult1Obj.SetActive(false);
			mResult2Obj.SetActive(false);
			mBgObj.SetActive(true);
			// Rule 7 skips the misc finish animation and goes straight to OnMaskClick. Because
			// mResult3Obj was just activated, OnMaskClick takes its filling path.
			if (data.result.iGameRule != 7)
			{
				mMiscAnimator.Play("WildResultMiscFinish1", -1);
			}
			else
			{
				OnMaskClick();
			}
		}
		else if (data.result.iGameRule == 10)
		{
			// CommaderResult must run before mResult4Obj is activated, since it fills the panel
			// only while the panel is inactive. It also sets the four level values that are passed
			// to LevelAnimationFinish below.
			CommaderResult();
			mResult1Obj.SetActive(false);
			mResult2Obj.SetActive(false);
			mResult3Obj.SetActive(false);
			mResult4Obj.SetActive(true);
			mResult4Obj.GetComponent<WildResultAnimationScript>().ExpAnimationFinish();
			if (!isMax)
			{
				mResult4Obj.GetComponent<WildResultAnimationScript>().LevelAnimationFinish(mLeveloldCurValur, mLevelCurValur, mLevelTotalValue, mBeforeLevelCurValur);
			}
		}
	}

	/// <summary>
	/// Stores the rule and medal count on the player's PlayerSystem. Nothing is stored when the
	/// actor or the subsystem is missing.
	/// </summary>
	public void setWinpointGameRule(int WinpointGameRule, int iCacheWinpointNum)
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor != null)
		{
			PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
			if (playerSystem != null)
			{
				playerSystem.mCacheWinpointSource = (RoomGameRule)WinpointGameRule;
				playerSystem.mCacheWinpointNum = iCacheWinpointNum;
			}
		}
	}

	public void CommaderResult()
	{
		// Collects the reward rows from every child of mGolds except the last one. mGolds needs at
		// least one child, because a negative array size throws OverflowException.
		WildBattleResultGoldItemScript[] goldItems = new WildBattleResultGoldItemScript[mGolds.transform.childCount - 1];
		for (int i = 0; i < mGolds.transform.childCount - 1; i++)
		{
			goldItems[i] = mGolds.transform.GetChild(i).GetComponent<WildBattleResultGoldItemScript>();
		}
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor == null)
		{
			return;
		}
		// Filling happens only while the commander panel is inactive. A later call, after Open has
		// shown the panel, only builds goldItems.
		if (!mResult4Obj.activeSelf)
		{
			PlayInfoData playInfoData = actor.GetPlayInfoData();
			if (playInfoData == null)
			{
				return;
			}
			TankActor localPlayer = TankActorManager.GetLocalPlayer();
			if (localPlayer == null)
			{
				return;
			}
			int playerLevel = 1;
			if (LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mPlayerLevel > playerLevel)
			{
				playerLevel = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mPlayerLevel;
			}
			mCLabelPlayerLevel.text = playerLevel.ToString();
			ExpItem expItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetExpItem(playerLevel);
			if (expItem != null)
			{
				mCLabelCurNum.text = playInfoData.mCurPlayerExp.ToString();
				mCLabelExpNum.text = expItem.mPlayerExp.ToString();
			}
			mCommaderLabelExp.text = "+" + mData.result.iAddExp;
			// The season level comes from the new valiant points, and the table lookup is clamped
			// to level 42.
			int seasonLevel = LMMonoSignleton<PlayerFactory>.GetInstance().GetPlayerSeasonPointLevelByNum(mData.result.segment.iValiantPoint);
			SeasonPointlevelItem curSeasonItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetSeasonPointLevelItemByLevel((seasonLevel <= 42) ? seasonLevel : 42);
			// Below level 42, the next level's threshold becomes the bar total, and the label
			// shows the signed change in points. For example, old 120 and new 135 gives "+15";
			// equal values give a single space.
			if (seasonLevel + 1 <= 42)
			{
				SeasonPointlevelItem nextSeasonItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetSeasonPointLevelItemByLevel(seasonLevel + 1);
				if (curSeasonItem != null)
				{
					mLevelTotalValue = nextSeasonItem.mSeasonPointNum;
					mLevelCurValur = mData.result.segment.iValiantPoint;
					mBeforeLevelCurValur = curSeasonItem.mSeasonPointNum;
					mLeveloldCurValur = mData.result.oldSegment.iValiantPoint;
					if (mLeveloldCurValur > mLevelCurValur)
					{
						mCommaderLabelLevel.text = "-" + (mLeveloldCurValur - mLevelCurValur);
					}
					else if (mLeveloldCurValur < mLevelCurValur)
					{
						mCommaderLabelLevel.text = "+" + (mLevelCurValur - mLeveloldCurValur);
					}
					else
					{
						mCommaderLabelLevel.text = " ";
					}
				}
			}
			else
			{
				mCLevelSprite.spriteName = curSeasonItem.mSeasonIcon;
				mCommaderLabelLevel.text = " ";
				mCLevelLabelCur.text = "Max";
				LevelProgress.value = 1f;
				isMax = true;
			}
			if (mSeasonLevel != null)
			{
				mSeasonLevel.SetDisplay(mData.result.segment.iValiantPoint, false, true);
			}
			// Same reward order as OnMaskClick: double gold comes before energy here, whereas Open
			// lists it after iron. The chest goes to its own mChestItem with a count of 1 and is
			// not counted in the rows. goldItems must hold up to six rows.
			int rewardCount = 0;
			if (mData.result.iGameResult == 0)
			{
				mLabelWinExpDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_WIN);
				goldItems[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_WIN), mData.result.iGetGold);
				rewardCount++;
			}
			else if (mData.result.iGameResult == 2)
			{
				mLabelWinExpDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_LOSS);
				goldItems[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_LOSS), mData.result.iGetGold);
				rewardCount++;
			}
			else if (mData.result.iGameResult == 1)
			{
				mLabelWinExpDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_DRAW);
				goldItems[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_DRAW), mData.result.iGetGold);
				rewardCount++;
			}
			if (mData.result.iExternGold != 0)
			{
				goldItems[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GIFT_AD_4_DESC), mData.result.iExternGold);
				rewardCount++;
			}
			if (mData.result.iDoubleGold > 0)
			{
				goldItems[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WEAPON_NAME_5), mData.result.iDoubleGold);
				rewardCount++;
			}
			if (mData.result.iSource > 0)
			{
				goldItems[rewardCount].SetDisplay("ic_energy2", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD33), mData.result.iSource);
				rewardCount++;
			}
			if (mData.result.iIron > 0)
			{
				goldItems[rewardCount].SetDisplay("ic_steel2", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD34), mData.result.iIron);
				rewardCount++;
			}
			if (mData.result.iMedalCount > 0)
			{
				goldItems[rewardCount].SetDisplay("ic_winpoint2", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WEAPON_NAME_4), mData.result.iMedalCount);
				rewardCount++;
				setWinpointGameRule(mData.result.iGameRule, mData.result.iMedalCount);
			}
			if (mData.result.iChestID > 0)
			{
				FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mData.result.iChestID);
				if (shopItem != null)
				{
					ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(shopItem.mItemID);
					if (item != null)
					{
						mChestItem.SetDisplay(item.mUIArtID, LMMonoSignleton<LocManager>.GetInstance().GetText(item.mNameLocID), 1);
					}
				}
				mChestItem.gameObject.SetActive(true);
			}
			else
			{
				mChestItem.gameObject.SetActive(false);
			}
			for (int j = 0; j < goldItems.Length; j++)
			{
				if (j < rewardCount)
				{
					goldItems[j].gameObject.SetActive(true);
				}
				else
				{
					goldItems[j].gameObject.SetActive(false);
				}
			}
			mGolds.repositionNow = true;
			// When the season level moves, the level-up popup opens with the direction of the
			// change. The new points are then written back to the play info, so the identical
			// check in OnMaskClick finds no change and does not open the popup again.
			int oldSeasonLevel = LMMonoSignleton<PlayerFactory>.GetInstance().GetPlayerSeasonPointLevelByNum(playInfoData.mSeasonPoints);
			int newSeasonLevel = LMMonoSignleton<PlayerFactory>.GetInstance().GetPlayerSeasonPointLevelByNum(mData.result.segment.iValiantPoint);
			if (oldSeasonLevel != newSeasonLevel)
			{
				LMMonoSignleton<WildUpSeasonLevelSgl>.GetInstance().Open(mData.result.segment.iValiantPoint, newSeasonLevel > oldSeasonLevel);
				playInfoData.mSeasonPoints = mData.result.segment.iValiantPoint;
				actor.SetPlayInfoData(playInfoData);
			}
		}
	}

	/// <summary>
	/// Starts the misc tweens one second later through Invoke by name.
	/// </summary>
	public void MiscResult()
	{
		Invoke("MiscResultWait", 1f);
	}

	private void MiscResultWait()
	{
		// Each tween is reset before it plays, so it always starts from its beginning position.
		mMiscGameOverPostion.ResetToBeginning();
		mMiscGameOverPostion.PlayForward();
		mMiscHeroPostion.ResetToBeginning();
		mMiscHeroPostion.PlayForward();
	}

	/// <summary>
	/// Shows the background and re-enables mCollider, which OnMaskClick disables when it starts the
	/// finish animations.
	/// </summary>
	public void MiscResultAnimtionFinish()
	{
		mBgObj.SetActive(true);
		mCollider.enabled = true;
	}

	/// <summary>
	/// Second stage of the screen. It reads mData.result without a null check, so Open must have
	/// run first. Nothing happens when the actor is missing.
	/// </summary>
	public void OnMaskClick()
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor == null)
		{
			return;
		}
		// Refills the hero, level, exp, trophy and reward data only when the team panel or the
		// single-player panel is visible, and then shows the summary panel. The logic matches
		// Open, except that the chest goes to mResultChest and double gold comes before energy.
		if (mResult1Obj.activeSelf || mResult3Obj.activeSelf)
		{
			PlayInfoData playInfoData = actor.GetPlayInfoData();
			if (playInfoData == null)
			{
				return;
			}
			TankActor localPlayer = TankActorManager.GetLocalPlayer();
			if (localPlayer == null)
			{
				return;
			}
			TankSkinItem tankSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(localPlayer.SkinID);
			if (tankSkinItem != null)
			{
				mLabelHeroName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tankSkinItem.mNameLocID);
			}
			int playerLevel = 1;
			if (LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mPlayerLevel > playerLevel)
			{
				playerLevel = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mPlayerLevel;
			}
			mLabelPlayerLevel.text = playerLevel.ToString();
			ExpItem expItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetExpItem(playerLevel);
			if (expItem != null)
			{
				mLabelCurNum.text = playInfoData.mCurPlayerExp.ToString();
				mLabelExpNum.text = expItem.mPlayerExp.ToString();
				mExpPropress = (float)playInfoData.mCurPlayerExp / (float)expItem.mPlayerExp;
			}
			TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
			if (tankSystem != null)
			{
				TankItemInfo tankItemInfo = tankSystem.GetTankItemInfo(localPlayer.GetTankID());
				if (tankItemInfo != null)
				{
					int cupLevel = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelByCupNum(tankItemInfo.iCapNum + mData.result.iCupCount);
					mLabelCapLevel.text = cupLevel.ToString();
					CuplevelItem curCupLevelItem = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelItemByLevel(cupLevel);
					if (curCupLevelItem != null)
					{
						CuplevelItem nextCupLevelItem = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelItemByLevel(cupLevel + 1);
						if (mData.result.iCupCount >= 0)
						{
							mLabalCap.text = "+" + mData.result.iCupCount;
							mLabelCapSymbol.text = "+";
						}
						else
						{
							mLabalCap.text = Mathf.Abs(mData.result.iCupCount).ToString();
							mLabelCapSymbol.text = "-";
						}
						if (tankItemInfo.iCapNum + mData.result.iCupCount - curCupLevelItem.mCupNum < 0)
						{
							mCapPropress = 0f;
						}
						else if (nextCupLevelItem == null)
						{
							mCapPropress = 1f;
						}
						else
						{
							mCapPropress = (float)(tankItemInfo.iCapNum + mData.result.iCupCount - curCupLevelItem.mCupNum) / (float)nextCupLevelItem.mCupNum;
						}
					}
				}
			}
			mLabelWinExp.text = "+" + mData.result.iAddExp;
			int rewardCount = 0;
			if (mData.result.iGameResult == 0)
			{
				mLabelWinExpDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_WIN);
				mResultGolds[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_WIN), mData.result.iGetGold);
				rewardCount++;
			}
			else if (mData.result.iGameResult == 2)
			{
				mLabelWinExpDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_LOSS);
				mResultGolds[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_LOSS), mData.result.iGetGold);
				rewardCount++;
			}
			else if (mData.result.iGameResult == 1)
			{
				mLabelWinExpDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_DRAW);
				mResultGolds[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_DRAW), mData.result.iGetGold);
				rewardCount++;
			}
			if (mData.result.iExternGold != 0)
			{
				mResultGolds[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GIFT_AD_4_DESC), mData.result.iExternGold);
				rewardCount++;
			}
			if (mData.result.iDoubleGold > 0)
			{
				mResultGolds[rewardCount].SetDisplay("ic_coins5", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WEAPON_NAME_5), mData.result.iDoubleGold);
				rewardCount++;
			}
			if (mData.result.iSource > 0)
			{
				mResultGolds[rewardCount].SetDisplay("ic_energy2", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD33), mData.result.iSource);
				rewardCount++;
			}
			if (mData.result.iIron > 0)
			{
				mResultGolds[rewardCount].SetDisplay("ic_steel2", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD34), mData.result.iIron);
				rewardCount++;
			}
			if (mData.result.iMedalCount > 0)
			{
				mResultGolds[rewardCount].SetDisplay("ic_winpoint2", LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WEAPON_NAME_4), mData.result.iMedalCount);
				rewardCount++;
				setWinpointGameRule(mData.result.iGameRule, mData.result.iMedalCount);
			}
			if (mData.result.iChestID > 0)
			{
				FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mData.result.iChestID);
				if (shopItem != null)
				{
					ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(shopItem.mItemID);
					if (item != null)
					{
						mResultChest.SetDisplay(item.mUIArtID, LMMonoSignleton<LocManager>.GetInstance().GetText(item.mNameLocID), 1);
					}
				}
				mResultChest.gameObject.SetActive(true);
			}
			else
			{
				mResultChest.gameObject.SetActive(false);
			}
			// The loop below covers only mResultGolds; the chest has its own slot above.
			for (int i = 0; i < mResultGolds.Length; i++)
			{
				if (i < rewardCount)
				{
					mResultGolds[i].gameObject.SetActive(true);
				}
				else
				{
					mResultGolds[i].gameObject.SetActive(false);
				}
			}
			mGoldRoot.GetComponent<UIGrid>().repositionNow = true;
			mResult2Obj.SetActive(true);
		}
		mBgObj.SetActive(true);
		// Each visible first-stage panel plays its finish animation and disables the collider. The
		// summary animation always plays.
		if (mResult1Obj.activeSelf)
		{
			mCollider.enabled = false;
			mAnimator.Play("WildResultTeamFinish", -1);
			mTeam3DAnimator.Play("WildResultTeamFinish_3DTeamRole", -1);
		}
		if (mResult3Obj.activeSelf)
		{
			mCollider.enabled = false;
			mMiscAnimator.Play("WildResultMiscFinish2", -1);
		}
		mResult2Animator.Play("WildResultMiscFinish3", -1);
		// Results 0 and 1 (win and draw) both get the win background and applause; every other
		// result gets the loss background.
		if (mData.result.iGameResult == 0 || mData.result.iGameResult == 1)
		{
			mWinObj.SetActive(true);
			mBgAnimator.Play("WinAimation", -1);
			LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WIN_APPLAUSE);
		}
		else
		{
			mLostObj.SetActive(true);
			mBgAnimator.Play("LossAimation", -1);
		}
		if (actor != null)
		{
			PlayInfoData currentInfoData = actor.GetPlayInfoData();
			if (currentInfoData != null)
			{
				int oldSeasonLevel = LMMonoSignleton<PlayerFactory>.GetInstance().GetPlayerSeasonPointLevelByNum(currentInfoData.mSeasonPoints);
				int newSeasonLevel = LMMonoSignleton<PlayerFactory>.GetInstance().GetPlayerSeasonPointLevelByNum(mData.result.segment.iValiantPoint);
				// When the stored and new season points map to different levels, the popup opens
				// and the new points are saved. After that save the levels match, so a repeated
				// call does not reopen the popup.
				if (oldSeasonLevel != newSeasonLevel)
				{
					LMMonoSignleton<WildUpSeasonLevelSgl>.GetInstance().Open(mData.result.segment.iValiantPoint, newSeasonLevel > oldSeasonLevel);
					currentInfoData.mSeasonPoints = mData.result.segment.iValiantPoint;
					actor.SetPlayInfoData(currentInfoData);
				}
				// Copies the flag list of the member whose UUID matches the local player. The list
				// is cleared only on a match, and a later match replaces an earlier one.
				for (int j = 0; j < mData.memberList.Count; j++)
				{
					if (mData.memberList[j].strUUID == currentInfoData.mUUID)
					{
						vecNationalFlag.Clear();
						vecNationalFlag.AddRange(mData.memberList[j].vecNationalFlag);
					}
				}
			}
		}
		// The top area and the grid stay hidden when there are no flags. Otherwise the grid gets
		// one cell per flag, and HandleTopSetCell fills each cell.
		mTopObj.gameObject.SetActive(false);
		mGrid.onSetCell += HandleTopSetCell;
		if (vecNationalFlag.Count > 0)
		{
			mTopObj.gameObject.SetActive(true);
			mGrid.gameObject.SetActive(true);
			mGrid.SetCount(vecNationalFlag.Count);
		}
	}

	private void HandleOpenRoomEvent(int iEventID, object args)
	{
		// The object is tested through Unity's bool conversion because OnDestroy nulls the
		// reference, and a destroyed object also tests false.
		if ((bool)mOnceAgainObj)
		{
			mOnceAgainObj.SetActive(false);
		}
	}

	private void HandleTopSetCell(LMBaseCellScript cell)
	{
		// Cells are numbered row by row. For example, row 2 in a grid of 4 columns at column 1
		// gives index 9, which must be below the count passed to SetCount.
		int index = cell.mRow * mGrid.mCacheCol + cell.mCol;
		WildCollectionFlagItemScript flagItem = cell.GetComponent<WildCollectionFlagItemScript>();
		if (flagItem != null)
		{
			flagItem.SetDisPlay(false, vecNationalFlag[index]);
		}
	}

	public void OnBackMainTap()
	{
		// GetInstanceWithoutCreate only uses the battle UI if it already exists. Actors are
		// cleared before the login scene loads.
		UIBattle battleUI = LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate();
		if (battleUI != null)
		{
			battleUI.ShowLoadingRoot();
		}
		TankActorManager.Clear();
		SceneManager.LoadScene("UILogin");
	}

	public void OnOnceAgainClick()
	{
		// Sends create-room command 10021 with the current fight rule and the fixed type values
		// shown; the reply arrives through the network layer.
		CSMessage message = new CSMessage();
		message.iCmd = 10021;
		message.createRoom = new CMD_CREATE_ROOM_CS();
		message.createRoom.iRule = (int)LMMonoSignleton<LoginManager>.GetInstance().mFightRule;
		message.createRoom.iGameSecondType = 0;
		message.createRoom.iRoomType = 2;
		message.createRoom.iGameThirdType = 1;
		PBNetworkWrapper.SendData(message);
	}

	private void OnDestroy()
	{
		// Checks GetInstanceWithoutCreate first, so that destroying this screen does not create
		// the event manager just to unsubscribe.
		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_ROOM_OPEN, HandleOpenRoomEvent);
		}
		// Array entries are nulled before the arrays themselves. mGemIcon keeps its array and only
		// its entries are cleared.
		mPlayerItem = null;
		for (int i = 0; i < mMyTeam.Length; i++)
		{
			mMyTeam[i] = null;
		}
		mMyTeam = null;
		for (int j = 0; j < mEnemyTeam.Length; j++)
		{
			mEnemyTeam[j] = null;
		}
		mEnemyTeam = null;
		mResult1Obj = null;
		mResult2Obj = null;
		mResult3Obj = null;
		mResult33dRoleRoot = null;
		mLabelExpNum = null;
		mMVPObj = null;
		mWinExpObj = null;
		mLabelWinExp = null;
		mLabelWinExpDes = null;
		for (int k = 0; k < mResultGolds.Length; k++)
		{
			mResultGolds[k] = null;
		}
		for (int l = 0; l < mGemIcon.Length; l++)
		{
			mGemIcon[l] = null;
		}
		mResultGolds = null;
		mLabelCapSymbol = null;
		mResultChest = null;
		mScoreL = null;
		mScoreR = null;
		mAnimator = null;
		mProgressBar = null;
		mLevelObj = null;
		mRankLevel = null;
		mGameOverObj = null;
		mLabelCurNum = null;
		mResult4Obj = null;
		mMiscGameOverPostion = null;
		mMiscHeroPostion = null;
		mCollider = null;
		mMiscAnimator = null;
		mCapProgressBar = null;
		mLabalCap = null;
		mLabelCapLevel = null;
		mWinObj = null;
		mLostObj = null;
		mTeam3DAnimator = null;
		mBgAnimator = null;
		mResult2Animator = null;
		mBgObj = null;
		mMyTeamRootObj = null;
		mEnemyTeamRootObj = null;
		mGoldRoot = null;
		m3DAfterRootObj = null;
		mData = null;
		mLabelPlayerLevel = null;
		mLabelHeroName = null;
		mDrawObj = null;
		mDefeatObj = null;
		mVictoryObj = null;
		mOnceAgainObj = null;
		mGolds = null;
		mCLabelPlayerLevel = null;
		mCLabelExpNum = null;
		mCLabelCurNum = null;
		mCLevelSprite = null;
		mCLevelLabelCur = null;
		LevelProgress = null;
		mChestItem = null;
	}
}
