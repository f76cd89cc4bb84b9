/*
 * Newsletter button that shows a heart reward badge while the saved didShowNewsletter flag is
 * false. The amount shown and granted comes from the loaded config, or from the game manager's
 * constant before config loads. The first open grants the hearts once, saves the flag and plays a
 * delayed sound. Every press opens the signup form.
 */
using UnityEngine;
using System.Collections;
using TMPro;

public class NewsletterButton : MonoBehaviour 
{
	public GameObject heart;
	public TextMeshProUGUI award;
    
	void Start()
    {
		EnableHeart();
    }
	
	void EnableHeart()
	{
		if (!Singleton<SLGameManager>.Instance.model.didShowNewsletter)
		{
			heart.SetActive(true);
			if (Singleton<SLConfigManager>.Instance.isLoaded)
			{
				// The label uses the same isLoaded check as OpenNewsletter, so the amount shown
				// matches what is granted.
				award.text = "+" + Singleton<SLConfigManager>.Instance.model.newsletterAward;
			}
			else
			{
				award.text = "+" + SLGameManager.NEWSLETTER_AWARD;
			}
		}
		else
		{
			heart.SetActive(false);
		}
	}
	
	public void OpenNewsletter()
	{
		// The flag is set and saved before hearts are added. A later tap finds it true and only
		// opens the form.
		if (!Singleton<SLGameManager>.Instance.model.didShowNewsletter)
		{
			// disable heart
			heart.SetActive(false);

			Singleton<SLGameManager>.Instance.model.didShowNewsletter = true;
			Singleton<SLGameManager>.Instance.Save();

			if (Singleton<SLConfigManager>.Instance.isLoaded)
			{
				Singleton<SLGameManager>.Instance.AddHearts(Singleton<SLConfigManager>.Instance.model.newsletterAward);
			}
			else
			{
				Singleton<SLGameManager>.Instance.AddHearts(SLGameManager.NEWSLETTER_AWARD);
			}
			
			// The coroutine runs on this component, so the half-second delayed sound plays only if
			// the object stays active.
			StartCoroutine(HeartSound());
		}

		Application.OpenURL("http://forms.aweber.com/form/00/000000000.htm");
	}
		
	/// <summary>
	/// Waits 0.5 seconds before playing the sound named "hearts" at full volume.
	/// </summary>
	IEnumerator HeartSound()
	{
		yield return new WaitForSeconds(0.5f);
		DarkTonic.MasterAudio.MasterAudio.PlaySound("hearts", 1.0f);
	}

	public void Callback_UpdateUI(LTEvent e)
	{
		EnableHeart();
	}

	public void Callback_ConfigLoaded(LTEvent e)
	{
		EnableHeart();
	}

	void OnEnable()
	{
		LeanTween.addListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_UpdateUI);
		LeanTween.addListener(gameObject, (int)SLEvents.CONFIG_LOADED, Callback_ConfigLoaded);
	}
	
	void OnDisable()
	{
		LeanTween.removeListener(gameObject, (int)SLEvents.UI_UPDATE, Callback_UpdateUI);
		LeanTween.removeListener(gameObject, (int)SLEvents.CONFIG_LOADED, Callback_ConfigLoaded);
	}
}
