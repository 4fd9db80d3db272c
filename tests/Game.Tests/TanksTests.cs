using System.Linq;
using System.Reflection;
using GSProto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 6-11: tank shop, tank attachments, hero roster, rune zone, rune pages, rune lottery.
    public class TanksTests
    {
        // The prefab content the scripts index into (fixed arrays of objects and sprites) is not in the blank
        // placeholders: each test gives the screens it opens such slots, as children of the screen.
        static void Slots(Component screen)
        {
            foreach (FieldInfo f in screen.GetType().GetFields().Where(f => f.FieldType.IsArray && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType())))
            {
                System.Type t = f.FieldType.GetElementType();
                if (!(f.GetValue(screen) is System.Array old) || old.Length > 0)
                    continue;
                System.Array a = System.Array.CreateInstance(t, 8);
                for (int i = 0; i < a.Length; i++)
                {
                    var go = (GameObject)Resources.Load("slots/" + screen.name + "/" + f.Name + i, typeof(GameObject));
                    go.transform.SetParent(screen.transform, false);
                    a.SetValue(t == typeof(GameObject) ? (object)go : go.GetComponent(t), i);
                }
                f.SetValue(screen, a);
            }
        }

        // A prefab's parts have their slots and point at each other: each part's empty reference to a part type
        // takes that part.
        static void Wire(Component root)
        {
            Component[] parts = root.gameObject.GetComponentsInChildren<MonoBehaviour>(true);
            foreach (Component c in parts)
                Slots(c);
            foreach (Component c in parts)
                foreach (FieldInfo f in c.GetType().GetFields().Where(f => typeof(MonoBehaviour).IsAssignableFrom(f.FieldType)))
                {
                    Component other = parts.FirstOrDefault(o => f.FieldType.IsInstanceOfType(o));
                    if (other != null && (Object)f.GetValue(c) == null)
                        f.SetValue(c, other);
                }
            // Below the placeholders' depth the remaining objects and widgets are blank slots too.
            foreach (Component c in parts)
                foreach (FieldInfo f in c.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract))
                    if ((Object)f.GetValue(c) == null)
                    {
                        var go = (GameObject)Resources.Load("slots/" + c.name + "/" + f.Name, typeof(GameObject));
                        go.transform.SetParent(c.transform, false);
                        f.SetValue(c, f.FieldType == typeof(GameObject) ? (object)go : go.GetComponent(f.FieldType));
                    }
        }

        // A named child a prefab holds, as a blank slot.
        static GameObject Child(Component parent, string name)
        {
            var go = (GameObject)Resources.Load("slots/" + name, typeof(GameObject));
            go.name = name;
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        static T Prefab<T>(string path) where T : Component
        {
            return ((GameObject)Resources.Load(path)).GetComponent<T>();
        }

        // The hall, logged in as a new guest.
        static GameRun Hall()
        {
            var run = new GameRun();
            run.LoginAsGuest();
            Slots(Object.FindObjectOfType<MainTapScript>());
            if (GameObject.Find("PopUIRootCache") == null)
                new GameObject("PopUIRootCache"); // the UI scenes' root for message boxes
            return run;
        }

        static GameServer.Player Player(GameRun run)
        {
            return run.Server.Game.Players.Values.Single();
        }

        static T Screen<T>() where T : Component
        {
            return Object.FindObjectOfType<T>();
        }

        [Fact]
        public void TankShopBuysATankWithDiamonds()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Player(run);
                run.Do("call UILogin OnShopEvent");
                Assert.True(run.RunUntil(() => Screen<UITankShopScript>() != null), "the tank shop did not open");
                run.Run(1f);
                Slots(Prefab<UIBuyTankScript>("UI/SelectTank").mTankAttachment);
                run.Do("call UILogin OnMyTankEvent");
                UIBuyTankScript buy = Screen<UIBuyTankScript>();
                Assert.NotNull(buy);
                Assert.Equal("50", buy.mCostMoney.text);
                int diamonds = p.Diamond;
                Child(Child(Prefab<WildRoleUnLockScript>("UI/WildClient/UnLockTank").mTextureBg, "Attribute").transform, "AttributeIcon");
                buy.OnBuyTankClick();
                Assert.True(run.RunUntil(() => p.Tanks.Any(t => t.iTankID == 2)), "tank 2 was not bought");
                Assert.Equal(diamonds - 50, p.Diamond);
                // The server's unlock notice brings up the hero unlock screen (job 8).
                Assert.True(run.RunUntil(() => Part<WildRoleUnLockScript>() != null && Part<WildRoleUnLockScript>().mLabelTankName.text == "Heavy Tank"), "the unlock screen did not show the new tank");
            }
        }

        [Fact]
        public void BuyTankScreenBuysAndWearsASkin()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Player(run);
                Slots(Prefab<UIBuyTankScript>("UI/SelectTank").mTankAttachment);
                run.Do("call UILogin OnMyTankEvent");
                UITankAttachmentItem Skin(int id) => Object.FindObjectsOfType<UITankAttachmentItem>().Single(i => i.mShopItemInfo.mID == id);
                Skin(102).OnBtnClick();
                // The box opens under the buy-tank screen's message-box root.
                UITankAttachmentBuyBoxScript box = PlayerHost.Host.All().SelectMany(g => g.GetComponents<UITankAttachmentBuyBoxScript>()).FirstOrDefault();
                Assert.NotNull(box);
                Assert.Equal("200", box.mMoney.text);
                box.OnMidBtnEvent();
                Assert.True(run.RunUntil(() => p.Tanks[0].szSkinList.Contains(102)), "the skin was not bought");
                Assert.Equal(GameServer.Game.StartGold - 200, p.Gold);
                run.Run(1f);
                Skin(102).OnBtnClick();
                Assert.True(run.RunUntil(() => p.Tanks[0].iCurSkin == 102), "the skin was not worn");
            }
        }

        // A screen part by type, shown or not.
        static T Part<T>() where T : Component
        {
            return PlayerHost.Host.All().SelectMany(g => g.GetComponents<T>()).FirstOrDefault();
        }

        [Fact]
        public void RuneLotteryDrawsFreeOnceADayThenTenForGold()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Player(run);
                Wire(Prefab<RuneZoneScript>("UI/RuneZone"));
                run.Do("call UILogin OnRuneZone");
                Assert.True(run.RunUntil(() => Part<RuneZoneScript>() != null), "the rune zone did not open");
                Part<RuneZoneScript>().OnGet();
                Assert.True(run.RunUntil(() => Part<RuneLotteryScript>() != null && Part<RuneLotteryScript>().gameObject.activeInHierarchy), "the lottery tab did not show");
                // The day's one free draw, then ten draws for 1000 gold (Global 48-50).
                Part<RuneLotteryScript>().OnGoldBuyOne();
                Assert.True(run.RunUntil(() => p.Runes.Count == 1), "no rune was drawn");
                Assert.Equal(GameServer.Game.StartGold, p.Gold);
                run.Run(1f);
                Part<RuneLotteryScript>().OnGoldBuySome();
                Assert.True(run.RunUntil(() => p.Runes.Count == 11), "the ten draws did not come");
                Assert.Equal(0, p.Gold);
                Assert.True(Part<UIRewardsShowScript>().gameObject.activeInHierarchy, "the draws were not shown");
            }
        }

        [Fact]
        public void RuneBagSellsARuneForItsPrice()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Player(run);
                p.Runes.Add(new RuneItem { iRuneItemBagID = p.NextRuneBagID++, iRuneItemID = run.Server.Game.Runes[0].mID, iRuneItemCount = 2 });
                Wire(Prefab<RuneZoneScript>("UI/RuneZone"));
                run.Do("call UILogin OnRuneZone");
                Assert.True(run.RunUntil(() => Part<RuneZoneScript>() != null), "the rune zone did not open");
                Part<RuneZoneScript>().OnBag();
                Assert.True(run.RunUntil(() => Part<RuneBagScript>() != null && Part<RuneBagScript>().gameObject.activeInHierarchy), "the bag tab did not show");
                int gold = p.Gold;
                LMMonoSignleton<UIQRuneSingleSaleBoxSgl>.GetInstance().Open(p.Runes[0]);
                Part<RuneSingleSaleBoxScript>().OnSale();
                Assert.True(run.RunUntil(() => p.Runes.Count == 0 || p.Runes[0].iRuneItemCount < 2), "the rune was not sold");
                Assert.True(p.Gold > gold);
            }
        }

        [Fact]
        public void RunePagesCreateAndRename()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Player(run);
                p.Diamond = 300; // the second page costs 200 (Global KEY_RUNAPAGECOSTLIST)
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SendQueryAssetsRequest();
                Wire(Prefab<RuneZoneScript>("UI/RuneZone"));
                run.Do("call UILogin OnRuneZone");
                Assert.True(run.RunUntil(() => Part<RunePageTopScript>() != null), "the rune pages did not open");
                Slots(Prefab<UIMessageBoxScript>("UI/WildClient/MessageBox"));
                Part<RunePageTopScript>().Add();
                Part<UIMessageBoxScript>().OnRightBtnEvent();
                Assert.True(run.RunUntil(() => p.RunePages.Count == 2), "no page was created");
                Assert.Equal(100, p.Diamond);
                Part<RuneInstallScript>().pageId = 2;
                Part<RunePageTopScript>().OnModifyName();
                RunePageModifyNameBoxScript box = Part<RunePageModifyNameBoxScript>();
                box.mInput.value = "Attack";
                box.Confirm();
                Assert.True(run.RunUntil(() => p.RunePages[1].strRuneName == "Attack"), "the page was not renamed");
            }
        }

        [Fact]
        public void RoleTabUpgradesAHeroWithGoldAndChips()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Player(run);
                p.Tanks[0].iChip = 10; // hero chips, as a chip purchase leaves them; the assets query brings them
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SendQueryAssetsRequest();
                run.Run(1f);
                WildRoleScript prefab = Prefab<WildRoleScript>("UI/WildClient/Hero");
                Slots(prefab.GetComponent<LMTabControlScript>());
                Wire(prefab);
                LMGridScript grid = prefab.mGrid;
                grid.mCacheCol = 4;
                grid.mCell.AddComponent<WildHeroItemScript>();
                Object.FindObjectOfType<MainTapScript>().HandleMainTapClick(enType_HomeTap.enType_HomeTap_Role);
                WildRoleScript role = Part<WildRoleScript>();
                Assert.NotNull(role);
                Assert.Equal("1/2", role.mHeroNumber.text);
                TankItemInfo hero = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().GetTankItemInfo(p.CurTank);
                WildRoleDetailScript detailPrefab = Prefab<WildRoleDetailScript>("UI/WildClient/RoleDetail");
                Wire(detailPrefab);
                Child(detailPrefab.mUpgradeBtn.transform, "SpriteBtn"); // the upgrade button's picture
                LMMonoSignleton<WildRoleDetailSgl>.GetInstance().Open(hero);
                WildRoleDetailScript detail = Part<WildRoleDetailScript>();
                Assert.Equal("10/10", detail.mLabelChips.text);
                detail.OnBuyUpSkill();
                Assert.True(run.RunUntil(() => p.Tanks[0].iHealthLv == 2), "the hero was not upgraded");
                Assert.Equal(0, p.Tanks[0].iChip);
                Assert.Equal(GameServer.Game.StartGold - 200, p.Gold);
                Assert.True(run.RunUntil(() => hero.iCommonAttackLv == 2), "the client did not take the new level");
            }
        }

        [Fact]
        public void BuyTankScreenRefillsAmmoForGoldAndWantsDiamondsForATank()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Player(run);
                p.Gold = 20000;
                p.Diamond = 10;
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SendQueryAssetsRequest();
                run.Run(1f);
                Slots(Prefab<UIBuyTankScript>("UI/SelectTank").mTankAttachment);
                // The own tank: its skill item (Item 1, 100 gold each) is refilled from 0 to 100.
                run.Do("call UILogin OnMyTankEvent");
                UIBuyTankScript buy = Part<UIBuyTankScript>();
                Assert.Equal("0/100", buy.mRemainBullet.text);
                Assert.Equal("10000", buy.mCostMoney.text);
                buy.OnBuyTankClick();
                Assert.True(run.RunUntil(() => p.Items.Any(i => i.iItemID == 1 && i.iCount == 100)), "the ammo was not refilled");
                Assert.Equal(10000, p.Gold);
                // With the tank list loaded the screen shows tank 2 for 50 diamonds: 10 are too few, so the
                // "get more diamonds" box shows and nothing is bought.
                run.Do("call UILogin OnShopEvent");
                run.Run(1f);
                buy.OnCloseClick();
                run.Run(0.5f);
                Slots(Prefab<UIMessageBoxScript>("UI/WildClient/MessageBox"));
                run.Do("call UILogin OnMyTankEvent");
                buy = Part<UIBuyTankScript>();
                Assert.Equal("50", buy.mCostMoney.text);
                buy.OnBuyTankClick();
                run.Run(1f);
                Assert.True(Part<UIMessageBoxScript>().gameObject.activeInHierarchy, "the get-more-diamonds box did not show");
                Assert.Single(p.Tanks);
                Assert.Equal(10, p.Diamond);
            }
        }

        [Fact]
        public void RuneLotteryWithoutGoldShowsTheTipAndDrawsNothing()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Player(run);
                p.Gold = 50; // ten draws cost 1000 (Global KEY_EQUIPZONE_LOSOMECOST)
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SendQueryAssetsRequest();
                Wire(Prefab<RuneZoneScript>("UI/RuneZone"));
                run.Do("call UILogin OnRuneZone");
                Assert.True(run.RunUntil(() => Part<RuneZoneScript>() != null), "the rune zone did not open");
                Part<RuneZoneScript>().OnGet();
                Assert.True(run.RunUntil(() => Part<RuneLotteryScript>() != null && Part<RuneLotteryScript>().gameObject.activeInHierarchy), "the lottery tab did not show");
                Slots(Prefab<UIMessageBoxScript>("UI/WildClient/MessageBox"));
                Part<RuneLotteryScript>().OnGoldBuySome();
                Assert.Equal("Not enough gold.", Part<SampleTipsScript>().mContext.text);
                run.Run(1f);
                Assert.Empty(p.Runes);
                Assert.Equal(50, p.Gold);
            }
        }

        [Fact]
        public void RunePageInstallsRunesTakesThemAllOffAndOpensASlotForDiamonds()
        {
            using (var run = Hall())
            {
                GameServer.Player p = Player(run);
                p.Runes.Add(new RuneItem { iRuneItemBagID = p.NextRuneBagID++, iRuneItemID = 1, iRuneItemCount = 1 });
                p.Diamond = 200; // slot 2 (limit level 2) costs 100 + (2 - 1) * 50 at level 1
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SendQueryAssetsRequest();
                RuneZoneScript zone = Prefab<RuneZoneScript>("UI/RuneZone");
                Wire(zone);
                // The page's four slot units (RuneSlot 1-4), as the prefab numbers them.
                RunePosScript pos = zone.runeInstallScript.mRunePagesScript.mRunePosScript;
                pos.mUnits = pos.mUnits.Take(4).ToArray();
                for (int n = 0; n < 4; n++)
                    pos.mUnits[n].slotid = n + 1;
                Slots(Prefab<UIMessageBoxScript>("UI/WildClient/MessageBox"));
                run.Do("call UILogin OnRuneZone");
                Assert.True(run.RunUntil(() => Part<RunePagesScript>() != null && p.RunePages[0].stRunePageInfoDetailList.Count == 1), "the rune pages did not open");
                RunePagesScript pages = Part<RunePagesScript>();
                pages.RightSightItemClick(p.Runes[0]);
                Assert.True(run.RunUntil(() => p.RunePages[0].stRunePageInfoDetailList[0].iRuneEquipItemId == 1), "the rune was not installed");
                run.Run(1f);
                pages.OneKeyDown();
                Part<UIMessageBoxScript>().OnRightBtnEvent();
                Assert.True(run.RunUntil(() => p.RunePages[0].stRunePageInfoDetailList[0].iRuneEquipItemId == 0), "the runes were not taken off");
                run.Run(1f);
                pages.OnSlotClick(2);
                Part<UIMessageBoxScript>().OnRightBtnEvent();
                Assert.True(run.RunUntil(() => p.RunePages[0].stRunePageInfoDetailList.Count == 2), "slot 2 did not open");
                Assert.Equal(50, p.Diamond);
            }
        }
    }
}
