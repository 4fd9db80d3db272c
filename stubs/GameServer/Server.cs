// Stand-in for the game's server: HTTP (config JSON, downloads, news) and the TCP game port, on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    public class Server
    {
        public static TextWriter Log = Console.Out; // where the server tells what it does
        public int HttpPort;
        public int TcpPort;
        public readonly string DataDir;
        public readonly Game Game;
        // The operator's settings: maintenance ("1" refuses every client at the logo) and the lowest client
        // version let in.
        public string Maintenance = Environment.GetEnvironmentVariable("GAME_SERVER_MAINTENANCE") ?? "0";
        public string MinVersion = Environment.GetEnvironmentVariable("GAME_SERVER_MIN_VERSION") ?? BuildSystemConfig.BUILD_VERSION;
        TcpListener mHttp;
        TcpListener mTcp;
        byte[] mExport;
        readonly List<TcpClient> mClients = new List<TcpClient>();
        volatile bool mRunning;

        public Server(int httpPort = 8080, int tcpPort = 22322, string dataDir = null)
        {
            HttpPort = httpPort;
            TcpPort = tcpPort;
            DataDir = dataDir ?? Tables.FindDataDir();
            Game = new Game(DataDir);
        }

        public string ConfigUrl { get { return "http://127.0.0.1:" + HttpPort + "/tank2/1.3.7-google.json"; } }
        public string DownloadUrl { get { return "http://127.0.0.1:" + HttpPort + "/gameDownload"; } }

        // Starts both listeners (port 0 = any free port) and returns the ports in use.
        public (int http, int tcp) Start()
        {
            mExport = Tables.BuildExport(DataDir);
            mHttp = new TcpListener(IPAddress.Loopback, HttpPort);
            mHttp.Start();
            HttpPort = ((IPEndPoint)mHttp.LocalEndpoint).Port;
            mTcp = new TcpListener(IPAddress.Loopback, TcpPort);
            mTcp.Start();
            TcpPort = ((IPEndPoint)mTcp.LocalEndpoint).Port;
            mRunning = true;
            new Thread(() => Accept(mHttp, ServeHttp)) { IsBackground = true }.Start();
            new Thread(() => Accept(mTcp, ServeGame)) { IsBackground = true }.Start();
            return (HttpPort, TcpPort);
        }

        public void Stop()
        {
            mRunning = false;
            mHttp?.Stop();
            mTcp?.Stop();
            lock (mClients)
            {
                foreach (var c in mClients)
                    c.Close();
                mClients.Clear();
            }
        }

        void Accept(TcpListener listener, Action<TcpClient> serve)
        {
            while (mRunning)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                lock (mClients)
                    mClients.Add(client);
                new Thread(() =>
                {
                    try { serve(client); }
                    catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
                    finally
                    {
                        lock (mClients)
                            mClients.Remove(client);
                        client.Close();
                    }
                }) { IsBackground = true }.Start();
            }
        }

        // ---- HTTP: one request per connection ----
        void ServeHttp(TcpClient client)
        {
            var stream = client.GetStream();
            string head = ReadHead(stream);
            if (head == null)
                return;
            string[] lines = head.Split("\r\n");
            string[] first = lines[0].Split(' ');
            string method = first[0];
            string path = first.Length > 1 ? first[1] : "/";
            int q = path.IndexOf('?');
            if (q >= 0)
                path = path.Substring(0, q);
            int length = 0;
            foreach (string line in lines)
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    length = int.Parse(line.Substring(15).Trim());
            byte[] body = new byte[length];
            for (int got = 0; got < length;)
            {
                int n = stream.Read(body, got, length - got);
                if (n <= 0)
                    break;
                got += n;
            }
            byte[] reply;
            string type = "text/plain; charset=utf-8";
            int status = 200;
            if (path.EndsWith(".json"))
            {
                reply = Encoding.UTF8.GetBytes(ConfigJson());
                type = "application/json";
            }
            else if (path == "/gameDownload/manifest.txt")
                reply = Encoding.UTF8.GetBytes("Export\n" + string.Concat(Tables.ArtBundles(DataDir).Select(b => b + "\n")));
            else if (path == "/gameDownload/Export")
            {
                reply = mExport;
                type = "application/octet-stream";
            }
            else if (path.StartsWith("/gameDownload/") && Tables.ArtBundles(DataDir).Contains(path.Substring(14)))
            {
                reply = Tables.BuildArtBundle(DataDir, path.Substring(14));
                type = "application/octet-stream";
            }
            else if (path == "/news")
                reply = Encoding.UTF8.GetBytes(Game.News(FormValue(Encoding.UTF8.GetString(body), "lang")));
            else if (path == "/tv")
            {
                reply = Encoding.UTF8.GetBytes("{\"groups\":[]}");
                type = "application/json";
            }
            else
            {
                status = 404;
                reply = Encoding.UTF8.GetBytes("not found");
            }
            Server.Log.WriteLine("GameServer: HTTP " + method + " " + path + " -> " + status);
            string header = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: " + type
                + "\r\nContent-Length: " + reply.Length + "\r\nConnection: close\r\n\r\n";
            var h = Encoding.ASCII.GetBytes(header);
            stream.Write(h, 0, h.Length);
            stream.Write(reply, 0, reply.Length);
            stream.Flush();
        }

        static string ReadHead(NetworkStream stream)
        {
            var sb = new StringBuilder();
            while (!sb.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                    return null;
                sb.Append((char)b);
            }
            return sb.ToString();
        }

        static string FormValue(string form, string key)
        {
            foreach (string pair in form.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && pair.Substring(0, eq) == key)
                    return Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return string.Empty;
        }

        // The fields of LoginJosnData: the version the client is built as, the maintenance flag and the minimum
        // version as set (by default none and the client's own), the downloads and the news at this server, one
        // zone at this server's game port.
        string ConfigJson()
        {
            string self = "http://127.0.0.1:" + HttpPort;
            var fields = new Dictionary<string, object>
            {
                ["version"] = BuildSystemConfig.BUILD_VERSION,
                ["min_version"] = MinVersion,
                ["app_update_url"] = self + "/",
                ["app_rate_url"] = self + "/",
                ["homesite_url"] = self + "/",
                ["news_url"] = self + "/news",
                ["build_mode"] = "release",
                ["maintenance"] = Maintenance,
                ["disable_share"] = "1",
                ["user_config_share_url"] = self + "/",
                ["user_feedback_url"] = self + "/",
                ["arraignment_manifest_url"] = DownloadUrl + "/manifest.txt",
                ["arraignment_asserts_url"] = DownloadUrl,
                ["manifest_url"] = DownloadUrl + "/manifest.txt",
                ["asserts_url"] = DownloadUrl,
                ["tv_url"] = self + "/tv",
                ["ip_data"] = new[] { new Dictionary<string, string> { ["ip"] = "127.0.0.1", ["port"] = TcpPort.ToString(), ["arraignment"] = "0", ["zoneId"] = "1", ["locId"] = Game.ZoneNameKey },
                    new Dictionary<string, string> { ["ip"] = "127.0.0.1", ["port"] = TcpPort.ToString(), ["arraignment"] = "0", ["zoneId"] = "2", ["locId"] = Game.ZoneNameKey2 } },
            };
            return System.Text.Json.JsonSerializer.Serialize(fields);
        }

        // ---- TCP: [int16 big-endian length counting itself][body]; body = protobuf CSMessage, or
        // 0xFFFFFFFF followed by a raw move packet ----
        void ServeGame(TcpClient client)
        {
            client.NoDelay = true;
            var stream = client.GetStream();
            var session = new Session(Game, msg => Send(stream, msg), raw => SendRaw(stream, raw));
            Server.Log.WriteLine("GameServer: client connected");
            byte[] len = new byte[2];
            try
            {
            while (mRunning)
            {
                if (!ReadFull(stream, len, 2))
                    break;
                int size = ((len[0] << 8) | len[1]) - 2;
                byte[] body = new byte[Math.Max(size, 0)];
                if (!ReadFull(stream, body, body.Length))
                    break;
                if (body.Length >= 8 && BitConverter.ToUInt32(body, 0) == 0xFFFFFFFF)
                {
                    session.Move(body); // raw move batch: kept, not simulated
                    continue;
                }
                GSProto.CSMessage msg;
                try { msg = ProtoBuf.Serializer.Deserialize<GSProto.CSMessage>(new MemoryStream(body)); }
                catch (ProtoBuf.ProtoException e) { Server.Log.WriteLine("GameServer: bad frame: " + e.Message); continue; }
                session.Handle(msg);
            }
            }
            finally { session.Close(); } // also when the connection breaks: the round's timer stops
            Server.Log.WriteLine("GameServer: client disconnected");
        }

        static bool ReadFull(NetworkStream stream, byte[] buf, int count)
        {
            for (int got = 0; got < count;)
            {
                int n = stream.Read(buf, got, count - got);
                if (n <= 0)
                    return false;
                got += n;
            }
            return true;
        }

        static void Send(NetworkStream stream, GSProto.SCMessage msg)
        {
            var mem = new MemoryStream();
            mem.Write(new byte[2], 0, 2);
            ProtoBuf.Serializer.Serialize(mem, msg);
            Write(stream, mem.ToArray());
        }

        // A raw packet (0xFFFFFFFF, its command and data) in a frame.
        static void SendRaw(NetworkStream stream, byte[] body)
        {
            var frame = new byte[body.Length + 2];
            Buffer.BlockCopy(body, 0, frame, 2, body.Length);
            Write(stream, frame);
        }

        // The frame's first two bytes take its length.
        static void Write(NetworkStream stream, byte[] frame)
        {
            frame[0] = (byte)(frame.Length >> 8);
            frame[1] = (byte)frame.Length;
            try
            {
                lock (stream)
                    stream.Write(frame, 0, frame.Length);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // the client has gone: what was for it is dropped
            }
        }
    }
}
