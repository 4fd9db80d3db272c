// Part of the stand-in for the Unity engine: AssetBundle (a zip whose entries are named by asset name).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, Object> m_Prefabs = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

		AssetBundle() { }

		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			if (binary == null || binary.Length == 0) return null;
			try
			{
				AssetBundle bundle = new AssetBundle();
				using (ZipArchive zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
					foreach (ZipArchiveEntry e in zip.Entries)
					{
						if (e.FullName.EndsWith("/")) continue;
						using (Stream s = e.Open())
						using (MemoryStream ms = new MemoryStream())
						{
							s.CopyTo(ms);
							bundle.m_Entries[e.FullName] = ms.ToArray();
						}
					}
				return bundle;
			}
			catch (InvalidDataException)
			{
				Debug.LogError("Failed to read data for the AssetBundle.");
				return null;
			}
		}

		string Key(string name)
		{
			if (m_Entries.ContainsKey(name)) return name;
			foreach (string k in m_Entries.Keys)
				if (k.Length > name.Length && k.StartsWith(name, StringComparison.OrdinalIgnoreCase) && k[name.Length] == '.' && k.IndexOf('.', name.Length + 1) < 0) return k;
			foreach (string k in m_Entries.Keys)
				if (Path.GetFileNameWithoutExtension(k).Equals(name, StringComparison.OrdinalIgnoreCase) || Path.GetFileName(k).Equals(name, StringComparison.OrdinalIgnoreCase)) return k;
			return null;
		}

		public bool Contains(string name) { return Key(name) != null; }

		public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
		public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
		public Object LoadAsset(string name, Type type)
		{
			string key = Key(name);
			if (key == null) return null;
			// a prefab entry is a view file (blank art with its content): one GameObject per entry, the same on each load (until destroyed)
			if (key.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase) && (type == typeof(Object) || type == typeof(GameObject)))
			{
				Object prefab;
				if (!m_Prefabs.TryGetValue(key, out prefab) || prefab == null) m_Prefabs[key] = prefab = Views.Prefab(Path.GetFileNameWithoutExtension(key), m_Entries[key]);
				return prefab;
			}
			// a sound entry (.ogg, .wav) is a blank clip
			if (type == typeof(Object) && (key.EndsWith(".ogg", StringComparison.OrdinalIgnoreCase) || key.EndsWith(".wav", StringComparison.OrdinalIgnoreCase))) type = typeof(AudioClip);
			// Any entry that is not a prefab or sound and is asked for as Object or TextAsset
			// comes back here as a TextAsset of its raw bytes; Unity returns the asset as its real
			// type.
			if (type == typeof(Object) || type == typeof(TextAsset)) return new TextAsset(m_Entries[key]) { name = Path.GetFileNameWithoutExtension(key) };
			return Placeholders.Blank(type, Path.GetFileNameWithoutExtension(key));
		}

		public Object[] LoadAllAssets()
		{
			List<Object> list = new List<Object>();
			foreach (string k in m_Entries.Keys) list.Add(LoadAsset(k));
			return list.ToArray();
		}
	}

	public class AssetBundleCreateRequest : AsyncOperation
	{
		internal AssetBundleCreateRequest(AssetBundle bundle) { assetBundle = bundle; m_Done = true; }
		public AssetBundle assetBundle { get; }
	}
}
