/*
 * Schedules local Android reminder notifications for when the app goes to the background, and asks
 * the player through a native alert whether to turn them on. The saved reminders flag in the game
 * model drives all of it: Awake and each resume cancel pending notifications, and each pause
 * reschedules a fixed set when the flag is on. ReminderPopup opens the alert after a short delay,
 * and alertButtonClicked, subscribed in OnEnable, writes the choice back to the model. The
 * isShowingDialog field links these two methods so that alerts never stack.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.SimpleAndroidNotifications;
using Prime31;

/* Uses SimpleAndroidNotifications
 *
 * AndroidManifest.xml Settings:
 * 
 * <action android:name="android.intent.action.BOOT_COMPLETED" />
 * 
 * 
 * <receiver android:name="Assets.SimpleAndroidNotifications.NotificationReceiver" />
 * <receiver android:name="Assets.SimpleAndroidNotifications.RestartServiceReceiver">
 *     <intent-filter>
 *         <action android:name="RestartNotificationService" />
 *     </intent-filter>
 * </receiver>
 * <receiver android:name="Assets.SimpleAndroidNotifications.BootReceiver">
 *     <intent-filter>
 *         <action android:name="android.intent.action.BOOT_COMPLETED" />
 *     </intent-filter>
 * </receiver>
 * <receiver android:name="Assets.SimpleAndroidNotifications.RestartServiceBroadcastReceiver">
 *     <intent-filter>
 *         <action android:name="RestartNotificationServiceBroadcastReceiver" />
 *     </intent-filter>
 * </receiver>
 * 
 * */

public class SLNotificationManager : Singleton<SLNotificationManager> {

	protected SLNotificationManager() {
	}

	/// <summary>
	/// Morning title and body; AddReminder reads every pair as [title, body], so each array needs
	/// two entries.
	/// </summary>
	private static string[] dailyPuzzleMessage = {"Good morning!", "Your daily puzzle is now available!"};
	/// <summary>
	/// Evening reminders pick one of these pairs at random, separately for each notification.
	/// </summary>
	private static List<string[]> messages = new List<string[]>() {
		new string[] {"Wind down.", "Spell some words and engage your brain."},
		new string[] {"Don't forget!", "Spell and link some words today."},
		new string[] {"Stay sharp!", "Keep your brain active."},
		new string[] {"Take a break!", "Fire some neurons."},
		new string[] {"Relax!", "Take a few minutes to spell some words."},
	};

	// Use this for initialization
	private void Awake () {
		// Drops any notifications left pending from the last time the app went to the background.
		ClearNotifications();
		if (SLGameManager.Instance.model.reminders)
		{
			RegisterForNotifications();
		}
	}

	private void RegisterForNotifications()
	{
	}

	public void ReminderPopup()
	{
		// The delay runs as a coroutine, so this object must be active for the alert to appear.
		StartCoroutine(ShowReminderDialog());
	}

	private bool isShowingDialog = false;

	private IEnumerator ShowReminderDialog()
	{
		yield return new WaitForSeconds(1);
		// isShowingDialog stays true until alertButtonClicked resets it, so calls made while an
		// alert is open show nothing.
		if (!isShowingDialog)
		{
			isShowingDialog = true;
			EtceteraAndroid.showAlert(
				"Enable Reminders?", 
				"Thanks for playing! Would you like to enable daily reminders?",
				"Yes, Enable",
				"No Thanks");
			// Marked and saved as soon as the alert opens, whichever button is pressed later.
			SLGameManager.Instance.model.didShowRemindersPopup = true;
			SLGameManager.Instance.Save();
			LeanTween.dispatchEvent((int)SLEvents.UPDATE_MODAL_DISPLAYED);
		}
	}

	public void RegisterNotificationsPopup()
	{
		// Runs at most once per saved model, and the flag is persisted before registering.
		if (!SLGameManager.Instance.model.didShowRegisterNotificationsPopup)
		{	
			SLGameManager.Instance.model.didShowRegisterNotificationsPopup = true;
			SLGameManager.Instance.Save();

			RegisterForNotifications();
		}
	}
		
	#region Scheduling

	private void ClearNotifications()
	{		
		NotificationManager.CancelAll();
	}

