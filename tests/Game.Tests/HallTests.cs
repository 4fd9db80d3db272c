using System.Linq;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 3, 5, 37, 38: the zone list, the hall, the player's profile, the settings.
    public class HallTests
    {
        static void WaitForLoginForm(GameRun run)
        {
            Assert.True(run.RunUntil(() => run.Host.Find("mUIDownLoad/mContent") != null && run.Find("mUIDownLoad/mContent") == null), "the login buttons did not show");
        }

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
                run.Do("call mZoneList/mCurZone OnClicked"); // opens the drop list and tests the hosts again
                Assert.NotNull(run.Find("mZoneList/mDropList"));
                Assert.True(run.RunUntil(() => run.Text("mZones0/mDelay").EndsWith("ms") && run.Text("mZones1/mDelay").EndsWith("ms")), "the zones were not tested");
                string row = run.Text("mZones0/mName") == "Second test server" ? "mZones0" : "mZones1";
                run.Do("call " + row + " OnClicked");
                Assert.Null(run.Find("mZoneList/mDropList"));
                Assert.Equal("Second test server", run.Text("mZoneList/mCurZone/mName"));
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
                PlayerPrefs.SetInt(LocalConstKey.ZoneId, 99);
                WaitForLoginForm(run);
                NetZone first = LMMonoSignleton<LoginManager>.GetInstance().mZones[0];
                Assert.Equal(first.mId, PlayerPrefs.GetInt(LocalConstKey.ZoneId, -1));
                Assert.Equal(first.mName, run.Text("mZoneList/mCurZone/mName"));
                run.LoginAsGuest();
            }
        }

        [Fact]
        public void TheHallShowsThePlayerItsMoneyAndItsSideMenu()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player p = Player(run);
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
                Host.FillList(typeof(WildActorInfoScript), "mSpriteTabBgs", 3);
                Assert.True(run.RunUntil(() => run.Text("InfoObj/mNameUILabel") == p.Profile.strName), "the profile did not show");
                Assert.Equal(p.UUID + "@" + PlayerPrefs.GetInt(LocalConstKey.ZoneId, -1), run.Text("InfoObj/mLabelUUID"));
                Assert.Equal("1", run.Text("InfoObj/mPlayerLevelUILabel"));

                run.Do("call InfoObj HandlePlayerHeadSettingEvent");
                Host.FillList(typeof(WildActorHeadSelectScript), "mWildActorHeadSelectItemArray", 3);
                WildActorHeadSelectSgl.GetInstance().Open(); // the picker's slots are filled from the HeadPortrait table
                Assert.NotNull(run.Find("RoleInfoHeadSelect(Clone)"));
                run.Do("click RoleInfoHeadSelect(Clone)/mWildActorHeadSelectItemArray1");
                Assert.True(run.RunUntil(() => p.Profile.iHeadId == 2), "the head was not saved");
                Assert.Null(run.Find("RoleInfoHeadSelect(Clone)"));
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
                Assert.Equal("btn_green_M", run.Host.Find("Setting(Clone)/mSoundSprite").GetComponent<UISprite>().spriteName);
                run.Do("call Setting(Clone) HandleSoundEvent");
                Assert.Equal(1, PlayerPrefs.GetInt(LocalConstKey.BattleMute, 0));
                Assert.Equal("btn_red_M", run.Host.Find("Setting(Clone)/mSoundSprite").GetComponent<UISprite>().spriteName);

                run.Do("call Setting(Clone) OnFlagShowClick");
                Assert.True(run.RunUntil(() => run.Host.Find("Setting(Clone)/mFlagSprite").GetComponent<UISprite>().spriteName == "btn_red_M"), "the flag did not hide");
                Assert.Equal("*", p.Profile.strFlag);

                run.Do("call Setting(Clone) OnBtnLogout");
                WaitForLoginForm(run);
                Assert.Null(run.Find("UILogin"));
                run.LoginAsGuest();
                Assert.Same(p, Player(run)); // the same guest comes back
            }
        }

        [Fact]
        public void TheNewsPageShowsTheNewsAndMarksThemRead()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                run.Do("call UIRootCache/SetNameMessageBox(Clone) OnCancel"); // keeps the name; the news are fetched
                Assert.True(run.RunUntil(() => LMMonoSignleton<LoginManager>.GetInstance().mNewsJosn != string.Empty), "the news were not fetched");
                string news = LMMonoSignleton<LoginManager>.GetInstance().mNewsJosn;
                run.Do("call HomePageScript OnClickNews");
                Host.FillList(typeof(WildSetDetailScript), "mSpriteTabBgs", 3);
                run.Do("call HomePageScript OnClickNews"); // opens on the news tab
                Assert.Equal(news, run.Text("SetDetail(Clone)/mNew/mLabelNews"));
                Assert.Equal(GameTool.CalcStringMd5(news), PlayerPrefs.GetString("NewsJsonMD5", string.Empty));
                Assert.Null(run.Find("SetDetail(Clone)/mNewRedObj"));
            }
        }
    }
}
