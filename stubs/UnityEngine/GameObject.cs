// Stand-in for the Unity engine (not in this repository): GameObject (components, tag, SetActive, activeSelf/activeInHierarchy, GetComponent(s)(InChildren), FindWithTag).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps an object's components in a list with its Transform first, registers non-template
	/// objects in EngineHost.live for tag lookup, and derives hierarchy activity from each object's
	/// own flag and its parents' flags; child searches walk Transform children depth first.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool asset;   // a prefab template: never active, not in a scene
		internal bool keepOnLoad;
		internal bool selfActive = true;
		Transform ownTransform;

		/// <summary>
		/// Takes any string, whereas Unity throws when a tag that is not defined in the project is
		/// assigned.
		/// </summary>
		public string tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, new Type[0])
		{
		}

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			asset = EngineHost.buildingAsset;
			ownTransform = new Transform();
			Attach(ownTransform);
			if (!asset)
			{
				EngineHost.live.Add(this);
			}
			foreach (Type type in components)
			{
				AddComponent(type);
			}
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return selfActive; }
		}

		public bool activeInHierarchy
		{
			get { return !asset && !destroyed && ActiveChain; }
		}

		// activeSelf of this object and all its parents (templates included).
		internal bool ActiveChain
		{
			get { return selfActive && (ownTransform.parentTransform is null || ownTransform.parentTransform.gameObject.ActiveChain); }
		}

		public void SetActive(bool value)
		{
			if (selfActive == value)
			{
				return;
			}
			selfActive = value;
			Lifecycle.Refresh(this);
		}

		public bool CompareTag(string value)
		{
			return tag == value;
		}

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			if (typeof(Transform).IsAssignableFrom(type))
			{
				if (type == typeof(RectTransform) && !(ownTransform is RectTransform))
				{
					ReplaceTransform(new RectTransform());
				}
				return ownTransform;
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			Lifecycle.Refresh(c);
			return c;
		}

		// Adding a RectTransform replaces the Transform, as in Unity.
		void ReplaceTransform(Transform t)
		{
			Transform old = ownTransform;
			t.owner = this;
			t.localPosition = old.localPosition;
			t.localRotation = old.localRotation;
			t.localScale = old.localScale;
			t.parentTransform = old.parentTransform;
			if (!(old.parentTransform is null))
			{
				List<Transform> siblings = old.parentTransform.children;
				siblings[siblings.IndexOf(old)] = t;
			}
			foreach (Transform child in old.children)
			{
				child.parentTransform = t;
				t.children.Add(child);
			}
			old.children.Clear();
			old.destroyed = true;
			components[components.IndexOf(old)] = t;
			ownTransform = t;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return (T)(object)c;
				}
			}
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
			{
				if (c is T)
				{
					found.Add((T)(object)c);
				}
			}
			return found.ToArray();
		}

		public Component[] GetComponents(Type type)
		{
			return components.FindAll(type.IsInstanceOfType).ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentInChildren<T>(false);
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			T[] found = GetComponentsInChildren<T>(includeInactive);
			return found.Length > 0 ? found[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		// Depth first, this object first; objects that are not active are left out unless includeInactive.
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !go.ActiveChain)
			{
				return;
			}
			found.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.ownTransform.children)
			{
				Collect(child.gameObject, includeInactive, found);
			}
		}

		/// <summary>
		/// A tag that matches nothing gives null here even when it is not defined, where Unity
		/// throws for an undefined tag.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return EngineHost.live.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}
}
