// The host example: does Unity's part for the game's scripts. It points the server setting at the local
// stand-in, says which start script each scene holds, loads the boot scene, runs frames (~30 a second) and
// reads typed commands: show, click <object>, type <object> <text>, call <object> <method> [text or object],
// hold <stick> <x> <y> <seconds>, drag <object> <x> <y>, tap <x> <y>, swipe <x1> <y1> <x2> <y2>, drop <object> <x> <y>,
// wait <seconds>, pause <seconds>, quit; an object is named by its path, the end of its path or its name, and "name#2"
// is the second so named.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

namespace PlayerHost
{
    public class Host
    {
        public const float FrameTime = 1f / 30f;
        readonly Stopwatch mClock = Stopwatch.StartNew();
        double mLast;

        // A game script by its class name, as a scene file names it.
        static Type Script(string name)
        {
            return typeof(GSProto.CSMessage).Assembly.GetType(name, true);
        }

        // The scenes in build order (the first is the boot scene) and the start script each holds.
        public static void RegisterScenes(string dataDir)
        {
            EngineHost.RegisterScene("Boot", Script("LoginManager"));
            EngineHost.RegisterScene("UILogo", Script("UILogo"));
            EngineHost.RegisterScene("UILogin", Script("UILogin"), Script("MainTapScript"), Script("HomePageScript"), Script("UIHomeMenu"));
            EngineHost.RegisterScene("UIBattle", Script("UIBattle"));
            EngineHost.RegisterScene("EditMap", Script("WildEditMapScript"));
            // Each UI scene also holds the UI root "UIRootCache", under which the windows (the *Sgl prefabs) open, and
            // "PopUIRootCache", under which the message boxes open; each map scene holds "ActorHelper", whose
            // PlayerCreateHelper puts the players in.
            string[] uiScenes = { "UILogo", "UILogin", "UIBattle", "EditMap" };
            var editorScenes = new HashSet<string>();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += (scene, mode) =>
            {
                if (uiScenes.Contains(scene.name) && GameObject.Find("UIRootCache") == null)
                    new GameObject("UIRootCache");
                else if (!uiScenes.Contains(scene.name) && scene.buildIndex > 0)
                    new GameObject("ActorHelper").AddComponent(Script("PlayerCreateHelper"));
                if (uiScenes.Contains(scene.name) && GameObject.Find("PopUIRootCache") == null)
                    new GameObject("PopUIRootCache");
                if (editorScenes.Contains(scene.name))
                    new GameObject("ChessMask");
                // The hall and the map scenes hold the full-screen fade cover (SceneFadeInOut on a RawImage).
                if (scene.name == "UILogin" || (!uiScenes.Contains(scene.name) && scene.buildIndex > 0))
                {
                    var fade = new GameObject("SceneFadeInOut");
                    fade.AddComponent<UnityEngine.UI.RawImage>();
                    fade.AddComponent<RectTransform>();
                    fade.AddComponent(Script("SceneFadeInOut"));
                }
            };
            // In "UIBattle" the move and attack joysticks are the objects "TankJoystick_Move" and
            // "TankJoystick_Attack" (the names the tank's controller answers to); the attack stick carries AttackJoystick.
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += (scene, mode) =>
            {
                UIBattle battle = scene.name == "UIBattle" ? UnityEngine.Object.FindObjectOfType<UIBattle>() : null;
                if (battle == null)
                    return;
                battle.mEasyJoystickMove.name = "TankJoystick_Move";
                battle.mEasyJoystickAttack.name = "TankJoystick_Attack";
                battle.mEasyJoystickAttack.GetComponent<AttackJoystick>(); // the attack stick's script
            };
            // Map scenes: the Scene table's mMapID names them. Besides level art and "ActorHelper" each holds the camera rig
            // "CameraMove/MainCamera", the ground "SceneRoot/tile", the camera's bounds "CameraEdge/Left|Right|Up|Down" at the
            // map's edges (mMapSize "width#depth", centred on the origin) and the effects' pool "ObjPool".
            var scenes = GameServer.Tables.Load(Path.Combine(dataDir, "Scene.json")) as FenbeNex.Scene;
            var maps = scenes != null ? scenes.mSzDataList.GroupBy(s => s.mMapID).ToDictionary(g => g.Key, g => g.First()) : new Dictionary<string, FenbeNex.SceneItem>();
            // The map editor's scenes (Scene rows 10000 and up, see TileMapEditorManager) hold the editor, with its
            // cameras, and the chess mask.
            if (scenes != null)
                foreach (var map in scenes.mSzDataList.GroupBy(s => s.mMapID))
                    if (map.Any(s => s.mID >= 10000))
                        editorScenes.Add(map.Key);
            foreach (string map in maps.Keys)
                EngineHost.RegisterScene(map, editorScenes.Contains(map) ? new[] { Script("TileMapEditorManager") } : new Type[0]);
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += (scene, mode) =>
            {
                FenbeNex.SceneItem item;
                if (!maps.TryGetValue(scene.name, out item))
                    return;
                new GameObject("ObjPool");
                var rig = new GameObject("CameraMove");
                rig.AddComponent<TweenPosition>().enabled = false; // its camera moves (a kill, a goal) are tweens
                new GameObject("MainCamera", typeof(Camera)).transform.parent = rig.transform;
                string[] size = item.mMapSize.Split('#');
                float x = float.Parse(size[0], System.Globalization.CultureInfo.InvariantCulture) / 2, z = float.Parse(size[1], System.Globalization.CultureInfo.InvariantCulture) / 2;
                // the ground: its origin, and a collider over the map on layer 2 (Ignore Raycast), where shots may land
                var tile = new GameObject("tile", typeof(BoxCollider)) { layer = 2 };
                tile.transform.parent = new GameObject("SceneRoot").transform;
                tile.GetComponent<BoxCollider>().size = new Vector3(2 * x, 1, 2 * z);
                var edges = new GameObject("CameraEdge");
                foreach (var edge in new[] { ("Left", new Vector3(-x, 0, 0)), ("Right", new Vector3(x, 0, 0)), ("Up", new Vector3(0, 0, z)), ("Down", new Vector3(0, 0, -z)) })
                {
                    var go = new GameObject(edge.Item1);
                    go.transform.parent = edges.transform;
                    go.transform.position = edge.Item2;
                }
            };
        }

