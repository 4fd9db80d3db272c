/*
 * Drives the client's battle-mode hub, custom rooms, championships and guides through GameRun, as
 * the player would click them, against the in-process server. A second player is a
 * GameServer.Session made by Client: the server's replies to it go into a list, and Got checks
 * that list for a command. Each test owns one GameRun, disposed at its end, so no room, queue or
 * sign-up carries over into the next. Helpers that click in the hall (BattleButton,
 * ChampionshipList) need LoginAsGuest first. The link tests instead wait for the login buttons,
 * call HandleOpenURL, and only then log in.
 */
using System.Collections.Generic;
using System.Linq;
using GSProto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 27-30: championship, the battle-mode hub and queue, custom rooms and the guide, driven as the player types them;
    // a second player is another client of the stand-in.
    public class RoomsTests
    {
        /// <summary>
        /// Looks the local player up by the UUID the client stored under "UserUUID". In these tests
        /// the Client sessions are players on the server too, so a search for the one player with a
        /// Send would not find a single match.
        /// </summary>
        static GameServer.Player Me(GameRun run)
        {
            return run.Server.Game.Players[PlayerPrefs.GetString("UserUUID")];
        }

        // Another player signed in to the stand-in through its own session; what it is sent goes to inbox.
        static GameServer.Session Client(GameRun run, string name, List<SCMessage> inbox)
        {
            // Each reply is appended under a lock on the list, and Got reads it under the same
            // lock, so a reply added while Got searches cannot disturb the search.
            var session = new GameServer.Session(run.Server.Game, m => { lock (inbox) inbox.Add(m); });
            // The auth request carries no account info. The player it signs in is found on the
            // next line by its session, not by any UUID.
            session.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_RS_AUTH, reqAuth = new CMD_RS_AUTH_CS() });
            // Single throws unless exactly one player belongs to this session, so a login that
            // made no player, or made two, fails here and not later.
            GameServer.Player who = run.Server.Game.Players.Values.Single(p => p.Send != null && p.Session == session);
            // The profile is set on the server directly, so the rename box is never involved.
            // Tests later find this name in room slot labels, for example "Second" or "Owner".
            who.HasProfile = true;
            who.Profile.strName = name;
            return session;
        }

        /// <summary>
        /// Messages are never removed, so a command seen once stays seen for the rest of the test.
        /// Checks like Assert.False rely on that: the command never arrived at all.
        /// </summary>
        static bool Got(List<SCMessage> inbox, GAMECMD cmd)
        {
            lock (inbox)
                return inbox.Any(m => m.iCmd == (int)cmd);
        }

        /// <summary>
        /// A missing tip label gives an empty string, never null, so RunUntil can poll it against a
        /// message before the tip exists.
        /// </summary>
        static string Tip(GameRun run)
        {
            return run.Text("SampleTips(Clone)/mContext") ?? string.Empty;
        }

        // The hall's Battle tab, its first mode (GameEntry row 1, team battle), and its battle button: the room's tank list.
        static void BattleButton(GameRun run, string button = "OnClickBattle")
        {
            // Each click is followed by a short Run so the next panel has opened before the next
            // name is looked up.
            run.Do("click mMainTapItem2");
            run.Run(1f);
            run.Do("call mGameModes0 OnLevelClick");
            run.Run(0.5f);
            // The button is a parameter so the same path can end on another mBattleInfoScript
            // handler. Every caller here uses the default.
            run.Do("call mBattleInfoScript " + button);
            Assert.True(run.RunUntil(() => run.Find("WildOnBattle(Clone)/mGrid/mGrid/mCell(Clone)") != null), "the room's tank list did not show");
        }

        // Another player's battle button and tank: its room started as the battle button's is (team rule, matching).
        static void Queue(GameServer.Session other)
        {
            // Create must come before start: iRule 1 with the Softing third type mirrors the room
            // the hall's battle button makes, and CMD_ROOM_START then puts that room into
            // matching.
            other.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_CREATE_ROOM, createRoom = new CMD_CREATE_ROOM_CS { iRule = 1, iRoomType = (int)RoomType.RoomType_PlayerRoom, iGameThirdType = (int)enRoomGameThirdType.enRoomGameThirdType_Softing } });
            other.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_ROOM_START, startRoom = new CMD_ROOM_START_CS() });
        }

        /// <summary>
        /// The queue alone must not start a battle: two game seconds pass with no UIBattle before
        /// any second player exists.
        /// </summary>
        [Fact]
        public void BattleModeQueuesUntilASecondPlayerComesThenBothFight()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                BattleButton(run);
                Assert.Equal("Team Battle", run.Text("mBattleInfoScript/mLabelModelName"));
                run.Do("click mCell(Clone)");
                Assert.True(run.RunUntil(() => run.Find("WaitVS(Clone)") != null), "the queue's wait did not show");
                Assert.Equal("Team Battle", run.Text("WaitVS(Clone)/mLabelMode"));
                run.Run(2f);
                Assert.Null(run.Find("UIBattle"));

                var inbox = new List<SCMessage>();
                // The second player's create-and-start is what completes the match.
                Queue(Client(run, "Second", inbox));
                Assert.True(run.RunUntil(() => run.Find("UIBattle") != null), "the match did not start the battle");
                // Both sides are checked: the local client shows UIBattle, and the other session
                // received CMD_FAST_JOINGAME.
                Assert.True(Got(inbox, GAMECMD.CMD_FAST_JOINGAME));
                // Queues[1] is empty once the two players have been taken out together.
                Assert.Empty(run.Server.Game.Queues[1]);
            }
        }

        [Fact]
        public void LeavingTheQueueIsAnsweredAndAPracticeNeedsNoSecondPlayer()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                BattleButton(run);
                run.Do("click mCell(Clone)");
                Assert.True(run.RunUntil(() => run.Find("WaitVS(Clone)") != null), "the queue's wait did not show");
                // Cancel: the queue and the room are left, back to the modes.
                run.Do("call WaitVS(Clone) OnCancelEvent");
                Assert.True(run.RunUntil(() => run.Find("WaitVS(Clone)") == null && run.Find("WildOnBattle(Clone)") == null), "the wait did not close");
                // RoomID 0 means the player is in no room, so cancelling left the room as well as
                // the queue.
                Assert.Equal(0, Me(run).RoomID);
                var inbox = new List<SCMessage>();
                // A player queuing after the cancel gets CMD_TEAM_QUEUE but no CMD_FAST_JOINGAME.
                // That proves the cancelled player was not still waiting to be matched.
                Queue(Client(run, "Second", inbox));
                run.Run(1f);
                Assert.True(Got(inbox, GAMECMD.CMD_TEAM_QUEUE));
                Assert.False(Got(inbox, GAMECMD.CMD_FAST_JOINGAME));

                // Practice (a training game): the stand-in's robots make up the match.
                run.Do("call mBattleInfoScript OnClickPractice");
                // Practice shows the same tank list, but its match starts after one tank click,
                // with no second session.
                Assert.True(run.RunUntil(() => run.Find("WildOnBattle(Clone)/mGrid/mGrid/mCell(Clone)") != null), "the practice room did not show");
                run.Do("click mCell(Clone)");
                Assert.True(run.RunUntil(() => run.Find("UIBattle") != null), "the practice did not start");
            }
        }

        [Fact]
        public void ASecondPlayerJoinsByLinkPicksATankAndIsSentOut()
        {
            using (var run = new GameRun())
            {
                // The owner's room: team rule, a password.
                var inbox = new List<SCMessage>();
                // The owner exists before the local client has even logged in, so Rooms holds
                // exactly one key and Single picks that room.
                GameServer.Session owner = Client(run, "Owner", inbox);
                owner.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_CREATE_ROOM, createRoom = new CMD_CREATE_ROOM_CS { iRule = 1, iMap = 1, iRoomType = (int)RoomType.RoomType_PlayerRoom, bRequirePassWD = true, iPasswd = 321 } });
                int room = run.Server.Game.Rooms.Keys.Single();

                // The link opens the game: after the login the player is in the owner's room.
                Assert.True(run.RunUntil(() => run.Host.Find("mUIDownLoad/mContent") != null && run.Find("mUIDownLoad/mContent") == null), "the login buttons did not show");
                // The link text is zone, room and password joined by '&', with the zone the client
                // saved under "ZoneId" (-1 when none). It must be handled before OnLoginGuest, so
                // that the join follows the login.
                run.Do("call LoginManager HandleOpenURL " + PlayerPrefs.GetInt("ZoneId", -1) + "&" + room + "&321");
                run.Do("call mUIDownLoad OnLoginGuest");
                // Waits for the player's own slot (item 21) to get a name. The owner sits in item
                // 26.
                Assert.True(run.RunUntil(() => !string.IsNullOrEmpty(run.Text("WildOnBattle(Clone)/mWildHeroTeamItems21/mPlayerJoinObj/mLabelName"))), "the link did not bring the player into the room");
                Assert.Equal(Me(run).Profile.strName, run.Text("WildOnBattle(Clone)/mWildHeroTeamItems21/mPlayerJoinObj/mLabelName"));
                Assert.Equal("Owner", run.Text("WildOnBattle(Clone)/mWildHeroTeamItems26/mPlayerJoinObj/mLabelName"));
                // The owner's session hearing CMD_ROOM_OTHERJOIN shows the join went through the
                // server, not only the local UI.
                Assert.True(Got(inbox, GAMECMD.CMD_ROOM_OTHERJOIN));

                // The tank picked is told to the owner.
                run.Do("click mCell(Clone)");
                // Clicking the first tank cell picks a tank, and the server relays the pick to the
                // owner's inbox.
                Assert.True(run.RunUntil(() => Got(inbox, GAMECMD.CMD_ROOM_OTHER_SELECT_TANK)), "the owner was not told the tank");

                // The kick names the local player by the MemberID the server gave it in this room.
                owner.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_ROOM_FORCELEAVE, csRoomForceLeave = new CMD_ROOM_FORCELEAVE_CS { iMemberID = Me(run).MemberID } });
                // Both the tip and the closed room window are awaited, since they may not arrive
                // in the same frame.
                Assert.True(run.RunUntil(() => Tip(run) == "You were removed from the room."), "the player was not told");
                Assert.True(run.RunUntil(() => run.Find("WildOnBattle(Clone)") == null), "the room stayed open");
            }
        }

        [Fact]
        public void AWrongRoomPasswordIsRefusedWithTheGamesMessage()
        {
            using (var run = new GameRun())
            {
                var inbox = new List<SCMessage>();
                // The room's password is 321. The link below sends 123.
                Client(run, "Owner", inbox).Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_CREATE_ROOM, createRoom = new CMD_CREATE_ROOM_CS { iRule = 1, iRoomType = (int)RoomType.RoomType_PlayerRoom, bRequirePassWD = true, iPasswd = 321 } });
                Assert.True(run.RunUntil(() => run.Host.Find("mUIDownLoad/mContent") != null && run.Find("mUIDownLoad/mContent") == null), "the login buttons did not show");
                run.Do("call LoginManager HandleOpenURL " + PlayerPrefs.GetInt("ZoneId", -1) + "&" + run.Server.Game.Rooms.Keys.Single() + "&123");
                run.Do("call mUIDownLoad OnLoginGuest");
                // On the refusal the client shows the game's message, and all three checks after
                // it confirm nothing joined: no room on the server, no room window, and no join
                // message to the owner.
                Assert.True(run.RunUntil(() => Tip(run) == "Wrong room password."), "the refusal was not shown");
                Assert.Equal(0, Me(run).RoomID);
                Assert.Null(run.Find("WildOnBattle(Clone)"));
                Assert.False(Got(inbox, GAMECMD.CMD_ROOM_OTHERJOIN));
            }
        }

        [Fact]
        public void OwnersPasswordRoomShowsWhoJoinsTheSidesAndTheOneSentOut()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player me = Me(run);
                // The hall's guide button, the login guide's custom fight: team mode, its third map (Scene row 10000, kept when
                // the mode's tab is clicked again), a password, create.
                run.Do("call UILogin OnPCGuideClick");
                run.Run(0.5f);
                run.Do("call LoginGuide(Clone) OnCoustomFightClick");
                run.Run(0.5f);
                run.Do("call mTypeSwitch OnType1ClickEvent");
                run.Do("call mTypeSwitch OnRightBtnClick");
                run.Do("call mTypeSwitch OnRightBtnClick");
                run.Do("call mTypeSwitch OnType1ClickEvent");
                run.Do("call mSwitchBtn0 OnOpenEvent");
                // The password is whatever the switch generated, read from its label. int.Parse
                // throws if that label is not a number.
                int password = int.Parse(run.Text("CreateBattle(Clone)/mSwitchBtn0/mPasswd"));
                run.Do("call CreateBattle(Clone) OnCreateBattleEvent");
                Assert.True(run.RunUntil(() => run.Text("WildOnBattle(Clone)/mWildHeroTeamItems26/mPlayerJoinObj/mLabelName") == me.Profile.strName), "the room did not show its owner");
                // The server's room must hold the same password and map the screen showed.
                Assert.Equal(password, run.Server.Game.Rooms[me.RoomID].iPasswd);
                Assert.Equal(10000, run.Server.Game.Rooms[me.RoomID].iMap);

                var inbox = new List<SCMessage>();
                GameServer.Session guest = Client(run, "Second", inbox);
                // The guest joins with the password read above.
                guest.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_JOIN_ROOM, joinRoom = new CMD_JOIN_ROOM_CS { iRoomID = me.RoomID, iPassWD = password } });
                Assert.True(run.RunUntil(() => run.Text("WildOnBattle(Clone)/mWildHeroTeamItems21/mPlayerJoinObj/mLabelName") == "Second"), "the one who joined did not show");
                // The quit button on the guest's slot shows the owner can remove that player.
                Assert.True(run.Find("WildOnBattle(Clone)/mWildHeroTeamItems21/mPlayerJoinObj/mQuitObj") != null);

                // The owner moves to the red side (0): both in its slots 1-2.
                run.Do("call WildOnBattle(Clone) fRedSwitchClick");
                // The owner's old slot (item 26) emptying marks the side switch. Side 0 moves both
                // players into items 21 and 22, so the guest now appears in 22.
                Assert.True(run.RunUntil(() => run.Find("WildOnBattle(Clone)/mWildHeroTeamItems26/mPlayerJoinObj") == null), "the side did not change");
                Assert.Equal(0, me.Side);
                Assert.Equal("Second", run.Text("WildOnBattle(Clone)/mWildHeroTeamItems22/mPlayerJoinObj/mLabelName"));

                // Kick: the slot's button, then yes in the message box.
                run.Do("call mWildHeroTeamItems22 OnQuitPlayerClick");
                run.Run(0.2f);
                Assert.Equal("Remove Second from the room?", run.Text("MessageBox(Clone)/mContent"));
                run.Do("call MessageBox(Clone) OnRightBtnEvent");
                Assert.True(run.RunUntil(() => run.Find("WildOnBattle(Clone)/mWildHeroTeamItems22/mPlayerJoinObj") == null), "the one sent out stayed");
                Assert.Equal(0, run.Server.Game.Players.Values.Single(p => p.Session == guest).RoomID);
            }
        }

        // The hall's clan ranking, a clan's detail and its championship button: the official championships.
        static void ChampionshipList(GameRun run)
        {
            run.Do("call UILogin OnRankEvent");
            run.Run(1f);
            run.Do("call mListItem3 OnClickEvent");
            // The clan list fills from a server reply, so the click on a clan waits for the first
            // cell to exist.
            Assert.True(run.RunUntil(() => run.Find("RankingList(Clone)/mGrid/mGrid/mCell(Clone)") != null), "the clan ranking did not fill");
            run.Do("click mCell(Clone)");
            run.Run(0.5f);
            run.Do("call mFightTeamDetailInfo OnChampionshipClick");
            Assert.True(run.RunUntil(() => Cup(run, "mName") == "Duel Cup"), "the championship list did not show");
        }

        // A label of the list's second championship (the Duel Cup, Championship row 2), or null when it is not listed.
        static string Cup(GameRun run, string label)
        {
            // The "#2" suffix picks the second clone in the list. Before the list shows it returns
            // null, which lets ChampionshipList poll for "Duel Cup".
            GameObject item = run.Find("mChampionshipItemPfb(Clone)#2");
            return item != null ? item.transform.Find(label).GetComponent<UILabel>().text : null;
        }

        static void SignUp(GameServer.Session team)
        {
            // "match2" is the key under which the server keeps the sign-ups in MatchTeams, as a
            // list of UUIDs.
            team.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_TEAM_JOIN_MATCH, csTeamJoinMatch = new CMD_TEAM_JOIN_MATCH_CS { strMatchId = "match2" } });
        }

        [Fact]
        public void AFullChampionshipStartsItsBattleAndEndsInItsResult()
        {
            using (var run = new GameRun())
            {
                // RoundSeconds is set to 3 before any battle begins, so the battle below can end
                // within RunUntil's wait.
                run.Server.Game.RoundSeconds = 3;
                run.LoginAsGuest();
                GameServer.Player me = Me(run);
                // A second tank gives the match room a second tank button, so CurTank can be
                // changed to 2.
                me.Tanks.Add(run.Server.Game.NewTank(2));
                ChampionshipList(run);
                // The Duel Cup (Championship row 2) takes two teams.
                run.Do("call mChampionshipItemPfb(Clone)#2 OnBtnClick");
                // The local sign-up must be on the server before the second one arrives, since the
                // second sign-up fills the two places.
                Assert.True(run.RunUntil(() => run.Server.Game.MatchTeams.TryGetValue("match2", out List<string> teams) && teams.Contains(me.UUID)), "the sign-up was not kept");
                var inbox = new List<SCMessage>();
                SignUp(Client(run, "Second", inbox));

                // Full: both teams are invited; yes opens the match room, where the leader picks a tank and starts.
                Assert.True(Got(inbox, GAMECMD.CMD_CHAMPIONSHIP_INVITE));
                Assert.True(run.RunUntil(() => run.Find("FTGroupInvatationMessageBox(Clone)") != null), "the invitation did not show");
                run.Do("call FTGroupInvatationMessageBox(Clone) OnRightBtnEvent");
                // "Teams left: 2" confirms both signed-up teams are in the match room.
                Assert.True(run.RunUntil(() => run.Text("ChampionshipOnBattle(Clone)/mRemain") == "Teams left: 2"), "the match room did not show");
                run.Do("call mTankSelectPfb(Clone)#2 OnClickE");
                Assert.True(run.RunUntil(() => me.CurTank == 2), "the tank was not changed");
                run.Do("call ChampionshipOnBattle(Clone) OnStartGame");
                Assert.True(run.RunUntil(() => run.Find("UIBattle") != null), "the battle did not start");

                // After the battle, back in the hall: the rank and the award of the ChampionshipAward row.
                Assert.True(run.RunUntil(() => run.Find("WildResult(Clone)") != null), "the battle did not end");
                // Gold is read before leaving the result screen, so the +200 below measures
                // exactly the championship award.
                int gold = me.Gold;
                run.Do("call WildResult(Clone) OnBackMainTap");
                Assert.True(run.RunUntil(() => run.Text("ChampionshipResult(Clone)/mRank") == "Rank: 1"), "the result did not show");
                Assert.Equal("200", run.Text("ChampionshipResult(Clone)/mAward/mCount0"));
                Assert.Equal(gold + 200, me.Gold);
            }
        }

        [Fact]
        public void AFullChampionshipRefusesASignUpWithTheGamesMessage()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                var inbox = new List<SCMessage>();
                // One client's sign-up alone shows as "1/2" in the list.
                SignUp(Client(run, "First", inbox));
                ChampionshipList(run);
                Assert.Equal("1/2", Cup(run, "mPeople"));
                // A second client fills the cup before the local player clicks, so the list still
                // shows the button while the server already refuses the sign-up.
                SignUp(Client(run, "Second", inbox));
                // The list still offers the sign-up; the full championship refuses it.
                run.Do("call mChampionshipItemPfb(Clone)#2 OnBtnClick");
                Assert.True(run.RunUntil(() => Tip(run) == "The battle has already started."), "the refusal was not shown");
                // The refusal left the server's sign-ups without the local player.
                Assert.DoesNotContain(Me(run).UUID, run.Server.Game.MatchTeams["match2"]);
            }
        }

        [Fact]
        public void NewRoleGoesIntoTheGuideBattleAndItsEndIsKept()
        {
            using (var run = new GameRun())
            {
                // Set before the login, so the new role is sent to the guide battle instead of the
                // hall.
                run.Server.Game.GuideForNewRoles = true;
                Assert.True(run.RunUntil(() => run.Host.Find("mUIDownLoad/mContent") != null && run.Find("mUIDownLoad/mContent") == null), "the login buttons did not show");
                run.Do("call mUIDownLoad OnLoginGuest");
                // Not the hall: the guide battle, on the Scene table's guide map (row 2, Map_Guide).
                Assert.True(run.RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetSceneByName("Map_Guide").isLoaded), "the guide battle did not start");
                // The client's own guide flag agrees, and the hall was never built.
                Assert.True(LoginManager.GetInstance().mIsGuide);
                Assert.Null(run.Find("MainTapScript"));

                // The battle guide's last step tells the server; the role's guide is then done.
                GameServer.Player me = Me(run);
                Assert.False(me.GuideDone);
                // The battle screen must exist before its guide finish is sent.
                // GetInstanceWithoutCreate is polled, so waiting does not create the screen
                // itself.
                Assert.True(run.RunUntil(() => UIBattle.GetInstanceWithoutCreate() != null), "the battle screen did not load");
                // The last guide step's report is called directly. The server marking GuideDone is
                // the proof it was received.
                UIBattle.GetInstance().SendGuideFinish();
                Assert.True(run.RunUntil(() => me.GuideDone), "the guide's end was not kept");
            }
        }

        [Fact]
        public void TheLoginGuideTurnsItsPageAndTheTeamGuideStepsThroughItsPracticeRoom()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                run.Do("call UILogin OnPCGuideClick");
                Assert.True(run.RunUntil(() => run.Find("LoginGuide(Clone)/mGameGuideObjs0") != null), "the login guide did not open");
                Assert.Null(run.Find("LoginGuide(Clone)/mGameGuideObjs1"));
                // The start button is pressed only after 2.5 s, once the guide's opening voice has
                // played.
                run.Run(2.5f); // its voice (GuideSound row 11) plays first
                run.Do("call LoginGuide(Clone) OnStartGuideClick");
                Assert.True(run.Find("LoginGuide(Clone)/mGameGuideObjs1") != null && run.Find("LoginGuide(Clone)/mGameGuideObjs0") == null, "the guide did not turn its page");

                // The team practice: its room opens under the team guide, which runs its steps (GuideSound rows 15-20) to the last.
                run.Do("call LoginGuide(Clone) OnTeamFightFightClick");
                Assert.True(run.RunUntil(() => run.Text("TeamGuide(Clone)/mLabelDetail") == "In team battles, work with your team to score points."), "the team guide did not open");
                // Error output is captured while the team guide steps to its end and restored in
                // finally, even if the wait fails. A logged "Exception" fails the test although
                // the guide reached its last text.
                var log = new System.IO.StringWriter();
                System.IO.TextWriter console = System.Console.Error;
                System.Console.SetError(log);
                try { Assert.True(run.RunUntil(() => run.Text("TeamGuide(Clone)/mLabelDetail") == "Your team reached 100 points and won!"), "the team guide did not step on"); }
                finally { System.Console.SetError(console); }
                Assert.DoesNotContain("Exception", log.ToString());
                // The right score label ends at 100, matching the guide's winning text.
                Assert.Equal("100", run.Text("TeamGuide(Clone)/mLabelRightScore"));
                run.Do("call TeamGuide(Clone) OnFinishAnimationClick");
                Assert.True(run.RunUntil(() => run.Find("TeamGuide(Clone)") == null), "the team guide did not close");
                // Closing the guide leaves its practice room open, whose start button begins the
                // battle.
                Assert.True(run.Find("WildOnBattle(Clone)") != null);
                run.Do("call WildOnBattle(Clone) OnStartFightClick");
                Assert.True(run.RunUntil(() => run.Find("UIBattle") != null), "the practice did not start");
            }
        }

        [Fact]
        public void TheTeamGuideClosesOnlyOnceItsVoiceHasEnded()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                run.Do("call UILogin OnPCGuideClick");
                Assert.True(run.RunUntil(() => run.Find("LoginGuide(Clone)") != null), "the login guide did not open");
                run.Do("call LoginGuide(Clone) OnTeamFightFightClick");
                Assert.True(run.RunUntil(() => run.Find("TeamGuide(Clone)") != null), "the team guide did not open");
                // The first close comes during the voice: half a second later the guide is still
                // open.
                run.Do("call TeamGuide(Clone) OnCloseEvent"); // its voice (GuideSound row 15) lasts 2 s
                run.Run(0.5f);
                Assert.NotNull(run.Find("TeamGuide(Clone)"));
                // After the voice the guide is still open, but now shows its click prompt. Only
                // the second close shuts it.
                run.Run(2f);
                Assert.NotNull(run.Find("TeamGuide(Clone)/mLabelOnClick"));
                run.Do("call TeamGuide(Clone) OnCloseEvent");
                Assert.True(run.RunUntil(() => run.Find("TeamGuide(Clone)") == null), "the team guide did not close");
            }
        }

        [Fact]
        public void SkippingTheLoginGuideFinishesTheGuide()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player me = Me(run);
                // The hall's guide button opens the login guide; its "skip" tells the server, and the hall comes back.
                run.Do("call UILogin OnPCGuideClick");
                run.Run(0.5f);
                // The left button is the skip. GuideDone on the server and the returning hall are
                // awaited separately, in that order.
                run.Do("call LoginGuide(Clone) OnLeftBtnClick");
                Assert.True(run.RunUntil(() => me.GuideDone), "the skip did not reach the server");
                Assert.True(run.RunUntil(() => run.Find("MainTapScript") != null && run.Find("LoginGuide(Clone)") == null), "the hall did not come back");
            }
        }
    }
}
