/*
 * Builds the level select list and handles locked and finished levels. Start creates one LevelItem
 * per row of the puzzle table. An item is open if its saved data is unlocked or the brains reach
 * its requirement. UNLOCK_LEVEL and REPLAY_LEVEL events store the level in tmpLevel and show a
 * native alert. The button chosen, returned through the shared alert event, spends hearts to
 * unlock, opens the store, or resets progress and starts the level. Each change is saved and
 * broadcast as UI_UPDATE so every item refreshes.
 */
using UnityEngine;
using Prime31;
using TMPro;

public class SLLevelController : MonoBehaviour
{
    public GameObject root;

    public SLPanel store;

    /// <summary>
    /// Holds the level from the latest unlock or replay event until the alert answer arrives. A
    /// newer event overwrites it.
    /// </summary>
    private int tmpLevel;
	private bool isShowingDialog = false;

    void Awake()
    {

    }

    void Start()
    {
        // The first dimension of the puzzle table is used as the level count. Column 0 of each row
        // supplies that level's size.
        int numLevels = SLPuzzleDataConst.data.GetLength(0);

        CustomDebug.Log("Number of Levels: " + numLevels, null);

        for (int i = 0; i < numLevels; i++)
        {
            // Each level gets a new instance parented under root, so the list order follows the
            // level index.
            GameObject go = Instantiate(Resources.Load("LevelItem"), Vector3.zero, Quaternion.identity) as GameObject;
            go.transform.SetParent(root.transform);

            SLLevelItem levelItem = go.GetComponent<SLLevelItem>();

            if (levelItem)
            {
                // Levels are zero-based here; the popups add 1 when displaying them.
                int level = i;
                levelItem.level = level;

                SLPuzzleData currentLevelPuzzleData = SLPuzzleDataConst.data[i, 0];

                levelItem.size = currentLevelPuzzleData.size;

                SLLevelData currentLevelData = Singleton<SLGameManager>.Instance.GetLevel(level);

                levelItem.puzzlesCompleted = currentLevelData.puzzlesCompleted;

                // The requirement grows linearly. Level 0 needs 0 brains, and level 3 needs three
                // times LEVEL_BRAIN_COST.
                int brainRequirement = level * SLGameManager.LEVEL_BRAIN_COST;

                // Reaching the brain requirement opens the item without changing the saved
                // isLocked flag. In this class only UnlockLevel writes it.
                if (!currentLevelData.isLocked || Singleton<SLGameManager>.Instance.model.brains >= brainRequirement)
                {
                    levelItem.isLocked = false;
                }
                else
                {
                    levelItem.isLocked = true;
                }
            }
        }
    }

    public void UnlockLevel(int level)
    {
        // Within this class this runs only after "Use Hearts" is chosen, and that popup appears
        // only when Callback_Unlock_Level found enough hearts.
        Singleton<SLGameManager>.Instance.model.hearts -= SLGameManager.LEVEL_HEART_COST;

        SLLevelData levelData = Singleton<SLGameManager>.Instance.GetLevel(level);
        levelData.isLocked = false;

        // The changed level data goes back through SetLevel before Save, then UI_UPDATE refreshes
        // the items.
        Singleton<SLGameManager>.Instance.SetLevel(level, levelData);
        Singleton<SLGameManager>.Instance.Save();

        LeanTween.dispatchEvent((int)SLEvents.UI_UPDATE);
    }

    public void ResetLevel(int level)
    {
        CustomDebug.Log("Resetting Level " + level, null);

        SLLevelData levelData = Singleton<SLGameManager>.Instance.GetLevel(level);
        levelData.puzzlesCompleted = 0;

        Singleton<SLGameManager>.Instance.SetLevel(level, levelData);
        Singleton<SLGameManager>.Instance.Save();

        LeanTween.dispatchEvent((int)SLEvents.UI_UPDATE);
    }

