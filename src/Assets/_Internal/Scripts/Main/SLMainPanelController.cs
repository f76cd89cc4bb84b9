/*
 * At start, shows the SLPanel on the same object, if there is one, so the panel is placed on
 * screen and plays its effects when the scene opens.
 */
using UnityEngine;

public class SLMainPanelController : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        SLPanel panel = GetComponent<SLPanel>();
        if (panel != null)
        {
            panel.Show();
        }
    }
}
