/*
 * Button that flips the saved reminders setting and shows it as "On" or "Off" text. The label is
 * refreshed on Start and on each UI_UPDATE.
 */
using UnityEngine;
using TMPro;

public class ReminderToggle : MonoBehaviour 
{
	public TextMeshProUGUI remindersText;

    public ReminderToggle()
    {
    }
    
	void Start()
    {
		SetText();
    }

	void SetText()
	{
		// Reads the saved model each time, so the label follows changes made elsewhere once
		// UI_UPDATE arrives.
		if (Singleton<SLGameManager>.Instance.model.reminders)
        {
			remindersText.text = "Reminders: On";
        }
        else
        {
			remindersText.text = "Reminders: Off";
        }
	}

    public void ToggleReminders()
    {
		// Each branch saves immediately and sets the label directly, without waiting for a
		// UI_UPDATE.
		if (Singleton<SLGameManager>.Instance.model.reminders)
		{
			Singleton<SLGameManager>.Instance.model.reminders = false;
			Singleton<SLGameManager>.Instance.Save();
			remindersText.text = "Reminders: Off";
		}
		else
		{
			Singleton<SLGameManager>.Instance.model.reminders = true;
			Singleton<SLGameManager>.Instance.Save();
			remindersText.text = "Reminders: On";
			
			// The notification manager's popup is requested only the first time reminders are
			// switched on. The flag is saved first so a later toggle skips it.
			if (Singleton<SLGameManager>.Instance.model.didShowRemindersPopup == false)
			{
				Singleton<SLGameManager>.Instance.model.didShowRemindersPopup = true;
                Singleton<SLGameManager>.Instance.Save();
                Singleton<SLNotificationManager>.Instance.RegisterNotificationsPopup();
            }
		}
    }

	public void Callback_UpdateUI(LTEvent e)
    {
		SetText();
    }

	void OnEnable()
	{
		LeanTween.addListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_UpdateUI);
    }
    
	void OnDisable()
	{
		LeanTween.removeListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_UpdateUI);
    }
}