    private void ScheduleReminders()
    {			
		// Times of day in seconds since midnight: 07:00 is 25200 and 16:00 is 57600.
		int morningScheduledTime = 60 * 60 * 7;
		int eveningScheduledTime = 60 * 60 * 16;

		int currentSecondsOfDay = (DateTime.Now.Hour * 60 * 60) + (DateTime.Now.Minute * 60) + DateTime.Now.Second;

		int secondsInDay = 60 * 60 * 24;
		// For example, at 10:00 (36000 s) this is 86400 - 36000 = 50400, which is the offset to
		// the coming midnight.
		int secondsLeftToday = secondsInDay - currentSecondsOfDay;

        int tomorrowSecond = secondsLeftToday;
		int twoDaysLaterSecond = tomorrowSecond + secondsInDay;
		int threeDaysLaterSecond = tomorrowSecond + (secondsInDay * 2);

		// Adding six and thirteen days lands on midnight seven and fourteen days from today.
		int oneWeekSecond = tomorrowSecond + (secondsInDay * 6);
		int twoWeeksSecond = tomorrowSecond + (secondsInDay * 13);

		// Evening reminders fall between 16:00 and 20:00 on days 1, 2, 3, 7 and 14, each with its
		// own message and offset.
		AddReminder(tomorrowSecond + eveningScheduledTime + RandomSecondsInHours(4), messages.RandomOne());
		AddReminder(twoDaysLaterSecond + eveningScheduledTime + RandomSecondsInHours(4), messages.RandomOne());
		AddReminder(threeDaysLaterSecond + eveningScheduledTime + RandomSecondsInHours(4), messages.RandomOne());
		AddReminder(oneWeekSecond + eveningScheduledTime + RandomSecondsInHours(4), messages.RandomOne());
		AddReminder(twoWeeksSecond + eveningScheduledTime + RandomSecondsInHours(4), messages.RandomOne());

		// Daily-puzzle reminders fall between 07:00 and 09:00, on the next three days only.
		AddReminder(tomorrowSecond + morningScheduledTime + RandomSecondsInHours(2), dailyPuzzleMessage);
		AddReminder(twoDaysLaterSecond + morningScheduledTime + RandomSecondsInHours(2), dailyPuzzleMessage);
		AddReminder(threeDaysLaterSecond + morningScheduledTime + RandomSecondsInHours(2), dailyPuzzleMessage);
	}

	private int RandomSecondsInHours(int hours)
	{
		// Unity's integer Range excludes the upper bound, so for 4 hours this gives 1 to 14399
		// seconds.
		return UnityEngine.Random.Range(1, hours * 60 * 60);
	}

	public void RunScheduleReminders() {
		ScheduleReminders();
	}

	private void AddReminder(int secondsFromNow, string[] message)
	{
		// The TimeSpan is measured from the moment of this call.
		NotificationManager.SendWithAppIcon(
			TimeSpan.FromSeconds(secondsFromNow), 
			message[0], 
			message[1],
			SLColorDataConst.ColorForType(SLColorType.Green),
			NotificationIcon.Message
		);
	}
	#endregion

	#region Dialog

	private void OnEnable()
	{
		// This subscription is paired with the removal in OnDisable, so a disabled manager ignores
		// alert clicks.
		EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClicked;
	}
	
	private void OnDisable()
	{
		EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClicked;
	}
		
	private void alertButtonClicked( string text ) {
		// Cleared on any click so that a later ReminderPopup can show the alert again.
		isShowingDialog = false;

		// Matched against the exact labels passed to showAlert; any other text leaves the setting
		// unchanged.
		if( text.Equals( "Yes, Enable" ) ) {
			SLGameManager.Instance.model.reminders = true;
			SLGameManager.Instance.Save();
		} else if( text.Equals( "No Thanks" ) ) {
			SLGameManager.Instance.model.reminders = false;
			SLGameManager.Instance.Save();
		}


		LeanTween.dispatchEvent((int)SLEvents.UPDATE_MODAL_DISPLAYED);
	}

	#endregion

	#region Monobehaviour
	
	void OnApplicationPause(bool paused)
	{
		// Clearing before scheduling keeps repeated pauses from piling up duplicate reminders.
		if (paused)
		{
			if (SLGameManager.Instance.model.reminders)
			{
				ClearNotifications();

				ScheduleReminders();
			}
			else
			{
				ClearNotifications();

			}
		}
		else
		{
			// On resume every pending reminder is cancelled, and the next pause rebuilds them.
			ClearNotifications();
		}
	}

	#endregion
}
