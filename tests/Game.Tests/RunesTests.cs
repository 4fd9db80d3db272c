/*
 * Tests that drive the rune screens the way a player does, by sending "call" and "type" commands
 * through GameRun, and then check both the on-screen labels and the server-side Player record.
 * Each test builds its own run through RuneZone, which logs in one fresh guest and opens the zone,
 * and the using block disposes of it, so no state carries from one test to the next. The sale and
 * install tests first spend the role's starting gold through DrawElevenRunes to get runes to work
 * with. RunUntil waits for server replies to reach the UI, and Run(1f) gives a shown box or tip a
 * second before the next command.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // Jobs 9-11: rune bag and sale, rune pages, rune lottery; driven as the player does, from a new guest.
    public class RunesTests
    {
        /// <summary>
        /// Single() fails the test unless the server holds exactly one player; here that is the
        /// guest RuneZone logged in, whose gold, diamonds, runes and pages the assertions read
        /// directly.
        /// </summary>
        static GameServer.Player Player(GameRun run)
        {
            return run.Server.Game.Players.Values.Single();
        }

        static string Tip(GameRun run)
        {
            // The tip is read right after the action that raised it, so callers check it before
            // running the clock further.
            return run.Text("SampleTips(Clone)/mContext");
        }

        // A label below the n-th of the objects so named ("name#n").
        static string Text(GameRun run, string item, string label)
        {
            // Unlike run.Text, a missing object or child label ends in an exception rather than a
            // failed comparison, so a wrong "#n" index shows up as an error.
            return run.Host.Find(item).transform.Find(label).GetComponent<UILabel>().text;
        }

        // The hall, then the rune zone (it opens on the pages tab).
        static GameRun RuneZone()
        {
            var run = new GameRun();
            run.LoginAsGuest();
            run.Do("call UILogin OnRuneZone");
            // The zone opens on its pages tab, so the install script's presence is the sign that
            // it is ready.
            Assert.True(run.RunUntil(() => run.Find("RuneZone(Clone)/runeInstallScript") != null), "the rune zone did not open");
            return run;
        }

        // The lottery tab: the day's free draw, then ten draws for all the new role's gold.
        static void DrawElevenRunes(GameRun run)
        {
            // Needs the rune zone open and the gold still at its starting amount; the second wait
            // in this method only succeeds when ten draws take exactly all of it.
            run.Do("call RuneZone(Clone) OnGet");
            Assert.True(run.RunUntil(() => run.Find("RuneZone(Clone)/runelotteryScript") != null), "the lottery tab did not show");
            run.Do("call runelotteryScript OnGoldBuyOne");
            Assert.True(run.RunUntil(() => run.Find("RewardsShow(Clone)/mRewards0") != null), "the free draw was not shown");
            run.Do("call RewardsShow(Clone) OnConfirm");
            // The second draw waits until the first reward box has been confirmed and has had a
            // second to close.
            run.Run(1f);
            run.Do("call runelotteryScript OnGoldBuySome");
            // Waiting for the main gold label to reach "0" as well as for the tenth reward means
            // later steps see the paid state.
            Assert.True(run.RunUntil(() => run.Find("RewardsShow(Clone)/mRewards9") != null && run.Text("MainTapScript/mLabelGold") == "0"), "the ten draws were not shown");
            run.Do("call RewardsShow(Clone) OnConfirm");
            run.Run(1f);
        }

        [Fact]
        public void RuneLotteryDrawsFreeThenTenForGoldAndRefusesTheThirdWithoutGold()
        {
            using (var run = RuneZone())
            {
                GameServer.Player p = Player(run);
                run.Do("call RuneZone(Clone) OnGet");
                // The lottery tab's gold label matching the server's gold shows that the tab has
                // loaded current data.
                Assert.True(run.RunUntil(() => run.Text("runelotteryScript/mUIProp/mLabelGold") == p.Gold.ToString()), "the lottery tab did not show");
                run.Do("call runelotteryScript OnGoldBuyOne"); // free once a day (Global 50)
                Assert.True(run.RunUntil(() => run.Find("RewardsShow(Clone)/mRewards0") != null), "the free draw was not shown");
                Assert.Equal("Attack", run.Text("RewardsShow(Clone)/mRewards0/mName"));
                // The free draw leaves gold untouched, still at StartGold.
                Assert.Equal(GameServer.Game.StartGold, p.Gold);
                run.Do("call RewardsShow(Clone) OnConfirm");
                run.Run(1f);
                run.Do("call runelotteryScript OnGoldBuySome"); // ten for 1000 gold (Global 49)
                Assert.True(run.RunUntil(() => run.Find("RewardsShow(Clone)/mRewards9") != null), "the ten draws were not shown");
                // One free draw plus ten paid draws gives 11 runes, summed over however many
                // stacks they fall into.
                Assert.Equal(11, p.Runes.Sum(r => r.iRuneItemCount));
                // Both gold labels reach "0", so the ten draws cost exactly StartGold.
                Assert.True(run.RunUntil(() => run.Text("MainTapScript/mLabelGold") == "0" && run.Text("runelotteryScript/mUIProp/mLabelGold") == "0"), "the gold labels did not follow");
                run.Do("call RewardsShow(Clone) OnConfirm");
                run.Run(1f);
                run.Do("call runelotteryScript OnGoldBuySome");
                Assert.Equal("Not enough gold.", Tip(run));
                run.Run(1f);
                // The refused draw added no rune: the count is still 1 + 10.
                Assert.Equal(11, p.Runes.Sum(r => r.iRuneItemCount));
            }
        }

        [Fact]
        public void RuneBagSellsTwoRunesFromTheirEntriesAndTheGoldFollows()
        {
            using (var run = RuneZone())
            {
                GameServer.Player p = Player(run);
                DrawElevenRunes(run);
                run.Do("call RuneZone(Clone) OnBag");
                // The eleven drawn runes fall into two stacks, 6 in the first entry and 5 in the
                // second.
                Assert.True(run.RunUntil(() => run.Text("mGrid/mItemPfb(Clone)/mCount") == "Owned: 6"), "the bag did not list the runes");
                Assert.Equal("Owned: 5", Text(run, "mGrid/mItemPfb(Clone)#2", "mCount"));
                run.Do("call mGrid/mItemPfb(Clone) BtnClick"); // an entry opens its sale box
                // One rune sells for 100, so starting from 0 gold the first sale shows 100 and the
                // second shows 200.
                Assert.Equal("100", run.Text("RuneSingleSaleBox(Clone)/mPrice"));
                run.Do("call RuneSingleSaleBox(Clone) OnSale");
                Assert.True(run.RunUntil(() => run.Text("MainTapScript/mLabelGold") == "100"), "the first sale was not paid");
                Assert.Equal("Sold.", Tip(run));
                // Selling from the first entry takes its stack from 6 to 5.
                Assert.True(run.RunUntil(() => run.Text("mGrid/mItemPfb(Clone)/mCount") == "Owned: 5"), "the bag's count did not follow");
                run.Do("call mGrid/mItemPfb(Clone)#2 BtnClick");
                run.Do("call RuneSingleSaleBox(Clone) OnSale");
                Assert.True(run.RunUntil(() => run.Text("MainTapScript/mLabelGold") == "200"), "the second sale was not paid");
                // The server's rune list keeps the bag's order: the first stack went 6 to 5 and
                // the second went 5 to 4.
                Assert.Equal(new[] { 5, 4 }, p.Runes.Select(r => r.iRuneItemCount));
            }
        }

        [Fact]
        public void BulkSaleSellsWhatIsChosenAndNothingWithoutAChoice()
        {
            using (var run = RuneZone())
            {
                GameServer.Player p = Player(run);
                DrawElevenRunes(run);
                run.Do("call RuneZone(Clone) OnBag");
                Assert.True(run.RunUntil(() => run.Find("mGrid/mItemPfb(Clone)") != null), "the bag did not list the runes");
                run.Do("call runeBagScript SellSome");
                Assert.True(run.RunUntil(() => run.Find("mRuneBulkSaleItemPfb(Clone)#2") != null), "the bulk sale did not list the runes");
                // The second bulk-sale entry is the stack of 5; once selected, it sells for 5 ×
                // 100 = 500.
                Assert.Equal("x5", Text(run, "mRuneBulkSaleItemPfb(Clone)#2", "mCount"));
                run.Do("call mRuneBulkSaleScript BtnSale"); // nothing chosen: the code asks nothing and sends nothing
                run.Run(1f);
                Assert.Null(run.Find("MessageBox(Clone)"));
                // With no selection, no box was shown and the gold stayed at 0.
                Assert.Equal(0, p.Gold);
                run.Do("call mRuneBulkSaleItemPfb(Clone)#2 OnBtnSelect");
                run.Do("call mRuneBulkSaleScript BtnSale");
                Assert.Equal("Sell the selected runes for 500 gold?", run.Text("MessageBox(Clone)/mContent"));
                run.Do("call MessageBox(Clone) OnRightBtnEvent");
                Assert.True(run.RunUntil(() => run.Text("MainTapScript/mLabelGold") == "500"), "the chosen runes were not sold");
                // Only the unchosen stack of 6 is left.
                Assert.Equal(new[] { 6 }, p.Runes.Select(r => r.iRuneItemCount));
            }
        }

        [Fact]
        public void ASecondRunePageCostsTheNewRolesDiamondsAndTheThirdIsRefused()
        {
            using (var run = RuneZone())
            {
                GameServer.Player p = Player(run);
                // Kept so the diamond label can be checked against the 200 spent.
                int diamonds = p.Diamond;
                run.Do("call mRunePageTopScript Add"); // the second page: 200 diamonds (Global 57)
                run.Do("call MessageBox(Clone) OnRightBtnEvent");
                Assert.True(run.RunUntil(() => run.Find("mRunePageTopScript/mPageBtn1") != null), "no second page was made");
                Assert.Equal(2, p.RunePages.Count);
                Assert.True(run.RunUntil(() => run.Text("MainTapScript/mLabelDiamond") == (diamonds - 200).ToString()), "the diamond label did not follow");
                // The second page is selected first, so the rename goes to the page at index 1.
                run.Do("call mRunePageTopScript OnPageBtn1");
                run.Do("call mRunePageTopScript OnModifyName");
                run.Do("type mRunePageModifyNameBoxScript/mInput Attack");
                run.Do("call mRunePageModifyNameBoxScript Confirm");
                Assert.True(run.RunUntil(() => run.Text("mRunePageTopScript/mPageName") == "Attack"), "the page was not renamed");
                Assert.Equal("Attack", p.RunePages[1].strRuneName);
                run.Do("call mRunePageTopScript Add"); // the third: 300
                run.Do("call MessageBox(Clone) OnRightBtnEvent");
                // After paying 200 for the second page, the new role has too few diamonds left for
                // the 300 the third page costs.
                Assert.Equal("Not enough diamonds.", Tip(run));
                run.Run(1f);
                // The refused purchase made no page.
                Assert.Equal(2, p.RunePages.Count);
            }
        }

        [Fact]
        public void RunePageSlotsInstallUninstallTakeAllOffAndOpenForDiamonds()
        {
            using (var run = RuneZone())
            {
                GameServer.Player p = Player(run);
                DrawElevenRunes(run);
                run.Do("call RuneZone(Clone) OnInstall");
                run.Run(1f);
                // mUnits0 is the slot with id 1.
                run.Do("call mUnits0 OnBtnClick"); // slot 1 (open at level 1): the bag of its rune type shows
                Assert.True(run.RunUntil(() => run.Find("mRightSideRuneBagScript/mGrid/mRightSideRuneBagItemPfb(Clone)") != null), "the slot's runes did not show");
                run.Do("call mRightSideRuneBagItemPfb(Clone) BtnClick");
                Assert.True(run.RunUntil(() => run.Text("RuneChangeTip(Clone)/mName") == "Attack up"), "the rune was not installed");
                // Rune item 1 now sits in slot 1 of the first page.
                Assert.Equal(1, p.RunePages[0].stRunePageInfoDetailList.Single(d => d.iRuneSlotId == 1).iRuneEquipItemId);
                // Clicking the filled slot again selects it, so OnRuneDown takes off that slot's
                // rune.
                run.Do("call mUnits0 OnBtnClick");
                run.Do("call mRunePagesScript OnRuneDown");
                Assert.True(run.RunUntil(() => run.Text("RuneChangeTip(Clone)/mName") == "Attack down"), "the rune was not taken off");
                // The taken-off rune is listed in the side bag again, and clicking it puts it back
                // in a slot.
                run.Do("call mRightSideRuneBagItemPfb(Clone) BtnClick");
                Assert.True(run.RunUntil(() => p.RunePages[0].stRunePageInfoDetailList.Any(d => d.iRuneEquipItemId > 0)), "the rune was not installed again");
                run.Do("call mPageRuneTotalScript Down");
                // Taking everything off at once asks for confirmation before anything is sent.
                Assert.Equal("Remove all runes from this page?", run.Text("MessageBox(Clone)/mContent"));
                run.Do("call MessageBox(Clone) OnRightBtnEvent");
                Assert.True(run.RunUntil(() => p.RunePages[0].stRunePageInfoDetailList.All(d => d.iRuneEquipItemId == 0)), "the runes were not all taken off");
                // The zone then switches to the bag, so the install tab is opened again below.
                Assert.True(run.RunUntil(() => run.Find("RuneZone(Clone)/runeBagScript") != null), "the bag did not show"); // as after every one-key uninstall

                // Slot 2 opens at level 2; early it costs 100 + (2 - 1) * 50 diamonds (Global 58, 59).
                int diamonds = p.Diamond;
                run.Do("call RuneZone(Clone) OnInstall");
                // A slot still below its level shows this label and can be bought early.
                Assert.True(run.RunUntil(() => run.Find("mUnits1/mLbl") != null && run.Text("mUnits1/mLbl") == "Unlocks at level 2"), "slot 2 is not for sale");
                run.Do("call mUnits1 OnBtnClick");
                run.Do("call MessageBox(Clone) OnRightBtnEvent");
                Assert.True(run.RunUntil(() => p.RunePages[0].stRunePageInfoDetailList.Any(d => d.iRuneSlotId == 2)), "slot 2 did not open");
                // Slot 2 cost 100 + (2 - 1) × 50 = 150 diamonds.
                Assert.True(run.RunUntil(() => run.Text("MainTapScript/mLabelDiamond") == (diamonds - 150).ToString()), "the diamond label did not follow");
                // What is left is short of a second page (asked once the slot's box has closed).
                Assert.True(run.RunUntil(() => run.Host.Find("MessageBox(Clone)") == null), "the slot's box did not close");
                // Asking only after the slot's box has closed ensures the MessageBox read next is
                // the page offer and not the slot's box.
                run.Do("call mRunePageTopScript Add");
                Assert.True(run.RunUntil(() => (run.Text("MessageBox(Clone)/mContent") ?? "").StartsWith("Buy a new rune page")), "the page was not offered");
                run.Do("call MessageBox(Clone) OnRightBtnEvent");
                // After the 150 spent, the diamonds left are below the 200 a second page costs, so
                // it is offered and then refused.
                Assert.True(run.RunUntil(() => Tip(run) == "Not enough diamonds."), "the second page was not refused");
            }
        }
    }
}
