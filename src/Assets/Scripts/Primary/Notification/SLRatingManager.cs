/*
 * Decides when to ask the player for a store rating and shows a native alert for it.
 * CheckForRating is the entry point: once remote config has loaded it honours its showRatingPopup
 * switch, then starts ShowRatingDialog only at exactly 20, 40 or 80 completed puzzles while the
 * saved model says the rating was not yet accepted. The alert-button handler records acceptance,
 * saves, and opens the Play Store review page.
 */
using UnityEngine;
using System.Collections;

public class SLRatingManager : Singleton<SLRatingManager>
{
    /// <summary>
    /// Stops a second rating alert from opening while one is up; cleared by any alert button click,
    /// because the button event is shared by every native alert.
    /// </summary>
    bool isShowingDialog = false;
    
    protected SLRatingManager() { }

    void Awake()
    {
    }

    void Start()
    {
    }

    public void CheckForRating()
    {
        if(Singleton<SLConfigManager>.Instance.isLoaded) {
            if(!Singleton<SLConfigManager>.Instance.model.showRatingPopup) {
                CustomDebug.Log("ConfigManager: showRatingPopup = false");
                return;
            }
        }

        if(!Singleton<SLGameManager>.Instance.model.didShowRatingPopup) {
            if(Singleton<SLGameManager>.Instance.model.puzzlesCompleted == 20 ||
               Singleton<SLGameManager>.Instance.model.puzzlesCompleted == 40 ||
               Singleton<SLGameManager>.Instance.model.puzzlesCompleted == 80) {
                    StartCoroutine(ShowRatingDialog());
            }
        }
    }

    void alertButtonClicked(string text)
    {
		isShowingDialog = false;

        // Only this button marks the popup as done, so choosing "No Thanks" leaves the player
        // eligible again at the next threshold.
        if(text.Equals("Rate It Now")) {
            Singleton<SLGameManager>.Instance.model.didShowRatingPopup = true;
            Singleton<SLGameManager>.Instance.Save();
            Prime31.EtceteraAndroid.openReviewPageInPlayStore(false);
        }
    }

    IEnumerator ShowRatingDialog()
    {
        yield return new WaitForSeconds(1f);

        if(!isShowingDialog) {
            string title = "Enjoying Spell n Link?";
            string message = "Please help us and spread the love by submitting a 5 star rating! Thanks!";

            isShowingDialog = true;
            Prime31.EtceteraAndroid.showAlert(title, message, "No Thanks", "Rate It Now");
        }
    }

    void OnEnable()
    {
        Prime31.EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClicked;        
    }

    void OnDisable()
    {
        Prime31.EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClicked;
    }
}
