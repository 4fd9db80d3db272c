using System.Linq;
using GSProto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 39, 40: the map editor and commander mode. The editor's preview camera looks straight down at the map: the tile
    // (x, y), where the block named "x_y" stands, is at the screen point (946 - 36x, 666 - 36y).
    public class EditorTests
    {
        static GameServer.Player Me(GameRun run)
        {
            return run.Server.Game.Players.Values.Single(p => p.Send != null);
        }

        // The hall's tab (mMainTapItem6 "Map", mMainTapItem5 "Commander"): the editor, once its palette is filled.
        static void OpenEditor(GameRun run, string tab)
        {
            Assert.True(run.RunUntil(() => run.Find(tab) != null), "the hall's tab bar did not show");
            run.Run(2f);
            run.Do("click " + tab);
            Assert.True(run.RunUntil(() => run.Find("TileMapEdit") != null && (run.Text("WildEditMapScript/mGrid/mGrid/mCell(Clone)/mLabelNum") ?? "0") != "0"), "the map editor did not load");
            run.Run(1f);
        }

        // The DIY championship map saved on the server: the block at tile (x, y).
        static string Saved(GameServer.Player me, int x, int y)
        {
            stPlayerDIYMap map = me.Maps.Values.FirstOrDefault(m => m.iGameRule == (int)RoomGameRule.enRoomGameRule_DIYChampionship);
            return map != null ? TileMap.DecodeStringToMapInfo(map.strMap)[y][x] : null;
        }

        static int Block(GameRun run, string tile)
        {
            GameObject go = run.Find("TileMapEdit/" + tile);
            return go != null ? go.GetComponent<OrientedBlock>().m_blockID : 0;
        }

        static string Tip()
        {
            return Object.FindObjectOfType<SampleTipsScript>()?.mContext.text;
        }

        [Fact]
        public void MapEditorBuildsTwoBlocksUpgradesOneAndLoadsTheSavedMapAgain()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player me = Me(run);
                OpenEditor(run, "mMainTapItem6");
                // A brick (the palette's first block) and a turret, each confirmed where the editor puts it.
                run.Do("click mCell(Clone)");
                run.Do("call WildEditMapScript OnBtnBuildConfirm");
                run.Do("click mCell(Clone)#2");
                run.Do("call WildEditMapScript OnBtnBuildConfirm");
                Assert.True(run.RunUntil(() => Saved(me, 8, 8) == "100"), "the turret was not saved");
                Assert.Equal("1", Saved(me, 9, 9));

                // The turret tapped, then upgraded from its info panel: it costs the iron its level names and ends in time.
                int iron = me.Iron;
                run.Do("tap 658 378");
                run.Do("call WildEditMapScript OnBtnUpgrade");
                run.Run(0.5f);
                run.Do("call BuildInfoPanel(Clone) OnBtnUpgrade");
                Assert.True(run.RunUntil(() => Saved(me, 8, 8) == "101"), "the turret was not upgraded");
                Assert.Equal(iron - 100, me.Iron);

                // Back to the hall and in again: the saved map is built again.
                run.Do("call WildEditMapScript OnBtnBack");
                Assert.True(run.RunUntil(() => run.Find("MainTapScript") != null), "the hall did not come back");
                OpenEditor(run, "mMainTapItem6");
                Assert.True(run.RunUntil(() => Block(run, "9_9") == 1 && Block(run, "8_8") == 101), "the saved map was not loaded");
            }
        }

        [Fact]
        public void CommanderModeSavesALineUpOfTwoTanksAndDeploysACardWhenItHasTheEnergyWhoseTankJoinsWhereDropped()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player me = Me(run);
                // The heavy tank bought (the request the tank window sends): it takes the line-up's second place.
                Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                actor.GetSubSystem<ShopSystem>().SendBuyShopItemRequest(2, 0);
                Assert.True(run.RunUntil(() => actor.GetSubSystem<TankSystem>().mUseAllItemInfoList.Count == 2), "the heavy tank was not bought");

                OpenEditor(run, "mMainTapItem5");
                run.Do("call WildEditMapScript OnBtnBattle");
                Assert.True(run.RunUntil(() => run.Find("SelectedTank(Clone)/mTankGrid/mGrid/mCell(Clone)#2") != null), "the line-up did not show");
                run.Do("call SelectedTank(Clone) OnClose");
                Assert.True(run.RunUntil(() => me.CommanderTanks.Count == 2), "the line-up was not saved");
                Assert.Equal(new[] { 1, 2 }, me.CommanderTanks.Select(t => t.iTankID));

                run.Do("call WildEditMapScript OnBtnBattle");
                run.Run(0.5f);
                run.Do("call SelectedTank(Clone) OnClickBattle");
                Assert.True(run.RunUntil(() => run.Find("mCommanderObj/mTankItemList0") != null), "the commander battle did not start");
                Assert.Equal((int)RoomGameRule.enRoomGameRule_Commander, run.Server.Game.Rooms[me.RoomID].iRule);
                // A card dragged onto the field as soon as the hand is dealt: there is no energy for it yet.
                run.Run(0.5f);
                run.Do("drop mTankItemList0 700 400");
                Assert.Equal(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD4), Tip());

                CommanderSystem commander = actor.GetSubSystem<CommanderSystem>();
                run.Run(9f);
                int energy = commander.curEnergy;
                Assert.Equal(1, commander.nextTankCommander.iTankID);
                run.Do("drop mTankItemList0 700 400");
                Assert.True(run.RunUntil(() => commander.nextTankCommander.iTankID == 2), "the card was not deployed");
                Assert.True(commander.curEnergy < energy);
                // Its tank joins the battle on the player's side where it was dropped: the screen point (700, 400) is (3, 2).
                GameServer.Fighter deployed = me.Arena.Fighters.Last();
                Assert.Equal(me.Fighter.Side, deployed.Side);
                Assert.True(run.RunUntil(() => TankActorManager.GetPlayer(deployed.Handle)?.transform.position == new Vector3(3, 0, 2)), "the card's tank is not where it was dropped");
            }
        }

        [Fact]
        public void AnUpgradeWithoutTheMeansIsRefusedAndOneWithThemTakesItsTime()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player me = Me(run);
                OpenEditor(run, "mMainTapItem6");
                run.Do("click mCell(Clone)#2"); // a turret, on the middle tile (9, 9)
                run.Do("call WildEditMapScript OnBtnBuildConfirm");
                Assert.True(run.RunUntil(() => Saved(me, 9, 9) == "100"), "the turret was not saved");
                lock (run.Server.Game)
                    me.Iron = 99; // one short of the turret's upgrade

                run.Do("tap 622 342");
                run.Do("call WildEditMapScript OnBtnUpgrade");
                run.Run(0.5f);
                run.Do("call BuildInfoPanel(Clone) OnBtnUpgrade");
                Assert.True(run.RunUntil(() => Tip() == LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EN_ERRORCODE_DIYMAP_NOTENOUGH_COST)), "the refusal was not shown");
                Assert.Empty(me.Upgrades);
                Assert.Equal(99, me.Iron);

                lock (run.Server.Game)
                    me.Iron = 100;
                run.Do("call BuildInfoPanel(Clone) OnBtnUpgrade");
                Assert.True(run.RunUntil(() => me.Upgrades.Count == 1), "the upgrade did not start");
                Assert.Equal(0, me.Iron);
                run.Run(3f);
                Assert.Equal("100", Saved(me, 9, 9)); // five seconds, BuildingLvUp's time
                Assert.True(run.RunUntil(() => Saved(me, 9, 9) == "101"), "the upgrade did not end");
            }
        }

        [Fact]
        public void LeavingTheEditorAsksWhenTheMapChangedAndABadMatchIdIsNotSearched()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                OpenEditor(run, "mMainTapItem6");
                // In edit mode a block is not saved until the map is.
                run.Do("call WildEditMapScript OnBtnChangeModel");
                run.Run(1.5f);
                run.Do("click mCell(Clone)");
                run.Do("call WildEditMapScript OnBtnBuildConfirm");
                run.Do("call WildEditMapScript OnBtnCancel");
                run.Run(0.5f);
                // Unsaved: a message box asks, the editor stays.
                Assert.NotNull(run.Find("MessageBox(Clone)"));
                Assert.NotNull(run.Find("TileMapEdit/9_9"));
                run.Do("call MessageBox(Clone) OnRightBtnEvent");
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
                Assert.Equal(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_INPUTROOMIDERROR), Tip());
            }
        }
    }
}
