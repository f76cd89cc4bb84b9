/*
 * An answer-slot letter tile. Show fades the tile in and plays an elastic scale pop. Hide makes
 * the tile transparent and hides its letter. A tile marked as a hint turns grey and ignores Hide,
 * so a revealed letter stays visible across resets.
 */
using UnityEngine;

using TMPro;
using DG.Tweening;

public class SLSpellAnswerTile : MonoBehaviour {

	public SpriteRenderer bgRenderer;
	public SpriteRenderer tileRenderer;
	public TextMeshPro text;
	public int xPos;
	public int yPos;

	private bool _isHint;

	public string letter {
		get { return text.text; }
		set { text.text = value[0].ToString().ToUpper(); }
	}

	public bool isHint {
		get { return _isHint; }
		set {
			_isHint = value;
			if (_isHint) {
				tileRenderer.color = new Color(100.0f / 255.0f, 100.0f / 255.0f, 100.0f / 255.0f);
			}
		}
	}
	
	void Awake(){
	}

	// Use this for initialization
	void Start () {
	}

	public void Pop(float delayMax = 0.1f){
		float scale = transform.localScale.x;
		// Shrinks to 89.8% at once, then springs back to the captured scale over 0.5 s after the
		// delay.
		transform.localScale = new Vector3(scale * 0.898f, scale * 0.898f, scale * 0.898f);
		transform.DOScale(scale, 0.5f).SetEase(Ease.OutElastic).SetDelay(delayMax);
	}
	
	public void Show(float delay = 0.0f){
		tileRenderer.DOFade(1, 0).SetDelay(delay);
		text.gameObject.SetActive(true);

		Pop(delay);
	}

	public void Hide(){
		if (isHint) {
			return;
		}
		tileRenderer.DOFade(0, 0);
		text.gameObject.SetActive(false);
	}
	
}
