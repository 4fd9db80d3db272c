/*
 * Fills in and animates one kill announcement banner from a DeathTips record. SetDisplay looks up
 * the killer through TankActorManager and, for a death, the victim too. Each name comes from the
 * local or the other player's data, and each portrait comes from that player's tank skin. The
 * labels are then filled and mTweener is restarted. After that the kill flag chooses the banner
 * form (first blood, ace, shutdown or a plain streak), and the static helpers turn the streak
 * count into localized text, a border sprite and a voice cue. mTwMulti is restarted last, so its
 * animation runs over the finished layout.
 */
using UnityEngine;
using GSProto;

public class UIAchievementKill : MonoBehaviour
{
    public UILabel mKiller;
    public UILabel mBeKiller;
    public UILabel mContent;
    /// <summary>
    /// Main banner tween. SetDisplay rewinds it with ResetToBeginning before PlayForward, so each
    /// new event replays it from the start even if the previous run has not finished.
    /// </summary>
    public UITweener mTweener = null;
    /// <summary>
    /// Second tween. It is restarted at the very end of SetDisplay, after the kill-flag branch has
    /// set the sprites and text.
    /// </summary>
    public UITweener mTwMulti = null;
    public UITextureInfo mKillerTexture;
    public UITextureInfo mBeKillerTexture;
    public UISprite mLeftImage;
    public UISprite mRightImage;
    /// <summary>
    /// Activated only for plain streak kills, meaning no first blood, ace or shutdown flag.
    /// </summary>
    public GameObject mKillObj = null;
    /// <summary>
    /// Shown when deathTips.mDeath is false and hidden when it is true.
    /// </summary>
    public UISprite mGetIcon;

    /// <summary>
    /// Drops every inspector reference when the banner is destroyed; nothing else is released here.
    /// </summary>
    void OnDestroy()
    {
        mKiller = null;
        mBeKiller = null;
        mContent = null;
        mTweener = null;
        mTwMulti = null;
        mKillerTexture = null;
        mBeKillerTexture = null;
        mLeftImage = null;
        mRightImage = null;
        mGetIcon = null;
        mKillObj = null;
    }