        public void Start(string dataDir)
        {
            // The prefabs' and scenes' content (view files) ships with the scripts, in src/Resources.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH")))
                Environment.SetEnvironmentVariable("UNITY_RESOURCES_PATH", Path.Combine(dataDir, "..", "src", "Resources"));
            RegisterScenes(dataDir);
            EngineHost.LoadBootScene();
            mLast = mClock.Elapsed.TotalSeconds;
        }

        // One frame with the real time passed since the last one.
        public void Frame()
        {
            double now = mClock.Elapsed.TotalSeconds;
            EngineHost.Step((float)(now - mLast));
            mLast = now;
        }

        public void Wait(float seconds)
        {
            double end = mClock.Elapsed.TotalSeconds + seconds;
            while (mClock.Elapsed.TotalSeconds < end && !EngineHost.QuitRequested)
            {
                Frame();
                Thread.Sleep((int)(FrameTime * 1000));
            }
        }

        // Runs one typed command and returns what it prints; null for quit.
        public string Execute(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return string.Empty;
            GameObject go;
            switch (parts[0])
            {
                case "show":
                    return Show();
                case "click":
                    if (parts.Length < 2 || (go = Find(string.Join(" ", parts.Skip(1)))) == null)
                        return "no such object";
                    UICamera.Click(go);
                    return "clicked " + PathOf(go);
                case "type":
                    if (parts.Length < 3 || (go = Find(parts[1])) == null)
                        return "no such object";
                    UIInput input = go.GetComponents<Component>().OfType<UIInput>().FirstOrDefault();
                    if (input == null)
                        return PathOf(go) + " has no UIInput";
                    input.value = parts[2];
                    input.Submit();
                    return "typed into " + PathOf(go);
                case "call":
                    if (parts.Length < 3 || (go = Find(parts[1])) == null)
                        return "no such object";
                    string[] call = parts[2].Split(new[] { ' ' }, 2); // the method, and a text argument as SendMessage passes it
                    object argument = call.Length > 1 ? call[1] : null;
                    // a method that takes an object (a button's wiring passes the item clicked) gets the object named
                    if (argument != null && go.GetComponents<Component>().Any(c => c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Any(m => m.Name == call[0] && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(GameObject))))
                        argument = Find(call[1]) ?? argument;
                    go.SendMessage(call[0], argument);
                    return "called " + call[0] + " on " + PathOf(go);
                case "hold":
                    {
                        // A finger holds the stick towards (x, y) for the seconds, then lets it go.
                        string[] a = parts.Length > 2 ? parts[2].Split(' ') : new string[0];
                        float x, y, hold;
                        go = parts.Length > 2 ? Find(parts[1]) : null;
                        EasyJoystick stick = go != null ? go.GetComponent<EasyJoystick>() : null;
                        if (stick == null || a.Length < 3 || !Number(a[0], out x) || !Number(a[1], out y) || !Number(a[2], out hold))
                            return "hold <stick> <x> <y> <seconds>";
                        stick.Move(new Vector2(x, y));
                        mLast = mClock.Elapsed.TotalSeconds;
                        Wait(hold);
                        stick.Move(Vector2.zero);
                        return "held " + PathOf(go) + " for " + hold + " s";
                    }
                case "drag":
                    {
                        // A finger presses the object, moves by (x, y) in the UI's units and lets go, as the UI camera
                        // reports it.
                        string[] a = parts.Length > 2 ? parts[2].Split(' ') : new string[0];
                        float x, y;
                        if (parts.Length < 3 || (go = Find(parts[1])) == null || a.Length < 2 || !Number(a[0], out x) || !Number(a[1], out y))
                            return "drag <object> <x> <y>";
                        if (UICamera.mainCamera == null)
                            return "no UI camera";
                        UICamera.Drag(go, UICamera.mainCamera.WorldToScreenPoint(go.transform.position + new Vector3(x, y, 0)));
                        return "dragged " + PathOf(go);
                    }
                case "tap":
                case "swipe":
                    {
                        // A touch on the screen (pixels from the bottom left), as EasyTouch reports it: a tap at x y, or a
                        // swipe from x1 y1 to x2 y2.
                        float[] at = parts.Skip(1).SelectMany(p => p.Split(' ', StringSplitOptions.RemoveEmptyEntries)).Select(p => Number(p, out float v) ? v : float.NaN).ToArray();
                        if (at.Length != (parts[0] == "tap" ? 2 : 4) || at.Any(float.IsNaN))
                            return parts[0] == "tap" ? "tap <x> <y>" : "swipe <x1> <y1> <x2> <y2>";
                        if (parts[0] == "tap")
                        {
                            EasyTouch.Tap(new Vector2(at[0], at[1]));
                            return "tapped at " + at[0] + " " + at[1];
                        }
                        EasyTouch.Swipe(new Vector2(at[0], at[1]), new Vector2(at[2], at[3]));
                        return "swiped from " + at[0] + " " + at[1] + " to " + at[2] + " " + at[3];
                    }
                case "drop":
                    {
                        // A finger drags the object (a card) and lets go at a point of the screen.
                        string[] drop = parts.Length == 3 ? parts[2].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new string[0];
                        float dx = 0f, dy = 0f;
                        if (drop.Length != 2 || !Number(drop[0], out dx) || !Number(drop[1], out dy))
                            return "drop <object> <x> <y>";
                        if ((go = Find(parts[1])) == null)
                            return "no such object";
                        UICamera.Drag(go, new Vector2(dx, dy));
                        return "dropped " + PathOf(go) + " at " + dx + " " + dy;
                    }
                case "wait":
                    float seconds;
                    if (parts.Length < 2 || !Number(parts[1], out seconds))
                        return "wait <seconds>";
                    Wait(seconds);
                    return "waited " + seconds + " s";
                case "pause":
                    // The app in the background: the scripts hear OnApplicationPause(true), no frames run for that
                    // much real time, then OnApplicationPause(false); game time goes on from where it stopped.
                    if (parts.Length < 2 || !Number(parts[1], out seconds))
                        return "pause <seconds>";
                    EngineHost.Pause(true);
                    Thread.Sleep((int)(seconds * 1000));
                    EngineHost.Pause(false);
                    mLast = mClock.Elapsed.TotalSeconds;
                    return "paused " + seconds + " s";
                case "quit":
                    return null;
                default:
                    return "commands: show, click <object>, type <object> <text>, call <object> <method> [text or object], hold <stick> <x> <y> <seconds>, drag <object> <x> <y>, tap <x> <y>, swipe <x1> <y1> <x2> <y2>, drop <object> <x> <y>, wait <seconds>, pause <seconds>, quit";
            }
        }

