// Part of the stand-in for the Unity engine: lightmaps, wheels, Android and social bindings (plain values; no device behind them).
using System;

namespace UnityEngine
{
	public enum LightmapsMode { NonDirectional = 0, CombinedDirectional = 1 }

	public class LightmapData
	{
		public Texture2D lightmapColor { get; set; }
		public Texture2D lightmapDir { get; set; }
		public Texture2D shadowMask { get; set; }
	}

	public class LightProbes : Object { }

	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
		public static LightmapsMode lightmapsMode { get; set; }
		public static LightProbes lightProbes { get; set; }
	}

	public static class StaticBatchingUtility
	{
		public static void Combine(GameObject staticBatchRoot) { }
	}

	public struct WheelHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public Collider collider { get; set; }
	}

	public class AndroidJavaObject : IDisposable
	{
		// there is no Java VM here: calls reach nothing
		public AndroidJavaObject(string className, params object[] args) { }
		public void Call(string methodName, params object[] args) { }
		public T Call<T>(string methodName, params object[] args) { return default(T); }
		public void Dispose() { }
	}
}
