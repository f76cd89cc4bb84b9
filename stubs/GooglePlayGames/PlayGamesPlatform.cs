// Stand-in for Google Play Games for Unity (Google; not in this repository): the Social platform; sign-in succeeds, achievement progress is kept,
// the achievements page reports the unlocked ones.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		private static PlayGamesPlatform instance;

		private readonly PlayGamesLocalUser user;
		// achievement id -> progress (0..100), as reported
		private readonly Dictionary<string, double> progress = new Dictionary<string, double>();

		private PlayGamesPlatform()
		{
			user = new PlayGamesLocalUser(this);
		}

		public static PlayGamesPlatform Instance
		{
			get { return instance ?? (instance = new PlayGamesPlatform()); }
		}

		// Makes Google Play Games the platform behind Social.
		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser
		{
			get { return user; }
		}

		public void Authenticate(ILocalUser unused, Action<bool> callback)
		{
			user.authenticated = true;
			if (callback != null)
			{
				callback(true);
			}
		}

		public void SignOut()
		{
			user.authenticated = false;
		}

		// Keeps the highest progress reported for the id; fails (false) when nobody is signed in, as Google Play Games does.
		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (!user.authenticated)
			{
				if (callback != null)
				{
					callback(false);
				}
				return;
			}
			double old;
			if (!this.progress.TryGetValue(achievementID, out old) || progress > old)
			{
				this.progress[achievementID] = progress;
			}
			if (callback != null)
			{
				callback(true);
			}
		}

		// The achievements page: "(achievements) id, id" of those at 100 (in the order they were first reported), or "(achievements) none".
		public void ShowAchievementsUI()
		{
			if (!user.authenticated)
			{
				return;
			}
			List<string> unlocked = new List<string>();
			foreach (KeyValuePair<string, double> p in progress)
			{
				if (p.Value >= 100)
				{
					unlocked.Add(p.Key);
				}
			}
			EngineHost.Report("(achievements) " + (unlocked.Count == 0 ? "none" : string.Join(", ", unlocked)));
		}

		private class PlayGamesLocalUser : ILocalUser
		{
			private readonly PlayGamesPlatform platform;

			public PlayGamesLocalUser(PlayGamesPlatform platform)
			{
				this.platform = platform;
			}

			public bool authenticated { get; set; }

			public void Authenticate(Action<bool> callback)
			{
				platform.Authenticate(this, callback);
			}
		}
	}
}
