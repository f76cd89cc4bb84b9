/*
 * Shows either the sign-in or the sign-out button from Social.localUser.authenticated. This
 * refreshes on Start and on each UI_UPDATE. SignIn and SignOut update and save the
 * didAutoLoginGPGS flag.
 */
using UnityEngine;

public class SLGoogleSignInOut : MonoBehaviour 
{
	public GameObject signInButton;
	public GameObject signOutButton;

    public SLGoogleSignInOut()
    {
    }

	void Start()
    {
		UpdateButtons();
    }

	void UpdateButtons()
	{
		// Both buttons are hidden first, so exactly one is shown afterwards.
		signInButton.SetActive(false);
		signOutButton.SetActive(false);
        
        if (Social.localUser.authenticated)
		{
            signOutButton.SetActive(true);
		}
        else
        {
            signInButton.SetActive(true);
        }
	}

	public void Callback_UpdateUI(LTEvent e)
	{
		UpdateButtons();
	}
    
	void OnEnable()
	{
		LeanTween.addListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_UpdateUI);
    }
    
	void OnDisable()
	{
		LeanTween.removeListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_UpdateUI);
    }

	public void SignIn()
    {
		// The callback runs when authentication finishes. The flag is set only on success, but the
		// model is saved and the buttons are refreshed either way.
		Social.localUser.Authenticate((bool success) => {		                                 
			if (success)
				Singleton<SLGameManager>.Instance.model.didAutoLoginGPGS = true;
			Singleton<SLGameManager>.Instance.model.Save();
			UpdateButtons();
		});
    }

	public void SignOut()
	{
		// Does nothing when not signed in. Here the buttons are swapped directly rather than
		// through UpdateButtons.
		if (Social.localUser.authenticated)
		{
            GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
			Singleton<SLGameManager>.Instance.model.didAutoLoginGPGS = false;
			Singleton<SLGameManager>.Instance.model.Save();
			signOutButton.SetActive(false);
            signInButton.SetActive(true);
		}
	}
}
