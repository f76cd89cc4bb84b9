// Stand-in for Simple Android Notifications (Hippo; not in this repository): one scheduled notification.
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
	public class NotificationParams
	{
		public TimeSpan Delay;
		public string Title;
		public string Message;
		public Color SmallIconColor;
		public NotificationIcon SmallIcon;
	}
}
