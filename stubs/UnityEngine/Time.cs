// Stand-in for the Unity engine (not in this repository): Time (game time advanced by EngineHost.Step), Input.GetKeyUp with the player's key presses, KeyCode.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		public static float time
		{
			get { return (float)now; }
		}

		public static float deltaTime { get; internal set; } = 1f / 30f;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

		// The player presses (and releases) a key: GetKeyUp(key) is true during the next EngineHost.Step only.
		public static void PressKey(KeyCode key)
		{
			pressed.Add(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return released.Contains(key);
		}

		internal static void BeginFrame()
		{
			released.Clear();
			released.UnionWith(pressed);
			pressed.Clear();
		}

		internal static void EndFrame()
		{
			released.Clear();
		}

		internal static void Clear()
		{
			pressed.Clear();
			released.Clear();
		}
	}

	public enum KeyCode
	{
		None = 0,
		Backspace = 8,
		Return = 13,
		Escape = 27,
		Space = 32
	}
}
