using UnityEngine;
using System.Text.RegularExpressions;
using UnityEngine.SceneManagement;

// IAP
using UnityEngine.Purchasing;
using GooglePlayGames;

public class SLStartupController : MonoBehaviour
{
    void Awake()
    {
        if(Debug.isDebugBuild) {
            SRDebug.Init();

            // Verify set of puzzles
            SLPuzzleDataConst.VerifyPuzzles();
        }

        // Initialize Android API for Google Play Games Services. Do this before anything else -- just for a sanity check.
        PlayGamesPlatform.Activate();

        // Check API level for settings correct Etcetera alert dialog theme
        string apiNumber = Regex.Match(SystemInfo.operatingSystem, @"API-\d+").Value;
        // This pulls the digits out of an "API-nn" token; "... API-24 ..." gives "24". With no
        // token the text is empty, TryParse leaves 0, and no theme is set.
        string apiLevelText = Regex.Match(apiNumber, @"\d+").Value;

        CustomDebug.Log(SystemInfo.operatingSystem + " ---- (" + apiLevelText + ")");

        int apiLevel;
        int.TryParse(apiLevelText, out apiLevel);

        // The higher threshold must be tested first, or level 21+ would take the second branch.
        if(apiLevel >= 21) {
            Prime31.EtceteraAndroid.setAlertDialogTheme(16974373);
        } else if(apiLevel >= 11) {
            Prime31.EtceteraAndroid.setAlertDialogTheme(16973935);
        }

        // Framerate
        Application.targetFrameRate = 60;

        // Initialize Project
        Singleton<SLGameManager>.Instance.Initialize();
        Singleton<SLAchievementManager>.Instance.Initialize();
        Singleton<SLStoreManager>.Instance.Initialize();
        Singleton<SLSoundManager>.Instance.Initialize();
        Singleton<SLAdManager>.Instance.Initialize();
        Singleton<SLNotificationManager>.Instance.Initialize();
        Singleton<SLAnalyticsManager>.Instance.Initialize();
        Singleton<SLRatingManager>.Instance.Initialize();
        Singleton<SLConfigManager>.Instance.Initialize();
        Singleton<SLDailyManager>.Instance.Initialize();
        Singleton<SLBonusManager>.Instance.Initialize();
    }

    /// <summary>
    /// Start runs after every Awake in this scene, so all managers are initialized before Root
    /// loads.
    /// </summary>
    void Start()
    {
        SceneManager.LoadScene("Root");
    }
}