    /// <summary>
    /// Needs every inspector reference except the two textures: labels, sprites, tweeners and
    /// mKillObj are used without null checks, while mKillerTexture and mBeKillerTexture are checked
    /// before each use.
    /// </summary>
    public void SetDisplay(DeathTips deathTips) 
    {
        int iKillerID = deathTips.mKillerID;
        int iBeKillerID = deathTips.mBeKillerID;
        int iKillCount = deathTips.mKillCount;
        int iHandleID = deathTips.mHandleID;
        int nFortressID = deathTips.mFortressID;
        int iSide = deathTips.mSide;
        Type_KillFlag iKillFlag = deathTips.mKillFlag;
        bool bDeath = deathTips.mDeath;
        // When mDeath is false there is no victim. mHandleID replaces the killer ID, and the
        // victim lookup below is skipped.
        if (!bDeath)
        {
            iKillerID = iHandleID;
        }
        string szKillerName = null;
        int iKillerColorID = 0;

        string szBeKillerName = null;
        int iBeKillerColorID = 0;
        // If no actor has this ID, szKillerName stays null, so the killer label is set to null and
        // the portrait keeps whatever it showed before.
        TankActor killerActor = TankActorManager.GetPlayer(iKillerID);
        if (killerActor != null)
        {
            // The local player's data is a PlayerBase and other players' data is a PlayerAppear,
            // so the same name and skin lookup is written once for each type.
            if (killerActor.mLocalPlayer)
            {
                GSProto.PlayerBase localPlayer = killerActor.GetLocalPlayerBase();
                if (localPlayer != null)
                {
                    szKillerName = localPlayer.strNickName;
                    iKillerColorID = localPlayer.colorID;
                    FenbeNex.TankItem mTankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(localPlayer.iTankID);
                    if (mTankItem != null)
                    {
                        int nSkinID = 0;
                        // A skin ID of 0 falls back to the tank's default skin. For example,
                        // iSkinId 0 with mTankDefaultSkinID 7 looks up skin 7, while iSkinId 12
                        // looks up skin 12.
                        if (localPlayer.iSkinId == 0)
                        {
                            nSkinID = mTankItem.mTankDefaultSkinID;
                        }
                        else
                        {
                            nSkinID = localPlayer.iSkinId;
                        }
                        FenbeNex.TankSkinItem temSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(nSkinID);
                        if (temSkinItem != null && mKillerTexture != null)
                        {
                            // The portrait comes from the skin's mKillUIArtName, so a missing tank
                            // or skin entry leaves the previous portrait in place.
                            mKillerTexture.SetDisplay(temSkinItem.mKillUIArtName);
                        }
                    }
                }
            }
            else
            {
                GSProto.PlayerAppear appear = killerActor.GetOtherPlayerBase();
                if (appear != null)
                {
                    szKillerName = appear.strNickName;
                    iKillerColorID = appear.colorID;
                    FenbeNex.TankItem mTankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(appear.iTankID);
                    if (mTankItem != null)
                    {
                        int nSkinID = 0;
                        if (appear.iSkinId == 0)
                        {
                            nSkinID = mTankItem.mTankDefaultSkinID;
                        }
                        else
                        {
                            nSkinID = appear.iSkinId;
                        }
                        FenbeNex.TankSkinItem temSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(nSkinID);
                        if (temSkinItem != null)
                        {
                            if (mKillerTexture != null)
                                mKillerTexture.SetDisplay(temSkinItem.mKillUIArtName);
                            // For tank items whose mNPCType is 2, the skin's localized name
                            // replaces the nickname set above.
                            if (mTankItem.mNPCType == 2)
                            {
                                szKillerName = LMMonoSignleton<LocManager>.GetInstance().GetText(temSkinItem.mNameLocID);
                            }
                        }
                    }
                }
            }
            if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense ||
				LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship ||
				LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight
                )
            {
                if (killerActor.GetRoomSide() == RoomSide.enRoomSide_Blue)
                {
                    iKillerColorID = 5;
                }
                else if (killerActor.GetRoomSide() == RoomSide.enRoomSide_Red)
                {
                    iKillerColorID = 2;
                }
            }
        }
        // The victim lookup mirrors the killer lookup, filling szBeKillerName and
        // mBeKillerTexture, and it runs only for deaths.
        if (bDeath)
        {
            TankActor beKillerActor = TankActorManager.GetPlayer(iBeKillerID);
            if (beKillerActor != null)
            {
                if (beKillerActor.mLocalPlayer)
                {
                    GSProto.PlayerBase localPlayer = beKillerActor.GetLocalPlayerBase();
                    if (localPlayer != null)
                    {
                        szBeKillerName = localPlayer.strNickName;
                        iBeKillerColorID = localPlayer.colorID;
                        FenbeNex.TankItem mTankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(localPlayer.iTankID);
                        if (mTankItem != null)
                        {
                            int nSkinID = 0;
                            if (localPlayer.iSkinId == 0)
                            {
                                nSkinID = mTankItem.mTankDefaultSkinID;
                            }
                            else
                            {
                                nSkinID = localPlayer.iSkinId;
                            }
                            FenbeNex.TankSkinItem temSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(nSkinID);
                            if (temSkinItem != null && mBeKillerTexture != null)
                            {
                                mBeKillerTexture.SetDisplay(temSkinItem.mKillUIArtName);
                            }
                        }
                    }
                }
                else
                {
                    GSProto.PlayerAppear appear = beKillerActor.GetOtherPlayerBase();
                    if (appear != null)
                    {
                        szBeKillerName = appear.strNickName;
                        iBeKillerColorID = appear.colorID;
                        FenbeNex.TankItem mTankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(appear.iTankID);
                        if (mTankItem != null)
                        {
                            int nSkinID = 0;
                            if (appear.iSkinId == 0)
                            {
                                nSkinID = mTankItem.mTankDefaultSkinID;
                            }
                            else
                            {
                                nSkinID = appear.iSkinId;
                            }
                            FenbeNex.TankSkinItem temSkinItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(nSkinID);
                            if (temSkinItem != null && mBeKillerTexture != null)
                            {
                                mBeKillerTexture.SetDisplay(temSkinItem.mKillUIArtName);
                            }
                        }
                    }
                }
                if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer ||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense ||
					LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship ||
					LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander||
                    LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight
                    )
                {
                    if (beKillerActor.GetRoomSide() == RoomSide.enRoomSide_Blue)
                    {
                        iBeKillerColorID = 5;
                    }
                    else if (beKillerActor.GetRoomSide() == RoomSide.enRoomSide_Red)
                    {
                        iBeKillerColorID = 2;
                    }
                }
            }
            iKillerColorID = 6;
            iBeKillerColorID = 6;
            mKiller.text = szKillerName;
            mBeKiller.text = szBeKillerName;
            // Deaths show the content line and the right image; the kill-flag branch below may
            // hide either of them again.
            mContent.gameObject.SetActive(true);
            mRightImage.gameObject.SetActive(true);
            mGetIcon.gameObject.SetActive(false);
        }
        else
        {
            // Without a death, the right label names a zone instead of a victim. mFortressID 0, 1
            // and 2 map to the localized zone A, B and C texts, and any other value leaves the
            // label null.
            if(nFortressID == 0)
            {
                szBeKillerName = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAM_ZONE_A);
            }
            else if(nFortressID ==1)
            {
                szBeKillerName = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAM_ZONE_B);
            }
            else if(nFortressID == 2)
            {
                szBeKillerName = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAM_ZONE_C);
            }
            mKiller.text = szKillerName;
            mBeKiller.text = szBeKillerName;
            // Non-death banners hide the content line and show mGetIcon; the kill-flag branch
            // below sets mRightImage in every case.
            mContent.gameObject.SetActive(false);
            mGetIcon.gameObject.SetActive(true);
        }
        // Every call activates the banner and restarts mTweener, so a new event cuts off any
        // banner that is still animating.
        gameObject.SetActive(true);
        mTweener.ResetToBeginning();
        mTweener.PlayForward();

        // The kill flag picks the layout. First blood and ace hide the right image and put the
        // fourth head background on the left, while shutdown and plain streaks keep the right
        // image and choose the left border from iKillCount.
        if (iKillFlag == Type_KillFlag.Type_KillFlag_FirstBlood)
        {
            mRightImage.gameObject.SetActive(false);
            mLeftImage.spriteName = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_4);
            mContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MULTIKILL_FirstBlood);
            // Only first blood and shutdown play their own cue here; ace plays none, and streak
            // cues come from PlayKillSound.
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_F_FIRSTBLOOD);
            
        }
        else if (iKillFlag == Type_KillFlag.Type_KillFlag_Ace)
        {
            mRightImage.gameObject.SetActive(false);
            mLeftImage.spriteName = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_4);
            mContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MULTIKILL_ACE);
        }
        else if (iKillFlag == Type_KillFlag.Type_KillFlag_ShutDown)
        {
            mRightImage.gameObject.SetActive(true);
            mLeftImage.spriteName = GetKillHeadBorderColor(iKillCount);
            mContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MULTIKILL_SHUTDOWN);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_F_SHUTDOWN);
        }
        else
        {
            mRightImage.gameObject.SetActive(true);
            mLeftImage.spriteName = GetKillHeadBorderColor(iKillCount);
			// Streak voice cues play only on the google and ios build targets. The if has no
			// braces, so it controls just the PlayKillSound line.
			if(BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_google || BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_ios)
			PlayKillSound(iKillCount);
            // The streak text is set but mContent is then hidden, leaving mKillObj to carry the
            // streak display.
            mContent.text = GetKillContent(iKillCount);
            mContent.gameObject.SetActive(false);
            mKillObj.SetActive(true);
        }
        // Whichever branch ran, the right image always gets the fourth head background.
        mRightImage.spriteName = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_4);
        mTwMulti.ResetToBeginning();
        mTwMulti.PlayForward();
    }

    //获取连杀描述
    public static string GetKillContent(int iKillCount)
    {
        // Maps a streak count to localized text. Counts 0 and 1 share the first key, and 2 to 7
        // each have their own. The default case gives the eighth key for counts above 7 and an
        // empty string for negatives; for example, 9 falls to default, passes 9 > 5 and returns
        // KEY_MULTIKILL_8.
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
    /// Plays the voice cue for a streak count. Counts 0 to 2 are silent and 3 to 7 each have their
    /// own cue. Every other value, including negatives and counts above 7, plays the legendary cue.
    /// </summary>
    public static void PlayKillSound(int iKillCount)
    {
        switch (iKillCount)
        {
            case 0:
            case 1:
            case 2:
                break;
            case 3:
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_F_TRIPLEKILL);
                break;
            case 4:
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_F_QUODRAKILL);
                break;
            case 5:
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_F_PENTAKILL);
                break;
            case 6:
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_F_DOMINATING);
                break;
            case 7:
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_F_GODLIKE);
                break;
            default:
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_F_LENGENDARY);
                break;
        }
    }

    //获取连杀头像边框颜色
    public static string GetKillHeadBorderColor(int iKillCount)
    {
        // Three tiers of border sprite: counts 0 to 2 give HEADBG_1 and 3 to 7 give HEADBG_2. Any
        // other count, negative or above 7, gives HEADBG_3, because both default returns use that
        // key.
        switch (iKillCount)
        {
            case 0:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_1);
            case 1:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_1);
            case 2:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_1);
            case 3:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_2);
            case 4:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_2);
            case 5:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_2);
            case 6:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_2);
            case 7:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_2);
            default:
                if (iKillCount > 5)
                    return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_3);
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLHEADBG_3);
        }
    }

    //获取连杀背景颜色
    public static string GetKillBgColor(int iKillCount)
    {
        // Uses the same three tiers as GetKillHeadBorderColor but reads MULTIKILLCOLOR_1 to _3;
        // for example, a count of 4 gives COLOR_2 and a count of 8 gives COLOR_3.
        switch (iKillCount)
        {
            case 0:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLCOLOR_1);
            case 1:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLCOLOR_1);
            case 2:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLCOLOR_1);
            case 3:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLCOLOR_2);
            case 4:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLCOLOR_2);
            case 5:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLCOLOR_2);
            case 6:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLCOLOR_2);
            case 7:
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLCOLOR_2);
            default:
                if (iKillCount > 5)
                    return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLCOLOR_3);
                return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_GLOBAL_MULTIKILLCOLOR_3);
        }
    }
}
