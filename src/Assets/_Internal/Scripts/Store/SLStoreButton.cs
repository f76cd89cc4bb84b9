/*
 * Shows or hides a check mark on a store button; when switched on, the check pops from 80 percent
 * of its original scale back to full size with an elastic ease.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SLStoreButton : MonoBehaviour
{
    public Image check;

    public bool isOn = false;

    Vector3 originalScale;
    static float startScale = 0.8f;
    // Use this for initialization
    void Awake()
    {
        
    }

    void Start()
    {
        // Toggle reads originalScale, which is set only here, so the starting isOn state is
        // applied after the scale is captured.
        originalScale = check.gameObject.transform.localScale;
        Toggle(isOn);
    }

    public void Toggle(bool _isOn)
    {
        isOn = _isOn;
        if (isOn == true)
        {
            check.gameObject.SetActive(true);
            check.transform.localScale = new Vector3(originalScale.x * startScale, originalScale.y * startScale, originalScale.z * startScale);
            // DOScale with a single float scales all axes to originalScale.x.
            check.transform.DOScale(originalScale.x, 0.4f).SetEase(Ease.OutElastic);
        }
        else
        {
            check.gameObject.SetActive(false);
        }
    }
}
