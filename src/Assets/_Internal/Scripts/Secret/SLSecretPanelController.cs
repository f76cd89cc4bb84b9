/*
 * Backs a support panel: Refresh asks SLConfigManager to update its model, and SendEmail opens the
 * Android email composer with a support message prefilled with the game version, store, user id,
 * device model and operating system.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;

public class SLSecretPanelController : MonoBehaviour
{
	public void Refresh()
	{
		SLConfigManager.Instance.UpdateModel();
	}

	public void SendEmail()
	{
		string email = "support@studio.example";
		string subject = "Spell n Link - Problem";

		string body = "<Please describe your problem here>";
		body += "\n\n\n";
		body += "--" + "\n";
		body += "Game Name: Spell n Link" + "\n";
		body += "Version: " + SLVersion.version + "\n";
		body += "Store: Google" + "\n";
		body += "Game Id: " + SLGameManager.Instance.model.userId + "\n";
		body += "Device Model: " + SystemInfo.deviceModel + "\n";
		body += "Operating System: " + SystemInfo.operatingSystem + "\n";

		Prime31.EtceteraAndroid.showEmailComposer(email, subject, body, false);
	}
}
