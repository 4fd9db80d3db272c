// Part of the stand-in for the Unity engine: Debug (writes to the console).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.Out.WriteLine(Text(message)); }
		/// <summary>
		/// The context object is ignored here, while Unity links the message to that object.
		/// </summary>
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + Text(message)); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + Text(message)); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
		public static void LogException(Exception exception, Object context) { LogException(exception); }
		public static void Assert(bool condition) { if (!condition) LogError("Assertion failed"); }
		public static void Assert(bool condition, object message) { if (!condition) LogError("Assertion failed: " + Text(message)); }
		/// <summary>
		/// Empty here; Unity pauses the editor.
		/// </summary>
		public static void Break() { }

		static string Text(object message) { return message == null ? "Null" : message.ToString(); }
	}
}
