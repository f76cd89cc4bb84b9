// Stand-in for the Unity engine (not in this repository): UnityEngine.Object (name, Instantiate, Destroy deferred to the end of the frame, DontDestroyOnLoad, FindObjectOfType, destroyed objects equal to null).
using System;

namespace UnityEngine
{
	public class Object
	{
		static int nextId = 1;
		readonly int id = nextId++;
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		public override bool Equals(object other)
		{
			if (other is null)
			{
				return destroyed;
			}
			Object o = other as Object;
			return !(o is null) && Compare(this, o);
		}

		public override int GetHashCode()
		{
			return id;
		}

		static bool Compare(Object a, Object b)
		{
			if (a is null && b is null)
			{
				return true;
			}
			if (b is null)
			{
				return a.destroyed;
			}
			if (a is null)
			{
				return b.destroyed;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator ==(Object a, Object b)
		{
			return Compare(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !Compare(a, b);
		}

		public static implicit operator bool(Object o)
		{
			return !(o is null) && !o.destroyed;
		}

		public static Object Instantiate(Object original)
		{
			return Cloner.Instantiate(original, null, false, Vector3.zero, Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Instantiate(original, null, true, position, rotation);
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			return Cloner.Instantiate(original, parent, false, Vector3.zero, Quaternion.identity);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		// Takes effect at the end of the frame (EngineHost.Step), as in Unity.
		public static void Destroy(Object obj)
		{
			if (!(obj is null))
			{
				EngineHost.pendingDestroys.Add(obj);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go is null && target is Component)
			{
				go = ((Component)target).gameObject;
			}
			if (!(go is null))
			{
				go.transform.root.gameObject.keepOnLoad = true;
			}
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		// A component of an active object, as in Unity.
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in EngineHost.live.ToArray())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				Component c = go.GetComponent(type);
				if (!(c is null))
				{
					return c;
				}
			}
			return null;
		}
	}
}
