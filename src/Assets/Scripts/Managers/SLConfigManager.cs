/*
 * Downloads the remote config JSON at start and replaces the model only when the text
 * deserializes. It then marks the config loaded and dispatches CONFIG_LOADED, the event
 * SLBonusManager waits for. The sale and news queries return null or DateTime.MinValue until a
 * config has loaded.
 */
using UnityEngine;
using System;
using System.Collections;

public class SLConfigManager : Singleton<SLConfigManager>
{
	public static string url = "http://config.example/spellnlink/config.json";

	/// <summary>
	/// Stays false after a failed or unreadable download, and the default model then stays in
	/// place.
	/// </summary>
	public bool isLoaded;
	public SLConfigModel model = new SLConfigModel ();

	protected SLConfigManager()
	{
	}

	void Start()
	{
		UpdateModel ();
	}

	public void UpdateModel()
	{
		StartCoroutine (LoadModel ());
	}

	private IEnumerator LoadModel()
	{
		yield return WWWExtension.SendRequest (new WWW (url), (successWWW) => {
			SLConfigModel loaded = successWWW.text.DeserializeObject<SLConfigModel> ();
			if (loaded == null)
			{
				CustomDebug.LogWarning ("ConfigManager: config is unreadable");
				return;
			}

			model = loaded;
			isLoaded = true;
			CustomDebug.Log ("ConfigManager: loaded");
			LeanTween.dispatchEvent ((int)SLEvents.CONFIG_LOADED);
		}, (failureWWW) => {
			CustomDebug.LogWarning ("ConfigManager: config not loaded");
		});
	}

	// the sale running now; with checkDates false, the first sale whatever its dates
	public SLConfigSale GetCurrentSale(bool checkDates)
	{
		if (!isLoaded || model.sales == null)
			return null;

		// Sales are checked in list order, so when several are running the earliest in the list is
		// returned.
		foreach (SLConfigSale sale in model.sales)
		{
			if (!checkDates || sale.IsRunning (DateTime.Now))
				return sale;
		}
		return null;
	}

	public DateTime GetLatestNewsDate()
	{
		// When there is no news, DateTime.MinValue cannot be later than lastNewsRead, so
		// HasMoreNews returns false.
		DateTime latest = DateTime.MinValue;
		if (!isLoaded || model.news == null)
			return latest;

		foreach (SLConfigNews news in model.news)
		{
			if (news.postDate > latest)
				latest = news.postDate;
		}
		return latest;
	}

	public bool HasMoreNews()
	{
		return GetLatestNewsDate () > Singleton<SLGameManager>.Instance.model.lastNewsRead;
	}
}
