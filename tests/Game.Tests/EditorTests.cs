using System.Linq;
using GSProto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 39, 40: the map editor and commander mode.
    public class EditorTests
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

        // The hall's "Map" tab: the DIY championship map editor (its map scene, then the "EditMap" UI).
        static TileMapEdit MapEditor(GameRun run, enType_HomeTap tab = enType_HomeTap.enType_HomeTap_Map)
        {
            Object.FindObjectOfType<MainTapScript>().HandleMainTapClick(tab);
            Assert.True(run.RunUntil(() => Object.FindObjectOfType<WildEditMapScript>() != null), "the map editor did not load");
            Object.FindObjectOfType<WildEditMapScript>().mGrid.mCacheCol = 4; // the block menu's columns (scene content)
            // The grid the editor makes (InitTileMapEdit), at the root.
            Assert.True(run.RunUntil(() => run.Find("TileMapEdit") != null), "the map editor did not load");
            run.Run(1f);
            return run.Find("TileMapEdit").GetComponent<TileMapEdit>();
        }

        [Fact]
        public void MapEditorSavesTheMapAndLoadsItAgain()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                TileMapEdit editor = MapEditor(run);
                // A brick (ElementIcon block 1) put down at tile (3, 4), then "save".
                editor.SaveBlockAt(3, 4, 1);
                Object.FindObjectOfType<WildEditMapScript>().OnBtnSave();
                GameServer.Player me = Me(run);
                Assert.True(run.RunUntil(() => me.Maps.Count == 1), "the map was not saved");
                GSProto.stPlayerDIYMap saved = me.Maps.Values.Single();
                Assert.Equal((int)RoomGameRule.enRoomGameRule_DIYChampionship, saved.iGameRule);
                Assert.Equal("1", TileMap.DecodeStringToMapInfo(saved.strMap)[4][3]);

                // Back to the hall and in again: the editor shows the saved map.
                Object.FindObjectOfType<WildEditMapScript>().OnBtnBack();
                Assert.True(run.RunUntil(() => run.Find("MainTapScript") != null), "the hall did not come back");
                run.Run(1f);
                editor = MapEditor(run);
                Assert.Equal(saved.strMap, editor.GetCurDiyMapString());
            }
        }

        [Fact]
        public void CommanderModeSavesTheLineUpAndStartsACommanderBattle()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                var select = Prefab<UISelectTank>("UI/WildClient/SelectedTank");
                select.mBgBox = Objects(select, "mBgBox", 8);
                foreach (LMGridScript grid in new[] { select.mTankGrid, select.mLeftTankGrid })
                {
                    grid.mCacheCol = 4;
                    grid.mCell.GetComponent<WildHeroItemScript>();
                }
                RoomPrefab();
                // The "Commander" tab: the editor on the commander map, then "battle": the line-up screen.
                MapEditor(run, enType_HomeTap.enType_HomeTap_Commander);
                Object.FindObjectOfType<WildEditMapScript>().OnBtnBattle();
                Assert.True(run.RunUntil(() => Object.FindObjectOfType<UISelectTank>() != null), "the line-up did not show");
                GameServer.Player me = Me(run);
                Transform lineUp = Object.FindObjectOfType<UISelectTank>().mTankGrid.mGrid.transform;
                Assert.Equal(1, lineUp.childCount);
                Assert.Equal(me.CurTank, lineUp.GetChild(0).GetComponent<WildHeroItemScript>().mHeroItemInfo.mTankID);

                Object.FindObjectOfType<UISelectTank>().OnClickBattle();
                Assert.True(run.RunUntil(() => run.Find("UIBattle") != null), "the commander battle did not start");
                Assert.Equal((int)RoomGameRule.enRoomGameRule_Commander, run.Server.Game.Rooms[me.RoomID].iRule);
                Assert.Equal(me.CurTank, me.CommanderTanks.Single().iTankID);
            }
        }

        [Fact]
        public void LeavingTheEditorAsksOnlyWhenTheMapChangedAndABadMatchIdIsNotSearched()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                MessageBoxPrefab();
                TileMapEdit editor = MapEditor(run);
                editor.SaveBlockAt(2, 2, 1);
                var ui = Object.FindObjectOfType<WildEditMapScript>();
                ui.OnBtnCancel();
                run.Run(0.5f);
                // Unsaved: a message box asks, the editor stays.
                Assert.NotNull(Object.FindObjectOfType<UIMessageBoxScript>());
                Assert.NotNull(run.Find("TileMapEdit"));
                Object.FindObjectOfType<UIMessageBoxScript>().OnRightBtnEvent();
                Assert.True(run.RunUntil(() => run.Find("MainTapScript") != null), "yes did not leave the editor");
                Assert.Empty(Me(run).Maps);

                // The championship search takes a match number only.
                run.Run(1f);
                PBNetworkWrapper.SendData(new CSMessage { iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_QUERY_LIST, csQueryChampionshipList = new CMD_CHAMPIONSHIP_QUERY_LIST_CS { iQueryTyep = (int)enChampionshipType.enChampionshipType_Official, iQueryID = -1 } });
                Assert.True(run.RunUntil(() => Object.FindObjectOfType<UIChampionshipScript>() != null), "the championship list did not show");
                var cups = Object.FindObjectOfType<UIChampionshipScript>();
                cups.mInput.value = "cup";
                cups.Search();
                run.Run(0.2f);
                Assert.Equal(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_INPUTROOMIDERROR), Object.FindObjectOfType<SampleTipsScript>()?.mContext.text);
            }
        }
    }
}
