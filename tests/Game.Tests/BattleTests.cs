using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GSProto;
using Xunit;

namespace Game.Tests
{
    public class BattleTests
    {
        // A run whose network handlers are its own: the wrapper's handler lists are static, and the
        // objects of an earlier run in this process (destroyed by its Reset) would still get the replies.
        internal static GameRun NewRun()
        {
            foreach (FieldInfo f in typeof(PBNetworkWrapper).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (typeof(Delegate).IsAssignableFrom(f.FieldType))
                    f.SetValue(null, null);
            return new GameRun();
        }

        // From the hall into a battle by quick play (the hall's button calls LoginManager.SendJoinGame):
        // the server's scFastJoinGame loads the map and UIBattle, and the local tank is created.
        internal static TankActor EnterBattle(GameRun run)
        {
            run.LoginAsGuest();
            run.Do("call LoginManager SendJoinGame");
            Assert.True(run.RunUntil(() => TankActorManager.GetLocalPlayer() != null && run.Find("UIBattle") != null), "the battle did not load");
            return TankActorManager.GetLocalPlayer();
        }

        [Fact]
        public void QuickPlayLoadsTheMapAndTheMoveStickDrivesTheTank()
        {
            using (var run = NewRun())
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
            using (var run = NewRun())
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
            using (var run = NewRun())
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
            using (var run = NewRun())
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
    }
}
