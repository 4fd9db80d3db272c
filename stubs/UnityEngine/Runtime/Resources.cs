// Part of the stand-in for the Unity engine: Resources (a file under the resources folder, else a blank placeholder).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<(string, Type), Object> s_Cache = new Dictionary<(string, Type), Object>();

		static string Folder { get { return Views.Folder; } }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (s_Cache.TryGetValue((path, systemTypeInstance), out Object cached) && cached != null) return cached;
			string name = Path.GetFileName(path);
			Object asset;
			// A path with no file found, or a type no branch takes, goes to Placeholders.Blank,
			// where Unity's Load returns null.
			string file = Find(path);
			if (file != null && (systemTypeInstance == typeof(TextAsset) || systemTypeInstance == typeof(Object) && !file.EndsWith(".prefab")))
				asset = new TextAsset(File.ReadAllBytes(file)) { name = name };
			else if (file != null && file.EndsWith(".prefab") && (systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(GameObject) || typeof(Component).IsAssignableFrom(systemTypeInstance)))
			{
				GameObject go = Views.Prefab(name, File.ReadAllBytes(file));
				asset = systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(GameObject) ? go : go.GetComponent(systemTypeInstance);
			}
			else
				asset = Placeholders.Blank(systemTypeInstance, name);
			s_Cache[(path, systemTypeInstance)] = asset;
			return asset;
		}

		static string Find(string path)
		{
			string dir = Path.GetDirectoryName(Path.Combine(Folder, path));
			if (!Directory.Exists(dir)) return null;
			foreach (string f in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
				if (!f.EndsWith(".meta")) return f;
			return null;
		}

		/// <summary>
		/// Always empty here; Unity returns every asset of the type under the folder.
		/// </summary>
		public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }
		public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
		public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
		public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest(Load(path, type)); }
	}

	public class ResourceRequest : AsyncOperation
	{
		internal ResourceRequest(Object asset) { this.asset = asset; m_Done = true; }
		public Object asset { get; }
	}
}
