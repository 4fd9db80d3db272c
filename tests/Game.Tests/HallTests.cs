/*
 * Checks the zone list, the hall, the profile and the settings by driving a fresh GameRun in each
 * fact: it waits for the login form or logs in as a guest, sends "call", "click" and "type"
 * commands through run.Do, then compares labels, sprites and PlayerPrefs with the server's Player.
 * Anything answered over the network is awaited with RunUntil before it is asserted. Other checks
 * follow a call with no frames stepped, so they hold only if that call set the state itself. Each
 * run has its own PlayerPrefs folder, so keys written here do not reach the next fact.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 3, 5, 37, 38: the zone list, the hall, the player's profile, the settings.
    public class HallTests
    {
        /// <summary>
        /// Host.Find sees inactive objects and run.Find does not, so this waits until mContent
        /// exists but is hidden. It fails after RunUntil's default 30 game seconds.
        /// </summary>
        static void WaitForLoginForm(GameRun run)
        {
            Assert.True(run.RunUntil(() => run.Host.Find("mUIDownLoad/mContent") != null && run.Find("mUIDownLoad/mContent") == null), "the login buttons did not show");
        }

        /// <summary>
        /// Single throws unless the server holds exactly one player, so this is only called after a
        /// single guest has logged in.
        /// </summary>
        static GameServer.Player Player(GameRun run)
        {
            return run.Server.Game.Players.Values.Single();
        }

        [Fact]
        public void TheZoneListTestsTheZonesAndTheChosenOneIsUsedAndShownInTheHall()
        {
            using (var run = new GameRun())
            {
                WaitForLoginForm(run);
                // Opening the drop list sets off new tests of the hosts, so each row's delay label
                // is awaited until it ends in "ms".
                run.Do("call mZoneList/mCurZone OnClicked"); // opens the drop list and tests the hosts again
                Assert.NotNull(run.Find("mZoneList/mDropList"));
                Assert.True(run.RunUntil(() => run.Text("mZones0/mDelay").EndsWith("ms") && run.Text("mZones1/mDelay").EndsWith("ms")), "the zones were not tested");
                // The row holding the second server is looked up by its name, since the test does
                // not rely on the order of the rows.
                string row = run.Text("mZones0/mName") == "Second test server" ? "mZones0" : "mZones1";
                run.Do("call " + row + " OnClicked");
                Assert.Null(run.Find("mZoneList/mDropList"));
                Assert.Equal("Second test server", run.Text("mZoneList/mCurZone/mName"));
                // The -1 default tells an unset key apart from a stored id. Picking the second
                // server is expected to store 2.
                Assert.Equal(2, PlayerPrefs.GetInt(LocalConstKey.ZoneId, -1));

                run.Do("call mUIDownLoad OnLoginGuest");
                Assert.True(run.RunUntil(() => run.Text("mZoneStatus/mZoneName") == "Second test server"), "the hall did not show the zone");
            }
        }

        [Fact]
        public void AZoneNoLongerListedFallsBackToTheFirstOne()
        {
            using (var run = new GameRun())
            {
                // Written before the login form shows, so the zone list starts with a stored id of
                // 99. The test expects that id to be replaced by the first listed zone's id.
                PlayerPrefs.SetInt(LocalConstKey.ZoneId, 99);
                WaitForLoginForm(run);
                NetZone first = LMMonoSignleton<LoginManager>.GetInstance().mZones[0];
                Assert.Equal(first.mId, PlayerPrefs.GetInt(LocalConstKey.ZoneId, -1));
                Assert.Equal(first.mName, run.Text("mZoneList/mCurZone/mName"));
                // Logging in must still work with the fallback zone.
                run.LoginAsGuest();
            }
        }

        [Fact]
        public void TheHallShowsThePlayerItsMoneyItsSideMenuAndItsTabs()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player p = Player(run);
                // The name is read from the server's profile, not typed in, so the label must
                // match whatever name the guest was given.
                Assert.Equal(p.Profile.strName, run.Text("mUIActorInfo/mActorName"));
                Assert.Equal("Lv.1", run.Text("mUIActorInfo/mLabelLevel"));
                Assert.Equal("1", run.Text("MainTapScript/mPlayerLabelLevel"));
                Assert.Equal(p.Diamond.ToString(), run.Text("MainTapScript/mLabelDiamond"));

                // A window opened over the hall: the money bar reads the money again.
                run.Do("call MainTapScript OnSettingClick");
                Assert.NotNull(run.Find("UIRootCache/Setting(Clone)"));
                Assert.Equal(p.Gold.ToString(), run.Text("mUIProperty/mLabelGold"));

                // The side menu folds and unfolds.
                run.Do("call UIHomeMenu OnHomeMenuClick");
                Assert.NotNull(run.Find("UIHomeMenu/mOpenBtn"));
                Assert.Null(run.Find("UIHomeMenu/mCloseBtn"));
                run.Do("call UIHomeMenu OnHomeMenuClick");
                Assert.Null(run.Find("UIHomeMenu/mOpenBtn"));
                Assert.NotNull(run.Find("UIHomeMenu/mCloseBtn"));

                // A tab of the bottom bar opens its screen in place of the window.
                run.Do("click mMainTapItem1");
                Assert.NotNull(run.Find("UIRootCache/Hero(Clone)"));
                Assert.Null(run.Find("UIRootCache/Setting(Clone)"));
            }
        }

        [Fact]
        public void TheProfileShowsThePlayerFromTheServerAndAHeadPickedIsSaved()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player p = Player(run);
                run.Do("call MainTapScript OnPlayerInfoClick");
                // The profile is filled from the server's reply, so its name label is awaited
                // rather than read at once.
                Assert.True(run.RunUntil(() => run.Text("InfoObj/mNameUILabel") == p.Profile.strName), "the profile did not show");
                // The UUID label joins the player's UUID and the stored zone id with "@". For UUID
                // "abc" in zone 1 it reads "abc@1".
                Assert.Equal(p.UUID + "@" + PlayerPrefs.GetInt(LocalConstKey.ZoneId, -1), run.Text("InfoObj/mLabelUUID"));
                Assert.Equal("1", run.Text("InfoObj/mPlayerLevelUILabel"));
                Assert.Equal("Light Tank", run.Text("InfoObj/mWildRoleScript/mGrid/mGrid/mCell(Clone)/mLabelName")); // the heroes owned
                run.Do("call RoleInfo(Clone) OnTap2Click"); // the flags collected
                Assert.Equal("0/2", run.Text("CollectionObj/mProcess"));
                run.Do("call RoleInfo(Clone) OnTap1Click");

                run.Do("call InfoObj HandlePlayerHeadSettingEvent");
                Assert.NotNull(run.Find("RoleInfoHeadSelect(Clone)/mWildActorHeadSelectItemArray2")); // a slot a portrait
                // Clicking the slot named ...Array1 is expected to save head id 2 on the server.
                // The box then closes.
                run.Do("click RoleInfoHeadSelect(Clone)/mWildActorHeadSelectItemArray1");
                Assert.True(run.RunUntil(() => p.Profile.iHeadId == 2), "the head was not saved");
                Assert.Null(run.Find("RoleInfoHeadSelect(Clone)"));

                // Opened a second time and closed, the profile opens again with the player in it.
                run.Do("call MainTapScript OnPlayerInfoClick");
                run.Run(1f);
                run.Do("call RoleInfo(Clone) HandleCloseEvent");
                run.Run(1f);
                run.Do("call MainTapScript OnPlayerInfoClick");
                Assert.True(run.RunUntil(() => run.Text("InfoObj/mNameUILabel") == p.Profile.strName, 5f), "the profile did not show again");
            }
        }

        [Fact]
        public void ARenamedPlayerKeepsTheNameAReservedOneIsRefused()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest(); // a "PLAYER..." name: the rename box is open
                GameServer.Player p = Player(run);
                string old = p.Profile.strName;
                // "admin" is refused with the reserved-words notice. The assertion runs with no
                // frames stepped, so the notice is set by the OnOkEvent call itself.
                run.Do("type SetNameMessageBox(Clone)/mInput admin");
                run.Do("call SetNameMessageBox(Clone) OnOkEvent");
                Assert.Equal(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INPUT_RESERVED_WORLDS), run.Text("SetNameMessageBox(Clone)/mNotice"));
                run.Do("type SetNameMessageBox(Clone)/mInput Tanker");
                run.Do("call SetNameMessageBox(Clone) OnOkEvent");
                // The new name must reach the hall's label and the server's profile alike.
                Assert.True(run.RunUntil(() => run.Text("mUIActorInfo/mActorName") == "Tanker"), "the hall did not show the new name");
                Assert.Equal("Tanker", p.Profile.strName);
                run.Run(1f);

                // The settings' flag switch sends the profile with the player's name: the new one.
                run.Do("call MainTapScript OnSettingClick");
                run.Do("call Setting(Clone) OnFlagShowClick");
                // Hiding the flag sends the profile again, and strFlag becomes "*".
                Assert.True(run.RunUntil(() => p.Profile.strFlag == "*"), "the flag did not hide");
                run.Run(1f);
                // After that second send the name is still "Tanker" on the server and in the hall.
                // So the profile sent carried the new name, not the old guest name.
                Assert.Equal("Tanker", p.Profile.strName);
                Assert.Equal("Tanker", run.Text("mUIActorInfo/mActorName"));
                Assert.NotEqual(old, p.Profile.strName);
            }
        }

        [Fact]
        public void SettingsToggleSoundHideTheFlagAndLogOutToTheLoginScreen()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player p = Player(run);
                run.Do("call MainTapScript OnSettingClick");
                // A green sprite means sound is on. One press stores BattleMute as 1 and turns the
                // sprite red, and the 0 default makes a missing key read as not muted.
                Assert.Equal("btn_green_M", run.Host.Find("Setting(Clone)/mSoundSprite").GetComponent<UISprite>().spriteName);
                run.Do("call Setting(Clone) HandleSoundEvent");
                Assert.Equal(1, PlayerPrefs.GetInt(LocalConstKey.BattleMute, 0));
                Assert.Equal("btn_red_M", run.Host.Find("Setting(Clone)/mSoundSprite").GetComponent<UISprite>().spriteName);

                run.Do("call Setting(Clone) OnFlagShowClick");
                // The flag sprite changes only after the server answers, so it is awaited.
                Assert.True(run.RunUntil(() => run.Host.Find("Setting(Clone)/mFlagSprite").GetComponent<UISprite>().spriteName == "btn_red_M"), "the flag did not hide");
                Assert.Equal("*", p.Profile.strFlag);

                run.Do("call Setting(Clone) OnBtnLogout");
                // Logging out brings back the login form and removes the hall's UILogin.
                WaitForLoginForm(run);
                Assert.Null(run.Find("UILogin"));
                run.LoginAsGuest();
                // Same checks object identity: logging in again finds the existing server Player
                // instead of creating a second guest.
                Assert.Same(p, Player(run)); // the same guest comes back
            }
        }

        [Fact]
        public void TheThreeDViewIsOnByDefaultAndItsFirstTapTurnsItOff()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                run.Do("call MainTapScript OnSettingClick");
                run.Do("call Setting(Clone) OnClick3DView");
                // The 1 default makes a missing key read as on. After the first tap the stored
                // value is 0 and the sprite is red.
                Assert.Equal(0, PlayerPrefs.GetInt(LocalConstKey._3DView, 1));
                Assert.Equal("btn_red_M", run.Host.Find("Setting(Clone)/m3DViewSprite").GetComponent<UISprite>().spriteName);
                run.Do("call Setting(Clone) OnClick3DView");
                Assert.Equal("btn_green_M", run.Host.Find("Setting(Clone)/m3DViewSprite").GetComponent<UISprite>().spriteName);
            }
        }

        [Fact]
        public void SettingsListTwoLanguagesAndItsRenameButtonClosesThem()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                // A new guest's rename box is dismissed first, so the settings window opens
                // without it.
                run.Do("call SetNameMessageBox(Clone) OnCancel");
                run.Do("call MainTapScript OnSettingClick");
                run.Do("call Setting(Clone) HandleLanuageEvent");
                // Pressing twice checks that the language list is not filled a second time:
                // exactly two cells, and no third.
                run.Do("call Setting(Clone) HandleLanuageEvent"); // pressed twice: still each language once
                run.Run(0.5f);
                Assert.Equal("English", run.Text("LanguageSelect(Clone)/mGrid/mGrid/mCell(Clone)/mLanguageName"));
                Assert.Equal("中文", run.Text("LanguageSelect(Clone)/mGrid/mGrid/mCell(Clone)/mLanguageName#2"));
                Assert.Null(run.Find("LanguageSelect(Clone)/mGrid/mGrid/mCell(Clone)#3"));
                run.Do("click LanguageSelect(Clone)/mGrid/mGrid/mCell(Clone)#2");
                // Clicking the second cell switches the game to the KEY_CN language at once.
                Assert.Equal(enLocalization.KEY_CN, LMMonoSignleton<LocManager>.GetInstance().GetLanguage());
                run.Do("call LanguageSelect(Clone) OnCloseClick");
                run.Do("call Setting(Clone) OnBtnExitGame"); // the quit box reads the table's text
                // The quit box's text comes from the language table, so after the switch it is in
                // Chinese.
                Assert.Equal("退出游戏？", run.Text("MessageBox(Clone)/mContent"));
                run.Do("call MessageBox(Clone) OnLeftBtnEvent");

                run.Do("call Setting(Clone) OnModifyName");
                Assert.NotNull(run.Find("SetNameMessageBox(Clone)"));
                run.Do("call SetNameMessageBox(Clone) OnCancel");
                run.Run(0.5f);
                // Host.Find also sees hidden objects, so a null here means the settings window was
                // destroyed, not just hidden. It opens again afterwards.
                Assert.Null(run.Host.Find("Setting(Clone)"));
                run.Do("call MainTapScript OnSettingClick");
                Assert.NotNull(run.Find("Setting(Clone)"));
            }
        }

        [Fact]
        public void TheNewsPageShowsTheNewsAndMarksThemRead()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                run.Do("call UIRootCache/SetNameMessageBox(Clone) OnCancel"); // keeps the name; the news are fetched
                // The news is fetched only after the rename box is cancelled, so the test waits
                // until mNewsJosn is no longer empty.
                Assert.True(run.RunUntil(() => LMMonoSignleton<LoginManager>.GetInstance().mNewsJosn != string.Empty), "the news were not fetched");
                string news = LMMonoSignleton<LoginManager>.GetInstance().mNewsJosn;
                run.Do("call HomePageScript OnClickNews"); // opens on the news tab
                Assert.Equal(news, run.Text("SetDetail(Clone)/mNew/mLabelNews"));
                // Opening the news stores the MD5 of its text under NewsJsonMD5, which marks it
                // read, and the red dot is then gone.
                Assert.Equal(GameTool.CalcStringMd5(news), PlayerPrefs.GetString("NewsJsonMD5", string.Empty));
                Assert.Null(run.Find("SetDetail(Clone)/mNewRedObj"));
            }
        }
    }
}
