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
    }
}
