/*
 * Controls one answer slot made of a sprite and a TextMeshPro letter, whose child objects are
 * shown only while isUsed is true. isHint greys the sprite, and tileColor colours it from
 * SLColorDataConst.data. While enabled, the slot listens to EasyTouch touch starts and passes taps
 * on itself to SLGameManager.Process, but only when a player-filled tile is not a hint.
 */
using UnityEngine;
using TMPro;
using DG.Tweening;
using HedgehogTeam.EasyTouch;

public class SLLinkAnswerTile: MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public TextMeshPro text;

    public SLLinkPoolTile poolTile;
    public int poolid;

    private SLColorType textColor;

    private bool _isHint;
    public bool isHint
    {
        get
        {
            return _isHint;
        }
        set
        {
            _isHint = value;

            // Setting false clears neither isUsed nor the grey colour.
            if (_isHint)
            {
                isUsed = true;
                spriteRenderer.color = new Color(100.0f / 255.0f, 100.0f / 255.0f, 100.0f / 255.0f);
            }
        }
    }


    private SLColorType _tileColor;
    public SLColorType tileColor
    {
        get
        {
            return _tileColor;
        }
        set
        {
            _tileColor = value;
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
            // Only the first character is kept, uppercased, so value must be non-empty.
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
            CustomDebug.Log("setting isUsed " + _isUsed);
            if(_isUsed)
            {
                spriteRenderer.gameObject.SetActive(true);
                text.gameObject.SetActive(true);
            }
            else
            {
                spriteRenderer.gameObject.SetActive(false);
                text.gameObject.SetActive(false);
            }
        }
    }

    public static int count = 0;

    void Awake ()
    {
    }

    void Start () 
    {
        // count is shared by all tiles and rises once per Start, so each tile sits 0.01 nearer the
        // camera than the previous one, with its text 0.003 in front of its sprite. For example,
        // the third tile (count 2) moves by -0.021 and -0.024.
        Vector3 currentSR = spriteRenderer.gameObject.transform.localPosition;
        Vector3 currentText = text.gameObject.transform.localPosition;

        spriteRenderer.gameObject.transform.localPosition = new Vector3(currentSR.x, currentSR.y, currentSR.z + (count*-0.01f) - 0.001f); 
        text.gameObject.transform.localPosition = new Vector3(currentText.x, currentText.y, currentText.z + (count*-0.01f) - 0.004f); 

        count++;
	}

	void OnEnable()
	{
        EasyTouch.On_TouchStart += On_TouchStart;
	}

	void OnDisable ()
	{
		UnsubscribeEvent ();
	}

	void OnDestroy ()
	{
		UnsubscribeEvent();
	}

	void UnsubscribeEvent ()
	{
		EasyTouch.On_TouchStart -= On_TouchStart;
	}

	void On_TouchStart (Gesture gesture) //pressed
	{
		// Every enabled tile receives every touch start, hence the check that the picked object is
		// this one.
		if(isUsed && !isHint && gesture.GetCurrentPickedObject () == gameObject) {
			Singleton<SLGameManager>.Instance.Process(this);
		}
	}

	public void Pop (float delayMax = 0)
    {
        float originalScale = this.transform.localScale.x;
        DG.Tweening.Sequence s = DOTween.Sequence();
				// Grows to 1.2 times the x scale over 0.05 s after the delay, then returns over
				// 0.05 s, with all three axes set from the x value.
				s.Append(this.transform.DOScale(originalScale * 1.2f, 0.05f).SetDelay (delayMax));
				s.Append (this.transform.DOScale (originalScale, 0.05f));
    }

	public void Show (float delayMax = 0)
    {
        float delay = UnityEngine.Random.Range(0f, delayMax);

        // A zero-length fade sets alpha to 1 once the same random delay has passed, which undoes
        // Select's 0.2.
        this.spriteRenderer.DOFade(1, 0f).SetDelay(delay);

		Pop (delay);
    }

	public void Select ()
    {
        this.spriteRenderer.DOFade(0.2f, 0f);
    }

	public void Hide ()
    {
        this.isUsed = false;
    }

	public void Reset ()
	{
		if (isHint) {
			return;
		}

		isUsed = false;
        Show(0);
	}
}
