// Stand-in for the Unity engine (not in this repository): Transform (hierarchy, SetParent, enumerable children, local and world position, rotation, scale).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 ownPosition = Vector3.zero;
		Quaternion ownRotation = Quaternion.identity;
		Vector3 ownScale = Vector3.one;

		internal Transform()
		{
		}

		public Vector3 localPosition
		{
			get { return ownPosition; }
			set { ownPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return ownRotation; }
			set { ownRotation = value; }
		}

		public Vector3 localScale
		{
			get { return ownScale; }
			set { ownScale = value; }
		}

		public Vector3 position
		{
			get { return parentTransform is null ? ownPosition : parentTransform.TransformPoint(ownPosition); }
			set { ownPosition = parentTransform is null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform is null ? ownRotation : parentTransform.rotation * ownRotation; }
			set { ownRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 lossyScale
		{
			get { return parentTransform is null ? ownScale : Vector3.Scale(parentTransform.lossyScale, ownScale); }
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = ownPosition + ownRotation * Vector3.Scale(ownScale, point);
			return parentTransform is null ? p : parentTransform.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = parentTransform is null ? point : parentTransform.InverseTransformPoint(point);
			p = Quaternion.Inverse(ownRotation) * (p - ownPosition);
			return new Vector3(Divide(p.x, ownScale.x), Divide(p.y, ownScale.y), Divide(p.z, ownScale.z));
		}

		static float Divide(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public Transform root
		{
			get { return parentTransform is null ? this : parentTransform.root; }
		}

		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		// Moves this object under parent (null: to the root), keeping its world position, rotation and scale unless worldPositionStays is false.
		// The object turns active or inactive with its new parent (OnEnable/OnDisable), as in Unity.
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (ReferenceEquals(parent, parentTransform))
			{
				return;
			}
			for (Transform t = parent; !(t is null); t = t.parentTransform)
			{
				if (ReferenceEquals(t, this))
				{
					Debug.LogError("SetParent: a transform cannot be the child of its own child.");
					return;
				}
			}
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			Vector3 worldScale = lossyScale;
			if (!(parentTransform is null))
			{
				parentTransform.children.Remove(this);
			}
			parentTransform = parent;
			if (!(parent is null))
			{
				parent.children.Add(this);
			}
			if (worldPositionStays)
			{
				position = worldPosition;
				rotation = worldRotation;
				Vector3 parentScale = parent is null ? Vector3.one : parent.lossyScale;
				ownScale = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
			}
			Lifecycle.Refresh(gameObject);
		}

		// A child by name, or by path ("A/B"); "" is this transform.
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				if (part.Length == 0)
				{
					continue;
				}
				Transform next = null;
				foreach (Transform child in t.children)
				{
					if (child.gameObject.name == part)
					{
						next = child;
						break;
					}
				}
				if (next is null)
				{
					return null;
				}
				t = next;
			}
			return t;
		}

		// Enumerates a copy of the children, so that scripts can destroy or move children while enumerating.
		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}

	// UI transform; anchoredPosition is the local position's x and y here.
	public sealed class RectTransform : Transform
	{
		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

		internal RectTransform()
		{
		}

		public Vector2 anchoredPosition
		{
			get { return new Vector2(localPosition.x, localPosition.y); }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}
	}
}
