using Xunit;

namespace Game.Tests
{
    public class LoginTests
    {
        [Fact]
        public void GuestLoginFromTheBootSceneReachesTheHall()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player player = System.Linq.Enumerable.Single(run.Server.Game.Players.Values);
                Assert.Equal(player.Profile.strName, run.Text("mActorName"));
                Assert.Equal(player.Gold.ToString(), run.Text("MainTapScript/mLabelGold"));
            }
        }

        // The mail notice reply is matched in LoginManager, which raises the red-point event that UILogin hears
        // under the name it listens with.
        [Fact]
        public void MailNoticeReplyReachesTheHallsRedPoint()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                UnityEngine.GameObject dot = run.Host.Find("UILogin/mMailRedNotice");
                dot.SetActive(false);
                LMMonoSignleton<LoginManager>.GetInstance().SetAnnouncement();
                Assert.True(run.RunUntil(() => dot.activeSelf, 5f), "the unread welcome mail did not light the red point");
            }
        }
    }
}
