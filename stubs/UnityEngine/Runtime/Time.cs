// Part of the stand-in for the Unity engine: Time (advanced by EngineHost.Step).
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch s_Clock = Stopwatch.StartNew();
		static double s_Ahead;

		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float timeSinceLevelLoad { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float maximumDeltaTime { get; set; } = 0.3333333f;

		// real time, kept at least as far as the frames the host has run
		public static float realtimeSinceStartup { get { return (float)(s_Clock.Elapsed.TotalSeconds + s_Ahead); } }

		/// <summary>
		/// The step is taken as given: maximumDeltaTime does not cap it, whereas Unity caps
		/// deltaTime at that value.
		/// </summary>
		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
			unscaledTime += dt;
			timeSinceLevelLoad += deltaTime;
			double real = s_Clock.Elapsed.TotalSeconds + s_Ahead;
			if (real < unscaledTime) s_Ahead += unscaledTime - real;
		}

		internal static void LevelLoaded() { timeSinceLevelLoad = 0f; }

		internal static void ResetTime()
		{
			deltaTime = unscaledDeltaTime = time = unscaledTime = timeSinceLevelLoad = 0f;
			frameCount = 0;
			timeScale = 1f;
			s_Ahead = 0;
			s_Clock.Restart();
		}
	}
}
