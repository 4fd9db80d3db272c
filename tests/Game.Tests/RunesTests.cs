using System.Linq;
using System.Reflection;
using GSProto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 9-11: rune bag and sale, rune pages, rune lottery.
    public class RunesTests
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
