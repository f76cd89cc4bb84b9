/*
 * Button handler that forwards Show to the shared ad manager's ShowMoreGames.
 */
using UnityEngine;

public class MoreGames : MonoBehaviour 
{
    public MoreGames()
    {
    }
    
    public void Show()
    {
        Singleton<SLAdManager>.Instance.ShowMoreGames();
    }
}
