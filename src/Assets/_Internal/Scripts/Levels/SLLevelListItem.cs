/*
 * Drives one row of a level list: it mirrors a level's lock state and completed-puzzle count, and
 * shows either a locked panel with brain and heart costs or an unlocked panel with size labels, a
 * count out of 20 and an animated progress bar. Property setters each call UpdateUI, so syncing
 * state redraws repeatedly. UpdateState plays the single SLJuice effect when the stored record
 * differs from the cached fields, then always copies the record and redraws. Play and Unlock
 * dispatch LeanTween events carrying the level number.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class SLLevelListItem : MonoBehaviour
{
    public GameObject unlockObject;
    public TextMeshProUGUI unlockLevel;
    public TextMeshProUGUI unlockSizeA;
    public TextMeshProUGUI unlockSizeB;
    public Image unlockSizeBG;
    public Scrollbar unlockProgressBar;
    public Image unlockProgressHandle;
    public TextMeshProUGUI unlockPuzzlesComplete;

    public GameObject lockObject;
    public TextMeshProUGUI lockSizeA;
    public TextMeshProUGUI lockSizeB;
    public TextMeshProUGUI lockBrainCost;
    public TextMeshProUGUI lockHeartCost;

    bool _isLocked = false;

    int _level = 0;

    int _puzzlesCompleted = 0;

    int _size = 3;

    int brainsNeeded
    {
        get
        {
            // Cost is offset by one, so level 1 costs nothing and level 3 costs twice
            // LEVEL_BRAIN_COST; SLLevelItem instead multiplies by level directly.
            return (level - 1) * SLGameManager.LEVEL_BRAIN_COST;
        }
    }

    SLLevelData data
    {
        get
        {
            // Re-fetched from SLGameManager on each access.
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
            // The locked panel shows only while the level is locked and the player is short of
            // brainsNeeded; a locked but affordable level shows the unlocked panel.
            lockObject.SetActive(true);
            unlockObject.SetActive(false);
        }
        else
        {
            lockObject.SetActive(false);
            unlockObject.SetActive(true);
        }

        // Size
        this.unlockSizeA.text = this.size.ToString();
        this.unlockSizeB.text = this.size.ToString();
        // The size badge colour comes from SLLevelSizeColorConst, the same lookup used for the
        // handle while progress is partial.
        this.unlockSizeBG.color = SLLevelSizeColorConst.ColorForSize(this.size);

        this.lockSizeA.text = this.size.ToString();
        this.lockSizeB.text = this.size.ToString();

        // Complete
        this.unlockPuzzlesComplete.text = puzzlesCompleted + "/20";
        

        // Update progress bar
        unlockProgressBar.size = 0;

        // The bar is set to 0 first and then tweened to completed/20 over 2 seconds, so every
        // redraw replays the fill; for example, 15 completed animates from 0 to 0.75.
        var size = ((float) puzzlesCompleted) / 20;
        DOTween.To(() => unlockProgressBar.size, x => unlockProgressBar.size = x, size, 2);

        // Handle colour is transparent white at 0 completed, green at 20 or more, and otherwise
        // the size colour.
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
            unlockProgressHandle.color = SLLevelSizeColorConst.ColorForSize(this.size);
        }

        // Reset alph
        Vector4 color = unlockProgressHandle.color;
        unlockProgressHandle.color = new Vector4(color.x, color.y, color.z, 0);

        // Unlike SLLevelItem, the level number is shown as stored, without adding one.
        this.unlockLevel.text = "LEVEL " + level.ToString();
        this.lockBrainCost.text = "Earn " + brainsNeeded;
        // The heart cost is one constant and does not scale with the level.
        this.lockHeartCost.text = "Unlock with " + SLGameManager.LEVEL_HEART_COST;
    }

    // Check to see if it has been updated
    public void UpdateState()
    {
        

        // Check to unlock level juice
        if (this.isLocked != data.isLocked ||
            this.puzzlesCompleted != data.puzzlesCompleted)
        {
            // The check runs before the fields are synced, because afterwards they always match
            // the record; GetComponent returns only the first SLJuice on this object, and one must
            // be present.
            SLJuice juice = this.gameObject.GetComponent<SLJuice>();
            juice.Execute();
        }

        // Each assignment redraws through its setter, and UpdateUI below redraws once more.
        this.isLocked = data.isLocked;
        this.puzzlesCompleted = data.puzzlesCompleted;

        UpdateUI();
    }

    public void Play()
    {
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
