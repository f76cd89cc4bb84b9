using UnityEngine;

public class OpenAchievements : MonoBehaviour 
{
    public OpenAchievements()
    {
    }

	public void ShowAchievements()
	{	
        Singleton<SLAchievementManager>.Instance.OpenAchievements();
	}
}
