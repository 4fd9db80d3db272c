using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class LoginTests
    {
        const string RenameBox = "UIRootCache/SetNameMessageBox(Clone)";

        // A new guest gets a "PLAYER..." role, names it in the rename box, and the hall shows that name and the
        // server's gold and diamonds. When the config address, then the download address, does not answer at
        // first, the logo shows the no-network box, whose OK tries again.
        [Fact]
        public void GuestLoginFromTheBootSceneReachesTheHallWithTheTypedName()
        {
            using (var run = new GameRun())
            {
                run.Server.Stop();
                Assert.True(run.RunUntil(() => run.Find("PopUIRootCache/MessageBox(Clone)") != null, 10f), "no box for the config");
                Assert.Equal("No network connection. Please check your network and try again.", run.Text("PopUIRootCache/MessageBox(Clone)/mContent"));
                run.Server.Start();
                var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                free.Start();
                run.Server.HttpPort = ((System.Net.IPEndPoint)free.LocalEndpoint).Port; // the config now sends the download where nothing answers yet
                free.Stop();
                run.Do("call MessageBox(Clone) OnMidBtnEvent");
                run.Run(1f);
                Assert.True(run.RunUntil(() => run.Find("PopUIRootCache/MessageBox(Clone)") != null, 10f), "no box for the download");
                run.Server.Stop();
                run.Server.Start();
                run.Do("call MessageBox(Clone) OnMidBtnEvent");
                // The guest button while the game server is down: the failed connection is reported once.
                Assert.True(run.RunUntil(() => run.Host.Find("mUIDownLoad/mContent") != null && run.Find("mUIDownLoad/mContent") == null, 60f), "the login buttons did not show");
                int failures = 0;
                PBNetworkWrapper.mConnectEvent += ok => failures += ok ? 0 : 1;
                run.Server.Stop();
                run.Do("call mUIDownLoad OnLoginGuest");
                run.Run(2f);
                Assert.Equal(1, failures);
                run.Server.Start();
                run.LoginAsGuest();
                GameServer.Player player = run.Server.Game.Players.Values.Single();
                Assert.StartsWith("PLAYER", player.Profile.strName);
                run.Do("type " + RenameBox + "/mInput Tanker");
                run.Do("call " + RenameBox + " OnOkEvent");
                Assert.True(run.RunUntil(() => run.Text("mActorName") == "Tanker", 5f));
                Assert.Equal("Tanker", player.Profile.strName);
                Assert.Equal(player.Gold.ToString(), run.Text("MainTapScript/mLabelGold"));
                Assert.Equal(player.Diamond.ToString(), run.Text("MainTapScript/mLabelDiamond"));
            }
        }

        // An empty name and a reserved word each show their tip in the rename box and send nothing.
        [Fact]
        public void RenameBoxRefusesAnEmptyOrReservedName()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player player = run.Server.Game.Players.Values.Single();
                string before = player.Profile.strName;
                run.Do("type " + RenameBox + "/mInput admin");
                run.Do("call " + RenameBox + " OnOkEvent");
                run.Run(1f);
                Assert.Equal("That name is not allowed", run.Text(RenameBox + "/mNotice"));
                run.Host.Find(RenameBox + "/mInput").GetComponent<UIInput>().value = string.Empty;
                run.Do("call " + RenameBox + " OnOkEvent");
                run.Run(1f);
                Assert.Equal("A name is required", run.Text(RenameBox + "/mNotice"));
                Assert.Equal(before, player.Profile.strName);
            }
        }

        // The keep-alive ping gets no answer once the server is gone, and the hall shows the reconnect tip.
        [Fact]
        public void StoppingTheServerShowsTheReconnectTip()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                Assert.Null(run.Find("UIRootCache/NetTips(Clone)"));
                run.Server.Stop();
                Assert.True(run.RunUntil(() => run.Find("UIRootCache/NetTips(Clone)") != null, 30f), "no reconnect tip");
            }
        }

        // With the server in maintenance the logo shows the game's busy message instead of going on to the
        // download and the login buttons; its OK quits.
        [Fact]
        public void MaintenanceStopsAtTheLogoWithTheBusyMessage()
        {
            using (var run = new GameRun())
            {
                run.Server.Maintenance = "1";
                Assert.True(run.RunUntil(() => run.Find("PopUIRootCache/MessageBox(Clone)") != null, 10f), "no busy message");
                Assert.Equal("The server is under maintenance. Please try again later.", run.Text("PopUIRootCache/MessageBox(Clone)/mContent"));
                run.Run(2f);
                Assert.NotNull(run.Find("mUIDownLoad/mContent")); // the login buttons do not show
                run.Do("call MessageBox(Clone) OnMidBtnEvent");
                Assert.True(UnityEngine.EngineHost.QuitRequested);
            }
        }

        // A second login of the same role (another device, with the same guest UUID) makes the server kick the
        // first game off: it shows the game's kick-off message, whose OK quits.
        [Fact]
        public void ASecondLoginOfTheRoleKicksTheFirstGameOff()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                string uuid = run.Server.Game.Players.Values.Single().UUID;
                new GameServer.Session(run.Server.Game, reply => { }).Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_RS_AUTH,
                    reqAuth = new GSProto.CMD_RS_AUTH_CS { accountInfo = new GSProto.GameAccount { strUUID = uuid } } });
                Assert.True(run.RunUntil(() => run.Find("UIRootCache/AIMessageBox(Clone)") != null, 5f), "no kick-off message");
                Assert.Equal("Your account was signed in on another device.", run.Text("UIRootCache/AIMessageBox(Clone)/mContent"));
                run.Do("call AIMessageBox(Clone) OnMidBtnEvent");
                Assert.True(UnityEngine.EngineHost.QuitRequested);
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
