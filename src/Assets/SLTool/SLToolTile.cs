/*
 * A single touchable letter tile. It forwards EasyTouch touches on itself to the tool controller,
 * tracks selection and use, and runs DOTween fade and pop animations. Select, Hide and Reset move
 * a tile between faded, deactivated and shown states. Deactivation also unsubscribes its touch
 * handlers through OnDisable until the tile is enabled again.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;
using HedgehogTeam.EasyTouch;

public class SLToolTile : MonoBehaviour
{
    public SLToolController tool
    {
        get
        {
            GameObject toolController = GameObject.FindWithTag("ToolController");
            return toolController.GetComponent<SLToolController>();
        }
    }

    bool _showColors;
    /// <summary>
    /// true shows wordColor and false shows the palette entry for tileColor; nothing changes while
    /// spriteRenderer is unassigned.
    /// </summary>
    public bool showColors
    {
        get { return _showColors; }
        set
        {
            _showColors = value;
            if (spriteRenderer != null)
            {
                if (_showColors)
                {
                    spriteRenderer.color = wordColor;
                }
                else
                {
                    spriteRenderer.color = SLColorDataConst.data[tileColor];
                }
            }
        }
    }

    public SpriteRenderer spriteRenderer;
    bool _isUsed;
    bool _isEmpty;
    public bool selected;
    public TextMeshPro text;
    public int xPos;
    public int yPos;

    /// <summary>
    /// Shared by all tiles for z stacking; Compute resets it to 0.
    /// </summary>
    public static int count = 0;
    SLColorType textColor;
    public SLColorType tileColor;
    public Color wordColor;

    /// <summary>
    /// The letter this tile represents.
    /// </summary>
    public string letter
    {
        get
        {
            return text.text;
        }
        set
        {
            // Stores only the first character, upper-cased, so "q" becomes "Q" and "." stays ".".
            text.text = value[0].ToString().ToUpper();
        }
    }

    public bool isUsed
    {
        get
        {
            return _isUsed;
        }
        set
        {
            _isUsed = value;
            // Deactivation fires OnDisable, so a used tile also stops receiving touch events until
            // it is reactivated.
            if (_isUsed)
            {
                this.gameObject.SetActive(false);
            }
            else
            {
                this.gameObject.SetActive(true);
            }
        }
    }

    public bool isEmpty
    {
        get
        {
            return _isEmpty;
        }
        set
        {
            _isEmpty = value;
            // An empty tile is always used, which means inactive.
            if (_isEmpty)
            {
                isUsed = true;
            }
            else
            {
                isUsed = false;
            }
        }
    }

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        Vector3 sr = spriteRenderer.gameObject.transform.localPosition;
        Vector3 t = text.gameObject.transform.localPosition;
        // Each tile sits 0.01 lower in z than the one started before it, and its text is offset
        // 0.003 more than its sprite. For example, the third tile (count 2) gets −0.021 on its
        // sprite and −0.024 on its text.
        spriteRenderer.gameObject.transform.localPosition = new Vector3(sr.x, sr.y, sr.z + (count * -0.01f) - 0.001f);
        text.gameObject.transform.localPosition = new Vector3(t.x, t.y, t.z + (count * -0.01f) - 0.004f);
        count++;
    }

    void OnEnable()
    {
        // Subscribes on every enable. The matching removal in OnDisable keeps handlers from piling
        // up.
        EasyTouch.On_TouchStart += On_TouchStart;
        EasyTouch.On_TouchDown += On_TouchDown;
        EasyTouch.On_TouchUp += On_TouchUp;
        EasyTouch.On_Drag += On_Drag;
    }

    void OnDisable()
    {
        UnsubscribeEvent();
    }

    void OnDestroy()
    {
        UnsubscribeEvent();
    }

    void UnsubscribeEvent()
    {
        EasyTouch.On_TouchStart -= On_TouchStart;
        EasyTouch.On_TouchDown -= On_TouchDown;
        EasyTouch.On_TouchUp -= On_TouchUp;
        EasyTouch.On_Drag -= On_Drag;
    }

    void On_TouchStart(Gesture gesture)
    {
        if (gesture.GetCurrentPickedObject() == gameObject)
        {
            tool.Process(this);
        }
    }

    void On_TouchDown(Gesture gesture)
    {
        if (gesture.GetCurrentPickedObject() == gameObject)
        {
            tool.Process(this);
        }
    }

    void On_TouchUp(Gesture gesture)
    {
        // Every selected tile reacts to any touch release, so CheckWord runs once per selected
        // tile.
        if (selected)
        {
            tool.CheckWord();
        }
    }

    void On_Drag(Gesture gesture)
    {
        if (gesture.GetCurrentPickedObject() == gameObject)
        {
            tool.Process(this);
        }
    }

    /// <summary>
    /// Play pop animation. Can parameterize #delayMax
    /// </summary>
    public void Pop(float delayMax = 0.1f)
    {
        float scale = transform.localScale.x;
        // Shrinks to 0.898 of the current x scale on all axes, then springs back over 0.5 s.
        // delayMax is applied as the exact delay.
        this.transform.localScale = new Vector3(scale * 0.898f, scale * 0.898f, scale * 0.898f);
        this.transform.DOScale(scale, 0.5f).SetEase(Ease.OutElastic).SetDelay(delayMax);
    }

    /// <summary>
    /// Does show animation on fade and pop.
    /// </summary>
    public void Show(float delayMax = 0.1f)
    {
        selected = false;
        if (isUsed)
        {
            this.gameObject.SetActive(false);
        }
        else
        {
            // A random delay of up to delayMax staggers the fade-in and the pop.
            float delay = UnityEngine.Random.Range(0f, delayMax);
            spriteRenderer.DOFade(1, 0).SetDelay(delay);
            text.gameObject.SetActive(true);
            Pop(delay);
        }
    }

    /// <summary>
    /// Does select animation. Make it obvious which tiles users have selected so far.
    /// </summary>
    public void Select()
    {
        // Fades at once to 20% opacity to mark the selection.
        spriteRenderer.DOFade(0.2f, 0);
        this.selected = true;
    }

    /// <summary>
    /// Animate: hide this tile by turning transparent.
    /// </summary>
    public void Hide()
    {
        spriteRenderer.DOFade(0, 0);
        // Setting isUsed also deactivates the tile.
        isUsed = true;
    }

    /// <summary>
    /// Deselect this tile.
    /// </summary>
    public void Reset()
    {
        // Filler tiles stay hidden. Other tiles reactivate and replay Show, which also clears
        // selected.
        if (!isEmpty)
        {
            isUsed = false;
            Show();
        }
    }
}
