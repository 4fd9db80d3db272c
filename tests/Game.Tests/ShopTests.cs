using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 12, 13: the shop, top-ups and chests.
    public class ShopTests
    {
        // The hall, with the two-state entrance objects its prefab gives MainTapScript (the placeholder has none).
        static GameRun Hall()
        {
            var run = new GameRun();
            run.LoginAsGuest();
            var tap = Object.FindObjectOfType<MainTapScript>();
            tap.mCommanderObj = Slots<Transform>(tap, 2).Select(t => t.gameObject).ToArray();
            tap.mChampionshipObj = Slots<Transform>(tap, 2).Select(t => t.gameObject).ToArray();
            tap.mBattleObj = Slots<Transform>(tap, 2).Select(t => t.gameObject).ToArray();
            tap.mEntranceBg = Slots<UISprite>(tap, 7);
            return run;
        }

        // n cells of a screen's list, as its prefab holds them.
        static T[] Slots<T>(Component screen, int n) where T : Component
        {
            return Enumerable.Range(0, n).Select(i => NGUITools.AddChild(screen.gameObject, ((Component)Resources.Load(typeof(T).Name + i, typeof(T))).gameObject).GetComponent<T>()).ToArray();
        }

        // A list screen's grid as its prefab sets it: one column of cells made from a template carrying T.
        static T Grid<T>(LMGridScript grid) where T : LMBaseCellScript
        {
            grid.mCol = grid.mCacheCol = 1;
            var cell = (T)Resources.Load(typeof(T).Name, typeof(T));
            grid.mCell = cell.gameObject;
            return cell;
        }

        static T Screen<T>(GameRun run) where T : Object
        {
            T screen = null;
            Assert.True(run.RunUntil(() => (screen = Object.FindObjectOfType<T>()) != null), typeof(T).Name + " did not open");
            return screen;
        }

        static GameServer.Player Me(GameRun run)
        {
            return run.Server.Game.Players.Values.Single();
        }

        [Fact]
        public void NewPlayerGiftIsCreditedOnlyWhenBillingPaidIt()
        {
            using (var run = Hall())
            {
                run.Do("call MainTapScript OnShopClick");
                WildShopScript shop = Screen<WildShopScript>(run);
                Assert.True(run.RunUntil(() => shop.mNewPlayerGiftObj.gameObject.activeSelf)); // the store list offers the gift
                int diamond = Me(run).Diamond;
                shop.mNewPlayerGiftObj.OnBuyNewPlayerGiftClick(); // the billing service declines
                run.Run(2f);
                Assert.Equal(diamond, Me(run).Diamond);
                UnityEngine.Purchasing.UnityPurchasing.MarkPaid(IAPTools.productIDToStore("diamond_60"));
                shop.mNewPlayerGiftObj.OnBuyNewPlayerGiftClick();
                Assert.True(run.RunUntil(() => run.Text("MainTapScript/mLabelDiamond") == (diamond + 60).ToString()));
                Assert.True(Me(run).GotGift);
                Assert.True(run.RunUntil(() => !IAPTools.GetInstance().PurchaseInProgress())); // the server's answer closes the purchase
            }
        }

        [Fact]
        public void GoldButtonOpensTheShopWhereDiamondsBuyGoldWhileThereAreEnough()
        {
            using (var run = Hall())
            {
                run.Do("call MainTapScript OnGetMoreGoldClick");
                WildShopScript shop = Screen<WildShopScript>(run);
                shop.mDiamondToGoldItems = Slots<WildShopItemScript>(shop, 2);
                foreach (WildShopItemScript slot in shop.mDiamondToGoldItems)
                    slot.mLabelAlreadyBuy.gameObject.SetActive(false); // shown by the prefab only for a bought hero
                shop.Open(enMessageGetMoreType.enType_Gold); // fills the exchange slots from DiamondToGold.json
                int gold = Me(run).Gold, diamond = Me(run).Diamond;
                shop.mDiamondToGoldItems[1].OnBuyClick(); // 50 diamonds for 5500 gold
                Screen<UIMessageBoxScript>(run).OnRightBtnEvent();
                Assert.True(run.RunUntil(() => Me(run).Gold == gold + 5500));
                Assert.Equal(diamond - 50, Me(run).Diamond);
                Assert.True(run.RunUntil(() => LMMonoSignleton<GameManager>.GetInstance().GetActor().GetDiamond() == diamond - 50));
                run.Run(1f);
                shop.mDiamondToGoldItems[1].OnBuyClick(); // 50 left: enough once more
                Screen<UIMessageBoxScript>(run).OnRightBtnEvent();
                Assert.True(run.RunUntil(() => Me(run).Diamond == diamond - 100));
                run.Run(1f);
                shop.mDiamondToGoldItems[1].OnBuyClick(); // none left: a tip, nothing sent
                run.Run(2f);
                Assert.Equal(gold + 11000, Me(run).Gold);
            }
        }

        [Fact]
        public void FreeChestFromTheHallShowsTheChestAndPaysItsGold()
        {
            using (var run = Hall())
            {
                int gold = Me(run).Gold;
                run.Do("call HomePageScript OnClickFreeChest");
                Screen<WildChestScript>(run);
                Assert.Equal(gold + 50, Me(run).Gold); // Shop row 19's chest detail
                run.Do("call HomePageScript OnClickFreeChest"); // back only after its unlock time
                run.Run(2f);
                Assert.Equal(gold + 50, Me(run).Gold);
                Assert.True(run.RunUntil(() => Object.FindObjectOfType<MainTapScript>().GetFreeChestLeftTime() > 14000));
            }
        }

        [Fact]
        public void WinPointChestOpensEarlyForItsMissingMedalsInDiamonds()
        {
            using (var run = Hall())
            {
                var home = Object.FindObjectOfType<HomePageScript>();
                home.mWildBattleChestItems = Slots<WildBattleChestItemScript>(home, 4);
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SendQueryAssetsRequest(); // the slots show the chest list
                run.Run(2f);
                int gold = Me(run).Gold, diamond = Me(run).Diamond;
                home.mWildBattleChestItems[0].OnOpenChestClick(); // 10 medals short: 1 diamond (Global 127)
                Screen<UIMessageBoxScript_new>(run).OnRightBtnEvent();
                Screen<WildChestScript>(run);
                Assert.Equal(gold + 200, Me(run).Gold); // Shop row 20's chest detail
                Assert.Equal(diamond - 1, Me(run).Diamond);
                Assert.Equal(20, Me(run).Chests[0].iChestId); // the win-point chest stays in its slot
            }
        }
    }
}
