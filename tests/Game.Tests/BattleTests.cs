using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GSProto;
using Xunit;

namespace Game.Tests
{
    public class BattleTests
    {
        // From the hall into a battle by quick play (the hall's button calls LoginManager.SendJoinGame):
        // the server's scFastJoinGame loads the map and UIBattle, and the local tank is created; once the
        // map is loaded the server lets it move.
        static TankActor EnterBattle(GameRun run, bool login = true)
        {
            if (login)
                run.LoginAsGuest();
            run.Do("call LoginManager SendJoinGame");
            Assert.True(run.RunUntil(() => TankActorManager.GetLocalPlayer() != null && run.Find("UIBattle") != null), "the battle did not load");
            TankActor tank = TankActorManager.GetLocalPlayer();
            Assert.True(run.RunUntil(() => tank.GetAttData(enClientAtt.enClientAtt_BanMove) != null), "no move permission");
            return tank;
        }

        static GameServer.Player Me(GameRun run)
        {
            return run.Server.Game.Players[UnityEngine.PlayerPrefs.GetString(LocalConstKey.UserUUID)];
        }

        // Another player on its own connection to the stand-in, in a quick battle on the same map; what it
        // is sent is kept.
        sealed class Other : IDisposable
        {
            public readonly GameServer.Session Session;
            public readonly List<SCMessage> Got = new List<SCMessage>();
            public readonly List<byte[]> Raw = new List<byte[]>();

