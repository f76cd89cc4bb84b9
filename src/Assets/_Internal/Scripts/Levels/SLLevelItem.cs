/*
 * Drives one level tile in a level selection view: it mirrors a level's lock state and
 * completed-puzzle count, and switches between a locked panel showing the brain cost and an
 * unlocked panel with the level number, completion count and progress bar. Every public property
 * setter calls UpdateUI, so assigning several properties redraws several times. UpdateState
 * compares the cached fields with the record held by SLGameManager, unlocking the level once
 * enough brains are held and running the attached SLJuice effects when something changed. Play and
 * Unlock only dispatch LeanTween events carrying the level index.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class SLLevelItem : MonoBehaviour
{
    public GameObject unlockObject;
    public Image unlockBG;
    public TextMeshProUGUI unlockLevel;
    public Scrollbar unlockProgressBar;
    public Image unlockProgressHandle;
    public TextMeshProUGUI unlockPuzzlesComplete;
    
    public GameObject lockObject;
    public Image lockBG;
    public TextMeshProUGUI lockBrainCost;

    bool _isLocked = false;

    int _level = 0;

    int _puzzlesCompleted = 0;

    int _size = 3;

    /// <summary>
    /// Brain cost scales with the level index, so level 0 costs nothing and level 2 costs twice
    /// LEVEL_BRAIN_COST.
    /// </summary>
    int brainsNeeded
    {
        get
        {
            return level * SLGameManager.LEVEL_BRAIN_COST;
        }
    }

    /// <summary>
    /// Fetched from SLGameManager on every access, so each read sees the latest stored record for
    /// this level.
    /// </summary>
    SLLevelData data
    {
        get
        {
            return SLGameManager.Instance.GetLevel(level);
        }
    }

    public bool isLocked
    {
        get
        {
            return _isLocked;
        }
        set
        {
            _isLocked = value;
            UpdateUI();
        }
    }

    public int level
    {
        get
        {
            return _level;
        }
        set
        {
            _level = value;
            UpdateUI();
        }
    }

    public int puzzlesCompleted
    {
        get
        {
            return _puzzlesCompleted;
        }
        set
        {
            _puzzlesCompleted = value;
            UpdateUI();
        }
    }

    public int size
    {
        get
        {
            return _size;
        }
        set
        {
            _size = value;
            UpdateUI();
        }
    }

    Button unlockButton
    {
        get
        {
            return unlockObject.GetComponent<Button>();
        }
    }

    Button lockButton
    {
        get
        {
            return lockObject.GetComponent<Button>();
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    public void UpdateUI()
    {
        // Brains to unlock
        if (isLocked == true && SLGameManager.Instance.model.brains < brainsNeeded)
        {
            // The locked panel appears only while the level is locked and the player holds fewer
            // brains than brainsNeeded; a locked level the player can already afford shows the
            // unlocked panel.
            lockObject.SetActive(true);
            unlockObject.SetActive(false);
        }
        else
        {
            lockObject.SetActive(false);
            unlockObject.SetActive(true);
        }

        // Background sprites are loaded from Resources by size; for example, size 3 gives
        // unlocked-burnin-3 and locked-burnin-3.
        string unlockedSpriteName = "unlocked-burnin-" + this.size;
        string lockedSpriteName = "locked-burnin-" + this.size;

        this.unlockBG.sprite = Resources.Load<Sprite>(unlockedSpriteName);
        this.lockBG.sprite = Resources.Load<Sprite>(lockedSpriteName);

        // Complete
        this.unlockPuzzlesComplete.text = puzzlesCompleted.ToString();
        

        // Update progress bar
        unlockProgressBar.size = 0;

        // Size 
        float size = ((float) puzzlesCompleted) / 20;
        // Twenty puzzles fill the bar, so 5 completed gives 0.25 and 10 gives 0.5.
        unlockProgressBar.size = size;

        if (puzzlesCompleted < 1)
        {
            unlockProgressHandle.color = new Vector4(1,1,1,0);
        }
        else if (puzzlesCompleted >= 20)
        {
            unlockProgressHandle.color = SLColorDataConst.ColorForType(SLColorType.Green);
        }
        else
        {
            // this.size is needed here because the local float named size shadows the size
            // property inside this method.
            unlockProgressHandle.color = SLLevelSizeColorConst.ColorForSize(this.size);
        }

        // Reset alph
        Vector4 color = unlockProgressHandle.color;
        unlockProgressHandle.color = new Vector4(color.x, color.y, color.z, 0);

        // level is zero-based here, so level 0 is shown as 1.
        this.unlockLevel.text = (level + 1).ToString();
        this.lockBrainCost.text = "Earn " + brainsNeeded;
    }

    // Check to see if it has been updated
    public void UpdateState(bool useJuice = true)
    {
        // Check to unlock
        if (this.isLocked == true && SLGameManager.Instance.model.brains >= brainsNeeded)
        {
            // Get level
            var levelData = this.data;
            // The unlock is written back through SetLevel before the comparison below, so the same
            // call then sees the changed lock state and redraws.
            levelData.isLocked = false;
            SLGameManager.Instance.SetLevel(level, levelData);
        }

        // Cached fields are refreshed and effects played only when they differ from the stored
        // record; for example, 3 cached and 4 stored completions trigger the effects once, and the
        // next call finds them equal.
        if (this.puzzlesCompleted != data.puzzlesCompleted ||
            this.isLocked != data.isLocked)
        {
            this.puzzlesCompleted = data.puzzlesCompleted;
            this.isLocked = data.isLocked;

            UpdateUI();

            if (useJuice == true)
            {
                // Every SLJuice on this object runs, and passing useJuice as false refreshes the
                // tile without them.
                SLJuice[] juices = this.gameObject.GetComponents<SLJuice>();
                foreach (SLJuice juice in juices)
                {
                     juice.Execute();
                }
            }
        }
    }

    public void Play()
    {
        // At 20 or more completed puzzles the level counts as finished, so a tap replays it
        // instead of starting it.
        if (data.puzzlesCompleted < 20)
        {
            LeanTween.dispatchEvent((int) SLEvents.START_LEVEL, level);
        }
        else
        {
            LeanTween.dispatchEvent((int) SLEvents.REPLAY_LEVEL, level);
        }
    }

    public void Unlock()
    {
        LeanTween.dispatchEvent((int) SLEvents.UNLOCK_LEVEL, level);
    }
}
