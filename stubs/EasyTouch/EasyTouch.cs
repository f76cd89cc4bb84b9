// Stand-in for EasyTouch (HedgehogTeam; not in this repository): the static touch events the scripts subscribe to, fed by the player's Tap and Swipe.
using System;
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
	public class EasyTouch
	{
		public static event Action<Gesture> On_TouchStart;
		public static event Action<Gesture> On_TouchDown;
		public static event Action<Gesture> On_TouchUp;
		public static event Action<Gesture> On_DragStart;
		public static event Action<Gesture> On_Drag;
		public static event Action<Gesture> On_DragEnd;

		// A tap: touch start, down and up on one object.
		public static void Tap(GameObject go)
		{
			Raise(On_TouchStart, go, go);
			Raise(On_TouchDown, go, go);
			Raise(On_TouchUp, go, go);
		}

		// A swipe: touch start and down on the first object, drag start, then drag and down over each next one,
		// then up and drag end on the last. pickedObject stays the first object; GetCurrentPickedObject is the one under the finger.
		public static void Swipe(params GameObject[] path)
		{
			if (path == null || path.Length == 0)
			{
				return;
			}
			GameObject first = path[0];
			Raise(On_TouchStart, first, first);
			Raise(On_TouchDown, first, first);
			Raise(On_DragStart, first, first);
			for (int i = 1; i < path.Length; i++)
			{
				Raise(On_Drag, first, path[i]);
				Raise(On_TouchDown, first, path[i]);
			}
			GameObject last = path[path.Length - 1];
			Raise(On_TouchUp, first, last);
			Raise(On_DragEnd, first, last);
		}

		private static void Raise(Action<Gesture> handlers, GameObject picked, GameObject current)
		{
			if (handlers == null)
			{
				return;
			}
			Gesture gesture = new Gesture();
			gesture.pickedObject = picked;
			gesture.currentPickedObject = current;
			handlers(gesture);
		}
	}
}
