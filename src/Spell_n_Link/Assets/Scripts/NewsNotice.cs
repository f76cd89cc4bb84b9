/*
 * Shows or hides a news badge depending on the config manager's HasMoreNews. It is checked on
 * Start, on each UI_UPDATE and when config finishes loading. ReadNews stores the latest news date
 * as read and saves it.
 */
using UnityEngine;

public class NewsNotice : MonoBehaviour 
{
	public GameObject notice;

	void Start()
	{
		EnableNotice();
	}

	public void ReadNews()
	{
		Singleton<SLGameManager>.Instance.model.lastNewsRead = Singleton<SLConfigManager>.Instance.GetLatestNewsDate();
		Singleton<SLGameManager>.Instance.Save();
		notice.SetActive(false);
		
		// While this component is enabled, its own UI_UPDATE listener also receives this broadcast
		// and reruns EnableNotice.
		LeanTween.dispatchEvent((int)SLEvents.UI_UPDATE);
	}

	void EnableNotice()
	{
		if (Singleton<SLConfigManager>.Instance.HasMoreNews())
		{
			notice.SetActive(true);
		}
		else
		{
			notice.SetActive(false);
		}
	}

	public void Callback_UpdateUI(LTEvent e)
	{
		EnableNotice();
	}

	public void Callback_ConfigLoaded(LTEvent e)
	{
		EnableNotice();
	}

	void OnEnable()
	{
		// Listeners exist only between OnEnable and OnDisable, so events sent while the object is
		// disabled are not received.
		LeanTween.addListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_UpdateUI);
		LeanTween.addListener(gameObject, (int)SLEvents.CONFIG_LOADED, Callback_ConfigLoaded);
	}
	
	void OnDisable()
	{
		LeanTween.removeListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_UpdateUI);
		LeanTween.removeListener(gameObject, (int)SLEvents.CONFIG_LOADED, Callback_ConfigLoaded);
	}
}
