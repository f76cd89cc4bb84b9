// Stand-in for the Unity engine (not in this repository): the host the player drives: frame step, live objects, device reports.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> pendingDestroys = new List<Object>();
		internal static bool buildingAsset;
		internal static bool inStep;
		internal static int frame;
		static readonly List<string> reports = new List<string>();

		// The DOTween stand-in advances its tweens here, once a frame.
		public static event Action<float> FrameUpdated;

		// Folder of the PlayerPrefs file (prefs.json); null keeps PlayerPrefs in memory only.
		public static string DataPath;

		public static string ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static bool QuitRequested { get; internal set; }

		// Live (not destroyed) objects, active or not, in creation order.
		public static IEnumerable<GameObject> AllObjects
		{
			get { return live.ToArray(); }
		}

		// What the device did ("(sound) word", "(ad) interstitial", "(url) http://..."), for the player to print.
		public static void Report(string line)
		{
			lock (reports)
			{
				reports.Add(line);
			}
		}

		public static List<string> TakeReports()
		{
			lock (reports)
			{
				List<string> taken = new List<string>(reports);
				reports.Clear();
				return taken;
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in live.ToArray())
			{
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour)
					{
						all.Add((MonoBehaviour)c);
					}
				}
			}
			return all;
		}

		// One frame: Start (once, before the first Update), Update, coroutines, FrameUpdated, then the Destroy()s asked for and a scene load asked for during the frame.
		public static void Step(float deltaTime)
		{
			inStep = true;
			try
			{
				frame++;
				Time.deltaTime = deltaTime;
				Time.now += deltaTime;
				Input.BeginFrame();
				foreach (MonoBehaviour mb in Behaviours())
				{
					if (!mb.started && mb.enabledState && !mb.destroyed)
					{
						mb.started = true;
						Lifecycle.Send(mb, "Start");
					}
				}
				foreach (MonoBehaviour mb in Behaviours())
				{
					if (mb.started && mb.enabledState && !mb.destroyed)
					{
						Lifecycle.Send(mb, "Update");
					}
				}
				foreach (Coroutine c in coroutines.ToArray())
				{
					if (!c.done && c.lastFrame != frame)
					{
						c.Resume();
					}
				}
				coroutines.RemoveAll(c => c.done);
				if (FrameUpdated != null)
				{
					try
					{
						FrameUpdated(deltaTime);
					}
					catch (Exception e)
					{
						Debug.LogException(e);
					}
				}
				ApplyDestroys();
				SceneManager.LoadPending();
			}
			finally
			{
				Input.EndFrame();
				inStep = false;
			}
		}

		static void ApplyDestroys()
		{
			// OnDestroy may ask for more.
			for (int guard = 0; guard < 100 && pendingDestroys.Count > 0; guard++)
			{
				Object[] due = pendingDestroys.ToArray();
				pendingDestroys.Clear();
				foreach (Object obj in due)
				{
					Lifecycle.DestroyNow(obj, true);
				}
			}
		}

		// Steps with dt = 1/30 s until `seconds` of game time have passed.
		public static void Run(float seconds)
		{
			const float dt = 1f / 30f;
			for (double elapsed = 0; elapsed + 1e-6 < seconds; elapsed += dt)
			{
				Step(dt);
			}
		}

		// OnApplicationPause(paused) to the behaviours of active objects, as Unity sends it.
		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (!mb.destroyed && mb.awoken && mb.gameObject.activeInHierarchy)
				{
					Lifecycle.Send(mb, "OnApplicationPause", paused);
				}
			}
		}

		// For tests: drops every object at once (no callbacks), coroutines, pending destroys and scene loads, reports, key presses;
		// game time back to 0; PlayerPrefs read again from DataPath; QuitRequested false.
		public static void Reset()
		{
			foreach (GameObject go in live.ToArray())
			{
				if (go.transform.parentTransform is null)
				{
					Lifecycle.DestroyNow(go, false);
				}
			}
			live.Clear();
			coroutines.Clear();
			pendingDestroys.Clear();
			SceneManager.ResetState();
			PlayerPrefs.Load();
			QuitRequested = false;
			TakeReports();
			Time.now = 0;
			Time.deltaTime = 1f / 30f;
			frame = 0;
			Input.Clear();
		}
	}
}
