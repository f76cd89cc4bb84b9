/*
 * Moves a UI panel between its on-screen origin and a configured anchorPosition with zero-duration
 * DOTween moves. It runs every SLJuice effect in its children when shown or when the app resumes,
 * and isVisible records the last Show or Hide call.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SLPanel : MonoBehaviour
{
    public bool isVisible = false;
    public Vector2 anchorPosition;
    // Use this for initialization
    void Start()
    {
        RectTransform rectTransform = this.gameObject.GetComponent<RectTransform>();
        if (rectTransform != null)
        {
            // On start the panel is parked at anchorPosition and stays there until Show moves it
            // to the origin.
            rectTransform.DOAnchorPos(anchorPosition, 0);
        }
    }

    public void Show()
    {
        isVisible = true;
        RectTransform rectTransform = GetComponent<RectTransform>();
        rectTransform.DOAnchorPos(new Vector3(0,0), 0);

        this.Execute();
    }

    public void Execute()
    {
        SLJuice[] juices = this.GetComponentsInChildren<SLJuice>();
        foreach (SLJuice juice in juices)
        {
            juice.Execute();
        }
    }

    public void Hide()
    {
        isVisible = false;   
        RectTransform rectTransform = GetComponent<RectTransform>();
        rectTransform.DOAnchorPos(anchorPosition, 0);
    }

    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
        }
        else
        {
            // On resume the child effects run again, whether or not the panel is visible.
            this.Execute();
        }
    }
}
