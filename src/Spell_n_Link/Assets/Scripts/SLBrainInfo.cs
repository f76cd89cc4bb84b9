/*
 * Shows a one-button native Android alert saying that solving puzzles earns brains and brains
 * unlock levels. isShowingDialog stops a repeated call from opening another alert until an alert
 * click clears it.
 */
using UnityEngine;
using Prime31;

public class SLBrainInfo : MonoBehaviour 
{
    private bool isShowingDialog = false;

    void Awake()
    {

    }

	void Start () 
    {
	
	}

    void OnEnable()
    {
        EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClicked;
    }


    void OnDisable()
    {
        EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClicked;
    }
    
    void alertButtonClicked(string text)
    {
        // Any click on the shared alert event clears the flag, including clicks from other
        // components' alerts. The Ok branch does nothing more.
        isShowingDialog = false;

        if (text.Equals("Ok"))
        {

        }
    }

    public void Popup_SolvePuzzles()
    {
        if (!isShowingDialog)
        {
            string[] buttons = new string[] { "Ok" };
            string title = string.Empty;
            string message = "Solve puzzles to get more brains! More brains automatically unlocks more levels!";

            isShowingDialog = true;
            EtceteraAndroid.showAlert(title, message, buttons[0]);
        }
    }
}
