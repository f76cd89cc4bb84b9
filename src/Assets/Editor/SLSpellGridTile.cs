/*
 * Represents one letter tile of the spelling grid: it shows a coloured sprite and an uppercase
 * letter, forwards touches over itself to SLGameManager, and offers Show, Pop, Select, Hide, Reset
 * and Clear so the manager can drive its look. A used tile is deactivated, and through OnDisable
 * this also removes its touch handlers, so it takes no input until it is active again. Empty tiles
 * always count as used: Reset leaves them hidden and only Clear restores them.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;
using ProtoTurtle.BitmapDrawing;


public class SLSpellGridTile : MonoBehaviour 
{
    public SpriteRenderer 	spriteRenderer;
    public bool 			selected = false;
    public TextMeshPro 		text;
    public int 				xPos;
    public int 				yPos;
	public float 			originalScale;
    private SLColorType     _tileColor;
    private SLColorType     textColor;
    public SLColorType tileColor 
	{ 
		get 
		{ 
			return _tileColor;
		} 
		set 
		{   
            _tileColor = value;
            // Setting the colour also paints the sprite from the colour table, so the field and
            // the sprite stay in step.
            spriteRenderer.color = SLColorDataConst.data[value];
		} 
	}
    
	public string letter
	{ 
		get 
		{ 
			return text.text;
		} 
		set 
		{ 
			// Keeps only the first character, uppercased; an empty string has no index 0 and
			// cannot be set.
			text.text = value[0].ToString().ToUpper();
		} 
	}

    private bool _isUsed = false; 
	public bool isUsed
	{ 
		get 
		{ 
			return _isUsed;
		} 
		set 
		{ 
			_isUsed = value;

            if (_isUsed == true)
            {
                gameObject.SetActive(false);
            }
            else
            {
                gameObject.SetActive(true);
            }
		} 
	}


    private bool _isEmpty = false; 
	/// <summary>
	/// An empty tile is always also used (hidden), and clearing isEmpty makes the tile usable
	/// again.
	/// </summary>
	public bool isEmpty
	{ 
		get 
		{ 
			return _isEmpty;
		} 
		set 
		{ 
			_isEmpty = value;
            if (_isEmpty == true)
            {
                isUsed = true;
            }
            else
            {
                isUsed = false;
            }
		} 
	}

    /// <summary>
    /// Static, so it is shared by every tile: it counts the tiles that have run Start, giving each
    /// one its own depth.
    /// </summary>
    public static int count = 0;
    void Awake()
    {
	}

    void Start()
    {
        Vector3 srPos = spriteRenderer.gameObject.transform.localPosition;
        Vector3 textPos = text.gameObject.transform.localPosition;
        // Each later tile sits 0.01 nearer on z, with its text 0.003 in front of its sprite; e.g.
        // at count 2 the sprite moves by -0.021 and the text by -0.024.
        spriteRenderer.gameObject.transform.localPosition = new Vector3(srPos.x, srPos.y, srPos.z + count * (-0.01f) - 0.001f);
        text.gameObject.transform.localPosition = new Vector3(textPos.x, textPos.y, textPos.z + count * (-0.01f) - 0.004f);
        count++;
    }
    /// <summary>
    /// Subscriptions exist only while the tile is active; OnDisable and OnDestroy remove them, so
    /// inactive or destroyed tiles do not keep handlers attached.
    /// </summary>
    void OnEnable()
	{
        // Subscribe to all the events
        HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart += On_TouchStart;
        HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown += On_TouchDown;
        HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp += On_TouchUp;
        HedgehogTeam.EasyTouch.EasyTouch.On_Drag += On_Drag;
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
        HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart -= On_TouchStart;
        HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown -= On_TouchDown;
        HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp -= On_TouchUp;
        HedgehogTeam.EasyTouch.EasyTouch.On_Drag -= On_Drag;
    }

	void On_TouchStart( HedgehogTeam.EasyTouch.Gesture gesture )
	{
		// Reacts only when the touch is over this tile.
		if( gesture.GetCurrentPickedObject(false) == gameObject )
        {
            SLGameManager.Instance.Process(this);
		}
	}

    void On_TouchDown( HedgehogTeam.EasyTouch.Gesture gesture )
	{
		if( gesture.GetCurrentPickedObject(false) == gameObject )
        {
            SLGameManager.Instance.Process(this);
		}
	}

    void On_TouchUp( HedgehogTeam.EasyTouch.Gesture gesture )
    {
        // Releasing a touch anywhere ends a trace: every active selected tile calls CheckWord, so
        // one release can trigger it several times.
        if (selected == true)
        {
            SLGameManager.Instance.CheckWord();
        }
    }

    void On_Drag( HedgehogTeam.EasyTouch.Gesture gesture )
    {
        if( gesture.GetCurrentPickedObject(false) == gameObject )
        {
            SLGameManager.Instance.Process(this);
		}
    }


    public void Pop(float delayMax=0.1f)
    {
        // Starts at 0.898 of originalScale and springs back over 0.5 s after delayMax seconds.
        transform.localScale = new Vector3(originalScale * 0.898f, originalScale * 0.898f, originalScale * 0.898f);
        transform.DOScale(originalScale, 0.5f).SetEase(Ease.OutElastic).SetDelay(delayMax);
    }

    public void Show(float delayMax=0.1f)
    {
        selected = false;

        if (isUsed == true)
        {
            gameObject.SetActive(false);
        }
        else
        {
            // Each tile draws its own random delay in [0, delayMax], and the fade and the pop
            // share that delay so they start together.
            float delay = Random.Range(0f, delayMax);
            spriteRenderer.DOFade(1, 0).SetDelay(delay);
            text.gameObject.SetActive(true);
            Pop(delay);
        }
    }

    public void Select()
    {
        // A zero-duration fade applies the alpha at once; 0.2 dims the tile to mark it as part of
        // the trace.
        spriteRenderer.DOFade(0.2f, 0);
        selected = true;
    }

    public void Hide()
    {
        spriteRenderer.DOFade(0, 0);
        // Marking the tile used also deactivates its GameObject.
        isUsed = true;
    }

    public void Reset()
    {
        // Empty tiles stay hidden; every other tile is made usable and shown with the default
        // delay.
        if (isEmpty == false)
        {
            isUsed = false;
            Show();
        }
    }

    public void Clear()
    {
        // Clearing isEmpty also resets isUsed, so tiles that were empty come back too.
        isEmpty = false;
        isUsed = false;
        gameObject.SetActive(true);
        spriteRenderer.DOFade(1, 0);
        text.gameObject.SetActive(true);
    }
}
