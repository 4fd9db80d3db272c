using System;
using System.IO;
using System.Linq;
using GSProto;
using Xunit;

namespace Game.Tests
{
    public class BattleTests
    {
        // From the hall into a battle by quick play (the hall's button calls LoginManager.SendJoinGame):
        // the server's scFastJoinGame loads the map and UIBattle, and the local tank is created.
        static TankActor EnterBattle(GameRun run)
        {
            run.LoginAsGuest();
            run.Do("call LoginManager SendJoinGame");
            Assert.True(run.RunUntil(() => TankActorManager.GetLocalPlayer() != null && run.Find("UIBattle") != null), "the battle did not load");
            return TankActorManager.GetLocalPlayer();
        }

        [Fact]
        public void QuickPlayLoadsTheMapAndTheMoveStickDrivesTheTank()
        {
            using (var run = new GameRun())
            {
                TankActor tank = EnterBattle(run);
                GameServer.Player player = run.Server.Game.Players.Values.Single();
                Assert.Equal("Map_Desert", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
                Assert.Equal(player.Profile.strName, tank.GetLocalPlayerBase().strNickName);
                // Once the map is loaded the server lets the tank move; the stick then drives it.
                Assert.True(run.RunUntil(() => tank.GetAttData(enClientAtt.enClientAtt_BanMove) != null), "no move permission");
                UnityEngine.Vector3 start = tank.transform.position;
                EasyJoystick stick = run.Find("TankJoystick_Move").GetComponent<EasyJoystick>();
                stick.Move(new UnityEngine.Vector2(1, 0));
                run.Run(1f);
                stick.Move(UnityEngine.Vector2.zero);
                run.Run(0.5f);
                Assert.True(UnityEngine.Vector3.Distance(start, tank.transform.position) > 1f, "the tank did not move");
                // The move batches reach the server: it holds where the tank stopped.
                Assert.True(run.RunUntil(() => player.BattleX == (int)(tank.transform.position.x * 100f) && player.BattleZ == (int)(tank.transform.position.z * 100f)), "the server has another position");
            }
        }

        [Fact]
        public void WhenTheRoundEndsTheResultOpensAndLeadsBackToTheHall()
        {
            using (var run = new GameRun())
            {
                run.Server.Game.RoundSeconds = 2;
                EnterBattle(run);
                GameServer.Player player = run.Server.Game.Players.Values.Single();
                int gold = player.Gold;
                Assert.True(run.RunUntil(() => run.Find("WildResult(Clone)") != null, 20f), "no result screen");
                Assert.Equal(gold + 50, player.Gold);
                run.Do("call WildResult(Clone) OnBackMainTap");
                Assert.True(run.RunUntil(() => run.Find("UILogin") != null && run.Text("MainTapScript/mLabelGold") == player.Gold.ToString()), "the hall did not show the new gold");
            }
        }

        [Fact]
        public void TheAttackStickFiresTheTanksSkillAndTheServerAnswersIt()
        {
            using (var run = new GameRun())
            {
                TankActor tank = EnterBattle(run);
                GameServer.Player player = run.Server.Game.Players.Values.Single();
                // The server hands out the tank's skills (Tank table: attack and super skill).
                Assert.Equal(new[] { 1, 1 }, tank.GetLocalPlayerBase().szSkillList.Select(s => s.iSkillID));
                Assert.True(run.RunUntil(() => tank.GetAttData(enClientAtt.enClientAtt_BanMove) != null), "no move permission");
                UICamera.Click(run.Find("TankJoystick_Attack"));
                Assert.True(run.RunUntil(() => player.BattleSkills.Count > 0), "no skill reached the server");
                Assert.Equal(1, player.BattleSkills[0]);
            }
        }

        [Fact]
        public void TheHudShowsTheTanksHpAndAnEmoteWithThePlayersName()
        {
            using (var run = new GameRun())
            {
                EnterBattle(run);
                GameServer.Player player = run.Server.Game.Players.Values.Single();
                Assert.True(run.RunUntil(() => run.Text("UIBattle/mBullet/mHp/mLabelHp") == "1000"), "no HP on the HUD"); // Tank row 1: mHp
                // The emote panel's button (named by the emote id) sends it; the server shows it to all.
                UIBattle.GetInstance().mRank.OnEmojiItemEvent(new UnityEngine.GameObject("3"));
                Assert.True(run.RunUntil(() => run.Find("UIBattle/mEmojiChatItem") != null && run.Text("UIBattle/mEmojiChatItem/mName").Contains(player.Profile.strName)), "no emote bubble");
                Assert.Equal(TankActorManager.GetEmojiStr(3), UIBattle.GetInstance().mEmojiChatItem.mEmoji.spriteName);
            }
        }

        [Fact]
        public void PlayAgainFromTheResultStartsANewRoundOfTheSameRule()
        {
            using (var run = new GameRun())
            {
                run.Server.Game.RoundSeconds = 2;
                TankActor first = EnterBattle(run);
                Assert.True(run.RunUntil(() => run.Find("WildResult(Clone)") != null, 20f), "no result screen");
                run.Server.Game.RoundSeconds = 60;
                run.Do("call WildResult(Clone) OnOnceAgainClick");
                // A room of the same rule is created and, still in battle, started at once.
                Assert.True(run.RunUntil(() => TankActorManager.GetLocalPlayer() != null && TankActorManager.GetLocalPlayer() != first), "no new round");
                GameServer.Player player = run.Server.Game.Players.Values.Single();
                Assert.Equal((int)RoomGameRule.enRoomGameRule_Team, run.Server.Game.Rooms[player.RoomID].iRule);
            }
        }

        [Fact]
        public void AWatcherIsOfferedThePlayersInBattleAndFollowsOneAsSpectator()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                // Another player, on its own connection to the stand-in, goes into a battle.
                var other = new GameServer.Session(run.Server.Game, m => { });
                try
                {
                    other.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_RS_AUTH, reqAuth = new CMD_RS_AUTH_CS { accountInfo = new GameAccount() } });
                    other.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_FAST_JOINGAME, fastJoinGame = new CMD_FAST_JOINGAME_CS() });
                    GameServer.Player target = run.Server.Game.Players.Values.Single(p => p.Battle != null);
                    CMD_SUGGEST_PLAYER_SC offered = null;
                    PBNetworkWrapper.mRecvEvent += msg => offered = msg.scSuggestPlayer ?? offered;
                    MatchesSystem matches = GameManager.GetInstance().GetActor().GetSubSystem<MatchesSystem>();
                    matches.SendSuggestPlayerReq(enSuggest.enSuggest_All);
                    Assert.True(run.RunUntil(() => offered != null), "no suggestions");
                    Assert.Equal(target.UUID, offered.szPlayerList.Single().strUUID);
                    // The list item's watch button: the server sends its battle, as a spectator.
                    matches.SendWatchPlayerReq(target.UUID);
                    Assert.True(run.RunUntil(() => TankActorManager.GetLocalPlayer() != null && run.Find("UIBattle") != null), "the battle did not load");
                    Assert.True(LMMonoSignleton<LoginManager>.GetInstance().mWatch);
                    Assert.True(TankActorManager.GetLocalPlayer().mIsSpectator);
                    Assert.True(run.RunUntil(() => UIBattle.GetInstance().mWatch_1.activeInHierarchy), "no watcher's toolbar");
                }
                finally
                {
                    other.Close();
                }
            }
        }

        [Fact]
        public void ALevelUpPropertyChosenInBattleIsKeptAndShownAndAnUnknownOneRefused()
        {
            using (var run = new GameRun())
            {
                EnterBattle(run);
                GameServer.Player player = run.Server.Game.Players.Values.Single();
                TankSystem tanks = GameManager.GetInstance().GetActor().GetSubSystem<TankSystem>();
                // The choice buttons send the upgrade's id; the HUD tells the property taken.
                tanks.SendUpgradeChooseRequest(99);
                tanks.SendUpgradeChooseRequest(1);
                Assert.True(run.RunUntil(() => player.BattleUpgrades.Count > 0 && run.Text("UIBattle/mEmojiChatItem/mName") != null && run.Text("UIBattle/mEmojiChatItem/mName").Contains("Armor")), "no tip"); // PropUpgrade 1: mTipID 90112
                Assert.Equal(new[] { 1 }, player.BattleUpgrades);
            }
        }
    }
}
