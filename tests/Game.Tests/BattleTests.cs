using System;
using System.IO;
using GSProto;
using Xunit;

namespace Game.Tests
{
    public class BattleTests
    {
        [Fact]
        public void Explore()
        {
            var log = new StringWriter();
            var oldOut = Console.Out; var oldErr = Console.Error;
            Console.SetOut(log); Console.SetError(log);
            try
            {
                using (var run = new GameRun())
                {
                    run.LoginAsGuest();
                    run.Do("call HomePageScript OnCreatRoom");
                    run.Run(1f);
                    PBNetworkWrapper.SendData(new CSMessage { iCmd = (int)GAMECMD.CMD_ROOM_START, startRoom = new CMD_ROOM_START_CS() });
                    run.Run(5f);
                    var joy = run.Find("TankJoystick_Move").GetComponent<EasyJoystick>();
                    var tank = TankActorManager.GetLocalPlayer();
                    Console.WriteLine("BEFORE " + (tank == null ? "no local" : tank.transform.position.ToString()));
                    joy.Move(new UnityEngine.Vector2(1, 0));
                    run.Run(2f);
                    joy.Move(UnityEngine.Vector2.zero);
                    run.Run(1f);
                    GameServer.Player sp = System.Linq.Enumerable.Single(run.Server.Game.Players.Values);
                    Console.WriteLine("AFTER " + (tank == null ? "no local" : tank.transform.position.ToString()) + " server " + sp.BattleX + "," + sp.BattleZ + " rot " + sp.BattleRotation);
                    File.WriteAllText("/tmp/battle/show.txt", run.Host.Show());
                    foreach (var ta in UnityEngine.Object.FindObjectsOfType<TankActor>())
                        Console.WriteLine("TA " + ta.name + " gun=" + (ta.mGunTransform == null ? "null" : ta.mGunTransform.name) + " body=" + (ta.mRotationBody == null ? "null" : ta.mRotationBody.name) + " pos=" + ta.transform.position);
                }
            }
            finally
            {
                Console.SetOut(oldOut); Console.SetError(oldErr);
                File.WriteAllText("/tmp/battle/log.txt", log.ToString());
            }
        }
    }
}
