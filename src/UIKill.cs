/*
 * Shows one battle notice at a time. SetDisplay reads a DeathTips record and looks up the killer
 * and victim through TankActorManager. Based on the notice type, the killer's room side and the
 * room's fight rule, it fills one of three layouts: the radio kill bar with names and multi-kill
 * text, a left/right name strip animated by mMiscTweenScale, or the UIAchievementKill panel. Each
 * shown notice sets mIsShowKill, activates the object and restarts its tweens. OnAnimDone clears
 * the flag, fires the callback given to SetDisplay and hides the object, and SetDisplay also calls
 * it directly when a notice is skipped. GetKillContent and GetRadioKillBgColor are static lookups
 * from a kill count to localized text and a configured color value.
 */
using UnityEngine;

public class UIKill : MonoBehaviour
{
	public UILabel mKiller;

	public UILabel mBeKiller;

	public UILabel mContent;

	/// <summary>
	/// True from the moment a notice is shown until OnAnimDone clears it.
	/// </summary>
	public bool mIsShowKill;

	public UITweener mTweener;

	public UITweener mTwMulti;

	public UISprite mIcon;

	public UISprite mKillTipBg;

	public GameObject mKillObj;

	public GameObject mMiddleKillIconObj;

	public GameObject mRadioKillObj;

	public UIAchievementKill mAchievementKill;

	/// <summary>
	/// Replaced on every SetDisplay call and invoked by OnAnimDone.
	/// </summary>
	public UIKill.OnKillTipsFinishDelegate onKillTipsFinishDelegate;

	public UILabel mLabelLeftName;

	public UILabel mLabelRightName;

	public TweenScale mMiscTweenScale;

	public UILabel mLabelKillDes;

	/// <summary>
	/// Filled by init from the name labels' starting layout.
	/// </summary>
	private float mLabelKillerX;

	private float mLabelBeKillerX;

	private float mImageKillerX;

	private float mImageBeKillerX;

	/// <summary>
	/// Filled by init from the background sprite's width.
	/// </summary>
	private int mSpriteBgWidth;

	/// <summary>
	/// Drops the references to scene objects and the callback when the component is destroyed.
	/// </summary>
	private void OnDestroy()
	{
		this.mKiller = null;
		this.mBeKiller = null;
		this.mContent = null;
		this.mTweener = null;
		this.mTwMulti = null;
		this.onKillTipsFinishDelegate = null;
		this.mIcon = null;
		this.mKillTipBg = null;
		this.mRadioKillObj = null;
		this.mAchievementKill = null;
		this.mLabelLeftName = null;
		this.mLabelRightName = null;
		this.mMiscTweenScale = null;
		this.mLabelKillDes = null;
		this.mKillObj = null;
		this.mMiddleKillIconObj = null;
	}

	/// <summary>
	/// Reads mKiller, mBeKiller and mKillTipBg, so those references must be assigned before this
	/// runs.
	/// </summary>
	public void init()
	{
		this.mLabelKillerX = this.mKiller.transform.localPosition.x;
		this.mLabelBeKillerX = this.mBeKiller.transform.localPosition.x;
		this.mSpriteBgWidth = this.mKillTipBg.width;
	}

