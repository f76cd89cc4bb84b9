// Stand-in for Simple Android Notifications (Hippo; not in this repository): the small icon the scripts name.
namespace Assets.SimpleAndroidNotifications
{
	public enum NotificationIcon
	{
		Message
	}
}