        static bool Number(string s, out float value)
        {
            return float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
        }

        // The active objects, one a line by path, with the text of their labels (and a tank's handle and place).
        public string Show()
        {
            var sb = new StringBuilder();
            foreach (GameObject go in All().Where(g => g.activeInHierarchy))
            {
                sb.Append(PathOf(go));
                foreach (UILabel label in go.GetComponents<Component>().OfType<UILabel>())
                    if (!string.IsNullOrEmpty(label.text))
                        sb.Append("  \"" + label.text + "\"");
                // a tank in battle: its handle and where it stands on the map (x, z)
                foreach (TankActor tank in go.GetComponents<Component>().OfType<TankActor>())
                    sb.Append(string.Format(System.Globalization.CultureInfo.InvariantCulture, "  tank {0} at ({1:0.0}, {2:0.0})", tank.GetHandle(), go.transform.position.x, go.transform.position.z));
                sb.AppendLine();
            }
            return sb.ToString();
        }

        // An object by its full path (Root/Child/...), the end of its path, or its name; active ones first; "name#2" is
        // the second of the objects so named.
        public GameObject Find(string name)
        {
            int n = 1, at = name.LastIndexOf('#');
            if (at > 0 && int.TryParse(name.Substring(at + 1), out n))
                name = name.Substring(0, at);
            else
                n = 1;
            var all = All().OrderByDescending(g => g.activeInHierarchy).ToList();
            foreach (Func<GameObject, bool> match in new Func<GameObject, bool>[] { g => PathOf(g) == name, g => PathOf(g).EndsWith("/" + name), g => g.name == name })
            {
                var found = all.Where(match).ToList();
                if (found.Count > 0)
                    return found.ElementAtOrDefault(n - 1);
            }
            return null;
        }