	public void SetDisplay(DeathTips deathTips, UIKill.OnKillTipsFinishDelegate callback)
	{
		// The callback is stored before the null check, so a null deathTips still replaces the
		// previous callback but returns without showing anything or calling it.
		this.onKillTipsFinishDelegate = callback;
		if (deathTips == null)
		{
			Debug.Log("deathTips is null !!!!");
			return;
		}
		Type_Notice mNotice = deathTips.mNotice;
		// Fight notices take the branches below and common notices show fixed text; any other
		// notice type only stores the callback.
		if (mNotice == Type_Notice.Type_Notice_Fight)
		{
			Type_KillFlag mKillFlag = deathTips.mKillFlag;
			bool mDeath = deathTips.mDeath;
			int killerID = deathTips.mKillerID;
			int beKillerID = deathTips.mBeKillerID;
			// For events that are not deaths, the actor credited is mHandleID rather than
			// mKillerID, and a missing victim does not stop the notice.
			if (!mDeath)
			{
				killerID = deathTips.mHandleID;
			}
			// A missing killer aborts silently, and so does a missing victim when the event is a
			// death.
			TankActor killer = TankActorManager.GetPlayer(killerID);
			if (killer == null)
			{
				return;
			}
			TankActor beKiller = TankActorManager.GetPlayer(beKillerID);
			if (beKiller == null && mDeath)
			{
				return;
			}
			TankActor localPlayer = TankActorManager.GetLocalPlayer();
			// This is the radio bar path, taken when there is no local player or the killer is on
			// a different room side from the local player; the else path covers kills by the local
			// player's own side.
			if (localPlayer == null || localPlayer.GetRoomSide() != killer.GetRoomSide())
			{
				this.mRadioKillObj.SetActive(true);
				this.mAchievementKill.gameObject.SetActive(false);
				int mKillCount = deathTips.mKillCount;
				int mHandleID = deathTips.mHandleID;
				int mFortressID = deathTips.mFortressID;
				int mSide = deathTips.mSide;
				// Ordinary kills are skipped when all of these hold: mKillCount below 3, a real
				// death, a victim other than the local player, and a killer different from the
				// victim. In that case OnAnimDone runs at once, so the callback fires without
				// anything showing. Example: a count of 2 with one remote player killing another
				// is skipped; a count of 3, or a self-kill where killerID equals beKillerID, is
				// shown.
				if (mKillCount < 3 && mDeath && beKiller != null && !beKiller.mLocalPlayer && killerID != beKillerID)
				{
					this.OnAnimDone();
					return;
				}
				this.mIsShowKill = true;
				if (!mDeath)
				{
					killerID = mHandleID;
				}
				string killerName = null;
				int killerColor = 0;
				string beKillerName = null;
				int beKillerColor = 0;
				if (killer != null)
				{
					// A local player's name and color come from GetLocalPlayerBase, anyone else's
					// from GetOtherPlayerBase; a null record leaves the name null and the color 0.
					if (killer.mLocalPlayer)
					{
						GSProto.PlayerBase killerBase = killer.GetLocalPlayerBase();
						if (killerBase != null)
						{
							killerName = killerBase.strNickName;
							killerColor = killerBase.colorID;
						}
					}
					else
					{
						GSProto.PlayerAppear killerAppear = killer.GetOtherPlayerBase();
						if (killerAppear != null)
						{
							killerName = killerAppear.strNickName;
							killerColor = killerAppear.colorID;
						}
					}
					// Under the listed team-style rules the color is replaced by side: 5 when the
					// killer shares the local player's side, and 2 otherwise or when there is no
					// local player.
					if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Team || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Championship || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Defense || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_DIYChampionship || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Soccer || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_BossFight)
					{
						TankActor localForKiller = TankActorManager.GetLocalPlayer();
						if (localForKiller == null)
						{
							Debug.Log("Tank Color GetLocalPlayer() null");
						}
						if (localForKiller != null && killer.GetRoomSide() == localForKiller.GetRoomSide())
						{
							killerColor = 5;
						}
						else
						{
							killerColor = 2;
						}
					}
				}
				// This is the death layout, where both names are wrapped in font color tags and
				// the icon is hidden.
				if (mDeath)
				{
					this.mIcon.gameObject.SetActive(false);
					if (beKiller != null)
					{
						if (beKiller.mLocalPlayer)
						{
							GSProto.PlayerBase beKillerBase = beKiller.GetLocalPlayerBase();
							if (beKillerBase != null)
							{
								beKillerName = beKillerBase.strNickName;
								beKillerColor = beKillerBase.colorID;
							}
						}
						else
						{
							GSProto.PlayerAppear beKillerAppear = beKiller.GetOtherPlayerBase();
							if (beKillerAppear != null)
							{
								beKillerName = beKillerAppear.strNickName;
								beKillerColor = beKillerAppear.colorID;
							}
						}
						// This applies the same side-based coloring to the victim, with 5 for the
						// local player's side and 2 otherwise.
						if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Team || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Championship || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Soccer || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Defense || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_DIYChampionship || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_BossFight)
						{
							TankActor localForBeKiller = TankActorManager.GetLocalPlayer();
							if (localForBeKiller == null)
							{
								Debug.Log("Tank Color GetLocalPlayer() null");
							}
							if (localForBeKiller != null && beKiller.GetRoomSide() == localForBeKiller.GetRoomSide())
							{
								beKillerColor = 5;
							}
							else
							{
								beKillerColor = 2;
							}
						}
					}
					// Both colors are forced to 6 here, so the side-based values chosen above do
					// not reach these labels.
					killerColor = 6;
					beKillerColor = 6;
					// A killer with a null or empty name is shown with the localized default tower
					// name.
					if (killerName == null || killerName == string.Empty)
					{
						killerName = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DEFAULTTOWER_NAME);
					}
					this.mKiller.text = TankActorManager.GetFontColorStr(killerColor) + killerName + TankActorManager.GetColorStrEnd();
					this.mBeKiller.text = TankActorManager.GetFontColorStr(beKillerColor) + beKillerName + TankActorManager.GetColorStrEnd();
					this.mContent.gameObject.SetActive(true);
				}
				else
				{
					// This is the non-death layout: the icon is shown and the victim label carries
					// a zone name instead of a player name.
					TankActor localForFortress = TankActorManager.GetLocalPlayer();
					if (localForFortress == null)
					{
						Debug.Log("Tank Color GetLocalPlayer() null");
					}
					if (localForFortress != null && mSide == (int)localForFortress.GetRoomSide())
					{
						this.mIcon.spriteName = "battle_gem_purple";
					}
					else
					{
						this.mIcon.spriteName = "battle_gem_purple";
					}
					this.mIcon.gameObject.SetActive(true);
					// Fortress IDs 0, 1 and 2 map to zones A, B and C; any other ID leaves the
					// victim label text null.
					if (mFortressID == 0)
					{
						beKillerName = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAM_ZONE_A);
					}
					else if (mFortressID == 1)
					{
						beKillerName = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAM_ZONE_B);
					}
					else if (mFortressID == 2)
					{
						beKillerName = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAM_ZONE_C);
					}
					// In this layout the names are set without color tags.
					this.mKiller.text = killerName;
					this.mBeKiller.text = beKillerName;
					this.mContent.gameObject.SetActive(false);
				}
				// This tail is shared by both layouts. It activates the object, restarts mTweener
				// and mTwMulti from the beginning and sets the multi-kill text; mContent ends up
				// hidden whatever the branch above set.
				base.gameObject.SetActive(true);
				this.mTweener.ResetToBeginning();
				this.mTweener.PlayForward();
				this.mContent.text = UIKill.GetKillContent(mKillCount, true);
				this.mContent.gameObject.SetActive(false);
				this.mKillObj.SetActive(true);
				this.mKiller.gameObject.SetActive(true);
				this.mBeKiller.gameObject.SetActive(true);
				this.mTwMulti.ResetToBeginning();
				this.mTwMulti.PlayForward();
			}
			else
			{
				// Own-side kills under the Survive or StarFight rules use the left/right strip. A
				// non-death returns here without setting mIsShowKill or calling OnAnimDone.
				if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Survive || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_StarFight)
				{
					int mKillerID = deathTips.mKillerID;
					int mBeKillerID = deathTips.mBeKillerID;
					int mKillCount = deathTips.mKillCount;
					int mHandleID = deathTips.mHandleID;
					bool isDeath = deathTips.mDeath;
					if (isDeath)
					{
						string leftName = string.Empty;
						int leftColor = 0;
						int rightColor = 0;
						string rightName = string.Empty;
						// A killer whose tank ID is 61 to 64 gets one formatted sentence holding
						// the victim's name in mLabelKillDes. The middle kill icon is hidden and
						// both side name labels are set to empty.
						if (killer.GetTankID() == 61 || killer.GetTankID() == 62 || killer.GetTankID() == 63 || killer.GetTankID() == 64)
						{
							if (beKiller.mLocalPlayer)
							{
								GSProto.PlayerBase victimBase = beKiller.GetLocalPlayerBase();
								if (victimBase != null)
								{
									this.mLabelKillDes.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_KILL1), victimBase.strNickName);
									rightColor = 0;
								}
							}
							else
							{
								GSProto.PlayerAppear victimAppear = beKiller.GetOtherPlayerBase();
								if (victimAppear != null)
								{
									this.mLabelKillDes.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_KILL1), victimAppear.strNickName);
									rightColor = 3;
								}
							}
							this.mLabelKillDes.gameObject.SetActive(true);
							this.mMiddleKillIconObj.SetActive(false);
						}
						else
						{
							// Any other killer fills both side names and shows the middle icon;
							// mLabelKillDes receives its text but stays hidden.
							if (killer.mLocalPlayer)
							{
								GSProto.PlayerBase leftBase = killer.GetLocalPlayerBase();
								if (leftBase != null)
								{
									leftName = leftBase.strNickName;
									leftColor = 0;
								}
							}
							else
							{
								GSProto.PlayerAppear leftAppear = killer.GetOtherPlayerBase();
								if (leftAppear != null)
								{
									leftName = leftAppear.strNickName;
									leftColor = 3;
								}
							}
							if (beKiller.mLocalPlayer)
							{
								GSProto.PlayerBase rightBase = beKiller.GetLocalPlayerBase();
								if (rightBase != null)
								{
									rightName = rightBase.strNickName;
									rightColor = 0;
								}
							}
							else
							{
								GSProto.PlayerAppear rightAppear = beKiller.GetOtherPlayerBase();
								if (rightAppear != null)
								{
									rightName = rightAppear.strNickName;
									rightColor = 3;
								}
							}
							this.mLabelKillDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDFIGHT_KILL);
							this.mLabelKillDes.gameObject.SetActive(false);
							this.mMiddleKillIconObj.SetActive(true);
						}
						this.mLabelLeftName.text = leftName;
						this.mLabelRightName.text = rightName;
						// The scale tween restarts from its beginning on every notice, so
						// back-to-back kills replay the animation.
						this.mMiscTweenScale.ResetToBeginning();
						this.mMiscTweenScale.PlayForward();
						this.mIsShowKill = true;
						base.gameObject.SetActive(true);
					}
					return;
				}
				// Under any other rule, own-side kills are handed to the achievement panel.
				this.mIsShowKill = true;
				base.gameObject.SetActive(true);
				this.SetAchievementKill(deathTips);
			}
		}
		else if (mNotice == Type_Notice.Type_Notice_Common)
		{
			// A common notice shows fixed localized text with no names or icon, shows the radio
			// bar and restarts both tweens.
			this.mIsShowKill = true;
			base.gameObject.SetActive(true);
			this.mContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_NOTICE_1);
			this.mContent.gameObject.SetActive(true);
			this.mIcon.gameObject.SetActive(false);
			this.mKiller.gameObject.SetActive(false);
			this.mBeKiller.gameObject.SetActive(false);
			this.mRadioKillObj.SetActive(true);
			this.mAchievementKill.gameObject.SetActive(false);
			this.mTweener.ResetToBeginning();
			this.mTweener.PlayForward();
			this.mTwMulti.ResetToBeginning();
			this.mTwMulti.PlayForward();
		}
	}

	/// <summary>
	/// Hides the radio bar and lets UIAchievementKill render the same record.
	/// </summary>
	public void SetAchievementKill(DeathTips deathTips)
	{
		this.mRadioKillObj.SetActive(false);
		this.mAchievementKill.gameObject.SetActive(true);
		this.mAchievementKill.SetDisplay(deathTips);
	}

	/// <summary>
	/// The callback runs while the object is still active and mIsShowKill is already false; the
	/// object is hidden last.
	/// </summary>
	public void OnAnimDone()
	{
		this.mIsShowKill = false;
		if (this.onKillTipsFinishDelegate != null)
		{
			this.onKillTipsFinishDelegate();
		}
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// Counts 0 and 1 share the first text and counts 2 to 7 map to their own keys. Counts above 7
	/// reach the default and get KEY_MULTIKILL_8, while negative counts return string.Empty.
	/// Example: 9 gives KEY_MULTIKILL_8 and -1 gives string.Empty.
	/// </summary>
	public static string GetKillContent(int iKillCount, bool bIsPlayAudio)
	{
		switch (iKillCount)
		{
		case 0:
			return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MULTIKILL_1);
		case 1:
			return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MULTIKILL_1);
		case 2:
			return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MULTIKILL_2);
		case 3:
			return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MULTIKILL_3);
		case 4:
			return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MULTIKILL_4);
		case 5:
			return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MULTIKILL_5);
		case 6:
			return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MULTIKILL_6);
		case 7:
			return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MULTIKILL_7);
		default:
			if (iKillCount > 5)
			{
				return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MULTIKILL_8);
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Counts 0 to 3 share color 1, 4 and 5 use color 2, and 6 and 7 use color 3. Every other
	/// value, including negatives, gets color 4, because both default returns use the same key.
	/// </summary>
	public static string GetRadioKillBgColor(int iKillCount)
	{
		switch (iKillCount)
		{
		case 0:
			return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIRADIOKILLCOLOR_1);
		case 1:
			return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIRADIOKILLCOLOR_1);
		case 2:
			return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIRADIOKILLCOLOR_1);
		case 3:
			return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIRADIOKILLCOLOR_1);
		case 4:
			return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIRADIOKILLCOLOR_2);
		case 5:
			return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIRADIOKILLCOLOR_2);
		case 6:
			return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIRADIOKILLCOLOR_3);
		case 7:
			return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIRADIOKILLCOLOR_3);
		default:
			if (iKillCount > 5)
			{
				return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIRADIOKILLCOLOR_4);
			}
			return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIRADIOKILLCOLOR_4);
		}
	}

	/// <summary>
	/// This is the signature of the callback passed to SetDisplay and invoked by OnAnimDone.
	/// </summary>
	public delegate void OnKillTipsFinishDelegate();
}
