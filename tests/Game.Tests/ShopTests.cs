/*
 * xUnit tests that log a new guest into the game, drive the client through the same UI calls a
 * player makes, and then check both the on-screen labels and the server's player record. Each test
 * starts from Hall, and the helpers find the one server player, read the tip popup, open the shop
 * and play through a chest's taps. run.Do sends a "call object method" command, run.RunUntil
 * returns whether its condition came true, and run.Run advances time by the given seconds.
 * Expected values are worked out from gold and diamonds captured before each action, so the tests
 * do not depend on a guest's starting balances.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // Jobs 12, 13: the shop, top-ups and chests; driven as the player does, from a new guest.
    public class ShopTests
    {
        static GameServer.Player Me(GameRun run)
        {
            // Single throws unless the server holds exactly one player, which should be the guest
            // that Hall logged in.
            return run.Server.Game.Players.Values.Single();
        }

        static string Tip(GameRun run)
        {
            // This is the tip popup's text label, checked right after a purchase is refused.
            return run.Text("SampleTips(Clone)/mContext");
        }

        static GameRun Hall()
        {
            // Every test gets a fresh run and a new guest, and disposes of it through its using
            // block, so no balances carry over between tests.
            var run = new GameRun();
            run.LoginAsGuest();
            return run;
        }

        static void OpenShop(GameRun run, string button)
        {
            // The button argument names a MainTapScript handler, so one helper serves both the
            // gold and the shop entry points.
            run.Do("call MainTapScript " + button);
            // Waiting until the first hero item's cost reads "200" makes sure the shop's rows are
            // filled before the test taps any of them.
            Assert.True(run.RunUntil(() => run.Text("mBuyHeroItems0/mLabelCost") == "200"), "the shop did not show the day's hero chips");
        }

        // The opened chest plays its animations: a tap opens it, shows each award card, then the summary; a tap closes it.
        static void OpenTheChest(GameRun run, string gold)
        {
            Assert.True(run.RunUntil(() => run.Find("RewardBox(Clone)") != null), "the chest did not show");
            // Each pause lets the chest's current animation finish before the next tap.
            run.Run(1.5f);
            run.Do("call RewardBox(Clone) OnChestClick");
            // After the first tap, the award card shows the gold amount under the name "Gold".
            Assert.True(run.RunUntil(() => run.Text("RewardBox(Clone)/mLabelNum") == gold), "the chest did not show its reward");
            Assert.Equal("Gold", run.Text("RewardBox(Clone)/mLabelName"));
            run.Run(1.5f);
            run.Do("call RewardBox(Clone) OnChestClick");
            // The second tap brings up the summary, whose first value is the same amount with a
            // leading "+".
            Assert.True(run.RunUntil(() => run.Find("RewardBox(Clone)/mTotalObj") != null), "the chest did not sum up");
            Assert.Equal("+" + gold, run.Text("RewardBox(Clone)/mLabelRewardValues0"));
            run.Run(1.5f);
            run.Do("call RewardBox(Clone) OnChestClick");
            // The third tap removes the chest window entirely.
            Assert.True(run.RunUntil(() => run.Find("RewardBox(Clone)") == null), "the chest did not close");
        }

        [Fact]
        public void TheShopSellsHeroChipsAndGoldForDiamondsUntilTheDiamondsRunOut()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Me(run);
                OpenShop(run, "OnGetMoreGoldClick");
                run.Do("call mBuyHeroItems0 OnBuyClick"); // 10 chips of the Light Tank for 200 gold (Shop 45)
                run.Do("call BuyHeroChipMessageBox(Clone) ConfirmBuy");
                Assert.True(run.RunUntil(() => run.Text("mBuyHeroItems0/mLabelHeroChip") == "10"), "the chips were not bought");
                Assert.Equal(10, p.Tanks[0].iChip);
                Assert.True(run.RunUntil(() => run.Text("Shop(Clone)/mLabelGold") == p.Gold.ToString() && run.Text("MainTapScript/mLabelGold") == p.Gold.ToString()), "the gold labels did not follow");
                // Gold is captured after the chip purchase, so the exchange arithmetic below
                // leaves out the 200 gold spent on chips.
                int gold = p.Gold, diamonds = p.Diamond;
                // Integer division gives the number of affordable exchanges; with 120 diamonds
                // that is 2, which leaves 20 diamonds.
                for (int n = 1; n <= diamonds / 50; n++)
                {
                    run.Do("call mDiamondToGoldItems1 OnBuyClick"); // 50 diamonds for 5500 gold (DiamondToGold 2)
                    run.Do("call MessageBox(Clone) OnRightBtnEvent");
                    // With 120 diamonds the label should read 70 after exchange 1 and 20 after
                    // exchange 2.
                    Assert.True(run.RunUntil(() => run.Text("Shop(Clone)/mLabelDiamond") == (diamonds - 50 * n).ToString()), "exchange " + n + " was not made");
                    Assert.Equal(gold + 5500 * n, p.Gold);
                    Assert.True(run.RunUntil(() => run.Text("MainTapScript/mLabelGold") == p.Gold.ToString()), "the gold label did not follow");
                }
                run.Do("call mDiamondToGoldItems1 OnBuyClick");
                // With fewer than 50 diamonds left, one more exchange is refused with this tip.
                Assert.Equal("Not enough diamonds.", Tip(run));
                run.Run(1f);
                // After the refusal gold still equals the total from the loop, for example gold +
                // 11000 after two exchanges.
                Assert.Equal(gold + 5500 * (diamonds / 50), p.Gold);
            }
        }

        [Fact]
        public void TheDoubleGoldCardIsShopRow44BoughtWithDiamonds()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Me(run);
                OpenShop(run, "OnShopClick");
                Assert.Equal("Double gold", run.Text("mDoubleGoldItem/mLabelName"));
                int diamonds = p.Diamond;
                run.Do("call mDoubleGoldItem OnBuyClick");
                run.Do("call MessageBox(Clone) OnRightBtnEvent");
                // The card costs 100 diamonds, and the test waits for the hall's diamond label to
                // show that charge.
                Assert.True(run.RunUntil(() => run.Text("MainTapScript/mLabelDiamond") == (diamonds - 100).ToString()), "the card was not bought");
                // Single also asserts that the player holds exactly one item entry with id 6.
                Assert.Equal(1, p.Items.Single(i => i.iItemID == 6).iCount);
            }
        }

        [Fact]
        public void NewPlayerGiftIsCreditedOnlyWhenBillingPaidIt()
        {
            using (var run = Hall())
            {
                run.Do("call MainTapScript OnShopClick");
                Assert.True(run.RunUntil(() => run.Find("Shop(Clone)/mNewPlayerGiftObj") != null), "the store list did not offer the gift");
                int diamond = Me(run).Diamond;
                // The product has not been marked paid yet, so the balance must stay the same
                // after two seconds.
                run.Do("call Shop(Clone)/mNewPlayerGiftObj OnBuyNewPlayerGiftClick"); // the billing service declines
                run.Run(2f);
                Assert.Equal(diamond, Me(run).Diamond);
                // Marking the product as paid lets the next tap's purchase succeed.
                UnityEngine.Purchasing.UnityPurchasing.MarkPaid(IAPTools.productIDToStore("diamond_60"));
                run.Do("call Shop(Clone)/mNewPlayerGiftObj OnBuyNewPlayerGiftClick");
                Assert.True(run.RunUntil(() => run.Text("MainTapScript/mLabelDiamond") == (diamond + 60).ToString()));
                Assert.True(Me(run).GotGift);
                // The test ends only once the purchase is no longer in progress, so no open
                // purchase is left behind.
                Assert.True(run.RunUntil(() => !IAPTools.GetInstance().PurchaseInProgress())); // the server's answer closes the purchase
            }
        }

        [Fact]
        public void ChestsFromTheHallSlotAndTheShopShowTheirRewardAndAChestBeyondTheDiamondsIsRefused()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Me(run);
                // Both balances are captured before either chest is opened, because the later
                // checks add up both charges.
                int gold = p.Gold, diamonds = p.Diamond;
                // The win-point chest, 10 medals short: a diamond for each 10 (Global 127).
                Assert.True(run.RunUntil(() => run.Text("mWildBattleChestItems0/mBoxItemValue") == "/10"), "the hall's chest slots are empty");
                // Tapping the first hall slot asks to open its chest early, for the price shown in
                // the message box.
                run.Do("call mWildBattleChestItems0 OnOpenChestClick");
                Assert.True(run.RunUntil(() => run.Text("MessageBox_new(Clone)/mLabelCostBtn") == "1"), "the box did not show the price");
                run.Do("call MessageBox_new(Clone) OnRightBtnEvent");
                // Shop row 23's chest detail; the game opens no reward window for a sequence chest.
                Assert.True(run.RunUntil(() => run.Text("MainTapScript/mLabelGold") == (gold + 200).ToString()), "the gold label did not follow");
                Assert.Equal(gold + 200, p.Gold);
                Assert.Equal(diamonds - 1, p.Diamond);
                // The chest id is still 23 after opening, so this slot is not emptied the way the
                // battle chest's slot is.
                Assert.Equal(23, p.Chests[0].iChestId); // the win-point chest stays in its slot

                // The shop's gold chest for 100 diamonds (Shop row 22), once; then they are short.
                OpenShop(run, "OnShopClick");
                run.Do("call mShopItems1 OnBuyClick");
                Assert.Equal("Gold Chest", run.Text("ShopPreviewBox(Clone)/mLabelChestName"));
                run.Do("call ShopPreviewBox(Clone) OnBuyClick");
                OpenTheChest(run, "600");
                // 101 is 1 diamond for the hall chest plus 100 for the gold chest.
                Assert.Equal(diamonds - 101, p.Diamond);
                Assert.True(run.RunUntil(() => run.Text("Shop(Clone)/mLabelDiamond") == p.Diamond.ToString() && run.Text("Shop(Clone)/mLabelGold") == p.Gold.ToString()), "the shop's labels did not follow");
                run.Do("call mShopItems1 OnBuyClick");
                run.Do("call ShopPreviewBox(Clone) OnBuyClick");
                // The second gold chest is refused, so the test relies on the remaining balance
                // being below the chest's price.
                Assert.Equal("Not enough diamonds.", run.Text("MessageBox(Clone)/mTitle"));
                run.Run(1f);
                Assert.Equal(diamonds - 101, p.Diamond);
            }
        }

        [Fact]
        public void ABattleChestOpensEarlyForTheDiamondsOfItsUnlockTimeAndLeavesItsSlot()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Me(run);
                int diamonds = p.Diamond;
                Assert.True(run.RunUntil(() => run.Find("mWildBattleChestItems1/mChestTexture") != null), "the hall's chest slots are empty");
                run.Do("call mWildBattleChestItems1 OnOpenChestClick");
                // The early-open price is 6 diamonds, from an unlock time of 3600 s divided by 600
                // s per diamond.
                Assert.Equal("6", run.Text("MessageBox_new(Clone)/mLabelCost")); // 3600 s at 600 s a diamond (Global 89)
                run.Do("call MessageBox_new(Clone) OnRightBtnEvent");
                OpenTheChest(run, "200");
                Assert.Equal(diamonds - 6, p.Diamond);
                // After opening, slot 1 holds -1, so the chest has left its slot.
                Assert.Equal(-1, p.Chests[1].iChestId);
            }
        }

        [Fact]
        public void FreeChestFromTheHallPaysItsGoldOncePerUnlockTime()
        {
            using (var run = Hall())
            {
                int gold = Me(run).Gold;
                run.Do("call HomePageScript OnClickFreeChest");
                OpenTheChest(run, "50"); // Shop row 19's chest detail
                Assert.Equal(gold + 50, Me(run).Gold);
                // A second tap inside the unlock time must open nothing.
                run.Do("call HomePageScript OnClickFreeChest"); // back only after its unlock time
                run.Run(2f);
                // After two seconds no chest window has appeared and the gold is still at its
                // first award.
                Assert.Null(run.Find("RewardBox(Clone)"));
                Assert.Equal(gold + 50, Me(run).Gold);
                Assert.True(run.RunUntil(() => UnityEngine.Object.FindObjectOfType<MainTapScript>().GetFreeChestLeftTime() > 14000));
            }
        }
    }
}
