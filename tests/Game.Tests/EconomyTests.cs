using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 14-19: welfare, sign-in, seven-day rewards, daily tasks, achievements, mail.
    public class EconomyTests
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
        public void SignInFromTheHallMenuPaysTodaysAwardOnce()
        {
            using (var run = Hall())
            {
                run.Do("call UIHomeMenu OnSignIn");
                SignInScript screen = Screen<SignInScript>(run);
                screen.mSignInItems = Slots<SignInItemScript>(screen, 31);
                run.Do("call UIHomeMenu OnSignIn");
                Assert.True(run.RunUntil(() => !screen.mSignInItems[3].gameObject.activeSelf)); // SignIn.json has three days a month
                Assert.True(screen.mSignInItems[2].gameObject.activeSelf);
                Assert.True(screen.mBtn.gameObject.activeSelf);
                int gold = Me(run).Gold;
                screen.OnSignIn();
                Screen<UIRewardsShowScript>(run);
                Assert.Equal(1, Me(run).SignIns);
                Assert.Equal(gold + 50, Me(run).Gold);
                Assert.Contains("1", screen.mSignCount.text);
                screen.OnSignIn();
                run.Run(2f);
                Assert.Equal(1, Me(run).SignIns);
                Assert.Equal(gold + 50, Me(run).Gold);
            }
        }

        [Fact]
        public void SevenDayRewardsPayTheFirstDayAndNotADayNotReached()
        {
            using (var run = Hall())
            {
                run.Do("call UILogin OnSevenLoginClick");
                SevenRewardScript screen = Screen<SevenRewardScript>(run);
                screen.mSzSevenRewardList = Slots<SevenRewardItem>(screen, 7);
                run.Do("call UILogin OnSevenLoginClick");
                run.Run(2f);
                int gold = Me(run).Gold;
                screen.OnReceiveClick();
                Screen<UIRewardsShowScript>(run);
                Assert.Equal(new[] { 1 }, Me(run).SevenDayGot);
                Assert.Equal(gold + 100, Me(run).Gold);
                run.Do("call UILogin OnSevenLoginClick");
                run.Run(2f);
                screen.OnReceiveClick(); // day 2 is not reached on the first day
                run.Run(2f);
                Assert.Equal(new[] { 1 }, Me(run).SevenDayGot);
                Assert.Equal(gold + 100, Me(run).Gold);
            }
        }

        [Fact]
        public void MailOpensFromTheHallAndItsAttachmentIsTakenOnce()
        {
            using (var run = Hall())
            {
                run.Do("call UILogin OpenMail");
                MailMainScript screen = Screen<MailMainScript>(run);
                Assert.True(run.RunUntil(() => screen.mHaveMail != null && screen.mMailListObj.activeSelf));
                int gold = Me(run).Gold;
                screen.OnSelectMail(0);
                Assert.True(run.RunUntil(() => Me(run).Mails[0].bHaveRead));
                screen.OnGetAwards();
                Assert.True(run.RunUntil(() => Me(run).Gold == gold + 100));
                screen.OnSelectMail(0);
                screen.OnGetAwards();
                run.Run(2f);
                Assert.Equal(gold + 100, Me(run).Gold);
            }
        }

        [Fact]
        public void DailyTaskIsPaidOnlyOnceItsGoalIsReached()
        {
            using (var run = Hall())
            {
                run.Do("call HomePageScript OnClickTask");
                WildDayTaskScript tasks = Object.FindObjectOfType<WildTaskScript>().mWildDayTask;
                Grid<UIDayTaskItemScript>(tasks.mGrid);
                Assert.True(run.RunUntil(() => tasks.mGrid.GetListData().Count == 2)); // DayTask.json
                var first = tasks.mGrid.GetListData().Cast<UIDayTaskItemScript>().Single(c => c.GetDayTaskID() == 1);
                int gold = Me(run).Gold;
                first.OnReceiveAchievementClick(); // no battle yet
                run.Run(2f);
                Assert.Empty(Me(run).TasksDone);
                Assert.Equal(gold, Me(run).Gold);
                Me(run).Battles = 1;
                first.OnReceiveAchievementClick();
                Assert.True(run.RunUntil(() => Me(run).Gold == gold + 100));
                Assert.Equal(new[] { 1 }, Me(run).TasksDone);
            }
        }

        [Fact]
        public void AchievementTabListsAchievementsAndPaysAReachedOne()
        {
            using (var run = Hall())
            {
                run.Do("call HomePageScript OnClickTask");
                var task = Object.FindObjectOfType<WildTaskScript>();
                Grid<UIAchievementItemScript>(task.mWildAchievement.mGrid).mStars = Slots<UISprite>(task, 3);
                Me(run).Battles = 1;
                task.OnTab2Click();
                Assert.True(run.RunUntil(() => task.mWildAchievement.mGrid.GetListData().Count == 1)); // Achievement.json
                int gold = Me(run).Gold;
                ((UIAchievementItemScript)task.mWildAchievement.mGrid.GetListData()[0]).OnReceiveAchievementClick();
                Assert.True(run.RunUntil(() => Me(run).Gold == gold + 100));
                Assert.Equal(new[] { 1 }, Me(run).AchievementsDone);
            }
        }

        [Fact]
        public void WelfareDailyGiftIsPaidOnceAndTheAdGiftNeverWithoutAnAd()
        {
            using (var run = Hall())
            {
                run.Do("call UIHomeMenu OnWelfareClick"); // the hall asks for the welfare lists
                run.Run(2f);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_OPEN_WELFARE, null); // and opens the screen
                UIWelfare screen = Screen<UIWelfare>(run);
                UIWelfareListItem gift = screen.mWelfareList.mContainer.GetComponentsInChildren<UIWelfareListItem>().Single(); // Activity.json: one daily gift
                int gold = Me(run).Gold;
                gift.OnBtnEvent();
                Assert.True(run.RunUntil(() => Me(run).Gold == gold + 200));
                gift.OnBtnEvent(); // taken today
                run.Run(2f);
                Assert.Equal(gold + 200, Me(run).Gold);
                int diamond = Me(run).Diamond;
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<WelfareSystem>().SendGetActivityRequest(2, 0); // what a watched ad would send
                run.Run(2f);
                Assert.Equal(diamond, Me(run).Diamond);
            }
        }
    }
}
