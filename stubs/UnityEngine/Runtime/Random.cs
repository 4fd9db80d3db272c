// Part of the stand-in for the Unity engine: Random.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random s_Rng = new System.Random();

		/// <summary>
		/// This seeds System.Random, so a seed does not give the sequence Unity gives for it.
		/// </summary>
		public static void InitState(int seed) { s_Rng = new System.Random(seed); }
		public static int seed { set { InitState(value); } }
		public static float value { get { return (float)s_Rng.NextDouble(); } }
		public static float Range(float min, float max) { return min + (float)s_Rng.NextDouble() * (max - min); }
		public static int Range(int min, int max) { return min >= max ? min : s_Rng.Next(min, max); }
		public static Vector2 insideUnitCircle
		{
			get { float a = Range(0f, 2f * Mathf.PI), r = Mathf.Sqrt(value); return new Vector2(Mathf.Cos(a) * r, Mathf.Sin(a) * r); }
		}
		public static Vector3 onUnitSphere
		{
			get { float z = Range(-1f, 1f), a = Range(0f, 2f * Mathf.PI), r = Mathf.Sqrt(1f - z * z); return new Vector3(r * Mathf.Cos(a), r * Mathf.Sin(a), z); }
		}
		public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
	}
}