        public static IEnumerable<GameObject> All()
        {
            var stack = new Stack<Transform>(EngineHost.RootObjects.Select(g => g.transform).Reverse());
            while (stack.Count > 0)
            {
                Transform t = stack.Pop();
                yield return t.gameObject;
                for (int i = t.childCount - 1; i >= 0; i--)
                    stack.Push(t.GetChild(i));
            }
        }

        public static string PathOf(GameObject go)
        {
            string path = go.name;
            for (Transform t = go.transform.parent; t != null; t = t.parent)
                path = t.name + "/" + path;
            return path;
        }
    }

    class Program
    {
        // Args: [--server <config url>] [--serve] (also start the game server stand-in here, on free ports).
        static int Main(string[] args)
        {
            string dataDir = GameServer.Tables.FindDataDir();
            GameServer.Server server = null;
            int at = Array.IndexOf(args, "--server");
            if (at >= 0 && at + 1 < args.Length)
                Environment.SetEnvironmentVariable("GAME_SERVER_HOST", args[at + 1]);
            if (args.Contains("--serve"))
            {
                GameServer.Server.Log = TextWriter.Null; // keep the console for the game
                server = new GameServer.Server(0, 0, dataDir);
                server.Start();
                Environment.SetEnvironmentVariable("GAME_SERVER_HOST", server.ConfigUrl);
                Environment.SetEnvironmentVariable("GAME_DOWNLOAD_URL", server.DownloadUrl);
            }
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER_HOST")))
                Environment.SetEnvironmentVariable("GAME_SERVER_HOST", "http://127.0.0.1:8080/tank2/1.3.7-google.json");
            Console.WriteLine("Player: config at " + Environment.GetEnvironmentVariable("GAME_SERVER_HOST"));

            var host = new Host();
            host.Start(dataDir);
            var lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string l;
                while ((l = Console.ReadLine()) != null)
                    lines.Add(l);
                lines.Add("quit");
            }) { IsBackground = true }.Start();
            while (!EngineHost.QuitRequested)
            {
                string line;
                if (lines.TryTake(out line, (int)(Host.FrameTime * 1000)))
                {
                    string output = host.Execute(line);
                    if (output == null)
                        break;
                    Console.WriteLine(output);
                }
                host.Frame();
            }
            server?.Stop();
            return 0;
        }
    }
}
