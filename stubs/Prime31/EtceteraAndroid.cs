// Stand-in for Prime31 Etcetera for Android (not in this repository): native dialogs, review page and e-mail composer of the device.
// The open alert is kept for the player to show (OpenAlert) and answer (Answer); the other calls report what they did.
using UnityEngine;

namespace Prime31
{
	public class EtceteraAndroid
	{
		// the alert on screen, or null; a new alert takes the place of the one open
		public static (string title, string message, string[] buttons)? OpenAlert { get; private set; }

		public static void showAlert(string title, string message, string positiveButton)
		{
			Open(title, message, new string[] { positiveButton });
		}

		public static void showAlert(string title, string message, string positiveButton, string negativeButton)
		{
			Open(title, message, new string[] { positiveButton, negativeButton });
		}

		// The player's answer: closes the open alert and raises alertButtonClickedEvent with the button's text.
		// False (and nothing happens) when no alert is open or it has no such button.
		public static bool Answer(string button)
		{
			if (OpenAlert == null || System.Array.IndexOf(OpenAlert.Value.buttons, button) < 0)
			{
				return false;
			}
			OpenAlert = null;
			EtceteraAndroidManager.RaiseAlertButtonClicked(button);
			return true;
		}

		public static void setAlertDialogTheme(int theme)
		{
			EngineHost.Report("(alert theme) " + theme);
		}

		public static void openReviewPageInPlayStore(bool useAmazonAppStore)
		{
			EngineHost.Report("(review page) " + (useAmazonAppStore ? "Amazon Appstore" : "Play Store"));
		}

		public static void showEmailComposer(string toAddress, string subject, string text, bool isHTML)
		{
			EngineHost.Report("(email) to " + toAddress + " subject " + subject);
		}

		private static void Open(string title, string message, string[] buttons)
		{
			OpenAlert = (title, message, buttons);
			string line = "(alert) " + (string.IsNullOrEmpty(title) ? "" : title + ": ") + message;
			foreach (string button in buttons)
			{
				line += " [" + button + "]";
			}
			EngineHost.Report(line);
		}
	}
}
