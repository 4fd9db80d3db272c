/*
 * Drives the hall's economy windows end to end through a GameRun. Each test logs in as a guest and
 * opens a window by calling a handler by name. It then taps rows and checks two things: the labels
 * the client shows and the server-side Player record. The helpers give every test its run and its
 * one player, and wait on or read the scene so that checks run only once the client has caught up
 * with the server. Some tests set Player fields before opening a window so that the lists show
 * reached or taken states. Gold is read just before each claim, so the expected sums are relative
 * to that value.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs 14-19: welfare, sign-in, seven-day rewards, daily tasks, achievements, mail, as the player runs them from
    // the hall; the windows come from their view files.
    public class EconomyTests
    {
        /// <summary>
        /// Each test wraps this run in a using block, so the run is disposed at the end. Me depends
        /// on this login having created the server's only player.
        /// </summary>
        static GameRun Hall()
        {
            var run = new GameRun();
            run.LoginAsGuest();
            return run;
        }

        static GameServer.Player Me(GameRun run)
        {
            // Single throws if the server holds zero players or more than one, so a test that
            // logged in twice would fail here rather than read the wrong player.
            return run.Server.Game.Players.Values.Single();
        }

        // The hall's gold shows the server's gold.
        static bool HallGoldIs(GameRun run, int gold)
        {
            // Waits with RunUntil rather than reading once, because the label changes only after
            // the client handles the server's reply. The text must equal gold.ToString() exactly,
            // so 1200 has to show as "1200".
            return run.RunUntil(() => run.Text("MainTapScript/mLabelGold") == gold.ToString());
        }

        static bool Shown(GameRun run, string name)
        {
            // The result goes into Assert.True, so an object that never appears becomes a failed
            // check with the test's own message.
            return run.RunUntil(() => run.Find(name) != null);
        }

        // The text of a label below a row, and whether an object below it is shown.
        static string Text(GameRun run, string row, string child)
        {
            // Looks up the row and then its child by transform path, so a missing row or child
            // throws instead of returning null or false.
            return run.Find(row).transform.Find(child).GetComponent<UILabel>().text;
        }

        static bool Active(GameRun run, string row, string child)
        {
            // Reads activeSelf, so a child switched on still counts as shown even if its parent is
            // inactive.
            return run.Find(row).transform.Find(child).gameObject.activeSelf;
        }

        [Fact]
        public void WelfareOpensFromTheHallMenuAndPaysADailyGiftOnce()
        {
            using (var run = Hall())
            {
                run.Do("call UIHomeMenu OnWelfareClick");
                // Going by the failure message, waiting on the #2 row waits until both gifts are
                // listed, not just the first.
                Assert.True(Shown(run, "mWelfareList/mContainer/mItem(Clone)#2"), "the welfare window did not list the two daily gifts");
                Assert.Equal("Daily supply", run.Text("mWelfareList/mContainer/mItem(Clone)/mName"));
                int gold = Me(run).Gold;
                run.Do("call mWelfareList/mContainer/mItem(Clone) OnBtnEvent");
                // The label and the Player field are both checked: the label proves the client got
                // the update, and the field proves the server paid. With 1000 gold before the tap,
                // both must read 1200.
                Assert.True(HallGoldIs(run, gold + 200));
                Assert.Equal(gold + 200, Me(run).Gold);
                string taken = LocManager.GetInstance().GetText(enLanguage.KEY_WELFARE_HAVEGOT);
                // The button label turning into the taken text is the client-side sign that
                // today's gift is used.
                Assert.True(run.RunUntil(() => run.Text("mWelfareList/mContainer/mItem(Clone)/mLookAds") == taken));
                run.Do("call mWelfareList/mContainer/mItem(Clone) OnBtnEvent"); // taken today
                // Running for two seconds gives the second tap time to reach the server, so
                // unchanged gold is not just a reply that has not arrived yet.
                run.Run(2f);
                Assert.Equal(gold + 200, Me(run).Gold);
            }
        }

        [Fact]
        public void TheAdGiftIsListedOnItsTabAndATapAloneDoesNotPayIt()
        {
            using (var run = Hall())
            {
                run.Do("call UIHomeMenu OnWelfareClick");
                Assert.True(Shown(run, "mWelfareList/mContainer/mItem(Clone)"));
                run.Do("call mTabList/mListItem1 OnClickEvent");
                // Choosing the second tab removes the daily list altogether, so only the ad list's
                // rows are left to find.
                Assert.Null(run.Find("mWelfareList"));
                Assert.Equal("Sponsor gift", run.Text("mWelfareAdsList/mContainer/mItem(Clone)/mName"));
                int diamond = Me(run).Diamond;
                run.Do("call mWelfareAdsList/mContainer/mItem(Clone) OnBtnEvent"); // its claim waits for a watched ad
                run.Run(2f);
                Assert.Equal(diamond, Me(run).Diamond);
                // An empty WelfareTaken shows that no claim was recorded at all, not only that
                // diamonds did not change.
                Assert.Empty(Me(run).WelfareTaken);
            }
        }

        [Fact]
        public void SignInFromTheHallMenuPaysTodaysAwardAndNotASecondTime()
        {
            using (var run = Hall())
            {
                run.Do("call UIHomeMenu OnSignIn");
                // The highlight on cell 0 marks the first day as the one that can be taken now.
                Assert.True(Shown(run, "SignIn(Clone)/mSignInItems0/mHighLight"), "today's cell is not offered");
                Assert.NotNull(run.Find("mSignInItems2")); // SignIn.json has three days a month
                Assert.Null(run.Find("mSignInItems3"));
                int gold = Me(run).Gold;
                run.Do("call SignIn(Clone) OnSignIn");
                Assert.True(Shown(run, "RewardsShow(Clone)/mRewards0"));
                // The reward window's count of 50 matches the gold the hall then shows.
                Assert.Equal("50", run.Text("RewardsShow(Clone)/mRewards0/mCount"));
                Assert.True(HallGoldIs(run, gold + 50));
                Assert.NotNull(run.Find("mSignInItems0/mHaveGet"));
                // Once today is signed, the sign-in button is gone from the window.
                Assert.Null(run.Find("SignIn(Clone)/mBtn"));
                run.Do("call RewardsShow(Clone) OnConfirm");

                // The same day again: no sign-in button, and the next day's cell takes no tap.
                run.Do("call UIHomeMenu OnSignIn");
                run.Run(2f);
                Assert.Null(run.Find("SignIn(Clone)/mBtn"));
                // The second day's cell has no highlight, so the tap that follows must be ignored.
                Assert.Null(run.Find("mSignInItems1/mHighLight"));
                run.Do("call mSignInItems1 OnBtnClick");
                run.Run(2f);
                // SignIns stays at 1 and gold stays at its earlier sum, so neither the reopened
                // window nor the cell tap paid again.
                Assert.Equal(1, Me(run).SignIns);
                Assert.Equal(gold + 50, Me(run).Gold);
                Assert.Contains("1", run.Text("SignIn(Clone)/mSignCount"));
            }
        }

        [Fact]
        public void SevenDayRewardsPayTheFirstDayAndNotADayNotReached()
        {
            using (var run = Hall())
            {
                run.Do("call UILogin OnSevenLoginClick");
                // Waits for the seventh row (index 6) to read "Day 7", which means every day row
                // has been built.
                Assert.True(run.RunUntil(() => run.Text("mSzSevenRewardList6/mLabelDay") == "Day 7"), "the days are not listed");
                Assert.NotNull(run.Find("mSzSevenRewardList0/mSelectObj"));
                int gold = Me(run).Gold;
                run.Do("call SevenTask(Clone) OnReceiveClick");
                Assert.True(Shown(run, "RewardsShow(Clone)/mRewards0"));
                Assert.Equal("100", run.Text("RewardsShow(Clone)/mRewards0/mCount"));
                Assert.True(HallGoldIs(run, gold + 100));
                Assert.True(Shown(run, "mSzSevenRewardList0/mGetObj"));
                // Finds the first active SevenRewardScript. A disabled collider means the receive
                // button no longer takes taps.
                Assert.False(Object.FindObjectOfType<SevenRewardScript>().mBtnCollider.enabled); // nothing more to take today
                run.Do("call RewardsShow(Clone) OnConfirm");

                run.Do("call SevenTask(Clone) OnReceiveClick"); // asks for day 2, not reached on the first day
                run.Run(2f);
                // SevenDayGot still holds only day 1, so the day-2 request was refused.
                Assert.Equal(new[] { 1 }, Me(run).SevenDayGot);
                Assert.Equal(gold + 100, Me(run).Gold);
                Assert.Null(run.Find("mSzSevenRewardList1/mSelectObj"));
            }
        }

        [Fact]
        public void TheSeventhDayIsTheLowestNotTakenAndItsClaimClosesTheWindow()
        {
            using (var run = Hall())
            {
                // Moving Created six days back makes today the seventh day. With days 1 to 6
                // already taken, day 7 is both reached and the lowest day not taken, so the
                // selection moves to row 6.
                Me(run).Created = System.DateTime.Now.AddDays(-6);
                Me(run).SevenDayGot.AddRange(new[] { 1, 2, 3, 4, 5, 6 });
                run.Do("call UILogin OnSevenLoginClick");
                Assert.True(run.RunUntil(() => run.Text("mSzSevenRewardList6/mLabelDay") == "Day 7"));
                Assert.NotNull(run.Find("mSzSevenRewardList6/mSelectObj"));
                Assert.Null(run.Find("mSzSevenRewardList0/mSelectObj"));
                int gold = Me(run).Gold;
                run.Do("call SevenTask(Clone) OnReceiveClick");
                // Day 7 pays 700, and taking the last day closes the window.
                Assert.True(HallGoldIs(run, gold + 700));
                Assert.True(run.RunUntil(() => run.Find("SevenTask(Clone)") == null), "the window stayed open");
            }
        }

        [Fact]
        public void ADailyTaskIsPaidOnceReachedAndNotBefore()
        {
            using (var run = Hall())
            {
                run.Do("call HomePageScript OnClickTask");
                Assert.True(Shown(run, "DayTaskCell(Clone)#2"), "the task list does not show both tasks");
                Assert.Equal("Daily check-in", run.Text("DayTaskCell(Clone)/mLabelName"));
                // The second task shows 0/3 progress, and its get button stays hidden.
                Assert.Equal("0/3", Text(run, "DayTaskCell(Clone)#2", "mLabelPropress"));
                Assert.False(Active(run, "DayTaskCell(Clone)#2", "mGetBtn"));
                int gold = Me(run).Gold;
                run.Do("call DayTaskCell(Clone)#2 OnReceiveAchievementClick"); // not done
                run.Run(2f);
                Assert.Null(run.Find("AchievementCell(Clone)")); // the achievements keep to their own tab
                // TasksDone staying empty proves the refused claim left no record behind.
                Assert.Empty(Me(run).TasksDone);
                Assert.Equal(gold, Me(run).Gold);
                run.Do("call DayTaskCell(Clone) OnReceiveAchievementClick");
                Assert.True(HallGoldIs(run, gold + 100));
                // The first cell, Daily check-in, pays 100 and records task id 1.
                Assert.Equal(new[] { 1 }, Me(run).TasksDone);
            }
        }

        [Fact]
        public void TheTaskAndAchievementListsPutWhatCanBeTakenFirst()
        {
            using (var run = Hall())
            {
                // Task 1 and achievement 1 count as taken, and three battles reach the battle
                // task. So "Play 3 battles" should now lead with an active button, and the taken
                // task should drop to second with its complete mark.
                Me(run).TasksDone.Add(1);
                Me(run).AchievementsDone.Add(1);
                Me(run).Battles = 3;
                run.Do("call HomePageScript OnClickTask");
                Assert.True(Shown(run, "DayTaskCell(Clone)#2"));
                Assert.Equal("Play 3 battles", run.Text("DayTaskCell(Clone)/mLabelName"));
                Assert.True(Active(run, "DayTaskCell(Clone)", "mGetBtn"));
                Assert.True(Active(run, "DayTaskCell(Clone)#2", "mCompleteObj"));

                run.Do("call WildTask(Clone) OnTab2Click");
                // Waits for the day-task grid to go and for a second achievement cell to appear,
                // so the checks below read the achievement tab.
                Assert.True(run.RunUntil(() => run.Find("mWildDayTask/mGrid") == null && run.Find("AchievementCell(Clone)#2") != null));
                Assert.Equal("Recruit", run.Text("AchievementCell(Clone)/mLabelName"));
                Assert.True(Active(run, "AchievementCell(Clone)", "mGetBtn"));
                Assert.True(Active(run, "AchievementCell(Clone)#2", "mCompleteObj"));
            }
        }

        [Fact]
        public void TheAchievementTabPaysAReachedAchievementAndNotOneToCome()
        {
            using (var run = Hall())
            {
                run.Do("call HomePageScript OnClickTask");
                run.Do("call WildTask(Clone) OnTab2Click");
                Assert.True(Shown(run, "AchievementCell(Clone)#2"), "the achievement list does not show both achievements");
                Assert.Equal("Recruit", run.Text("AchievementCell(Clone)/mLabelName"));
                // The second achievement shows 0/1, so its claim below must be refused.
                Assert.Equal("0/1", Text(run, "AchievementCell(Clone)#2", "mLabelPropress"));
                int gold = Me(run).Gold;
                run.Do("call AchievementCell(Clone)#2 OnReceiveAchievementClick"); // no battle won yet
                run.Run(2f);
                Assert.Empty(Me(run).AchievementsDone);
                run.Do("call AchievementCell(Clone) OnReceiveAchievementClick");
                Assert.True(HallGoldIs(run, gold + 50));
                // Recruit is recorded as id 2, yet it leads the list, because it can be taken and
                // the other achievement is not reached.
                Assert.Equal(new[] { 2 }, Me(run).AchievementsDone);
            }
        }

        [Fact]
        public void MailListsTheTablesMailsAndTheWelcomeGoldIsTakenOnce()
        {
            using (var run = Hall())
            {
                run.Do("call UILogin OpenMail");
                Assert.True(Shown(run, "MailItem(Clone)#2"), "the mail list does not show both mails");
                run.Run(1f); // the list that the window asks for itself when it starts
                Assert.Equal("Welcome", run.Text("MailItem(Clone)/mTitle"));
                // Only the welcome mail shows an attachment mark. The other mail carries nothing
                // to take.
                Assert.True(Active(run, "MailItem(Clone)", "mAttachObj"));
                Assert.False(Active(run, "MailItem(Clone)#2", "mAttachObj"));
                run.Do("call MailItem(Clone) OnItemClick");
                Assert.Equal("Welcome to the game, commander!", run.Text("MailMain(Clone)/mText"));
                // The opened mail shows a reward count of 100, the sum the claim should pay.
                Assert.Equal("100", run.Text("MailMain(Clone)/mRewards0/mCount"));
                int gold = Me(run).Gold;
                run.Do("call MailMain(Clone) OnGetAwards");
                Assert.True(Shown(run, "RewardsShow(Clone)/mRewards0"));
                Assert.Equal("100", run.Text("RewardsShow(Clone)/mRewards0/mCount"));
                Assert.True(HallGoldIs(run, gold + 100));
                run.Do("call RewardsShow(Clone) OnConfirm");

                run.Do("call MailMain(Clone) OnCloseBackCall");
                // Waits for the mail window to close before reopening it, so the next list is
                // freshly built.
                Assert.True(run.RunUntil(() => run.Find("MailMain(Clone)") == null));
                run.Do("call UILogin OpenMail"); // the welcome mail again, its gold taken
                Assert.True(Shown(run, "MailItem(Clone)#2"));
                // Neither row shows an attachment mark once the welcome gold is taken.
                Assert.False(Active(run, "MailItem(Clone)", "mAttachObj") || Active(run, "MailItem(Clone)#2", "mAttachObj"));
                Assert.Equal(gold + 100, Me(run).Gold);
            }
        }

        [Fact]
        public void MailDeletesOnlyWhatIsReadAndFreeOfAttachmentsAndTellsWhenNothingIsSelected()
        {
            using (var run = Hall())
            {
                run.Do("call UILogin OpenMail");
                Assert.True(Shown(run, "MailItem(Clone)#2"));
                run.Do("call MailMain(Clone) OnDelSelect");
                // Deleting with nothing selected only shows a tip, and both mails stay on the
                // server.
                Assert.True(run.RunUntil(() => run.Text("SampleTips(Clone)/mContext") == LocManager.GetInstance().GetText(enLanguage.KEY_MAIL_DEL_SELECT_TIP)));
                Assert.Equal(2, Me(run).Mails.Count);
                // Opening and then closing each mail marks it read. Both must be read before the
                // one-key delete is tried.
                run.Do("call MailItem(Clone) OnItemClick");
                run.Do("call MailMain(Clone) OnMailCloseClick");
                run.Do("call MailItem(Clone)#2 OnItemClick");
                run.Do("call MailMain(Clone) OnMailCloseClick");
                Assert.True(run.RunUntil(() => Me(run).Mails.All(m => m.bHaveRead)));
                run.Do("call MailMain(Clone) OnOneKeyDel"); // both read; the welcome mail still holds its gold
                Assert.True(run.RunUntil(() => Me(run).Mails.Count == 1));
                // The mail left is id 1, the welcome mail with its gold still in it, so the read
                // mail with no attachment was the one deleted.
                Assert.Equal(1, Me(run).Mails.Single().iMailId);
                Assert.True(run.RunUntil(() => run.Find("MailItem(Clone)#2") == null));
                // The remaining row is the welcome mail, now listed alone.
                Assert.Equal("Welcome", run.Text("MailItem(Clone)/mTitle"));
            }
        }
    }
}