            public Other(GameRun run)
            {
                Session = new GameServer.Session(run.Server.Game, m => { lock (Got) Got.Add(m); }, b => { lock (Raw) Raw.Add(b); });
                Session.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_RS_AUTH, reqAuth = new CMD_RS_AUTH_CS { accountInfo = new GameAccount() } });
                Session.Handle(new CSMessage { iCmd = (int)GAMECMD.CM_SET_ACCOUNT_PROFILE, csSetProfile = new CM_SET_ACCOUNT_PROFILE_CS { profile = new AccountProfile { strName = "Other" }, bCreate = true } });
                Session.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_FAST_JOINGAME, fastJoinGame = new CMD_FAST_JOINGAME_CS() });
            }

            // A move batch to (x, z), as a client sends it.
            public void MoveTo(float x, float z)
            {
                var mem = new MemoryStream();
                var w = new BinaryWriter(mem);
                w.Write(uint.MaxValue); w.Write((int)GAMECMD.CMD_MOVE); w.Write(1);
                w.Write(1f); w.Write((int)(x * 100)); w.Write((int)(z * 100)); w.Write(0); w.Write(true); w.Write(false); w.Write(0);
                Session.Move(mem.ToArray());
            }

            // Its battle button's room started for the rule: it waits in the rule's queue.
            public void Queue(RoomGameRule rule)
            {
                Session.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_CREATE_ROOM, createRoom = new CMD_CREATE_ROOM_CS { iRule = (int)rule, iRoomType = (int)RoomType.RoomType_PlayerRoom, iGameThirdType = (int)enRoomGameThirdType.enRoomGameThirdType_Softing } });
                Session.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_ROOM_START, startRoom = new CMD_ROOM_START_CS() });
            }

            public void Dispose() { Session.Close(); }
        }

        // Taps the attack stick every half second (a tap aims at the nearest enemy) until done() holds.
        static bool FireUntil(GameRun run, Func<bool> done, float seconds = 60f)
        {
            float next = 0f, t = 0f;
            return run.RunUntil(() =>
            {
                if ((t += PlayerHost.Host.FrameTime) >= next && !done())
                {
                    run.Do("click TankJoystick_Attack");
                    next = t + 0.5f;
                }
                return done();
            }, seconds);
        }

        [Fact]
        public void TheMoveStickDrivesTheTankAndAnotherPlayerInTheBattleSeesItMove()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                using (var other = new Other(run))
                {
                    TankActor tank = EnterBattle(run, false);
                    GameServer.Player me = Me(run), him = run.Server.Game.Players.Values.Single(p => p != me);
                    Assert.Equal("Map_Desert", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
                    Assert.Equal(him.Arena, me.Arena);
                    TankActor his = TankActorManager.GetPlayer(him.Fighter.Handle);
                    Assert.NotNull(his);

                    // A finger holds the move stick for a second.
                    UnityEngine.Vector3 start = tank.transform.position;
                    run.Do("hold TankJoystick_Move 1 0 1");
                    run.Run(0.5f);
                    Assert.True(UnityEngine.Vector3.Distance(start, tank.transform.position) > 1f, "the tank did not move");
                    // The other player is sent the moves (replicate packets: handle, time, x, z, ...) up to where it stopped.
                    Assert.True(run.RunUntil(() =>
                    {
                        lock (other.Raw)
                        {
                            byte[] last = other.Raw.LastOrDefault(b => BitConverter.ToInt32(b, 4) == (int)GAMECMD.CMD_REPLICATE_MOVE);
                            return last != null && BitConverter.ToInt32(last, 12) == tank.GetHandle()
                                && Math.Abs(BitConverter.ToSingle(last, last.Length - 12) - tank.transform.position.x) < 0.02f
                                && Math.Abs(BitConverter.ToSingle(last, last.Length - 8) - tank.transform.position.z) < 0.02f;
                        }
                    }), "the other player did not see the tank move");

                    // And this game sees the other player's tank move.
                    other.MoveTo(3f, 4f);
                    Assert.True(run.RunUntil(() => UnityEngine.Vector3.Distance(his.transform.position, new UnityEngine.Vector3(3f, his.transform.position.y, 4f)) < 0.05f), "the other tank did not move");
                }
            }
        }

        [Fact]
        public void ShotsKillTheRobotTheKillIsShownTheKillerLevelsUpAndChoosesAndTheRobotRelives()
        {
            using (var run = new GameRun())
            {
                TankActor tank = EnterBattle(run);
                GameServer.Player me = Me(run);
                GameServer.Fighter robot = me.Arena.Fighters.Single(f => f.Player == null);
                TankActor robotTank = TankActorManager.GetPlayer(robot.Handle);
                Assert.Equal("Robot", robotTank.GetOtherPlayerBase().strNickName);

                // Tank row 1: 100 damage a shot, 1000 HP; the ammo runs out and comes back on the way.
                Assert.True(FireUntil(run, () => !robotTank.gameObject.activeSelf), "the robot did not die");
                Assert.Equal(0, robot.Hp);
                // The kill feed names the killer and the killed, the rank panel counts the kill.
                Assert.True(run.RunUntil(() => run.Find("UIBattle/mKill/mAchievementKill") != null), "no kill feed");
                Assert.Equal(me.Profile.strName, run.Text("UIBattle/mKill/mAchievementKill/mKiller"));
                Assert.Equal("Robot", run.Text("UIBattle/mKill/mAchievementKill/mBeKiller"));
                Assert.Equal(1, tank.GetLocalPlayerBase().killCount);
                Assert.Equal(1, me.Arena.Scores[me.Fighter.Side]);

                // The kill's exp (FightExp row 1) makes level 2, and the three properties are offered.
                Assert.True(run.RunUntil(() => tank.GetLevel() == 2), "no level-up");
                Assert.True(run.RunUntil(() => run.Text("UIBattle/mPropertyObj/mLabelTexts0") == "Armor"), "no property choice");
                Assert.Equal("Speed", run.Text("UIBattle/mPropertyObj/mLabelTexts2"));
                // Two more kills before choosing make level 3 (FightExp row 2): its choice is offered once the first is made.
                for (int i = 0; i < 2; i++)
                    Assert.True(run.RunUntil(() => robotTank.gameObject.activeSelf, run.Server.Game.ReliveSeconds * 6) && FireUntil(run, () => !robotTank.gameObject.activeSelf), "the robot was not killed again");
                Assert.True(run.RunUntil(() => tank.GetLevel() == 3), "no second level-up");
                run.Do("call UIBattle/mPropertyObj OnUpPropertyClick2");
                Assert.True(run.RunUntil(() => me.BattleUpgrades.SequenceEqual(new[] { 2 }) && run.Text("UIBattle/mEmojiChatItem/mName").Contains("Attack")), "the choice was not made");
                run.Run(2f);
                Assert.NotNull(run.Find("UIBattle/mPropertyObj/mGameObjs0"));
                run.Do("call UIBattle/mPropertyObj OnUpPropertyClick1");
                Assert.True(run.RunUntil(() => me.BattleUpgrades.SequenceEqual(new[] { 2, 1 })), "the second choice was not made");
                // A further choice with no level-up waiting is not taken.
                GameManager.GetInstance().GetActor().GetSubSystem<TankSystem>().SendUpgradeChooseRequest(1);
                run.Run(1f);
                Assert.Equal(new[] { 2, 1 }, me.BattleUpgrades);

                // The robot comes back after the relive time, at its spawn point with full HP.
                Assert.True(run.RunUntil(() => robotTank.gameObject.activeSelf, run.Server.Game.ReliveSeconds * 6), "the robot did not relive");
                Assert.Equal(1000, robot.Hp);
            }
        }

        [Fact]
        public void FiringWithNoAmmoLeftShowsTheTipAndSendsNothing()
        {
            using (var run = new GameRun())
            {
                EnterBattle(run);
                GameServer.Player me = Me(run);
                // One tap is one shot; the special-skill button shows beside the stick.
                run.Do("click TankJoystick_Attack");
                run.Run(0.4f);
                Assert.Single(me.BattleSkills);
                Assert.NotNull(run.Find("UIBattle/mUIWeaponSys/mUIWeaponSysItemArray0/mTankJoystick"));
                // Five shells; each shot the server takes is counted down on the client.
                Assert.True(FireUntil(run, () => run.Text("UIRootCache/SampleTips(Clone)/mContext") == "Out of shells!", 10f), "no tip");
                Assert.Equal(5, me.BattleSkills.Count);
                Assert.Equal(0, me.Fighter.Bullets);
            }
        }

        [Fact]
        public void WhenTheRoundEndsTheResultShowsTheGoldAndExpAndLeadsBackToTheHall()
        {
            using (var run = new GameRun())
            {
                run.Server.Game.RoundSeconds = 2;
                EnterBattle(run);
                GameServer.Player player = Me(run);
                int gold = player.Gold;
                Assert.True(run.RunUntil(() => run.Find("WildResult(Clone)") != null, 20f), "no result screen");
                Assert.Equal(gold + 50, player.Gold);
                // The teams with each tank's kills and deaths; a tap on the screen shows the round's gold and exp.
                Assert.Equal(player.Profile.strName, run.Text("WildResult(Clone)/mPlayerItem/mPlayerName"));
                Assert.Equal("0", run.Text("WildResult(Clone)/mPlayerItem/mLabelInfos0"));
                Assert.Equal("Robot", run.Text("WildResult(Clone)/mEnemyTeam0/mPlayerName"));
                run.Do("call WildResult(Clone) OnMaskClick");
                Assert.Equal("50", run.Text("WildResult(Clone)/mResultGolds0/mLabelValue"));
                Assert.Equal("+20", run.Text("WildResult(Clone)/mLabelWinExp"));
                run.Do("call WildResult(Clone) OnBackMainTap");
                Assert.True(run.RunUntil(() => run.Find("UILogin") != null && run.Text("MainTapScript/mLabelGold") == player.Gold.ToString()), "the hall did not show the new gold");
            }
        }

        [Fact]
        public void AWonRoundPaysAMedalAndWithItsTenTheWinPointChestOpensFreeAndTakesThem()
        {
            using (var run = new GameRun())
            {
                run.Server.Game.RoundSeconds = 20;
                EnterBattle(run);
                GameServer.Player player = Me(run);
                player.Medals = 9; // nine rounds won before
                TankActor robot = TankActorManager.GetPlayer(player.Arena.Fighters.Single(f => f.Player == null).Handle);
                Assert.True(FireUntil(run, () => !robot.gameObject.activeSelf), "the robot did not die");
                Assert.True(run.RunUntil(() => run.Find("WildResult(Clone)") != null, 60f), "no result screen");
                run.Do("call WildResult(Clone) OnMaskClick");
                Assert.Equal("Medals", run.Text("WildResult(Clone)/mResultGolds1/mLabelTitle"));
                Assert.Equal("1", run.Text("WildResult(Clone)/mResultGolds1/mLabelValue"));
                run.Do("call WildResult(Clone) OnBackMainTap");
                Assert.True(run.RunUntil(() => run.Text("MainTapScript/mWinpointNum") == "10"), "the hall did not count the medal");
                int gold = player.Gold, diamonds = player.Diamond;
                run.Do("call mWildBattleChestItems0 OnOpenChestClick"); // the box opens it at once, Shop row 23's gold
                Assert.True(run.RunUntil(() => run.Text("MainTapScript/mWinpointNum") == "0"), "the chest did not take its medals");
                Assert.Equal(gold + 200, player.Gold);
                Assert.Equal(diamonds, player.Diamond);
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
                // A matching room of the same rule is created and started: it waits for the rule's second player.
                Assert.True(run.RunUntil(() => run.Find("WaitVS(Clone)") != null), "the game did not wait for a match");
                GameServer.Player player = Me(run);
                Assert.Equal((int)RoomGameRule.enRoomGameRule_Team, run.Server.Game.Rooms[player.RoomID].iRule);
                using (var other = new Other(run))
                {
                    other.Queue(RoomGameRule.enRoomGameRule_Team);
                    Assert.True(run.RunUntil(() => TankActorManager.GetLocalPlayer() != null && TankActorManager.GetLocalPlayer() != first), "no new round");
                    Assert.Same(player.Arena, run.Server.Game.Players.Values.Single(o => o.Profile.strName == "Other").Arena);
                }
            }
        }

        [Fact]
        public void TheHudShowsHpTheRadarAnEmoteAndTheSoundSetting()
        {
            using (var run = new GameRun())
            {
                EnterBattle(run);
                GameServer.Player player = Me(run);
                Assert.True(run.RunUntil(() => run.Text("UIBattle/mBullet/mHp/mLabelHp") == "1000"), "no HP on the HUD"); // Tank row 1: mHp
                // The radar shows the robot.
                Assert.True(run.RunUntil(() => run.Find("UIBattle/Radar/mOthers/mRadarTankItem(Clone)") != null), "nothing on the radar");
                // The emote tab, and its third emote (the button passes itself): shown with the player's name.
                run.Do("call UIBattle/mRank OnEmojiEvent");
                Assert.NotNull(run.Find("UIBattle/mRank/mEmojiObj/3"));
                run.Do("call UIBattle/mRank OnEmojiItemEvent UIBattle/mRank/mEmojiObj/3");
                Assert.True(run.RunUntil(() => run.Find("UIBattle/mEmojiChatItem") != null && run.Text("UIBattle/mEmojiChatItem/mName").Contains(player.Profile.strName)), "no emote bubble");
                Assert.Equal(TankActorManager.GetEmojiStr(3), UIBattle.GetInstance().mEmojiChatItem.mEmoji.spriteName);
                Assert.Null(run.Find("UIBattle/mRank/mEmojiObj"));
                // The settings tab: battle sound on; turning it off is kept.
                run.Do("call UIBattle/mRank OnSettingEvent");
                Assert.NotNull(run.Find("UIBattle/mRank/Setting/Item_1/UnOpen"));
                run.Do("call UIBattle/mRank OnSoundUnOpenEvent");
                Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt("BattleMute", 0));
            }
        }

        [Fact]
        public void KilledByAnotherPlayerTheRelivePanelCountsDownAndTheChosenTankRelives()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                // The heavy tank bought in the tank shop: a second tank to change to.
                run.Do("call UILogin OnShopEvent");
                Assert.True(run.RunUntil(() => run.Find("TankShop(Clone)/mGrid/mGrid/mCell(Clone)") != null), "no tank shop");
                run.Do("call TankShop(Clone)/mGrid/mGrid/mCell(Clone) OnBuyClick");
                run.Do("call TankBuyMessageBox(Clone) OnMidBtnEvent");
                Assert.True(run.RunUntil(() => Me(run).Tanks.Count == 2), "the heavy tank was not bought");
                EnterBattle(run, false);
                GameServer.Player me = Me(run);
                using (var other = new Other(run))
                {
                    Assert.Null(run.Find("UIBattle/mReLive"));
                    // One shot from death; the other player (an enemy, 6 away) fires.
                    lock (run.Server.Game)
                        me.Fighter.Hp = 100;
                    // It has just joined: its shot's warning area is shown all the same.
                    var log = new System.IO.StringWriter();
                    System.IO.TextWriter console = System.Console.Error;
                    System.Console.SetError(log);
                    try
                    {
                        other.Session.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_USE_SKILL, useSkill = new CMD_USE_SKILL_CS { iSkillID = 1, pos = new GSProto.PBVector3() } });
                        Assert.True(run.RunUntil(() => run.Text("UIBattle/mReLive/mTitleLabel") == LocManager.GetInstance().GetText(enLanguage.KEY_RELIVE_TIPS) && run.Find("UIBattle/mReLive") != null), "no relive countdown");
                    }
                    finally { System.Console.SetError(console); }
                    Assert.DoesNotContain("Exception", log.ToString());

                    // The change-tank list of the relive panel: the heavy tank chosen, the tank relives as it.
                    run.Do("call UIBattle/mReLive OnRoleChangeClick");
                    Assert.Equal("Heavy Tank", run.Find("mBattleChangeTank/mGrid/mGrid/mCell(Clone)#2").transform.Find("mLabelName").GetComponent<UILabel>().text);
                    run.Do("click mBattleChangeTank/mGrid/mGrid/mCell(Clone)#2");
                    Assert.True(run.RunUntil(() => TankActorManager.GetLocalPlayer() != null && TankActorManager.GetLocalPlayer().GetTankID() == 2 && TankActorManager.GetLocalPlayer().gameObject.activeSelf), "no relive in the heavy tank");
                    Assert.Equal(me.Fighter.Handle, TankActorManager.GetLocalPlayer().GetHandle());
                    Assert.True(run.RunUntil(() => run.Text("UIBattle/mBullet/mHp/mLabelHp") == "1800"), "not the heavy tank's HP"); // Tank row 2: mHp

                    // A tank whose row names no death effect: killed, it goes all the same and the relive countdown shows.
                    LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(2).mDeathEffect = "";
                    lock (run.Server.Game)
                        me.Fighter.Hp = 100;
                    other.Session.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_USE_SKILL, useSkill = new CMD_USE_SKILL_CS { iSkillID = 1, pos = new GSProto.PBVector3() } });
                    Assert.True(run.RunUntil(() => !TankActorManager.GetLocalPlayer().gameObject.activeSelf && run.Find("UIBattle/mReLive") != null), "no relive countdown for a tank without a death effect");
                }
            }
        }

        [Fact]
        public void ACommanderMatchLostShowsTheLosePanelAndNotTheDrawPanel()
        {
            using (var run = new GameRun())
            {
                run.Server.Game.RoundSeconds = 5;
                run.LoginAsGuest();
                // The hall's Commander tab, its battle button and the line-up's battle button.
                Assert.True(run.RunUntil(() => run.Find("mMainTapItem5") != null), "no Commander tab");
                run.Run(2f);
                run.Do("click mMainTapItem5");
                Assert.True(run.RunUntil(() => run.Find("TileMapEdit") != null), "the commander screen did not load");
                run.Run(1f);
                run.Do("call WildEditMapScript OnBtnBattle");
                run.Run(0.5f);
                run.Do("call SelectedTank(Clone) OnClickBattle");
                Assert.True(run.RunUntil(() => run.Find("mCommanderObj/mTankItemList0") != null), "the commander battle did not start");
                // The robot has the only kill, so the match is lost (result 2).
                lock (run.Server.Game)
                    Me(run).Arena.Fighters.Single(f => f.Player == null).Kills = 1;
                Assert.True(run.RunUntil(() => run.Find("UIBattle/LoseObj") != null, 20f), "no lose panel");
                Assert.Null(run.Find("UIBattle/DogfallObj"));
            }
        }

        [Fact]
        public void AWatcherFollowsAPlayerIsCountedAndItsBarrageShowsButAnEmptyOneIsRefused()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                using (var other = new Other(run))
                {
                    GameServer.Player target = run.Server.Game.Players.Values.Single(p => p.Battle != null);
                    // The hall menu's TV button lists the players in battle; the card's watch button follows one.
                    run.Do("call UIHomeMenu OnTVClick");
                    Assert.True(run.RunUntil(() => run.Text("Matches(Clone)/mMatchItemArray1/mName") == target.Profile.strName), "the player in battle is not offered");
                    run.Do("call Matches(Clone)/mMatchItemArray1 OnBeginLookAtEvent");
                    Assert.True(run.RunUntil(() => TankActorManager.GetLocalPlayer() != null && run.Find("UIBattle/mWatch_1") != null), "the battle did not load");
                    Assert.True(TankActorManager.GetLocalPlayer().mIsSpectator);
                    Assert.Equal(target.Fighter.Handle, TankActorManager.GetLocalPlayer().GetHandle());
                    // The watched player is told one watches, and so is the watcher (battle and player followed).
                    lock (other.Got)
                        Assert.Equal(1, other.Got.Last(m => m.scSpectatorCount != null).scSpectatorCount.iPlayerWatchCount);
                    Assert.True(run.RunUntil(() => run.Text("UIBattle/mRank/mLookAtCnt") == "1(1)"), "no spectator count");

                    // An empty barrage is refused with the game's tip; a typed one is sent, runs across the screen and
                    // reaches the player.
                    run.Do("call UIBattle/mWatch_1 OnSendEvent");
                    Assert.Equal(LocManager.GetInstance().GetText(enLanguage.KEY_LOOKAT_INPUT_TIPS_1), StripColours(run.Text("UIBattle/mEmojiChatItem/mName")));
                    run.Do("type UIBattle/mWatch_1/mInput Nice shot");
                    run.Do("call UIBattle/mWatch_1 OnSendEvent");
                    Assert.True(run.RunUntil(() => Host().Any(g => g.activeInHierarchy && g.GetComponent<UILabel>() != null && (g.GetComponent<UILabel>().text ?? "").Contains("Nice shot"))), "the barrage did not show");
                    lock (other.Got)
                        Assert.Contains(other.Got, m => m.scDanmuUpdate != null);
                    // The quick-phrase tap lists the seven phrases, the last in the seventh row.
                    run.Do("call UIBattle/mWatch_1 OnShortcutEvent");
                    Assert.Equal(LocManager.GetInstance().GetText(enLanguage.KEY_BATTLE_WATCH_INPUT_6), run.Text("UIBattle/mWatch_1/mWatchMenuNotice/mItemArray6/mValue"));

                    // Leaving the watch: back to the hall, and the player is told no one watches.
                    run.Do("call UIBattle/mWatch_1 OnBackEvent");
                    Assert.True(run.RunUntil(() => run.Find("UILogin") != null), "not back in the hall");
                    lock (other.Got)
                        Assert.Equal(0, other.Got.Last(m => m.scSpectatorCount != null).scSpectatorCount.iGameWatchCount);
                }
            }
        }

        [Fact]
        public void AWatcherSeesTheCrateGoAndItsFirstHistoryTapShowsTheBarrages()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                using (var other = new Other(run))
                {
                    // The watcher is sent the battle's crate when its map has loaded, and sees it go when the player takes it.
                    run.Do("call UIHomeMenu OnTVClick");
                    Assert.True(run.RunUntil(() => run.Text("Matches(Clone)/mMatchItemArray1/mName") == "Other"), "the player in battle is not offered");
                    run.Do("call Matches(Clone)/mMatchItemArray1 OnBeginLookAtEvent");
                    Assert.True(run.RunUntil(() => run.Find("SceneEntity_1") != null), "the watcher has no crate");
                    other.MoveTo(0f, -6f);
                    Assert.True(run.RunUntil(() => run.Find("SceneEntity_1") == null), "the crate stayed");
                    // The history panel starts hidden: the first tap after two barrages shows them both.
                    run.Do("type UIBattle/mWatch_1/mInput Nice shot");
                    run.Do("call UIBattle/mWatch_1 OnSendEvent");
                    run.Do("type UIBattle/mWatch_1/mInput Go on");
                    run.Do("call UIBattle/mWatch_1 OnSendEvent");
                    Assert.True(run.RunUntil(() => UIBattle.GetInstance().GetDanmuMsgItemList().Count == 2), "the barrages did not come back");
                    run.Do("call UIBattle/mWatch_1 OnHistoryEvent");
                    Assert.Equal(2, Host().Count(g => g.name == "mInfoItem(Clone)" && g.activeInHierarchy));
                }
            }
        }

        [Fact]
        public void ABattleOnTheSavedDiyMapBuildsItsBricksAndOneShotDownIsToldAndTheMapsEntitiesAppear()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                // A DIY-championship map the player saved in the editor: 5 x 5 tiles, a brick (ElementIcon block 1)
                // at tile (2, 3), which TileMap puts at (2, 1), its collider up to (3, 2) - near the player (spawn 0, 0).
                GameServer.Player me = Me(run);
                me.Maps[(int)RoomGameRule.enRoomGameRule_DIYChampionship * 100] = new stPlayerDIYMap { iGameRule = (int)RoomGameRule.enRoomGameRule_DIYChampionship, strMap = "0,0,0,0,0\n0,0,0,0,0\n0,0,0,0,0\n0,0,1,0,0\n0,0,0,0,0" };
                // The battle hub's DIY-championship mode, its battle button, then the room's start.
                WildBattleInfoSgl.GetInstance().Open(new WildModelInfo { iCurModID = 9, bIsOpen = TypeModeState.TypeModeState_Normal });
                run.Do("call BattleInfo(Clone) OnClickBattle");
                Assert.True(run.RunUntil(() => run.Find("WildOnBattle(Clone)") != null), "no room");
                run.Do("call WildOnBattle(Clone) OnStartFightClick");
                Assert.True(run.RunUntil(() => TankActorManager.GetLocalPlayer() != null && run.Find("TileMap/2_3") != null), "the map's brick was not built");
                TankActor tank = TankActorManager.GetLocalPlayer();
                Assert.True(run.RunUntil(() => tank.GetAttData(enClientAtt.enClientAtt_BanMove) != null), "no move permission");
                Assert.NotNull(run.Find("TileMap/2_3/Centre"));
                // The map's scene entities (one of each SceneEntity row) appear.
                Assert.True(run.RunUntil(() => run.Find("SceneEntity_1") != null), "no scene entity");

                // Aimed through the brick (x 2 to 3 at z 1.2 to 1.8) and fired: the brick is down for this game and any that
                // comes later.
                run.Do("drag TankJoystick_Attack 1.2 -2");
                Assert.True(run.RunUntil(() => run.Find("TileMap/2_3/Centre") == null), "the brick was not shot down");
                Assert.Equal(new[] { "2,3" }, me.Arena.Broken.Select(t => t.x + "," + t.y));
            }
        }

        [Fact]
        public void AHeavyShotsSlowedIconGoesWhenTheBuffsTimeIsUp()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                EnterBattle(run, false);
                using (var other = new Other(run))
                {
                    // The other player (an enemy, 6 away) fires a Big Shot (Skill row 2: buff 1 "Slowed", Buff row time 3000 ms).
                    var clock = System.Diagnostics.Stopwatch.StartNew();
                    other.Session.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_USE_SKILL, useSkill = new CMD_USE_SKILL_CS { iSkillID = 2, pos = new GSProto.PBVector3() } });
                    Assert.True(run.RunUntil(() => run.Find("UIBattle/mBullet/mBuffIconsItem0") != null), "no buff icon");
                    // The hit flashes the damage overlay in.
                    Assert.True(run.RunUntil(() => Math.Abs(UIBattle.GetInstance().mHpDemageAlpha.value - 0.7f) < 0.01f), "no hit flash");
                    Assert.True(run.RunUntil(() => run.Find("UIBattle/mBullet/mBuffIconsItem0") == null, 600f), "the buff did not end");
                    Assert.InRange(clock.Elapsed.TotalSeconds, 2.9, 10);
                }
            }
        }

        [Fact]
        public void ATankDrivenOntoTheSupplyCrateTakesItAndTheOtherGamesSeeItGo()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                EnterBattle(run, false);
                Assert.True(run.RunUntil(() => run.Find("SceneEntity_1") != null), "no crate");
                using (var other = new Other(run))
                {
                    // The crate (SceneEntity row 1) stands at (0, -6): a tank beside it leaves it, one on it takes it.
                    other.MoveTo(0f, -4.5f);
                    run.Run(1f);
                    Assert.NotNull(run.Find("SceneEntity_1"));
                    other.MoveTo(0f, -6f);
                    Assert.True(run.RunUntil(() => run.Find("SceneEntity_1") == null), "the crate stayed");
                    lock (other.Got)
                        Assert.Contains(other.Got, m => m.scSceneEntityDisApp != null && m.scSceneEntityDisApp.delEntityList.Contains(10001));
                }
            }
        }

        [Fact]
        public void AtTheGuideBattlesEndTheGuideTanksAreGivenAndTheFreeTankCardOpens()
        {
            using (var run = new GameRun())
            {
                run.Server.Game.GuideForNewRoles = true;
                Assert.True(run.RunUntil(() => run.Host.Find("mUIDownLoad/mContent") != null && run.Find("mUIDownLoad/mContent") == null), "the login buttons did not show");
                run.Do("call mUIDownLoad OnLoginGuest");
                Assert.True(run.RunUntil(() => UIBattle.GetInstanceWithoutCreate() != null && TankActorManager.GetLocalPlayer() != null), "the guide battle did not start");
                GameServer.Player me = run.Server.Game.Players.Values.Single();
                Assert.Equal(new[] { 1 }, me.Tanks.Select(t => t.iTankID));
                // The battle guide's last step (its chat at step 10) ends the guide; Global KEY_DEFALT_TANK "1#2":
                // tank 2 is new, and its card opens a few seconds later, still in battle.
                UIBattle.GetInstance().SendGuideFinish();
                Assert.True(run.RunUntil(() => run.Find("UIRootCache/GetFreeTank(Clone)") != null), "no free-tank card");
                Assert.Equal(new[] { 1, 2 }, me.Tanks.Select(t => t.iTankID));
                Assert.NotNull(run.Find("UIBattle"));
            }
        }

        static IEnumerable<UnityEngine.GameObject> Host()
        {
            return PlayerHost.Host.All();
        }

        static string StripColours(string s)
        {
            return System.Text.RegularExpressions.Regex.Replace(s ?? string.Empty, @"\[[0-9a-fA-F]{6}\]|\[-\]", string.Empty);
        }
    }
}
