/*
 * One day tile of the daily bonus display. SetStatus(true) shows it claimed: green gift tint,
 * check mark, no heart or award. SetStatus(false) shows it unclaimed: dark gift tint, heart and
 * award text.
 */
using UnityEngine;
using TMPro;

public class SLBonusDay : MonoBehaviour 
{
    public GameObject gift;
    public GameObject check;
    public GameObject heart;

    public TextMeshProUGUI award;
    public TextMeshProUGUI day;

    private bool status;

	void Start() 
    {
	
	}

    public void SetStatus(bool _status)
    {
        status = _status;

        if (status)
        {
            // Needs a UI Image on gift. The 0-255 components are divided by 255 for Unity's 0-1
            // colour range.
            gift.GetComponent<UnityEngine.UI.Image>().color = new Color(55.0f / 255.0f, 204.0f / 255.0f, 46.0f / 255.0f);
            check.SetActive(true);
            heart.SetActive(false);
            award.gameObject.SetActive(false);
        }
        else
        {
            gift.GetComponent<UnityEngine.UI.Image>().color = new Color(34.0f / 255.0f, 34.0f / 255.0f, 34.0f / 255.0f);
            check.SetActive(false);
            heart.SetActive(true);
            award.gameObject.SetActive(true);
        }
    }
}
