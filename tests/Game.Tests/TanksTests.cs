/*
 * These xUnit tests drive a GameRun, which holds both the game client and its in-process server.
 * They send "call" and "click" commands to UI objects by path, then poll with RunUntil until
 * on-screen text or the server's player record reaches the expected state. The tests read the
 * single server player directly and change it under a lock on run.Server.Game, which lets them
 * stage a balance the client does not know about. Guest lets a test seed a role's assets after the
 * role is created but before the hall loads them, and every run is disposed through using.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 6-8: tank shop and buy screen, tank attachments, hero roster.
    public class TanksTests
    {
        /// <summary>
        /// Single() throws unless the server holds exactly one player, so call this only after a
        /// login has made the role. The object returned is the server's own, so later reads see
        /// later server changes.
        /// </summary>
        static GameServer.Player Player(GameRun run)
        {
            return run.Server.Game.Players.Values.Single();
        }

        /// <summary>
        /// Resolves a key through the LocManager singleton, so assertions compare against the same
        /// localized string the UI displays rather than a hard-coded literal.
        /// </summary>
        static string Text(enLanguage key)
        {
            return LMMonoSignleton<LocManager>.GetInstance().GetText(key);
        }

        // A guest whose role the server holds with the given assets (as another device left them) by the time the
        // hall asks for them.
        static GameRun Guest(Action<GameServer.Player> assets)
        {
            var run = new GameRun();
            Assert.True(run.RunUntil(() => run.Host.Find("mUIDownLoad/mContent") != null && run.Find("mUIDownLoad/mContent") == null), "the login buttons did not show");
            run.Do("call mUIDownLoad OnLoginGuest");
            // The role must exist on the server before the assets callback runs, or Player(run)
            // would find no player to change.
            Assert.True(run.RunUntil(() => run.Server.Game.Players.Count == 1), "no role was made");
            // The write happens under the same lock the tests take on run.Server.Game, so it does
            // not interleave with other code holding that lock.
            lock (run.Server.Game)
                assets(Player(run));
            // The hall counts as loaded only when UILogin exists and GameManager has an actor. The
            // extra two seconds let it settle before the caller sends commands. The caller owns
            // the returned run and must dispose it.
            Assert.True(run.RunUntil(() => run.Find("UILogin") != null && LMMonoSignleton<GameManager>.GetInstance().GetActor() != null), "the hall did not load");
            run.Run(2f);
            return run;
        }

        /// <summary>
        /// The bare path reads the first listed cell, as the "50" check for the first unowned tank
        /// shows. Tests append "#n" to reach a later cell, such as "#3" for the third.
        /// </summary>
        const string Cell = "TankShop(Clone)/mGrid/mGrid/mCell(Clone)";

        [Fact]
        public void TankShopListsTheTanksAndBuysOneWithDiamondsAndOneWithGold()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player p = Player(run);
                // The balance is captured before buying, so the check after the purchase can
                // confirm exactly 50 diamonds were taken.
                int diamonds = p.Diamond;
                run.Do("call UILogin OnShopEvent");
                // Waiting for the third cell's owned label confirms the list has loaded before any
                // price is read.
                Assert.True(run.RunUntil(() => run.Text(Cell + "/mBuyLabelBtn#3") == Text(enLanguage.KEY_MYTANK_HAS_ONOWN_TANK)), "the shop did not list the own tank");
                Assert.Equal("50", run.Text(Cell + "/mLabelMoneyLabel")); // the Heavy Tank, not owned, first

                // A skin that comes with its tank: the cell opens the item source box.
                run.Do("call mListItem1 OnClickEvent");
                Assert.True(run.RunUntil(() => run.Text(Cell + "/mLabelSrcDes") == "Comes with its tank"), "the skin tab did not list");
                run.Do("call " + Cell + "#3 OnBuyClick");
                Assert.Equal("Forest Camo comes with the Heavy Tank.", run.Text("ItemSrcBox(Clone)/mLabelSrcDes"));
                run.Do("call ItemSrcBox(Clone) OnCloseClick");
                run.Do("call mListItem3 OnClickEvent"); // the equipment tab: the runes
                Assert.True(run.RunUntil(() => run.Text(Cell + "/mLabelName") == "Attack"), "the equipment tab did not list");

                run.Do("call mListItem0 OnClickEvent");
                Assert.True(run.RunUntil(() => run.Text(Cell + "/mLabelMoneyLabel") == "50"), "the tank tab did not list");
                // Buying is two steps. OnBuyClick opens TankBuyMessageBox showing the cost, and
                // OnMidBtnEvent confirms, after which the server's tank count goes from 1 to 2.
                run.Do("call " + Cell + " OnBuyClick");
                Assert.Equal("50", run.Text("TankBuyMessageBox(Clone)/mCostNum"));
                run.Do("call TankBuyMessageBox(Clone) OnMidBtnEvent");
                Assert.True(run.RunUntil(() => p.Tanks.Count == 2), "the Heavy Tank was not bought");
                Assert.Equal(diamonds - 50, p.Diamond);
                // The server's unlock notice brings up the hero unlock card, with its attribute icon.
                Assert.True(run.RunUntil(() => run.Text("UnLockTank(Clone)/mLabelTankName") == "Heavy Tank"), "the unlock card did not show the new tank");
                Assert.True(run.RunUntil(() => run.Find("UnLockTank(Clone)/mTextureBg/Attribute/AttributeIcon") != null), "the card's attribute did not show");
                // The top bar's diamond label must match the server's balance after the deduction.
                Assert.Equal(p.Diamond.ToString(), run.Text("MainTapScript/mLabelDiamond"));
                run.Do("call UnLockTank(Clone) OnCloseClick");

                // The Medium Tank, for gold, now listed first.
                int gold = p.Gold;
                Assert.Equal("800", run.Text(Cell + "/mLabelMoneyLabel"));
                run.Do("call " + Cell + " OnBuyClick");
                run.Do("call TankBuyMessageBox(Clone) OnMidBtnEvent");
                Assert.True(run.RunUntil(() => p.Tanks.Count == 3), "the Medium Tank was not bought");
                Assert.Equal(gold - 800, p.Gold);
                // All three cells, 1 through 3, must show the owned label once both purchases are
                // done.
                Assert.True(run.RunUntil(() => Enumerable.Range(1, 3).All(i => run.Text(Cell + "/mBuyLabelBtn#" + i) == Text(enLanguage.KEY_MYTANK_HAS_ONOWN_TANK))), "the shop did not show the tanks owned");
            }
        }

        [Fact]
        public void BuyScreenShowsTheOwnTankRefusesARefillWithoutGoldAndRefreshesAfterABuy()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player p = Player(run);
                run.Do("call UILogin OnMyTankEvent"); // the tank list is not loaded yet
                Assert.True(run.RunUntil(() => run.Text("SelectTank(Clone)/mTankName") == "Desert Camo"), "the screen did not name the tank");
                // The starter tank begins with 0 of 100 shells, which is why a full refill costs
                // the amount checked next.
                Assert.Equal("0/100", run.Text("SelectTank(Clone)/mRemainBullet"));
                Assert.Equal("10000", run.Text("SelectTank(Clone)/mCostMoney")); // 100 shells at 100 gold
                // The refusal is decided on the client. The tip appears under the screen's mRoot,
                // and no item is ever granted.
                run.Do("call SelectTank(Clone) OnBuyTankClick");
                Assert.Equal(Text(enLanguage.KEY_BUY_NOGOLDTIP), run.Text("SelectTank(Clone)/mRoot/SampleTips(Clone)/mContext"));
                // One second of run time gives any stray request time to reach the server before
                // the test asserts the inventory is still empty.
                run.Run(1f);
                Assert.Empty(p.Items);
                run.Do("call SelectTank(Clone) OnCloseClick");

                // From the shop's list: the Heavy Tank's screen buys it, then offers its shells.
                run.Do("call UILogin OnShopEvent");
                Assert.True(run.RunUntil(() => run.Text(Cell + "/mLabelMoneyLabel") == "50"), "the shop did not list");
                // OnShopItemDetail opens SelectTank for an unowned tank, so the screen shows the
                // buy description rather than the reload one.
                run.Do("call " + Cell + " OnShopItemDetail");
                Assert.Equal(Text(enLanguage.KEY_TANKSHOP_BUYTANKDES), run.Text("SelectTank(Clone)/mBuyDes"));
                run.Do("call SelectTank(Clone) OnBuyTankClick");
                // Switching to the reload description shows the screen rebuilt itself for the
                // now-owned tank without being reopened.
                Assert.True(run.RunUntil(() => run.Text("SelectTank(Clone)/mBuyDes") == Text(enLanguage.KEY_TANKSHOP_RELOADDES)), "the screen did not refresh after the purchase");
                Assert.Equal(2, p.Tanks.Count);
                // A newly bought tank also starts with an empty magazine.
                Assert.Equal("0/100", run.Text("SelectTank(Clone)/mRemainBullet"));
            }
        }

        [Fact]
        public void BuyScreenRefillsAmmoForGoldAndShowsTheServersRefusal()
        {
            // Starting at 20000 gold lets the client-side gold check pass for the 10000 refill.
            using (var run = Guest(p => p.Gold = 20000))
            {
                GameServer.Player p = Player(run);
                run.Do("call UILogin OnMyTankEvent");
                Assert.Equal("10000", run.Text("SelectTank(Clone)/mCostMoney"));
                // Gold spent elsewhere meanwhile: the server refuses with its error code, shown as the game's tip.
                lock (run.Server.Game)
                    p.Gold = 5000;
                run.Do("call SelectTank(Clone) OnBuyTankClick");
                Assert.True(run.RunUntil(() => run.Text("SampleTips(Clone)/mContext") == Text(enLanguage.KEY_ERR_NOENGOUGHGOLD)), "the refusal was not shown");
                // A refused refill must grant nothing.
                Assert.Empty(p.Items);
                lock (run.Server.Game)
                    p.Gold = 20000;
                run.Do("call SelectTank(Clone) OnBuyTankClick");
                // After the retry, the shells arrive as item 1 with a count of 100. Gold drops
                // from 20000 to 10000.
                Assert.True(run.RunUntil(() => p.Items.Any(i => i.iItemID == 1 && i.iCount == 100)), "the ammo was not refilled");
                Assert.Equal(10000, p.Gold);
                Assert.True(run.RunUntil(() => run.Text("SelectTank(Clone)/mRemainBullet") == "100/100"), "the screen did not show the ammo");
            }
        }

        [Fact]
        public void BuyScreenShowsTheGetMoreDiamondsBoxForATankItCannotPay()
        {
            // Ten diamonds is below the Heavy Tank's 50, so the buy button cannot complete a
            // purchase.
            using (var run = Guest(p => p.Diamond = 10))
            {
                run.Do("call UILogin OnShopEvent");
                Assert.True(run.RunUntil(() => run.Text(Cell + "/mLabelMoneyLabel") == "50"), "the shop did not list");
                run.Do("call " + Cell + " OnShopItemDetail");
                run.Do("call SelectTank(Clone) OnBuyTankClick");
                Assert.Equal(Text(enLanguage.KEY_MESSAGEBOX_GETMOREDIAMIND), run.Text("SelectTank(Clone)/mRoot/MessageBox(Clone)/mContent"));
                Assert.NotNull(run.Find("SelectTank(Clone)/mRoot/MessageBox(Clone)")); // shown over the screen
                // After a second of run time, the server still shows one tank and an untouched
                // balance, proving no purchase was sent.
                run.Run(1f);
                Assert.Single(Player(run).Tanks);
                Assert.Equal(10, Player(run).Diamond);
                run.Do("call SelectTank(Clone) OnRightClick"); // on to the Medium Tank, its own skin
                Assert.True(run.RunUntil(() => run.Text("SelectTank(Clone)/mTankName") == "Jungle Camo"), "the screen did not name the Medium Tank's skin");
            }
        }

        [Fact]
        public void BuyScreenBuysAndWearsASkinAndListsTheShells()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player p = Player(run);
                run.Do("call UILogin OnMyTankEvent");
                // The attachment grid lists skins first. The second item is the Winter Camo skin,
                // priced at 200 gold.
                const string Item = "mTankAttachment/mGrid/mTankAttachmentItemPerfab(Clone)";
                Assert.Equal("Winter Camo", run.Text(Item + "/mLabelTankName#2"));
                run.Do("call " + Item + "#2 OnBtnClick");
                Assert.Equal("200", run.Text("SelectTank(Clone)/mRoot/TankAttachmentBuyBox(Clone)/mMoney"));
                Assert.NotNull(run.Find("SelectTank(Clone)/mRoot/TankAttachmentBuyBox(Clone)"));
                run.Do("call TankAttachmentBuyBox(Clone) OnMidBtnEvent");
                // The purchased skin id 102 is added to the tank's skin list, and gold falls by
                // exactly 200 from the starting amount.
                Assert.True(run.RunUntil(() => p.Tanks[0].szSkinList.Contains(102)), "the skin was not bought");
                Assert.Equal(GameServer.Game.StartGold - 200, p.Gold);
                // The pause lets the screen take the new ownership. A second click on the same
                // item then wears the skin instead of buying it again.
                run.Run(1f);
                run.Do("call " + Item + "#2 OnBtnClick");
                Assert.True(run.RunUntil(() => p.Tanks[0].iCurSkin == 102), "the skin was not worn");
                Assert.True(run.RunUntil(() => run.Text(Item + "/mLabelBuyDes#2") == Text(enLanguage.KEY_MYTANK_HAS_WEAR_TANK)), "the screen did not show the skin worn");
                Assert.True(run.RunUntil(() => run.Text("SelectTank(Clone)/mTankName") == "Winter Camo"), "the screen did not name the skin worn");
                // The starter skin came with the tank: it is worn again, not bought.
                Assert.Equal(Text(enLanguage.KEY_MYTANK_HAS_NOWEAR_TANK), run.Text(Item + "/mLabelBuyDes"));
                // The first item is the starter skin, id 101. Clicking it swaps back without any
                // purchase.
                run.Do("call " + Item + " OnBtnClick");
                Assert.True(run.RunUntil(() => p.Tanks[0].iCurSkin == 101), "the starter skin was not worn again");

                // The shell tab: the three shells, a dot each.
                run.Do("call mTankAttachment OnShellTabClick");
                Assert.True(run.RunUntil(() => run.Text(Item + "/mLabelTankName#3") == "Medium Shell"));
                // With three shells listed, a second points object exists but a third does not.
                Assert.NotNull(run.Find("mTankAttachment/mAttachmentPoints2"));
                Assert.Null(run.Find("mTankAttachment/mAttachmentPoints3"));
            }
        }

        [Fact]
        public void RoleTabListsTwoHeroesAndAnUpgradeWithoutChipsAsksForChips()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                // mMainTapItem1 opens the hero roster. "1/3" is the number of heroes owned out of
                // those listed.
                run.Do("click mMainTapItem1");
                Assert.Equal("1/3", run.Text("Hero(Clone)/mHeroNumber"));
                Assert.Equal("Light Tank", run.Text("Hero(Clone)/mGrid/mGrid/mCell(Clone)/mLabelName"));
                run.Do("click Hero(Clone)/mGrid/mGrid/mCell(Clone)");
                // The starter hero holds no chips against the 10 its next level needs.
                Assert.Equal("0/10", run.Text("RoleDetail(Clone)/mLabelChips"));
                run.Do("call RoleDetail(Clone) OnBuyUpSkill");
                // An upgrade without chips opens a MessageBox under m3DAfterRoot instead of
                // upgrading, and the health level stays at 1.
                Assert.NotNull(run.Find("RoleDetail(Clone)/m3DAfterRoot/MessageBox(Clone)"));
                Assert.Equal(1, Player(run).Tanks[0].iHealthLv);
                run.Do("call MessageBox(Clone) OnCloseEvent");
                // The next hero, not owned: its price in chips.
                run.Do("call RoleDetail(Clone) OnRightArrowClick");
                // For an unowned hero, the buy button shows its chip price instead of an upgrade.
                Assert.Equal("40", run.Text("RoleDetail(Clone)/mLabelBuyBtn"));
            }
        }

        [Fact]
        public void RoleTabUpgradesAHeroThreeTimesInARow()
        {
            using (var run = Guest(p => { p.Tanks[0].iChip = 60; p.Gold = 1200; })) // 10, 20 and 30 chips; 200, 400 and 600 gold
            {
                run.Do("click mMainTapItem1");
                run.Do("click Hero(Clone)/mGrid/mGrid/mCell(Clone)");
                // Each pass waits for the heading to show the new level before sending the next
                // upgrade, so the three requests never overlap.
                for (int lv = 2; lv <= 4; lv++)
                {
                    run.Do("call RoleDetail(Clone) OnBuyUpSkill");
                    Assert.True(run.RunUntil(() => run.Text("RoleDetail(Clone)/mLabelHeroName") == "Desert Camo (Lv." + lv + ")"), "upgrade to level " + lv + " was not shown");
                }
                // Each level adds the next of the skin's increments (data/TankSkin.json 101) to hp, attack and super.
                Assert.True(run.RunUntil(() => run.Text("RoleDetail(Clone)/mLabelSkill1Property") == "1330"), "the hp did not follow");
                Assert.Equal("133", run.Text("RoleDetail(Clone)/mLabelSkill2Property"));
                Assert.Equal("399", run.Text("RoleDetail(Clone)/mLabelSkill3Property"));
            }
        }

        [Fact]
        public void RoleTabUpgradesAHeroWithGoldAndChips()
        {
            // Ten chips is exactly the cost of the first level, so the upgrade is allowed with
            // nothing left over.
            using (var run = Guest(p => p.Tanks[0].iChip = 10)) // hero chips, as a chip purchase leaves them
            {
                GameServer.Player p = Player(run);
                run.Do("click mMainTapItem1");
                run.Do("click Hero(Clone)/mGrid/mGrid/mCell(Clone)");
                Assert.Equal("10/10", run.Text("RoleDetail(Clone)/mLabelChips"));
                run.Do("call RoleDetail(Clone) OnBuyUpSkill");
                Assert.True(run.RunUntil(() => p.Tanks[0].iHealthLv == 2), "the hero was not upgraded");
                // The upgrade uses up all 10 chips and 200 gold from the starting balance.
                Assert.Equal(0, p.Tanks[0].iChip);
                Assert.Equal(GameServer.Game.StartGold - 200, p.Gold);
                // The chip label refreshes to the next level's requirement of 20, read against the
                // 0 chips left.
                Assert.True(run.RunUntil(() => run.Text("RoleDetail(Clone)/mLabelChips") == "0/20"), "the detail did not take the new level");
            }
        }
    }
}
