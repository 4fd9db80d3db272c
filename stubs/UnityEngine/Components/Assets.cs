// Part of the stand-in for the Unity engine: plain assets (TextAsset, AudioClip, Font, ScriptableObject).
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;

		public TextAsset() : this(new byte[0]) { }
		public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text)) { }
		internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

		public byte[] bytes { get { return m_Bytes; } }
		public string text { get { return Encoding.UTF8.GetString(m_Bytes); } }
		public override string ToString() { return text; }
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Settable here; in Unity the length is read-only and comes from the loaded clip.
		/// </summary>
		public float length { get; set; }
	}

	public class Font : Object { }

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
		public static ScriptableObject CreateInstance(System.Type type) { return (ScriptableObject)System.Activator.CreateInstance(type, true); }
	}
}
