// Part of the stand-in for the Unity engine: scenes (each registered by the host with its start scripts).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		internal int m_Handle;
		internal Scene(int handle) { m_Handle = handle; }

		public int handle { get { return m_Handle; } }
		public int buildIndex { get { return SceneManager.s_Loaded.TryGetValue(m_Handle, out int i) ? i : -1; } }
		public string name { get { return m_Handle == -1 ? "DontDestroyOnLoad" : buildIndex >= 0 ? SceneManager.s_Scenes[buildIndex].name : null; } }
		public bool isLoaded { get { return SceneManager.s_Loaded.ContainsKey(m_Handle); } }

		public static bool operator ==(Scene a, Scene b) { return a.m_Handle == b.m_Handle; }
		public static bool operator !=(Scene a, Scene b) { return a.m_Handle != b.m_Handle; }
		public override bool Equals(object other) { return other is Scene s && s.m_Handle == m_Handle; }
		public override int GetHashCode() { return m_Handle; }
	}

	public static class SceneManager
	{
		internal static readonly List<(string name, Type[] scripts)> s_Scenes = new List<(string, Type[])>();
		internal static readonly Dictionary<int, int> s_Loaded = new Dictionary<int, int>();
		static readonly List<(int index, LoadSceneMode mode, AsyncOperation op)> s_Pending = new List<(int, LoadSceneMode, AsyncOperation)>();
		internal static int s_Active;
		static int s_NextHandle = 1;

		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() { return new Scene(s_Active); }

		public static Scene GetSceneByName(string name)
		{
			foreach (KeyValuePair<int, int> kv in s_Loaded) if (s_Scenes[kv.Value].name == name) return new Scene(kv.Key);
			return new Scene(0);
		}

		static int IndexOf(string sceneName)
		{
			int i = s_Scenes.FindIndex(s => s.name == sceneName || s.name.EndsWith("/" + sceneName));
			if (i < 0) Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
			return i;
		}

		public static void LoadScene(string sceneName) { LoadScene(IndexOf(sceneName), LoadSceneMode.Single); }
		public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadScene(IndexOf(sceneName), mode); }
		public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }
		/// <summary>
		/// An index outside the registered scenes is dropped here without a message; Unity logs an
		/// error for it.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
		{
			if (sceneBuildIndex >= 0 && sceneBuildIndex < s_Scenes.Count) s_Pending.Add((sceneBuildIndex, mode, null));
		}

		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(IndexOf(sceneName), LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return LoadSceneAsync(IndexOf(sceneName), mode); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
		{
			if (sceneBuildIndex < 0 || sceneBuildIndex >= s_Scenes.Count) return null;
			AsyncOperation op = new AsyncOperation();
			s_Pending.Add((sceneBuildIndex, mode, op));
			return op;
		}

		internal static void ProcessLoads()
		{
			foreach (var p in s_Pending.ToArray())
			{
				if (p.op != null && !p.op.allowSceneActivation) { p.op.m_Progress = 0.9f; continue; }
				s_Pending.Remove(p);
				if (p.mode == LoadSceneMode.Single)
				{
					foreach (GameObject go in Engine.SceneObjects())
						if (go.transform.parent == null && !go.m_DontDestroy) Engine.DestroyNow(go);
					s_Loaded.Clear();
					Time.LevelLoaded();
				}
				int handle = s_NextHandle++;
				s_Loaded[handle] = p.index;
				int previous = s_Active;
				s_Active = handle;
				Views.Scene(s_Scenes[p.index].name, s_Scenes[p.index].scripts);
				// Unity never makes an additively loaded scene active; here it is active while
				// Views.Scene builds it, then the previous scene, if still loaded, is active
				// again.
				if (p.mode == LoadSceneMode.Additive && s_Loaded.ContainsKey(previous)) s_Active = previous;
				if (p.op != null) { p.op.m_Progress = 1f; p.op.m_Done = true; }
				sceneLoaded?.Invoke(new Scene(handle), p.mode);
			}
		}

		internal static void ResetScenes()
		{
			s_Pending.Clear();
			s_Loaded.Clear();
			s_Active = 0;
			sceneLoaded = null;
		}
	}
}
