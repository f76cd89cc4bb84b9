using UnityEngine;

public class PlayVideo : MonoBehaviour 
{
    public PlayVideo()
    {
    }
    
    public void Play()
    {
        Singleton<SLAdManager>.Instance.ShowRewardedVideo();
    }
}
