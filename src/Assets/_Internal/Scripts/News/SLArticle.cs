/*
 * Displays one news article through write-only properties that put each value straight into its
 * text field. Setting url stores it for OpenLink and shows the link object only when the url is
 * non-empty.
 */
using UnityEngine;
using System;
using TMPro;

public class SLArticle : MonoBehaviour
{
    public TextMeshProUGUI dateText;
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI messageText;
    public TextMeshProUGUI linkText;
    public GameObject link;

    private string _url;

    public DateTime date
    {
        // Shows the full month name, the day without a leading zero and the four-digit year,
        // formatted in the current culture.
        set { dateText.text = value.ToString("MMMM d, yyyy"); }
    }

    public string title
    {
        set { titleText.text = value; }
    }

    public string message
    {
        set { messageText.text = value; }
    }

    public string url
    {
        set
        {
            _url = value;
            link.SetActive(!_url.IsNullOrEmpty());
        }
    }

    public string urlText
    {
        set { linkText.text = value; }
    }

    public void OpenLink()
    {
        // Opens the url that was last set through the url property.
        Application.OpenURL(_url);
    }
}
