// Stand-in for the Unity engine (not in this repository): SceneManager.LoadScene over scene builders the player registers.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static string pending;

		// The player's builder of a scene (what Unity would load from the scene file).
		public static void Register(string name, Action builder)
		{
			builders[name] = builder;
		}

		// Drops the objects of the current scene (not those kept with DontDestroyOnLoad) and runs the scene's builder.
		// Asked for during a frame it happens at the end of that frame, as in Unity; asked for between frames (by the player), at once.
		public static void LoadScene(string sceneName)
		{
			if (!builders.ContainsKey(sceneName))
			{
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been registered.");
				return;
			}
			if (EngineHost.inStep)
			{
				pending = sceneName;
			}
			else
			{
				Load(sceneName);
			}
		}

		internal static void LoadPending()
		{
			if (pending != null)
			{
				string name = pending;
				pending = null;
				Load(name);
			}
		}

		static void Load(string sceneName)
		{
			foreach (GameObject go in EngineHost.live.ToArray())
			{
				if (!go.destroyed && go.transform.parentTransform is null && !go.keepOnLoad)
				{
					Lifecycle.DestroyNow(go, true);
				}
			}
			builders[sceneName]();
		}

		internal static void ResetState()
		{
			pending = null;
		}
	}
}
