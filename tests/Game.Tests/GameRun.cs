// Test helper: runs the game as player/ does, against the game server's stand-in in this process, with
// simulated frames of 1/30 s, and a PlayerPrefs folder of its own.
using System;
using System.IO;
using System.Reflection;
using PlayerHost;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public sealed class GameRun : IDisposable
    {
        public readonly GameServer.Server Server;
        public readonly Host Host = new Host();
        readonly string mPrefs = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

        // The game's static fields as the process first had them (lists and maps by their items), put back
        // after each run, as a new process would start. Taken in the static constructor, before the first run.
        static readonly System.Collections.Generic.List<Tuple<FieldInfo, object>> sStatics;

        static GameRun()
        {
            sStatics = Statics();
        }

        static System.Collections.Generic.List<Tuple<FieldInfo, object>> Statics()
        {
            var kept = new System.Collections.Generic.List<Tuple<FieldInfo, object>>();
            foreach (Type type in typeof(LoginManager).Assembly.GetTypes())
                if (!type.ContainsGenericParameters)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!field.IsLiteral)
                        {
                            object value = field.GetValue(null);
                            if (value is System.Collections.IList list && !(value is Array))
                                value = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<object>(list));
                            else if (value is System.Collections.IDictionary map)
                            {
                                var entries = new System.Collections.Generic.List<System.Collections.DictionaryEntry>();
                                for (var e = map.GetEnumerator(); e.MoveNext();)
                                    entries.Add(e.Entry);
                                value = entries.ToArray();
                            }
                            kept.Add(Tuple.Create(field, value));
                        }
            return kept;
        }

        public GameRun()
        {
            EngineHost.Reset();
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", mPrefs);
            Server = new GameServer.Server(0, 0);
            Server.Start();
            Environment.SetEnvironmentVariable("GAME_SERVER_HOST", Server.ConfigUrl);
            Environment.SetEnvironmentVariable("GAME_DOWNLOAD_URL", Server.DownloadUrl);
            Host.Start(Server.DataDir);
        }

        // Runs frames until done() holds; false when it did not within the given game seconds (and a third
        // of them in real time, for the replies that come over the network).
        public bool RunUntil(Func<bool> done, float seconds = 30f)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            for (float t = 0f; t < seconds || clock.Elapsed.TotalSeconds < seconds / 3; t += Host.FrameTime)
            {
                if (done())
                    return true;
                EngineHost.Step(Host.FrameTime);
                System.Threading.Thread.Sleep(1);
            }
            return done();
        }

        public void Run(float seconds)
        {
            RunUntil(() => false, seconds);
        }

        public string Do(string command)
        {
            return Host.Execute(command);
        }

        public GameObject Find(string name)
        {
            GameObject go = Host.Find(name);
            return go != null && go.activeInHierarchy ? go : null;
        }

        public string Text(string name)
        {
            GameObject go = Host.Find(name);
            UILabel label = go != null ? go.GetComponent<UILabel>() : null;
            return label != null ? label.text : null;
        }

        // From the boot scene to the hall as a new guest.
        public void LoginAsGuest()
        {
            // ShowLoginButtons hides the tips line once the tables are down and the zones are tested.
            Assert.True(RunUntil(() => Host.Find("mUIDownLoad/mContent") != null && Find("mUIDownLoad/mContent") == null, 60f), "the login buttons did not show");
            Do("call mUIDownLoad OnLoginGuest");
            Assert.True(RunUntil(() => Find("UILogin") != null && LMMonoSignleton<GameManager>.GetInstance().GetActor() != null), "the hall did not load");
            Run(2f);
        }

        public void Dispose()
        {
            EngineHost.Reset();
            Server.Stop();
            // What a new process would start with: no socket, and no handler of the scripts just destroyed
            // left on the static network events.
            LMNetworkManager.Close();
            foreach (var kept in sStatics)
            {
                FieldInfo field = kept.Item1;
                object now = field.GetValue(null), first = kept.Item2;
                if (typeof(Delegate).IsAssignableFrom(field.FieldType))
                    first = null;
                if (now is System.Collections.IList list && !(now is Array) && first is object[] items)
                {
                    list.Clear();
                    foreach (object item in items)
                        list.Add(item);
                }
                else if (now is System.Collections.IDictionary map && first is System.Collections.DictionaryEntry[] entries)
                {
                    map.Clear();
                    foreach (var entry in entries)
                        map.Add(entry.Key, entry.Value);
                }
                else if (!field.IsInitOnly && !(first is object[]) && !(first is System.Collections.DictionaryEntry[]))
                    field.SetValue(null, first);
            }
            try { Directory.Delete(mPrefs, true); } catch (IOException) { }
        }
    }
}
