// Stand-in for the Unity engine (not in this repository): the MonoBehaviour messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy, OnApplicationPause) sent by reflection, and destruction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Lifecycle
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// The message method of the script (private ones and those of base classes too), or null.
		static MethodInfo Find(Type type, string message, int parameterCount)
		{
			(Type, string) key = (type, message);
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
			{
				return found;
			}
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == message && m.GetParameters().Length == parameterCount && !m.IsAbstract && !m.ContainsGenericParameters)
					{
						found = m;
						break;
					}
				}
			}
			methods[key] = found;
			return found;
		}

		// Sends a message; exceptions are logged and the engine goes on, as in Unity. A message that returns IEnumerator runs as a coroutine.
		internal static void Send(MonoBehaviour mb, string message, params object[] args)
		{
			MethodInfo m = Find(mb.GetType(), message, args.Length);
			if (m == null)
			{
				return;
			}
			try
			{
				object result = m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
				if (result is IEnumerator)
				{
					mb.StartCoroutine((IEnumerator)result);
				}
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		// Brings a behaviour in line with its object's state: Awake when first active, OnEnable/OnDisable as it turns on/off.
		internal static void Refresh(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb is null || mb.destroyed)
			{
				return;
			}
			GameObject go = mb.owner;
			if (go.activeInHierarchy && !mb.awoken)
			{
				mb.awoken = true;
				Send(mb, "Awake");
				if (mb.destroyed)
				{
					return;
				}
			}
			bool on = go.activeInHierarchy && mb.isEnabled;
			if (on && !mb.enabledState)
			{
				mb.enabledState = true;
				Send(mb, "OnEnable");
			}
			else if (!on && mb.enabledState)
			{
				mb.enabledState = false;
				Send(mb, "OnDisable");
			}
			if (!go.activeInHierarchy)
			{
				mb.StopAllCoroutines();
			}
		}

		// The object and its children, parent first.
		internal static void Refresh(GameObject go)
		{
			if (go.asset || go.destroyed)
			{
				return;
			}
			foreach (Component c in go.components.ToArray())
			{
				Refresh(c);
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				Refresh(child.gameObject);
			}
		}

		static void CollectTree(GameObject go, List<GameObject> all)
		{
			all.Add(go);
			foreach (Transform child in go.transform.children.ToArray())
			{
				CollectTree(child.gameObject, all);
			}
		}

		static void Disable(MonoBehaviour mb, bool callbacks)
		{
			if (mb.enabledState)
			{
				mb.enabledState = false;
				if (callbacks)
				{
					Send(mb, "OnDisable");
				}
			}
			mb.StopAllCoroutines();
		}

		// Destroys now: OnDisable, then OnDestroy (for those that were awake), then the object leaves its parent and the scene.
		internal static void DestroyNow(Object obj, bool callbacks)
		{
			if (obj is null || obj.destroyed)
			{
				return;
			}
			GameObject go = obj as GameObject;
			if (go is null)
			{
				Component c = obj as Component;
				if (c is Transform)
				{
					Debug.LogError("Destroying the Transform component is not allowed; destroy the GameObject instead.");
					return;
				}
				MonoBehaviour mb = c as MonoBehaviour;
				if (!(mb is null))
				{
					Disable(mb, callbacks);
					if (mb.awoken && callbacks)
					{
						Send(mb, "OnDestroy");
					}
				}
				if (!(c is null))
				{
					c.owner.components.Remove(c);
				}
				obj.destroyed = true;
				return;
			}
			List<GameObject> all = new List<GameObject>();
			CollectTree(go, all);
			foreach (GameObject g in all)
			{
				foreach (Component c in g.components.ToArray())
				{
					if (c is MonoBehaviour)
					{
						Disable((MonoBehaviour)c, callbacks);
					}
				}
			}
			foreach (GameObject g in all)
			{
				foreach (Component c in g.components.ToArray())
				{
					if (c is MonoBehaviour && ((MonoBehaviour)c).awoken && callbacks)
					{
						Send((MonoBehaviour)c, "OnDestroy");
					}
				}
			}
			Transform parent = go.transform.parentTransform;
			if (!(parent is null))
			{
				parent.children.Remove(go.transform);
				go.transform.parentTransform = null;
			}
			foreach (GameObject g in all)
			{
				g.destroyed = true;
				foreach (Component c in g.components)
				{
					c.destroyed = true;
				}
				EngineHost.live.Remove(g);
			}
		}
	}
}
