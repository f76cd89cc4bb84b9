/*
 * Controls ads shown through AdNetwork. Interstitials appear only when the model's showAds is set.
 * Rewarded videos appear only when the network has one ready and fewer than MAX_VIDEOS have been
 * watched today. A finished video raises the day's count, saves, logs an event and then runs the
 * caller's reward: hearts plus a sound, or a VIDEO_HINT event.
 */
using UnityEngine;
using System;
using Ads;

public class SLAdManager : Singleton<SLAdManager>
{
	protected SLAdManager()
	{
	}

	public void ShowStaticInterstitial()
	{
		if (!Singleton<SLGameManager>.Instance.model.showAds)
			return;

		AdNetwork.ShowInterstitial ();
	}

	public bool IsVideoAvailable()
	{
		UpdateVideoDay ();
		// UpdateVideoDay runs first so that on a new day the count is reset before it is compared
		// with the limit.
		return AdNetwork.IsRewardedVideoReady () && Singleton<SLGameManager>.Instance.model.videosWatched < SLGameManager.MAX_VIDEOS;
	}

	public void ShowRewardedVideo()
	{
		ShowVideo (() => {
			Singleton<SLGameManager>.Instance.AddHearts (SLGameManager.videoAward);
			DarkTonic.MasterAudio.MasterAudio.PlaySound ("hearts");
		});
	}

	public void ShowHintVideo()
	{
		ShowVideo (() => LeanTween.dispatchEvent ((int)SLEvents.VIDEO_HINT));
	}

	public void ShowMoreGames()
	{
		AdNetwork.ShowMoreGames ();
	}

	private void ShowVideo(Action onWatched)
	{
		if (!IsVideoAvailable ())
		{
			CustomDebug.Log ("AdManager: no video available");
			return;
		}

		// A video closed before it finishes gives no reward and does not count toward the daily
		// limit.
		AdNetwork.ShowRewardedVideo ((bool finished) => {
			if (!finished)
				return;

			Singleton<SLGameManager>.Instance.model.videosWatched++;
			Singleton<SLGameManager>.Instance.Save ();
			SLAnalyticsManager.LogEvent ("video_watched");
			onWatched ();
		});
	}

	// the count of videos starts over each day
	private void UpdateVideoDay()
	{
		SLGameModel model = Singleton<SLGameManager>.Instance.model;
		// The yyyyMMdd text parses to an eight-digit number, and any change in that number,
		// including a clock set back, resets the count to 0 and saves.
		int today = int.Parse (DateTime.Now.ToString ("yyyyMMdd"));
		if (model.videoDay != today)
		{
			model.videoDay = today;
			model.videosWatched = 0;
			Singleton<SLGameManager>.Instance.Save ();
		}
	}
}
