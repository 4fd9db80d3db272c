using System.Linq;
using System.Reflection;
using GSProto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 6-8: tank shop, tank attachments, hero roster.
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
    }
}
