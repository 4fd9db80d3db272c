using System.Linq;
using GSProto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 27-30, 39, 40: championship, the battle-mode hub and queue, custom rooms, the guide, the map editor and
    // commander mode, up to the start of a battle.
    public class RoomsTests
    {
        // The prefab content the scripts index into (fixed slot arrays and lists) is not in the placeholders, so each
        // test gives the prefab it opens those slots, as the prefab's own children.
        static T Prefab<T>(string path) where T : Component
        {
            return ((GameObject)Resources.Load(path)).GetComponent<T>();
        }

        static T[] Slots<T>(Component owner, string name, int count) where T : Component
        {
            var slots = new T[count];
            for (int i = 0; i < count; i++)
            {
                var go = (GameObject)Resources.Load("slots/" + owner.name + "/" + name + i, typeof(GameObject));
                go.transform.SetParent(owner.transform, false);
                slots[i] = typeof(T) == typeof(Transform) ? (T)(Component)go.transform : go.GetComponent<T>();
            }
            return slots;
        }

        static GameObject[] Objects(Component owner, string name, int count)
        {
            return Slots<Transform>(owner, name, count).Select(t => t.gameObject).ToArray();
        }

        static UIWildOnBattleScript RoomPrefab()
        {
            var room = Prefab<UIWildOnBattleScript>("UI/WildClient/WildOnBattle");
            room.mWildHeroTeamItems1 = Slots<WildHeroTeamItemScript>(room, "mWildHeroTeamItems1", 5);
            room.mWildHeroTeamItems2 = Slots<WildHeroTeamItemScript>(room, "mWildHeroTeamItems2", 10);
            room.mGrid.mCacheCol = 4;
            room.mGrid.mCell.GetComponent<WildHeroItemScript>();
            return room;
        }

        // The message box: its buttons (no, middle, yes) and cost slots.
        static void MessageBoxPrefab()
        {
            var box = Prefab<UIMessageBoxScript>("UI/WildClient/MessageBox");
            box.mBtnArray = Objects(box, "mBtnArray", 3);
            box.mBtnLabelArray = Slots<UILabel>(box, "mBtnLabelArray", 3);
            box.mBtnSpriteArray = Slots<UISprite>(box, "mBtnSpriteArray", 3);
            box.mCostArray = Objects(box, "mCostArray", 3);
            box.mCostLabelArray = Slots<UILabel>(box, "mCostLabelArray", 3);
            box.mCostSpriteArray = Slots<UISprite>(box, "mCostSpriteArray", 3);
        }

        // The hall's "Battle" tab, then the first mode of the list (GameEntry row 1, team battle): its info panel.
        static WildBattleInfoScript BattleMode(GameRun run)
        {
            var hub = Prefab<WildBattleScript>("UI/WildClient/Battle");
            hub.mGameModes.AddRange(Slots<WildModelItemScript>(hub, "mode", 1));
            Slots<WildSeasonLevelScript>(hub.mGameModes[0].mSeasonLevelObj.transform, "level", 1);
            Slots<UILabel>(hub.mGameModes[0].mCubNumUILabelObj.transform, "label", 1);
            RoomPrefab();
            Object.FindObjectOfType<MainTapScript>().HandleMainTapClick(enType_HomeTap.enType_HomeTap_Battle);
            run.Run(0.5f);
            Object.FindObjectOfType<WildBattleScript>().SelectBattleMode(1, 1);
            return Object.FindObjectOfType<WildBattleInfoScript>();
        }

        static GameServer.Player Me(GameRun run)
        {
            return run.Server.Game.Players.Values.Single(p => p.Send != null);
        }

        [Fact]
        public void BattleModePicksATankAndStartsTheBattle()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                WildBattleInfoScript info = BattleMode(run);
                Assert.Equal("Team Battle", run.Text("mBattleInfoScript/mLabelModelName"));

                info.OnClickBattle();
                Assert.True(run.RunUntil(() => run.Find("WildOnBattle(Clone)/mSelectObj") != null), "the tank choice did not show");
                GameServer.Player me = Me(run);
                Assert.Equal(1, run.Server.Game.Rooms[me.RoomID].iRule);
                Assert.Null(run.Find("WildOnBattle(Clone)/mPlayerRoomObj"));

                var cell = Object.FindObjectOfType<UIWildOnBattleScript>().mGrid.GetComponentsInChildren<WildHeroItemScript>()[0];
                UICamera.Click(cell.gameObject);
                Assert.True(run.RunUntil(() => run.Find("UIBattle") != null), "the battle did not start");
            }
        }

        [Fact]
        public void CustomRoomShowsWhoJoinsTheirSidesAndTheOneKickedOut()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                BattleMode(run).OnClickCreateRoom();
                Assert.True(run.RunUntil(() => run.Find("WildOnBattle(Clone)/mPlayerRoomObj") != null), "the room did not show");
                var room = Object.FindObjectOfType<UIWildOnBattleScript>();
                GameServer.Player me = Me(run);
                // Team rule: side 0 fills slots 1-3, side 1 slots 6-8; the owner starts on side 1.
                Assert.Equal(me.Profile.strName, room.mWildHeroTeamItems2[6].mLabelName.text);

                // A second client joins through the server: the owner sees them on the emptier side.
                var guest = new GameServer.Session(run.Server.Game, m => { });
                guest.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_RS_AUTH, reqAuth = new CMD_RS_AUTH_CS() });
                GameServer.Player other = run.Server.Game.Players.Values.Single(p => p != me);
                other.Profile.strName = "Second";
                guest.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_JOIN_ROOM, joinRoom = new CMD_JOIN_ROOM_CS { iRoomID = me.RoomID } });
                Assert.True(run.RunUntil(() => room.mWildHeroTeamItems2[1].mLabelName.text == "Second"), "the one who joined did not show");
                Assert.True(room.mWildHeroTeamItems2[1].mQuitObj.activeSelf);

                // The owner moves to side 0 (red): both in slots 1-2.
                room.fRedSwitchClick();
                Assert.True(run.RunUntil(() => !room.mWildHeroTeamItems2[6].mPlayerJoinObj.activeSelf), "the side did not change");
                Assert.Equal(0, me.Side);
                Assert.Equal(me.Profile.strName, room.mWildHeroTeamItems2[1].mLabelName.text);
                Assert.Equal("Second", room.mWildHeroTeamItems2[2].mLabelName.text);

                // Kick: the slot's button, then YES in the message box.
                MessageBoxPrefab();
                room.mWildHeroTeamItems2[2].OnQuitPlayerClick();
                run.Run(0.2f);
                Object.FindObjectOfType<UIMessageBoxScript>().OnRightBtnEvent();
                Assert.True(run.RunUntil(() => other.RoomID == 0 && room.mWildHeroTeamItems2[2].mPlayerJoinObj.activeSelf == false), "the kicked member stayed");
                Assert.Equal(me.Profile.strName, room.mWildHeroTeamItems2[1].mLabelName.text);
            }
        }
    

        [Fact]
        public void ChampionshipListSignsUpAndCountsTheTeam()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                // The official tab's query, as the window sends it: its reply opens the window.
                PBNetworkWrapper.SendData(new CSMessage { iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_QUERY_LIST, csQueryChampionshipList = new CMD_CHAMPIONSHIP_QUERY_LIST_CS { iQueryTyep = (int)enChampionshipType.enChampionshipType_Official, iQueryID = -1 } });
                Assert.True(run.RunUntil(() => Object.FindObjectOfType<ChampionshipItemScript>() != null), "the championship list did not show");
                var item = Object.FindObjectOfType<ChampionshipItemScript>();
                Assert.Equal("Weekly Cup", item.mName.text);
                Assert.Equal("0/16", item.mPeople.text);
                Assert.Equal("1/1", Object.FindObjectOfType<UIChampionshipScript>().mLblPage.text);

                item.OnBtnClick();
                GameServer.Player me = Me(run);
                Assert.True(run.RunUntil(() => Object.FindObjectOfType<ChampionshipItemScript>().mPeople.text == "1/16"), "the sign-up did not count");
                Assert.Contains(me.UUID, run.Server.Game.MatchTeams["match1"]);

                // The match's detail.
                Object.FindObjectOfType<ChampionshipItemScript>().OnItemClick();
                Assert.True(run.RunUntil(() => run.Find("ChampionshipDetail(Clone)") != null), "the match's detail did not open");
            }
        }

        [Fact]
        public void NewRoleGoesIntoTheGuideBattleAndItsEndIsKept()
        {
            using (var run = new GameRun())
            {
                run.Server.Game.GuideForNewRoles = true;
                Assert.True(run.RunUntil(() => run.Host.Find("mUIDownLoad/mContent") != null && run.Find("mUIDownLoad/mContent") == null), "the login buttons did not show");
                run.Do("call mUIDownLoad OnLoginGuest");
                // Not the hall: the guide battle, on the Scene table's guide map (row 2, Map_Guide).
                Assert.True(run.RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetSceneByName("Map_Guide").isLoaded), "the guide battle did not start");
                Assert.True(LoginManager.GetInstance().mIsGuide);
                Assert.Null(run.Find("MainTapScript"));

                // The battle guide's last step tells the server; the role's guide is then done.
                GameServer.Player me = Me(run);
                Assert.False(me.GuideDone);
                Assert.True(run.RunUntil(() => UIBattle.GetInstanceWithoutCreate() != null), "the battle screen did not load");
                UIBattle.GetInstance().SendGuideFinish();
                Assert.True(run.RunUntil(() => me.GuideDone), "the guide's end was not kept");
            }
        }

        [Fact]
        public void ClassicCreateBattleMakesARoomOnlyItsPasswordOpens()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                RoomPrefab();
                // The hall's guide button, the login guide's "custom fight", then the create-battle screen with a password.
                run.Do("call UILogin OnPCGuideClick");
                run.Run(0.5f);
                Object.FindObjectOfType<UILoginGuide>().OnCoustomFightClick();
                run.Run(0.5f);
                var create = Object.FindObjectOfType<UICreateBattle>();
                create.mSwitchBtn0.SetDesplay(true, string.Empty);
                create.mSwitchBtn0.mPasswd.text = "1234";
                create.OnCreateBattleEvent();
                Assert.True(run.RunUntil(() => run.Find("WildOnBattle(Clone)/mPlayerRoomObj") != null), "the room did not show");
                GameServer.Player me = Me(run);
                CMD_CREATE_ROOM_CS made = run.Server.Game.Rooms[me.RoomID];
                Assert.True(made.bRequirePassWD);
                Assert.Equal(1234, made.iPasswd);

                // Another client: a wrong password keeps it out, the right one lets it in.
                var guest = new GameServer.Session(run.Server.Game, m => { });
                guest.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_RS_AUTH, reqAuth = new CMD_RS_AUTH_CS() });
                GameServer.Player other = run.Server.Game.Players.Values.Single(p => p != me);
                other.Profile.strName = "Second";
                guest.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_JOIN_ROOM, joinRoom = new CMD_JOIN_ROOM_CS { iRoomID = me.RoomID, iPassWD = 4321 } });
                run.Run(1f);
                Assert.Equal(0, other.RoomID);
                Assert.DoesNotContain("Second", Object.FindObjectOfType<SampleTipsScript>()?.mContext.text ?? string.Empty);
                guest.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_JOIN_ROOM, joinRoom = new CMD_JOIN_ROOM_CS { iRoomID = me.RoomID, iPassWD = 1234 } });
                // The owner's room tells who came in.
                Assert.True(run.RunUntil(() => (Object.FindObjectOfType<SampleTipsScript>()?.mContext.text ?? string.Empty).Contains("Second")), "the right password did not let the other in");
                Assert.Equal(me.RoomID, other.RoomID);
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
                Object.FindObjectOfType<UILoginGuide>().OnLeftBtnClick();
                Assert.True(run.RunUntil(() => me.GuideDone), "the skip did not reach the server");
                Assert.True(run.RunUntil(() => run.Find("MainTapScript") != null && Object.FindObjectOfType<UILoginGuide>() == null), "the hall did not come back");
            }
        }
    }
}
