// Stand-in for EasyTouch (HedgehogTeam; not in this repository): what a touch event says.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
	public class Gesture
	{
		// the object under the finger when the touch began
		public GameObject pickedObject;

		internal GameObject currentPickedObject;

		// the object under the finger now
		public GameObject GetCurrentPickedObject(bool isTwoFinger = false)
		{
			return currentPickedObject;
		}
	}
}
