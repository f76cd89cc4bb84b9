// Stand-in for the ad network behind SLAdManager (the scripts name none; not in this repository): each ad is reported, the rewarded video is always ready and watched to the end.
using System;
using UnityEngine;

namespace Ads
{
	public static class AdNetwork
	{
		public static bool IsRewardedVideoReady()
		{
			return true;
		}

		public static void ShowInterstitial()
		{
			EngineHost.Report("(ad) interstitial");
		}

		public static void ShowRewardedVideo(Action<bool> finished)
		{
			EngineHost.Report("(ad) rewarded video");
			if (finished != null)
			{
				finished(true);
			}
		}

		public static void ShowMoreGames()
		{
			EngineHost.Report("(ad) more games");
		}
	}
}
