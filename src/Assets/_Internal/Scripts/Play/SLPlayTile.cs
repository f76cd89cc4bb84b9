/*
 * Makes one letter tile in the title word puzzle react to EasyTouch gestures. Touching or dragging
 * onto an unselected tile hides it and sends its letter to the parent SLPlayController, and
 * lifting or ending a drag restores selected tiles and asks the controller to check the word. The
 * selected flag records that the letter is already used, so a drag that crosses the tile again
 * adds it only once. Show, Hide and Pop handle the fade and elastic scale animations.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;
using HedgehogTeam.EasyTouch;

public class SLPlayTile : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public bool selected = false;
    public TextMeshPro letter;

    SLColorType tileColor;
    SLColorType textColor;

    /// <summary>
    /// Uniform scale captured from x in Awake, used by Pop as the target scale.
    /// </summary>
    float originalScale = 1;

    public SLPlayController playController
    {
        get
        {
            // Looked up on the parent on each access, so the tile must be a direct child of the
            // controller.
            return this.gameObject.transform.parent.GetComponent<SLPlayController>();
        }
    }

    void Awake()
    {
        this.originalScale = this.transform.localScale.x;
    }

    // Use this for initialization
    void Start()
    {
        this.Hide();
        this.Show(0.5f);
    }

    void OnEnable()
    {
        // EasyTouch events are static and reach every tile, so each handler checks that the
        // gesture picked this tile.
        EasyTouch.On_TouchStart += On_TouchStart;
        EasyTouch.On_TouchDown += On_TouchDown;
        EasyTouch.On_TouchUp += On_TouchUp;

        EasyTouch.On_Drag += On_Drag;
        EasyTouch.On_DragStart += On_DragStart;
        EasyTouch.On_DragEnd += On_DragEnd;
    }

    void OnDisable()
    {
        // Handlers are removed on both disable and destroy; removing a handler that isn't attached
        // leaves a C# event unchanged.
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
        EasyTouch.On_DragStart -= On_DragStart;
        EasyTouch.On_DragEnd -= On_DragEnd;
    }

    void On_TouchStart(Gesture gesture)
    {
        if (selected == false && gesture.pickedObject == this.gameObject)
        {
            this.Hide();
            playController.AddLetter(this.letter.text);
        }
    }

    void On_TouchDown(Gesture gesture)
    {
        // The selected check stops a repeated gesture event from adding the letter a second time.
        if (selected == false && gesture.pickedObject == this.gameObject)
        {
            this.Hide();
            playController.AddLetter(this.letter.text);
        }
    }

    void On_TouchUp(Gesture gesture)
    {
        if (selected == true && gesture.pickedObject == this.gameObject)
        {
           // The sprite is made opaque at once, and Show below fades it in again after its random
           // delay.
           spriteRenderer.DOFade(1, 0);
           this.Show(0.1f);
           playController.Process();
        }
    }

    void On_Drag(Gesture gesture)
    {
        if (selected == false && gesture.GetCurrentPickedObject() == this.gameObject)
        {
            this.Hide();
            playController.AddLetter(this.letter.text);
        }
    }

    void On_DragStart(Gesture gesture)
    {
        if (selected == false && gesture.GetCurrentPickedObject() == this.gameObject)
        {
            this.Hide();
            playController.AddLetter(this.letter.text);
        }
    }

    void On_DragEnd(Gesture gesture)
    {
        // At drag end every selected tile is restored and calls Process; the controller's guard
        // lets only the first call act.
        if (selected == true)
        {
            this.Show(0.1f);
            if (gesture.GetCurrentPickedObject() == this.gameObject)
            {
                this.playController.Process();
            }
            else
            {
                this.playController.Process(false);
            }
        }
    }

    public void Pop(float delayMax = 0.1f)
    {
        // Shrinks to 89.8 percent of the original scale and springs back over 0.5 seconds after
        // delayMax.
        this.transform.localScale = new Vector3(originalScale* 0.898f, originalScale* 0.898f, originalScale* 0.898f);
        this.transform.DOScale(originalScale, 0.5f).SetEase(Ease.OutElastic).SetDelay(delayMax);
    }

    public void Show(float delayMax = 0.1f)
    {
        this.selected = false;
        // Random delay between 0 and delayMax; Start passes 0.5, so tiles appear staggered by up
        // to half a second.
        float delay = Random.Range(0, delayMax);
        spriteRenderer.DOFade(1, 0).SetDelay(delay);
        this.letter.gameObject.SetActive(true);

        this.Pop(delay);
    }

    public void Hide()
    {
        spriteRenderer.DOFade(0, 0);
        this.letter.gameObject.SetActive(false);
        // Marking the tile selected stops it from adding its letter again until Show runs.
        this.selected = true;
    }
}
