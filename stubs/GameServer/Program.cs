// Stand-in for the game's server: starts it on 127.0.0.1 (args: [httpPort] [tcpPort]; 0 = any free port) and waits.
using System;
using System.Threading;

namespace GameServer
{
    class Program
    {
        static void Main(string[] args)
        {
            int http = args.Length > 0 ? int.Parse(args[0]) : 8080;
            int tcp = args.Length > 1 ? int.Parse(args[1]) : 22322;
            var server = new Server(http, tcp);
            var ports = server.Start();
            Console.WriteLine("GameServer: data " + server.DataDir + ", HTTP 127.0.0.1:" + ports.http + ", game TCP 127.0.0.1:" + ports.tcp);
            Console.WriteLine("GameServer: GAME_SERVER_HOST=" + server.ConfigUrl);
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
        }
    }
}
