// Stand-in for the Unity engine (not in this repository): Instantiate's copy of an object tree, its references between its own objects pointed at the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

#pragma warning disable SYSLIB0050 // [Serializable] and [NonSerialized] decide what Instantiate copies, as in Unity

namespace UnityEngine
{
	internal static class Cloner
	{
		static readonly object Keep = new object();

		internal static Object Instantiate(Object original, Transform parent, bool setPose, Vector3 position, Quaternion rotation)
		{
			if (original is null || original.destroyed)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject source = original as GameObject;
			if (source is null && original is Component)
			{
				source = ((Component)original).gameObject;
			}
			if (source is null)
			{
				// Other Objects cannot be copied in this stub, while Unity's Instantiate also
				// copies assets such as a ScriptableObject.
				throw new ArgumentException("Instantiate: only GameObjects and components can be copied here.");
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			bool building = EngineHost.buildingAsset;
			EngineHost.buildingAsset = false;
			GameObject copy;
			try
			{
				copy = CopyTree(source, map);
			}
			finally
			{
				EngineHost.buildingAsset = building;
			}
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component)
				{
					CopyFields(pair.Key, pair.Value, map);
				}
			}
			copy.name = source.name + "(Clone)";
			Transform t = copy.transform;
			if (!(parent is null))
			{
				t.parentTransform = parent;
				parent.children.Add(t);
			}
			if (setPose)
			{
				t.position = position;
				t.rotation = rotation;
			}
			Lifecycle.Refresh(copy);
			return map[original];
		}

		// New objects and components (constructed as AddComponent does), no messages sent yet.
		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			if (source.transform is RectTransform)
			{
				go.AddComponent(typeof(RectTransform));
			}
			go.tag = source.tag;
			go.selfActive = source.activeSelf;
			Transform t = go.transform;
			t.localPosition = source.transform.localPosition;
			t.localRotation = source.transform.localRotation;
			t.localScale = source.transform.localScale;
			map[source] = go;
			map[source.transform] = t;
			foreach (Component c in source.components)
			{
				if (c is Transform)
				{
					continue;
				}
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(copy);
				if (c is Behaviour)
				{
					((Behaviour)copy).isEnabled = ((Behaviour)c).isEnabled;
				}
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = CopyTree(child.gameObject, map);
				childCopy.transform.parentTransform = t;
				t.children.Add(childCopy.transform);
			}
			return go;
		}

		static bool EngineBase(Type t)
		{
			return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Transform);
		}

		// Copies the fields as Unity's serialization would: values, arrays, lists, UnityEvents and [Serializable] classes deep;
		// references to objects of the copied tree point at their copies. Delegates, readonly fields and other classes keep what the constructor made.
		static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth = 0)
		{
			for (Type t = source.GetType(); t != null && !EngineBase(t) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Every field declared on script types is copied here, private ones too, even
					// without [SerializeField]; Unity's Instantiate copies only public and
					// [SerializeField] fields.
					if (f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType))
					{
						continue;
					}
					object value = CopyValue(f.GetValue(source), map, depth);
					if (value != Keep)
					{
						f.SetValue(target, value);
					}
				}
			}
		}

		static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
		{
			if (value == null)
			{
				return null;
			}
			Object o = value as Object;
			if (!(o is null))
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Type type = value.GetType();
			if (type.IsValueType || value is string)
			{
				return value;
			}
			if (value is Array)
			{
				Array source = (Array)value;
				Array copy = Array.CreateInstance(type.GetElementType(), source.Length);
				for (int i = 0; i < source.Length; i++)
				{
					object element = CopyValue(source.GetValue(i), map, depth + 1);
					copy.SetValue(element == Keep ? source.GetValue(i) : element, i);
				}
				return copy;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
				{
					object element = CopyValue(item, map, depth + 1);
					copy.Add(element == Keep ? item : element);
				}
				return copy;
			}
			if (value is UnityEventBase)
			{
				return ((UnityEventBase)value).Copy(target =>
				{
					Object mapped;
					return !(target is null) && map.TryGetValue(target, out mapped) ? mapped : target;
				});
			}
			bool serializable = (type.Attributes & TypeAttributes.Serializable) != 0 && !type.FullName.StartsWith("System.");
			if (serializable && depth < 8)
			{
				object copy = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
					? Activator.CreateInstance(type, true)
					: System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
				CopyFields(value, copy, map, depth + 1);
				return copy;
			}
			return Keep;
		}
	}
}
