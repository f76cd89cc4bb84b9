// The rules of the services the jobs rest on: config, daily, bonus, video, achievements, reminders, rating, purchases, back button.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using Newtonsoft.Json.Linq;
using SLServer;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ServiceRuleTests : WorldTest
{
	public ServiceRuleTests(ServerFixture fixture) : base(fixture)
	{
	}

	/// <summary>
	/// Returns a date offset from today in yyyy-MM-dd form, the form used for daily keys and for
	/// sale and news dates. For example, Day(-1) is yesterday.
	/// </summary>
	static string Day(int days)
	{
		return DateTime.Now.Date.AddDays(days).ToString("yyyy-MM-dd");
	}

	[Fact]
	public void WithoutTheConfigTheGameKeepsItsOwnValues()
	{
		// Nothing listens on a free port, so the config request fails. The game then runs on its
		// own constants: no sale, no news, and the newsletter's +200.
		Player.Setup(data, "http://127.0.0.1:" + ServerStandIn.FreePort() + "/", 7, false);
		StartGame();
		Assert.False(SLConfigManager.Instance.isLoaded);
		Assert.Equal(SLGameManager.STARTING_HEARTS, Model.hearts);
		Assert.Equal(SLGameManager.VIDEO_AWARD, SLGameManager.videoAward);
		Assert.Null(SLConfigManager.Instance.GetCurrentSale(false));
		Assert.False(Visible(Find<NewsNotice>().notice));
		Click(Named("News"));
		Assert.Equal("Sorry, unable to load news.", Find<SLNewsController>().articleRoot.GetComponentInChildren<SLArticle>().messageText.text);
		Click(Named("Back"));
		Click(Named("Options"));
		Assert.Equal("+200", Find<NewsletterButton>().award.text);
	}

	[Fact]
	public void UnreadableConfigIsNotLoaded()
	{
		// A body that is not JSON is logged as unreadable and is not loaded.
		File.WriteAllText(fixture.ConfigPath, "<html>maintenance</html>");
		StartGame();
		Assert.False(SLConfigManager.Instance.isLoaded);
		Assert.Contains("config is unreadable", log.ToString());
		Assert.Equal(SLGameManager.STARTING_HEARTS, Model.hearts);
	}

	[Fact]
	public void SaleBonusOnlyWhileTheSaleRuns()
	{
		// One sale ended yesterday and one starts tomorrow. With true no sale is returned, and
		// with false the ended 30% sale is, yet buying 1400 hearts adds exactly 1400.
		fixture.WriteConfig(c => c["sales"] = new JArray(
			new JObject { { "bonusPercent", 30 }, { "startDate", Day(-9) }, { "endDate", Day(-1) } },
			new JObject { { "bonusPercent", 40 }, { "startDate", Day(1) }, { "endDate", Day(3) } }));
		StartGame();
		Assert.Null(SLConfigManager.Instance.GetCurrentSale(true));
		Assert.Equal(30, SLConfigManager.Instance.GetCurrentSale(false).bonusPercent);
		StoreStandIn.SetPaying(true);
		Click(Named("Store"));
		Click(Named("Hearts1400"));
		Assert.Equal("|Here are your 1400 hearts!", AlertText);
		Assert.Equal(255 + 1400, Model.hearts);
	}

	[Fact]
	public void NewsNoticeOnlyForNewsNotRead()
	{
		// At start there is no news newer than two days ago. A post dated today, fetched by
		// Refresh on the version panel, shows the notice back on the menu.
		StartGame(m => m.lastNewsRead = DateTime.Now.Date.AddDays(-2));
		NewsNotice notice = Find<NewsNotice>();
		Assert.False(Visible(notice.notice));
		fixture.WriteConfig(c => ((JArray)c["news"]).Add(new JObject { { "postDate", Day(0) }, { "title", "Today" }, { "message", "m" } }));
		Click(Named("Options"));
		Click(Named("Version"));
		Click(Named("Refresh"));
		Click(Named("Close"));
		Click(Named("Back"));
		Assert.True(Visible(notice.notice));
	}

	[Fact]
	public void DailyPuzzlesOfTheWeekOpenAtTwoHundredBrains()
	{
		// The week's keys run from six days ago through today, and each parses as an invariant
		// date. At 150 brains the panel asks for the missing 50, and reaching 200 opens it.
		StartGame(m => m.brains = 150);
		Assert.Equal(Enumerable.Range(-6, 7).Select(Day), SLDailyManager.Instance.puzzles.Keys.OrderBy(k => k));
		Assert.All(SLDailyManager.Instance.puzzles.Keys, k => DateTime.Parse(k, CultureInfo.InvariantCulture));
		SpellMenu("DAILY");
		SLDailyController daily = Find<SLDailyController>();
		Assert.True(Visible(daily.dailyLocked));
		Assert.False(Visible(daily.dailyPlay));
		Assert.Equal("Earn 50 brains to\nunlock Daily Puzzles", daily.dailyLockedText.text);
		SLGameManager.Instance.AddBrains(50);
		Assert.True(Visible(daily.dailyPlay));
	}

	/// <summary>
	/// In the first case, playing today keeps day 3 with no gift. In the second, a two-day gap
	/// restarts at day 1 with 5. In the third, playing yesterday at day 15 moves to day 16 with 55.
	/// In each case hearts end at 200 plus the gift.
	/// </summary>
	[Theory]
	[InlineData(0, 3, 3, 0)]
	[InlineData(-2, 3, 1, 5)]
	[InlineData(-1, 15, 16, 55)]
	public void BonusStreak(int lastPlayed, int day, int newDay, int gift)
	{
		StartGame(m =>
		{
			m.bonusCurrentDay = day;
			m.bonusLastDayPlayed = DateTime.Now.Date.AddDays(lastPlayed);
			m.didGiveInitialHearts = true;
		});
		Assert.Equal(newDay, Model.bonusCurrentDay);
		Assert.Equal(DateTime.Now.Date, Model.bonusLastDayPlayed);
		Assert.Equal(200 + gift, Model.hearts);
	}

	[Fact]
	public void VideosStopAtTheDailyCapAndStartAgainNextDay()
	{
		// The video day is today's yyyyMMdd read as an int. At MAX_VIDEOS for today no ad plays,
		// and with no hearts a hint goes to the store. Moving videoDay back one makes videos
		// available again and zeroes the count.
		int today = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
		StartGame(m =>
		{
			m.videosWatched = SLGameManager.MAX_VIDEOS;
			m.videoDay = today;
		});
		Assert.False(SLAdManager.Instance.IsVideoAvailable());
		Click(Named("Store"));
		Assert.DoesNotContain("(ad)", Click(Named("WatchVideo")));
		Assert.Equal(255, Model.hearts);
		Click(Named("Close"));

		// a video hint without hearts and without a video: the store
		OpenLevel(0);
		Model.hearts = 0;
		Click(Named("Hint"));
		Assert.Null(AlertText);
		Assert.True(Panel("StorePanel").isVisible);

		Model.videoDay = today - 1;
		Assert.True(SLAdManager.Instance.IsVideoAvailable());
		Assert.Equal(0, Model.videosWatched);
	}

	[Fact]
	public void AchievementsUnlockByBrainsAndGridSizeWhenSignedIn()
	{
		// Before sign-in nothing unlocks, even at 260 brains. After sign-in the 100 and 250 brain
		// thresholds are passed but not 500, and only the 3x3 achievement matches gridSize 3.
		StartGame(m => m.brains = 260);
		SLGameManager.Instance.gridSize = 3;
		SLAchievementManager.Instance.CheckAchievements();
		Assert.False(Model.achievement_brains100);

		Social.localUser.Authenticate(null);
		SLAchievementManager.Instance.CheckAchievements();
		Assert.True(Model.achievement_brains100 && Model.achievement_brains250 && Model.achievement_puzzle3x3);
		Assert.False(Model.achievement_brains500 || Model.achievement_puzzle2x2 || Model.achievement_puzzle4x4);
		Assert.True(SLGameModel.Load().achievement_brains250);
		Social.ShowAchievementsUI();
		Assert.Contains("(achievements) achievement_brains100, achievement_brains250, achievement_puzzle3x3", EngineHost.TakeReports());
	}

	[Fact]
	public void RemindersAreForEveningsAndMorningsOfTheNextDaysAndWeeks()
	{
		// now is read before pausing so each Delay can be turned into a date. The 0.01-hour
		// margins let a time fall exactly on 9:00 or 20:00, with three mornings on days 1 to 3 and
		// five evenings on days 1, 2, 3, 7 and 14.
		StartGame(m => m.reminders = true);
		DateTime now = DateTime.Now;
		Do("pause");
		List<NotificationParams> all = NotificationManager.Scheduled;
		Assert.Equal(8, all.Count);
		Func<NotificationParams, DateTime> when = n => now + n.Delay;
		List<NotificationParams> mornings = all.Where(n => n.Message == "Your daily puzzle is now available!").ToList();
		Assert.Equal(new[] { 1, 2, 3 }, mornings.Select(n => (when(n).Date - now.Date).Days));
		Assert.All(mornings, n => Assert.InRange(when(n).TimeOfDay, TimeSpan.FromHours(7), TimeSpan.FromHours(9.01)));
		List<NotificationParams> evenings = all.Except(mornings).ToList();
		Assert.Equal(new[] { 1, 2, 3, 7, 14 }, evenings.Select(n => (when(n).Date - now.Date).Days));
		Assert.All(evenings, n => Assert.InRange(when(n).TimeOfDay, TimeSpan.FromHours(16), TimeSpan.FromHours(20.01)));
	}

	[Fact]
	public void RemindersAreOfferedAfterTheSeventhPuzzle()
	{
		// Six puzzles were done before, so this solve is the seventh. Calling ReminderPopup again
		// opens no second alert, and accepting turns reminders on, so pausing schedules all eight.
		StartGame(m => m.puzzlesCompleted = 6);
		OpenLevel(0);
		SolvePuzzle();
		Do("wait 1");
		Assert.StartsWith("Enable Reminders?|", AlertText);
		Assert.Equal(0, AlertsOpened(SLNotificationManager.Instance.ReminderPopup));
		Alert("Yes, Enable");
		Assert.True(Model.reminders && Model.didShowRemindersPopup);
		Click(Named("Next"));
		Click(Named("Quit"));
		Click(Named("Back"));
		Assert.Contains("Reminders \"Reminders: On\"", Click(Named("Options")));
		Do("pause");
		Assert.Equal(8, NotificationManager.Scheduled.Count);
	}

	/// <summary>
	/// Sets the count, asks for a rating and waits 1.5 s of game time. It returns the alert then
	/// showing, or null.
	/// </summary>
	string RatingAfter(int puzzles)
	{
		Model.puzzlesCompleted = puzzles;
		SLRatingManager.Instance.CheckForRating();
		Do("wait 1.5");
		return AlertText;
	}

	[Fact]
	public void RatingIsAskedAfterTwentyFortyAndEightyPuzzlesUntilRated()
	{
		StartGame();
		Assert.Null(RatingAfter(21));
		Assert.StartsWith("Enjoying Spell n Link?|", RatingAfter(40));
		Assert.Equal(0, AlertsOpened(SLRatingManager.Instance.CheckForRating));
		Alert("No Thanks");
		Assert.False(Model.didShowRatingPopup);
		Assert.StartsWith("Enjoying Spell n Link?|", RatingAfter(80));
		Alert("Rate It Now");
		Assert.Null(RatingAfter(20));
	}

	[Fact]
	public void RatingIsNotAskedWhenTheConfigSaysNo()
	{
		// With showRatingPopup false, even 20 puzzles bring no ask.
		fixture.WriteConfig(c => c["showRatingPopup"] = false);
		StartGame();
		Assert.Null(RatingAfter(20));
	}

	[Fact]
	public void RejectedReceiptCheckKeepsThePurchase()
	{
		StartGame();
		// A failing verify request is only logged: Hearts100 still adds its 150 hearts.
		SLStoreManager.url = fixture.Server.BaseUrl + "verify/apple/";
		StoreStandIn.SetPaying(true);
		Click(Named("Store"));
		Click(Named("Hearts100"));
		Assert.Equal(255 + 150, Model.hearts);
		Assert.DoesNotContain("Receipt: Verified", log.ToString());
		Assert.Contains("request failed: " + SLStoreManager.url, log.ToString());
	}

	[Fact]
	public void PurchaseBeforeTheStoreIsReadyIsRefused()
	{
		StartGame();
		// Clearing the private static store controller by reflection leaves the store not ready.
		// The click reports no purchase, the unavailable alert appears only once, and no hearts
		// are added.
		typeof(SLStoreManager).GetField("m_StoreController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
		StoreStandIn.SetPaying(true);
		Click(Named("Store"));
		Assert.DoesNotContain("(purchase)", Click(Named("Hearts100")));
		Assert.StartsWith("|Sorry, the product you want is unavailable", AlertText);
		Assert.Equal(0, AlertsOpened(Named("Hearts100").GetComponent<UnityEngine.UI.Button>().onClick.Invoke));
		Assert.Equal(255, Model.hearts);
	}

	[Fact]
	public void BackButtonClosesEachPanelToTheMenu()
	{
		StartGame();
		foreach (string button in new[] { "Levels", "Daily", "Store", "News", "Options", "Bonus", "Help" })
		{
			// Help opens the first of its pages, so its panel is Help1Panel.
			string panel = button == "Help" ? "Help1Panel" : button + "Panel";
			Click(Named(button));
			Assert.True(Panel(panel).isVisible);
			Do("back");
			Assert.False(Panel(panel).isVisible, button);
			Assert.True(Panel("MainPanel").isVisible, button);
			Assert.Null(AlertText);
		}
		Click(Named("Help"));
		Click(Named("Next"));
		// Back from the second help page goes to the menu, not to the first page.
		Do("back");
		Assert.True(Panel("MainPanel").isVisible);
		Assert.False(Panel("Help2Panel").isVisible);
	}

	[Fact]
	public void BackButtonWorksAfterAFinishedDailyPuzzle()
	{
		// 200 brains open the daily panel. Back after Next on a finished daily puzzle still
		// reaches the menu.
		StartGame(m => m.brains = 200);
		SpellMenu("DAILY");
		Click(Find<SLDailyController>().dailyPlay);
		SolvePuzzle();
		Click(Named("Next"));
		Do("back");
		Assert.True(Panel("MainPanel").isVisible);
	}

	[Fact]
	public void LevelListShowsTheProgressOfThePuzzleJustPlayed()
	{
		StartGame();
		OpenLevel(0);
		SolvePuzzle();
		Click(Named("Next"));
		Click(Named("Quit"));
		// The first level item shows the one puzzle just solved.
		Assert.Equal("1", Find<SLLevelController>().root.GetComponentsInChildren<SLLevelItem>()[0].unlockPuzzlesComplete.text);
	}
}
