/*
 * Handles the back key, which Unity reports as Escape. During an active game it calls Quit on the
 * game state machine. Otherwise it hides the first visible panel in a fixed order and shows the
 * main panel. With no panel open, it shows a native Android alert asking whether to exit. Choosing
 * Quit schedules reminders and then quits the application.
 */
using UnityEngine;
using Prime31;

public class SLBackButtonController : MonoBehaviour 
{
	public SLPanel mainPanel;
    public SLPanel optionsPanel;
    public SLPanel bonusPanel;
    public SLPanel dailyPanel;
    public SLPanel help1Panel;
    public SLPanel help2Panel;
    public SLPanel help3Panel;
    public SLPanel storePanel;
	public SLPanel levelsPanel;
	public SLPanel newsPanel;

    /// <summary>
    /// Popup_Exit shows the alert only while this is false. It is cleared when Escape reaches the
    /// exit branch and on any alert click.
    /// </summary>
    private bool isShowingDialog = false;

	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
		    // The game check comes first, so panels are never closed by this key while a game is
		    // active.
		    if (Singleton<SLGameManager>.Instance.gameSM.IsGameActive())
            {
                Singleton<SLGameManager>.Instance.gameSM.Quit();
            }
            else if (optionsPanel.isVisible)
            {
                optionsPanel.Hide();
                mainPanel.Show();
            }
            else if (bonusPanel.isVisible)
            {
                bonusPanel.Hide();
                mainPanel.Show();
            }
            else if (dailyPanel.isVisible)
            {
                dailyPanel.Hide();
                mainPanel.Show();
            }
            else if (help1Panel.isVisible)
            {
                help1Panel.Hide();
                mainPanel.Show();
            }
            else if (help2Panel.isVisible)
            {
                help2Panel.Hide();
                mainPanel.Show();
            }
            else if (help3Panel.isVisible)
            {
                help3Panel.Hide();
                mainPanel.Show();
            }
            else if (storePanel.isVisible)
            {
                storePanel.Hide();
                mainPanel.Show();
            }
			else if (newsPanel.isVisible)
			{
				newsPanel.Hide();
				mainPanel.Show();
			}
			else if (levelsPanel.isVisible)
			{
				levelsPanel.Hide();
				mainPanel.Show();
			}
			else
			{
				isShowingDialog = false;
				Popup_Exit();
			}
		}	
	}

    void OnEnable()
    {
        // This static event is shared with other components' alerts, so their button clicks also
        // reach alertButtonClicked.
        EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClicked;
    }
    
    
    void OnDisable()
    {
        EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClicked;
    }
    
    void alertButtonClicked(string text)
    {
		isShowingDialog = false;

        // The button label is matched as text, so this string must stay identical to the second
        // button in Popup_Exit. "Keep Playing" only clears the flag.
        if (text.Equals("Quit"))
        {
            Singleton<SLNotificationManager>.Instance.RunScheduleReminders();
            Application.Quit();
        }
    }

    private void Popup_Exit()
    {
        if (!isShowingDialog)
        {
            string message = "Do you want to quit and exit the game?";
    
            string[] buttons = new string[] { "Keep Playing", "Quit"};
            string title = "Quit Spell n Link?";
			
            EtceteraAndroid.showAlert(title, message, buttons[0], buttons[1]);
        }
    }
}
