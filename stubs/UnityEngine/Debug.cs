// Stand-in for the Unity engine (not in this repository): Debug (log to standard error; isDebugBuild off unless the player turns it on).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		/// <summary>
		/// Settable here; read-only in Unity.
		/// </summary>
		public static bool isDebugBuild { get; set; }

		static void Write(string prefix, object message)
		{
			Console.Error.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
		}

		public static void Log(object message, Object context = null)
		{
			Write("", message);
		}

		public static void LogWarning(object message, Object context = null)
		{
			Write("Warning: ", message);
		}

		public static void LogError(object message, Object context = null)
		{
			Write("Error: ", message);
		}

		public static void LogException(Exception exception)
		{
			Write("Exception: ", exception);
		}
	}
}
