/*
 * Button handler that opens a fixed Facebook page through Application.OpenURL.
 */
using UnityEngine;

public class FacebookButton : MonoBehaviour 
{
    public FacebookButton()
    {
    }

    private void Start()
    {
    }

    public void OpenFacebook()
    {
        Application.OpenURL("http://www.facebook.com/examplegamestudio");
    }
}
