/*
 * A letter tile that takes a unique id from a shared static counter in Awake. Start uses that id
 * to shift its sprite and text along z, so overlapping tiles layer by creation order. It reports
 * any touch that picks its own object to SLGameManager.Instance.Process. Setting isUsed hides or
 * reactivates the object, and Show, Pop and Select run DOTween fades and scale bumps. Hint tiles
 * are tinted grey, and Reset skips them so they keep their state.
 */
using UnityEngine;

using TMPro;
using DG.Tweening;
using HedgehogTeam.EasyTouch;

public class SLLinkPoolTile : MonoBehaviour {

	public SpriteRenderer spriteRenderer;
	public TextMeshPro text;
	public int xPos;
	public int yPos;

	/// <summary>
	/// Incremented in every Awake and shared by all instances; nothing in this class resets it, so
	/// ids keep growing across puzzles.
	/// </summary>
	public static int count = 0;

	private int _id;
	private SLColorType _tileColor;
	private bool _isUsed;
	private SLColorType textColor;
	private bool _isHint;

	public int id { get { return _id; } }
	public SLColorType tileColor {
		get { return _tileColor; }
		set {
			_tileColor = value;
			// Overwrites any grey set by isHint, and isHint overwrites this color, so whichever
			// setter runs last decides the sprite color.
			spriteRenderer.color = SLColorDataConst.data[value];
		}
	}

	public string letter {
		get { return text.text; }
		// Only the first character is kept, upper-cased; an empty string throws
		// IndexOutOfRangeException.
		set { text.text = value[0].ToString().ToUpper(); }
	}

	public bool isUsed {
		get { return _isUsed; }
		set {
			_isUsed = value;
			if (_isUsed) {
				// Deactivating also runs OnDisable, which unsubscribes from touches, so a used
				// tile ignores input until it is reactivated and OnEnable subscribes again.
				gameObject.SetActive(false);
			} else {
				gameObject.SetActive(true);
			}
		}
	}

	public bool isHint {
		get { return _isHint; }
		set {
			_isHint = value;
			if (_isHint) {
				// Grey of 100/255 (about 0.39) per channel with full alpha; setting false does not
				// restore tileColor.
				spriteRenderer.color = new Color(100.0f / 255.0f, 100.0f / 255.0f, 100.0f / 255.0f);
			}
		}
	}
	
	void Awake(){
		// The third tile to wake gets id 2.
		_id = count;
		count++;
		
	}

	// Use this for initialization
	void Start () {
		// Sorting "Order in Layer" overlap issue. We do them manually lol.
		Vector3 srPos = spriteRenderer.gameObject.transform.localPosition;
		Vector3 textPos = text.gameObject.transform.localPosition;
		// For id 2 the sprite moves by -0.021 and the text by -0.024 from their local z, so the
		// text always sits 0.003 past its sprite and each later tile sits 0.01 further along.
		spriteRenderer.gameObject.transform.localPosition = new Vector3(srPos.x, srPos.y, srPos.z + _id * -0.01f - 0.001f);
		text.gameObject.transform.localPosition = new Vector3(textPos.x, textPos.y, textPos.z + _id * -0.01f - 0.004f);
	}


	#region "Look for input"
	void OnEnable(){
		EasyTouch.On_TouchStart += On_TouchStart;
	}
	
	void OnDisable(){
		UnsubscribeEvent();
	}
	
	void OnDestroy(){
		UnsubscribeEvent();
	}
	
	void UnsubscribeEvent(){
		EasyTouch.On_TouchStart -= On_TouchStart;
	}

	void On_TouchStart(Gesture gesture){
		
		// Every tile receives every touch start; this check keeps only the touch that picked this
		// tile.
		if (gesture.GetCurrentPickedObject (false) == gameObject) {
			SLGameManager.Instance.Process(this);
		}
	}
	#endregion

	public void Pop(float delayMax = 0.1f){
		float scale = transform.localScale.x;
		Sequence s = DOTween.Sequence();
		// Grows to 1.2 times the current x scale in 0.05 s after the delay, then returns in 0.05
		// s.
		s.Append(transform.DOScale(scale * 1.2f, 0.05f).SetDelay(delayMax))
			.Append(transform.DOScale(scale, 0.05f));
	}
	
	public void Show(float delayMax = 0.1f){
		if (isUsed) {
			gameObject.SetActive(false);
			return;
		}

		// One random stagger, used for both the fade and the pop.
		float delay = Random.Range(0.0f, delayMax);

		spriteRenderer.DOFade(1, 0).SetDelay(delay);
		text.gameObject.SetActive(true);

		Pop(delay);
	}
	
	public void Select(){
		// A zero-duration fade sets alpha to 0.2 at once.
		spriteRenderer.DOFade(0.2f, 0);
	}
	
	public void Hide(){
		isUsed = true;
	}
	
	public void Reset(){
		// Hint tiles keep their used state and grey tint through a reset.
		if (isHint) {
			return;
		}

		isUsed = false;
		Show();
	}
	
}