    public void Callback_Update_UI(LTEvent e)
    {
		// Items are looked up under root on each update rather than kept from Start.
		SLLevelItem[] levels = root.GetComponentsInChildren<SLLevelItem>();
		
        foreach(SLLevelItem level in levels)
        {
			level.UpdateState(true);
        }
    }

    public void Callback_Unlock_Level(LTEvent e)
    {
        tmpLevel = (int)e.data;

        CustomDebug.Log("Attempting to unlock Level " + tmpLevel, null);

        // With too few hearts the player is offered the store; otherwise they are asked to confirm
        // spending hearts.
        if (Singleton<SLGameManager>.Instance.model.hearts < SLGameManager.LEVEL_HEART_COST)
        {
			Popup_NoHearts();
        }
        else
        {
			Popup_UnlockWithHearts();
        }
    }

	public void Callback_Replay_Level(LTEvent e)
    {
        tmpLevel = (int)e.data;

        Popup_ReplayLevel();
    }

    void OnEnable()
    {
        LeanTween.addListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_Update_UI);
        LeanTween.addListener(gameObject, (int)SLEvents.UNLOCK_LEVEL, Callback_Unlock_Level);
        LeanTween.addListener(gameObject, (int)SLEvents.REPLAY_LEVEL, Callback_Replay_Level);

        EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClicked;
    }

    void OnDisable()
    {
        LeanTween.removeListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_Update_UI);
        LeanTween.removeListener(gameObject, (int)SLEvents.UNLOCK_LEVEL, Callback_Unlock_Level);
        LeanTween.removeListener(gameObject, (int)SLEvents.REPLAY_LEVEL, Callback_Replay_Level);

        EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClicked;
    }

    void alertButtonClicked(string text)
    {
		// Labels are compared as text and must match the popup button strings. "No Thanks" and
		// "Keep Playing" fall through without action. Because the alert event is shared, clicks on
		// other components' alerts also arrive here.
		isShowingDialog = false;

        if (text.Equals("Ok"))
        {
            
        }
        else if (text.Equals("Buy Hearts"))
        {
            store.Show();
        }
        else if (text.Equals("Use Hearts"))
        {
            UnlockLevel(tmpLevel);
        }
		else if (text.Equals("Replay Level"))
        {
            // Progress is reset and saved before START_LEVEL is dispatched with the same tmpLevel.
            ResetLevel(tmpLevel);
            LeanTween.dispatchEvent((int)SLEvents.START_LEVEL, tmpLevel);
        }
    }

    public void Popup_NoHearts()
    {
		if (!isShowingDialog)
        {
            string[] buttons = new string[] { "No Thanks", "Buy Hearts"};
            string title = "Not Enough Hearts";
            // tmpLevel is zero-based, so index 2 is shown as Level 3.
            string message = "You do not have enough hearts to unlock Level " + (tmpLevel + 1) + ". Do you want to buy more?";

            EtceteraAndroid.showAlert(title, message, buttons[0], buttons[1]);
        }
    }

    public void Popup_UnlockWithHearts()
    {
        if (!isShowingDialog)
        {
            string[] buttons = new string[] { "Keep Playing", "Use Hearts" };
            string title = "Level Locked";

            // Brains still missing. For example, with LEVEL_BRAIN_COST 10, index 4 and 25 brains,
            // 40 - 25 = 15.
            int brainRequirement = (tmpLevel * SLGameManager.LEVEL_BRAIN_COST) - Singleton<SLGameManager>.Instance.model.brains;

            string message = "Earn " + brainRequirement + " more brains or use " + SLGameManager.LEVEL_HEART_COST + " hearts to unlock this level?";

            EtceteraAndroid.showAlert(title, message, buttons[0], buttons[1]);
        }
    }

    public void Popup_ReplayLevel()
    {
        if (!isShowingDialog)
        {
            string[] buttons = new string[] { "No Thanks", "Replay Level" };
            string title = "Replay Level?";
            string message = "Would you like to replay this level? You will not be awarded any more brains or hearts.";

            EtceteraAndroid.showAlert(title, message, buttons[0], buttons[1]);
        }
    }
}
