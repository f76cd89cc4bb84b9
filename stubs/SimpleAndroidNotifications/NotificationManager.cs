// Stand-in for Simple Android Notifications (Hippo; not in this repository): the device's scheduled notifications, kept in Scheduled and reported.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
	public static class NotificationManager
	{
		public static readonly List<NotificationParams> Scheduled = new List<NotificationParams>();

		public static void SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon)
		{
			NotificationParams notification = new NotificationParams();
			notification.Delay = delay;
			notification.Title = title;
			notification.Message = message;
			notification.SmallIconColor = smallIconColor;
			notification.SmallIcon = smallIcon;
			Scheduled.Add(notification);
			EngineHost.Report("(notification in " + Describe(delay) + ") " + title + ": " + message);
		}

		public static void CancelAll()
		{
			Scheduled.Clear();
			EngineHost.Report("(notifications cancelled)");
		}

		// "1d 2h", or "5h 30m" under a day
		private static string Describe(TimeSpan delay)
		{
			if (delay.TotalDays >= 1)
			{
				return (int)delay.TotalDays + "d " + delay.Hours + "h";
			}
			return delay.Hours + "h " + delay.Minutes + "m";
		}
	}
}
