// Stand-in for the game's server: builds the table bundle "Export" from the readable rows under data/.
// Each data/<Table>.json is a JSON array of rows; a row's keys are the members of the row class. The
// file name names the table class: the type called <Table> in the Game assembly that has a
// mSzDataList list (FenbeNex.Tank for Tank.json, FenbeNex.rule for rule.json). The rows are put into
// that list and the table is serialized with protobuf-net into the zip entry "<Table>", the form
// GameRes.LoadData<T,U>("<Table>") reads.
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace GameServer
{
    public static class Tables
    {
        static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            IncludeFields = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
        };

        public static Type TableType(string name)
        {
            var types = typeof(GSProto.CSMessage).Assembly.GetTypes()
                .Where(t => t.Name == name && (t.GetProperty("mSzDataList") != null || t.GetField("mSzDataList") != null)).ToList();
            return types.FirstOrDefault(t => t.Namespace == "FenbeNex") ?? types.FirstOrDefault();
        }

        // The table object of data/<name>.json, or null when no table class has that name.
        public static object Load(string file)
        {
            Type table = TableType(Path.GetFileNameWithoutExtension(file));
            if (table == null)
                return null;
            object obj = Activator.CreateInstance(table);
            var list = (IList)(table.GetProperty("mSzDataList")?.GetValue(obj) ?? table.GetField("mSzDataList").GetValue(obj));
            Type row = list.GetType().GetGenericArguments()[0];
            using (var doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                foreach (var e in doc.RootElement.EnumerateArray())
                    list.Add(e.Deserialize(row, Json));
            return obj;
        }

        public static byte[] BuildExport(string dataDir)
        {
            var mem = new MemoryStream();
            using (var zip = new ZipArchive(mem, ZipArchiveMode.Create, true))
            {
                foreach (string file in Directory.GetFiles(dataDir, "*.json").OrderBy(f => f))
                {
                    object table = Load(file);
                    if (table == null)
                    {
                        Server.Log.WriteLine("GameServer: no table class for " + Path.GetFileName(file));
                        continue;
                    }
                    using (var s = zip.CreateEntry(Path.GetFileNameWithoutExtension(file)).Open())
                        ProtoBuf.Serializer.NonGeneric.Serialize(s, table);
                }
            }
            return mem.ToArray();
        }

        // The art bundles (enResType names: Tank, Effect, ...): one folder each under data/bundles, holding
        // a blank file per asset (e.g. tank_light.prefab, or Effect/shoot.prefab for the asset "Effect/shoot");
        // the game loads each as blank art.
        public static string[] ArtBundles(string dataDir)
        {
            string dir = Path.Combine(dataDir, "bundles");
            return Directory.Exists(dir) ? Directory.GetDirectories(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray() : new string[0];
        }

        public static byte[] BuildArtBundle(string dataDir, string name)
        {
            var mem = new MemoryStream();
            using (var zip = new ZipArchive(mem, ZipArchiveMode.Create, true))
                foreach (string file in Directory.GetFiles(Path.Combine(dataDir, "bundles", name), "*", SearchOption.AllDirectories).OrderBy(f => f))
                    using (var s = zip.CreateEntry(Path.GetRelativePath(Path.Combine(dataDir, "bundles", name), file).Replace('\\', '/')).Open())
                        s.Write(File.ReadAllBytes(file));
            return mem.ToArray();
        }

        // data/ beside the program or in a folder above it (the repository root), unless env GAME_DATA_DIR says.
        public static string FindDataDir()
        {
            string env = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
            if (!string.IsNullOrEmpty(env))
                return env;
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "data", "Global.json")))
                        return Path.Combine(d.FullName, "data");
            return "data";
        }
    }
}
