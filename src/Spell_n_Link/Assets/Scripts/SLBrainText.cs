/*
 * Shows the saved brain count in a label. It is set on Start and refreshed on each UI_UPDATE
 * received while the component is enabled.
 */
using UnityEngine;
using TMPro;

public class SLBrainText : MonoBehaviour 
{
    public TextMeshProUGUI brainCount;

    void Awake()
    {

    }

    void Start()
    {
        brainCount.text = Singleton<SLGameManager>.Instance.model.brains.ToString();
    }

    public void Callback_UpdateUI(LTEvent e)
    {
        brainCount.text = Singleton<SLGameManager>.Instance.model.brains.ToString();
    }

    void OnEnable()
    {
        LeanTween.addListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_UpdateUI);
    }

    void OnDisable()
    {
        LeanTween.removeListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_UpdateUI);
    }
}
