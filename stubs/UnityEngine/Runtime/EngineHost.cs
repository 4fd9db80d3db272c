// Part of the stand-in for the Unity engine: the host's side (what the Unity player does around the scripts).
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Lets a host register scenes, load scene 0, step frames and reset engine state between runs.
	/// </summary>
	public static class EngineHost
	{
		public static bool QuitRequested { get; internal set; }

		public static void RegisterScene(string sceneName, params Type[] startScripts)
		{
			SceneManager.s_Scenes.Add((sceneName, startScripts));
		}

		public static void LoadBootScene()
		{
			SceneManager.LoadScene(0);
			SceneManager.ProcessLoads();
		}

		public static void Step(float deltaTime) { Engine.Step(deltaTime); }

		public static void Pause(bool paused) { Engine.SendAll("OnApplicationPause", paused); }

		public static void Reset()
		{
			Engine.Reset(!QuitRequested);
			SceneManager.s_Scenes.Clear();
			PlayerPrefs.Forget();
			QuitRequested = false;
		}

		public static IEnumerable<GameObject> RootObjects
		{
			get
			{
				foreach (GameObject go in Engine.SceneObjects())
					if (go.transform.parent == null) yield return go;
			}
		}
	}
}
