/*
 * Shows the saved heart count in a label. It is set on Start and refreshed on each UI_UPDATE
 * received while the component is enabled.
 */
using UnityEngine;
using TMPro;

public class SLHeartText : MonoBehaviour 
{
    public TextMeshProUGUI heartCount;

    void Awake()
    {

    }

    void Start()
    {
        heartCount.text = Singleton<SLGameManager>.Instance.model.hearts.ToString();
    }

    public void Callback_UpdateUI(LTEvent e)
    {
        heartCount.text = Singleton<SLGameManager>.Instance.model.hearts.ToString();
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
