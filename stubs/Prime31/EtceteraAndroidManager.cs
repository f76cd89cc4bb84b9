// Stand-in for Prime31 Etcetera for Android (not in this repository): the event raised when a button of the open alert is pressed.
using System;
using UnityEngine;

namespace Prime31
{
	public class EtceteraAndroidManager : MonoBehaviour
	{
		public static event Action<string> alertButtonClickedEvent;

		internal static void RaiseAlertButtonClicked(string button)
		{
			if (alertButtonClickedEvent != null)
			{
				alertButtonClickedEvent(button);
			}
		}
	}
}
