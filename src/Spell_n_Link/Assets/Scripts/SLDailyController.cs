/*
 * Shows exactly one of three daily puzzle states: locked, playable or completed. The choice
 * depends on the saved brains against the unlock cost and on whether today's puzzle is finished.
 * It refreshes on Start and on each UI_UPDATE.
 */
using UnityEngine;
using TMPro;

public class SLDailyController : MonoBehaviour 
{
    public GameObject root;

    public SLPanel store;

    private int tmpLevel;

    public GameObject dailyLocked;
    public GameObject dailyPlay;
    public GameObject dailyComplete;

    public TextMeshProUGUI dailyLockedText;

    void Awake()
    {

    }

	// Use this for initialization
	void Start () 
    {
        UpdateDailyPuzzle();
    }

    void UpdateDailyPuzzle()
    {
        bool isUnlocked = (Singleton<SLGameManager>.Instance.model.brains >= SLGameManager.DAILY_PUZZLE_UNLOCK_COST) ? true : false;
        
        dailyLockedText.text = "Earn " + (SLGameManager.DAILY_PUZZLE_UNLOCK_COST - Singleton<SLGameManager>.Instance.model.brains) + " brains to\nunlock Daily Puzzles";

        // In debug builds both the check and the text use a threshold of 5. For example, 2 brains
        // gives "Earn 3 brains".
        if (Debug.isDebugBuild)
        {
            isUnlocked = (Singleton<SLGameManager>.Instance.model.brains >= 5) ? true : false;
            dailyLockedText.text = "Earn " + (5 - Singleton<SLGameManager>.Instance.model.brains) + " brains to\nunlock Daily Puzzles";
        }

        // All three are hidden first, so exactly one of them ends up active.
        dailyLocked.SetActive(false);
        dailyPlay.SetActive(false);
        dailyComplete.SetActive(false);

        if (isUnlocked)
        {
            // Completion is checked only once the feature is unlocked.
            if (Singleton<SLGameManager>.Instance.DidFinishTodaysPuzzle())
            {
                dailyComplete.SetActive(true);
            }
            else
            {
                dailyPlay.SetActive(true);
            }
        }
        else
        {
            dailyLocked.SetActive(true);
        }
    }

    public void Callback_Update_UI(LTEvent e)
    {
        UpdateDailyPuzzle();
    }

    void OnEnable()
    {
		LeanTween.addListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_Update_UI);
    }

    void OnDisable()
    {
		LeanTween.removeListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_Update_UI);
    }
}
