// One test a job of the game, played through the player's scenes as a user would.
using System;
using System.Collections.Generic;
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact starts the game through StartGame, which can first edit the model. It then drives the
/// game with clicks, swipes, taps and Do commands, and checks the model, the visible panels and the
/// screen text those helpers return.
/// </summary>
public class GameJobTests : WorldTest
{
	public GameJobTests(ServerFixture fixture) : base(fixture)
	{
	}

	/// <summary>
	/// Read again on each access, so an assert sees the state left by the latest click or wait.
	/// </summary>
	static SLGameState State
	{
		get { return SLGameManager.Instance.gameSM.gameState; }
	}

	[Fact]
	public void StartUp()
	{
		string screen = StartGame();
		Assert.True(Panel("MainPanel").isVisible);
		Assert.Contains("Title \"Spell n Link\"", screen);
		// Counts only tiles whose game objects are visible, not every tile in the controller's
		// list.
		Assert.Equal(9, Find<SLPlayController>().tiles.Count(t => Visible(t.gameObject)));
		// the config's initial hearts (250) and the first bonus day (5)
		Assert.Contains("Hearts \"255\"", screen);
		// Fails on any "Exception" text in the captured log, so errors that were logged but never
		// thrown to the test still count.
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void MenuWord()
	{
		StartGame();
		SpellMenu("PLAY");
		Assert.True(Panel("LevelsPanel").isVisible);
		Assert.False(Panel("MainPanel").isVisible);
		Click(Named("Back"));
		SpellMenu("DAILY");
		Assert.True(Panel("DailyPanel").isVisible);
		Click(Named("Back"));
		// PAY is not a menu word. The first try shows no hint yet, and the second plays the wrong
		// sound and turns the hint on.
		SpellMenu("PAY");
		Assert.False(Visible(Find<SLPlayController>().hint));
		Assert.Matches(@"\(sound\).* wrong", SpellMenu("PAY"));
		Assert.True(Visible(Find<SLPlayController>().hint));
		SpellMenu("LAY");
		// LAY is spelled without a check. YAP then opens the "How to start" help, which GotIt
		// closes back to the title.
		Assert.Contains("How to start", SpellMenu("YAP"));
		Click(Named("GotIt"));
		Assert.Contains("Title \"Spell n Link\"", Player.Screen());
		Assert.Contains("How to play (1/3)", Click(Named("Help")));
		Assert.DoesNotContain("How to start", Player.Screen());
	}

	[Fact]
	public void LevelList()
	{
		// Runs on the model before start: 80 brains, and level 1 already finished with its 20
		// puzzles.
		StartGame(m =>
		{
			m.brains = 80;
			m.levelData[0] = new SLLevelData { isLocked = false, isCompleted = true, puzzlesCompleted = 20 };
		});
		SpellMenu("PLAY");
		SLLevelItem[] items = Find<SLLevelController>().root.GetComponentsInChildren<SLLevelItem>();
		// Items are read in list order, so index 1 is level 2 and index 2 is level 3.
		Assert.Equal(27, items.Length);
		// 80 brains open level 2 (75), not level 3 (150)
		Assert.True(Visible(items[1].unlockObject));
		Assert.True(Visible(items[2].lockObject));
		Assert.Equal("Earn 150", items[2].lockBrainCost.text);

		UnityEngine.UI.Button brains = Named("Brains").GetComponent<UnityEngine.UI.Button>();
		// Two invokes in a row open only one alert. The second click, made while the first alert
		// is up, adds none.
		Assert.Equal(1, AlertsOpened(() => { brains.onClick.Invoke(); brains.onClick.Invoke(); }));
		Alert("Ok");

		Click(items[2].lockObject);
		Assert.StartsWith("Level Locked|", AlertText);
		Alert("Use Hearts");
		// A fresh start has 255 hearts (as StartUp checks), so 155 left means unlocking level 3
		// cost 100 hearts.
		Assert.Equal(155, Model.hearts);
		Assert.True(Visible(items[2].unlockObject));
		Assert.False(Model.levelData[2].isLocked);

		// a finished level is played again from its first puzzle
		Click(items[0].unlockObject);
		Assert.StartsWith("Replay Level?|", AlertText);
		Alert("Replay Level");
		Assert.Equal(SLGameState.SpellWait, State);
		Assert.Equal("Level 1 - 1", Logic.spellLevelText.text);
		// Replaying drops the level's 20 finished puzzles to 0, which is why the title reads
		// puzzle 1.
		Assert.Equal(0, Model.levelData[0].puzzlesCompleted);
	}

	[Fact]
	public void SpellPhase()
	{
		// 75 brains is exactly level 2's cost, so OpenLevel(1) can open it.
		StartGame(m => m.brains = 75);
		OpenLevel(1);
		// level 2, puzzle 1 ("yoke", "yolk" in a 3x3 grid) starts with the tip
		Assert.StartsWith("Tip|", AlertText);
		Alert("Ok");
		Assert.Equal(SLGameState.SpellWait, State);

		// rotate: every letter keeps its neighbours, the letters turn
		List<SLSpellGridTile> tiles = GridTiles;
		// Keyed by tile object. The check after Rotate passes only if gridLetterData changes while
		// every tile keeps the same adjacent tiles.
		var neighbours = tiles.ToDictionary(t => t, t => tiles.Where(o => Adjacent(t, o)).ToList());
		string letters = Logic.spellGrid.gridLetterData;
		Click(Named("Rotate"));
		Assert.NotEqual(letters, Logic.spellGrid.gridLetterData);
		Assert.All(tiles, t => Assert.Equal(neighbours[t], tiles.Where(o => Adjacent(t, o)).ToList()));

		// a wrong word shakes (its text comes back, off the world's origin too), a right one is spelled, and the last word cannot be made: the warning
		Logic.spellRoot.transform.position = new Vector3(1f, 0f, 0f);
		// Swipes the first three tiles of the first "yoke" path, which spell no word.
		Assert.Matches(@"\(sound\).* wrong", Swipe(Paths("yoke", GridTiles)[0].Take(3)));
		// The spell root was moved to world x 1. After the shake, the answer text must stand at x
		// 1 to 3 decimals, not at the origin.
		Assert.Equal(1f, Logic.spellAnswerText.transform.position.x, 3);
		// A wrong word uses up no tile: the grid still counts 8 and the typed answer is cleared.
		Assert.Equal(8, GridTiles.Count);
		Assert.Equal(string.Empty, Logic.spellAnswerText.text);
		// Picks a yoke path whose removal leaves no way to spell "yolk", so spelling it must raise
		// the stuck warning.
		List<SLSpellGridTile> stuck = Paths("yoke", GridTiles).First(p => Solution(new List<string> { "yolk" }, GridTiles.Except(p).ToList()) == null);
		Swipe(stuck);
		Assert.True(Logic.spellAnswers.answersData["yoke"]);
		Assert.All(stuck, t => Assert.True(t.isUsed));
		Assert.StartsWith("Oh no. You're stuck!|", AlertText);
		Alert("Ok");

		// reset: the grid and the answers come back
		Click(Named("Reset"));
		Alert("Yes, Reset");
		Assert.Equal(8, GridTiles.Count);
		Assert.False(Logic.spellAnswers.answersData["yoke"]);

		// a hint costs 20 hearts and shows a letter
		int hearts = Model.hearts;
		Click(Named("Hint"));
		Alert("Yes");
		Assert.Equal(hearts - 20, Model.hearts);
		// hintsData maps to counts, so its sum is the number of letters shown: one after one hint.
		Assert.Equal(1, Logic.spellAnswers.hintsData.Values.Sum());

		SolveSpell();
		Do("wait 1");
		Assert.Equal(SLGameState.LinkWait, State);
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void LinkPhase()
	{
		StartGame();
		OpenLevel(0);
		SolveSpell();
		Do("wait 1");
		Assert.Equal(SLGameState.LinkWait, State);
		// level 1, puzzle 1: "four" is one less than "five"
		List<SLLinkAnswerTile> places = Logic.linkAnswerRoot.GetComponentsInChildren<SLLinkAnswerTile>(true).ToList();
		// One answer place per letter of the four-letter answer.
		Assert.Equal(4, places.Count);
		Assert.Equal("FOUR", Logic.linkClueText[0].text);
		Assert.Equal("is one less than ____", Logic.linkHintText.text);
		// each pool tile lies at its own depth
		Assert.Equal(12, PoolTiles.Select(t => t.spriteRenderer.transform.localPosition.z).Distinct().Count());

		// a pool letter goes to the answer, and back
		SLLinkPoolTile f = PoolTiles.First(t => t.letter == "F");
		Tap(f.gameObject);
		Assert.True(f.isUsed);
		// answerData lists the places in order, with "-" for an empty one: here F sits in the
		// first of four.
		Assert.Equal("F---", Logic.linkAnswer.answerData);
		Tap(places[0].gameObject);
		Assert.False(f.isUsed);
		Assert.Equal("----", Logic.linkAnswer.answerData);

		// a wrong answer shakes and stays, where it stood off the world's origin; reset empties it
		Logic.linkRoot.transform.position = new Vector3(1f, 0f, 0f);
		float answerX = Logic.linkAnswerRoot.transform.position.x;
		string screen = "";
		// Four pool letters that are not in FIVE fill every place with a wrong answer. The screen
		// text of each tap is joined so the wrong sound can be found.
		foreach (SLLinkPoolTile t in PoolTiles.Where(t => !"FIVE".Contains(t.letter)).Take(4).ToList())
		{
			screen += Tap(t.gameObject);
		}
		Assert.Matches(@"\(sound\).* wrong", screen);
		Assert.Equal(answerX, Logic.linkAnswerRoot.transform.position.x, 3);
		Assert.Equal(SLGameState.LinkWait, State);
		Click(Named("Reset"));
		Alert("Yes, Reset");
		Assert.Equal("----", Logic.linkAnswer.answerData);
		Assert.All(PoolTiles, t => Assert.False(t.isUsed));

		// shuffle moves the letters among the same places
		List<Vector3> before = PoolTiles.Select(t => t.transform.localPosition).ToList();
		Click(Named("Shuffle"));
		List<Vector3> after = PoolTiles.Select(t => t.transform.localPosition).ToList();
		Assert.NotEqual(before, after);
		// The NotEqual check shows that at least one tile moved. Sorting both lists by x, then y,
		// shows that the set of places is unchanged.
		Assert.Equal(before.OrderBy(p => p.x).ThenBy(p => p.y), after.OrderBy(p => p.x).ThenBy(p => p.y));

		// a hint for 20 hearts, then (hearts short) one for a video
		int hearts = Model.hearts;
		Click(Named("Hint"));
		Alert("Yes");
		Assert.Equal(hearts - 20, Model.hearts);
		Assert.Equal(1, places.Count(p => p.isHint));
		// 10 hearts is below the 20 a hint costs, so the next hint offers a video instead.
		Model.hearts = 10;
		Click(Named("Hint"));
		Assert.StartsWith("No more hearts!|", AlertText);
		Assert.Contains("(ad) rewarded video", Alert("Watch Video"));
		Assert.Equal(2, places.Count(p => p.isHint));
		// The hints reach storage at once: a fresh SLGameModel.Load() holds exactly one puzzle
		// save, with the same linkHintsData.
		Assert.Equal(Logic.linkAnswer.hintsData, SLGameModel.Load().puzzleSaveData.Values.Single().linkHintsData);
		// Hearts stay at 10, so the video hint costs nothing.
		Assert.Equal(10, Model.hearts);
		// Each hinted place holds the letter of FIVE at its own index.
		Assert.All(places.Where(p => p.isHint), p => Assert.Equal("FIVE"[places.IndexOf(p)].ToString(), p.letter));

		SolveLink();
		Do("wait 1");
		Assert.Equal(SLGameState.GameOver, State);
	}

	[Fact]
	public void GameOver()
	{
		StartGame(m => m.levelData[0] = new SLLevelData { isLocked = false, puzzlesCompleted = 18 });
		OpenLevel(0);
		Assert.Equal("Level 1 - 19", Logic.spellLevelText.text);
		SolvePuzzle();
		Assert.True(Visible(Logic.gameOverText.gameObject));
		Assert.True(Visible(Logic.gameOverAward));
		// One solved puzzle gives 5 brains and takes hearts from the fresh-start 255 to 260. It is
		// counted both per level and overall.
		Assert.Equal(5, Model.brains);
		Assert.Equal(260, Model.hearts);
		Assert.Equal(19, Model.levelData[0].puzzlesCompleted);
		Assert.Equal(1, Model.puzzlesCompleted);

		// next: the level's last puzzle, then the level is complete and the list shows
		Click(Named("Next"));
		Assert.Equal("Level 1 - 20", Logic.spellLevelText.text);
		SolvePuzzle();
		Assert.True(Model.levelData[0].isCompleted);
		Assert.Equal(20, Model.levelData[0].puzzlesCompleted);
		Click(Named("Next"));
		Assert.True(Panel("LevelsPanel").isVisible);
		// The last puzzle of the level adds 5 more brains, giving 10. Next then returns to the
		// level list rather than to another puzzle.
		Assert.Equal(10, Model.brains);
	}

	[Fact]
	public void SaveAndResume()
	{
		StartGame(m => m.brains = 75);
		OpenLevel(1);
		Alert("Ok");
		// Swipes only the first path of the solution, so the save holds a half-done grid: yoke
		// answered, yolk not.
		Swipe(Solution(new List<string> { "yoke", "yolk" }, GridTiles)[0]);
		string letters = Logic.spellGrid.gridLetterData;
		string used = Logic.spellGrid.gridUsedData;

		// the app is closed and opened again: the puzzle goes on where it was
		Restart();
		OpenLevel(1);
		Alert("Ok");
		// Letters and used flags must match exactly what was read before Restart.
		Assert.Equal(letters, Logic.spellGrid.gridLetterData);
		Assert.Equal(used, Logic.spellGrid.gridUsedData);
		Assert.True(Logic.spellAnswers.answersData["yoke"]);
		Assert.False(Logic.spellAnswers.answersData["yolk"]);
		SolveSpell();
		Do("wait 1");
		Tap(PoolTiles.First(t => t.letter == "D").gameObject);
		string pool = Logic.linkPool.poolData;

		Restart();
		OpenLevel(1);
		Assert.Equal(SLGameState.LinkWait, State);
		// Nine dashes in all: this link answer has nine places, and D keeps the first one through
		// the restart.
		Assert.Equal("D--------", Logic.linkAnswer.answerData);
		Assert.Equal(pool, Logic.linkPool.poolData);
		Assert.Equal(1, PoolTiles.Count(t => t.isUsed));
		// the letter placed before the restart goes back to its pool tile
		Tap(Logic.linkAnswerRoot.GetComponentsInChildren<SLLinkAnswerTile>()[0].gameObject);
		Assert.DoesNotContain(PoolTiles, t => t.isUsed);
		SolveLink();
		Do("wait 1");
		Assert.Equal(SLGameState.GameOver, State);
		// Finishing the puzzle removes its save entry.
		Assert.Empty(Model.puzzleSaveData);
	}

	[Fact]
	public void DailyPuzzle()
	{
		StartGame(m => m.brains = 200);
		SpellMenu("DAILY");
		SLDailyController daily = Find<SLDailyController>();
		Click(daily.dailyPlay);
		// The title is today's date in the current culture's "M" pattern. Completion is keyed by
		// the date as yyyy-MM-dd.
		Assert.Equal(DateTime.Now.ToString("M"), Logic.spellLevelText.text);
		SolvePuzzle();
		Assert.False(Visible(Logic.gameOverAward));
		// A daily puzzle shows no award and leaves brains at the 200 set at start.
		Assert.Equal(200, Model.brains);
		Assert.True(Model.dailyPuzzleCompleteData[DateTime.Now.ToString("yyyy-MM-dd")]);
		Click(Named("Next"));
		Assert.True(Panel("DailyPanel").isVisible);
		Assert.Contains("Today's puzzle is done", Player.Screen());
		Assert.False(Visible(daily.dailyPlay));
		Assert.Empty(Model.dailyPuzzleSaveData);
	}

	[Fact]
	public void Store()
	{
		StartGame();
		Click(Named("Store"));
		Assert.True(Panel("StorePanel").isVisible);
		// Before paying is turned on, the purchase is declined: hearts, ads and alerts stay as
		// they were.
		Assert.Contains("(purchase) com.bririvex.google.spellnlink.hearts100 $0.99 declined", Click(Named("Hearts100")));
		Assert.Equal(255, Model.hearts);
		Assert.Null(AlertText);
		Assert.True(Model.showAds);

		// paid, during a sale of 50 %
		UnityEngine.Purchasing.StoreStandIn.SetPaying(true);
		Click(Named("Hearts100"));
		// 100 bought hearts plus the 50 % sale bonus adds 150 to 255. A paid purchase also turns
		// ads off.
		Assert.Equal(255 + 150, Model.hearts);
		Assert.Equal("|Here are your 100 hearts plus 50 bonus hearts!", AlertText);
		Assert.False(Model.showAds);
		Assert.True(Model.iapPurchased);
	}

	[Fact]
	public void ReceiptCheck()
	{
		StartGame();
		UnityEngine.Purchasing.StoreStandIn.SetPaying(true);
		Click(Named("Store"));
		Click(Named("Hearts500"));
		// Both lines are read from the captured log after the purchase.
		Assert.Contains("Receipt: Verified", log.ToString());
		Assert.Contains("Analytics: verified_purchase product=Hearts500", log.ToString());
	}

	[Fact]
	public void RewardedVideo()
	{
		StartGame();
		Click(Named("Store"));
		Assert.Contains("(ad) rewarded video", Click(Named("WatchVideo")));
		// 15 is the default videoAward checked in RemoteConfigAndRefresh, so 255 + 15 = 270. The
		// screen shows 270 too.
		Assert.Equal(255 + 15, Model.hearts);
		Assert.Equal(1, Model.videosWatched);
		Assert.Contains("Hearts \"270\"", Player.Screen());
	}

	[Fact]
	public void InterstitialAds()
	{
		StartGame();
		Assert.Contains("(ad) interstitial", OpenLevel(0));
		Click(Named("Quit"));
		Assert.True(Panel("LevelsPanel").isVisible);
		SLGameManager.Instance.DisableAdsFromPurchase();
		SLLevelItem first = Find<SLLevelController>().root.GetComponentsInChildren<SLLevelItem>()[0];
		// With ads disabled, reopening level 1 shows no interstitial and goes straight to the
		// spell phase.
		Assert.DoesNotContain("(ad) interstitial", Click(first.unlockObject));
		Assert.Equal(SLGameState.SpellWait, State);
	}

	[Fact]
	public void BonusDays()
	{
		StartGame(m =>
		{
			m.bonusCurrentDay = 3;
			m.bonusLastDayPlayed = DateTime.Now.Date.AddDays(-1);
			m.didGiveInitialHearts = true;
		});
		// Day 3, last played yesterday, keeps the streak going, so start moves it to day 4.
		Assert.Equal(4, Model.bonusCurrentDay);
		// Initial hearts are marked as already given, so the expected 220 is not built on the
		// fresh-start 255.
		Assert.Equal(200 + 20, Model.hearts);
		Click(Named("Bonus"));
		SLBonusDayController bonus = Find<SLBonusDayController>();
		Assert.Equal("Current Streak: 4 days", bonus.streak.text);
		// days is zero-based: index 3 is day 4 (today, checked), and index 4 is not checked yet.
		Assert.Equal("Today", bonus.days[3].day.text);
		Assert.True(Visible(bonus.days[3].check));
		Assert.False(Visible(bonus.days[4].check));
	}

	[Fact]
	public void News()
	{
		StartGame();
		NewsNotice notice = Find<NewsNotice>();
		Assert.True(Visible(notice.notice));
		Click(Named("News"));
		Assert.True(Panel("NewsPanel").isVisible);
		SLArticle[] articles = Find<SLNewsController>().articleRoot.GetComponentsInChildren<SLArticle>();
		Assert.Equal(new[] { "Old news", "Latest news" }, articles.Select(a => a.titleText.text));
		// Opening the news sets lastNewsRead to two days before today. After Back, the notice is
		// hidden.
		Assert.Equal(DateTime.Now.Date.AddDays(-2), Model.lastNewsRead);
		Assert.Contains("(url) http://news.example/a", Click(articles[1].link));
		Assert.False(Visible(articles[0].link));
		Click(Named("Back"));
		Assert.False(Visible(notice.notice));
	}

	[Fact]
	public void Newsletter()
	{
		StartGame();
		Click(Named("Options"));
		NewsletterButton newsletter = Find<NewsletterButton>();
		Assert.Equal("+150", newsletter.award.text);
		Assert.Contains("(url) http://forms.aweber.com/form/00/000000000.htm", Click(newsletter.gameObject));
		Assert.Equal(255 + 150, Model.hearts);
		Assert.False(Visible(newsletter.heart));
		// A second click adds nothing, so the award is given once only.
		Click(newsletter.gameObject);
		Assert.Equal(255 + 150, Model.hearts);
	}

	[Fact]
	public void Reminders()
	{
		StartGame();
		Click(Named("Options"));
		ReminderToggle toggle = Find<ReminderToggle>();
		Assert.Equal("Reminders: Off", toggle.remindersText.text);
		Click(toggle.gameObject);
		Assert.Equal("Reminders: On", toggle.remindersText.text);
		Assert.True(Model.reminders);
		Assert.Contains("(notification in ", Do("pause"));
		// Pausing with reminders on schedules eight notifications, and resuming clears them all.
		// With reminders off, pausing schedules none.
		Assert.Equal(8, Assets.SimpleAndroidNotifications.NotificationManager.Scheduled.Count);
		Do("resume");
		Assert.Empty(Assets.SimpleAndroidNotifications.NotificationManager.Scheduled);
		Click(toggle.gameObject);
		Do("pause");
		Assert.Empty(Assets.SimpleAndroidNotifications.NotificationManager.Scheduled);
	}

	[Fact]
	public void RatingPrompt()
	{
		// Starts from 19 finished puzzles, so solving one makes 20. The rating alert shows after
		// Do("wait 1").
		StartGame(m => m.puzzlesCompleted = 19);
		OpenLevel(0);
		SolvePuzzle();
		Do("wait 1");
		Assert.StartsWith("Enjoying Spell n Link?|", AlertText);
		Assert.Contains("(review page) Play Store", Alert("Rate It Now"));
		Assert.True(Model.didShowRatingPopup);
	}

	[Fact]
	public void GoogleSignInAndAchievements()
	{
		StartGame();
		Click(Named("Options"));
		SLGoogleSignInOut google = Find<SLGoogleSignInOut>();
		Click(google.signInButton);
		Assert.True(Visible(google.signOutButton));
		// Signing in sets didAutoLoginGPGS, which the Restart below relies on. Signing out clears
		// it again.
		Assert.True(Model.didAutoLoginGPGS);
		Assert.Contains("(achievements) none", Click(Named("Achievements")));
		Click(Named("Back"));
		OpenLevel(0);
		SolvePuzzle();
		// The first solved puzzle earns achievement_puzzle2x2, which the achievements screen lists
		// after the restart.
		Assert.True(Model.achievement_puzzle2x2);

		// the next start signs in again by itself
		Restart();
		Click(Named("Options"));
		google = Find<SLGoogleSignInOut>();
		Assert.True(Visible(google.signOutButton));
		Assert.Contains("(achievements) achievement_puzzle2x2", Click(Named("Achievements")));
		Click(google.signOutButton);
		Assert.True(Visible(google.signInButton));
		Assert.False(Model.didAutoLoginGPGS);
	}

	[Fact]
	public void BackButton()
	{
		StartGame();
		Click(Named("Options"));
		Do("back");
		Assert.True(Panel("MainPanel").isVisible);
		Assert.False(Panel("OptionsPanel").isVisible);
		OpenLevel(0);
		Do("back");
		// Back during play ends the game and shows the level list. Each further back climbs one
		// panel, and back on the main panel asks to quit.
		Assert.False(SLGameManager.Instance.gameSM.IsGameActive());
		Assert.True(Panel("LevelsPanel").isVisible);
		Do("back");
		Assert.True(Panel("MainPanel").isVisible);
		Do("back");
		Assert.StartsWith("Quit Spell n Link?|", AlertText);
		Alert("Keep Playing");
		// Keep Playing leaves QuitRequested false. Only Quit, in a second prompt, ends the game.
		Assert.False(EngineHost.QuitRequested);
		Do("back");
		Assert.Contains("(the game quit)", Alert("Quit"));
	}

	[Fact]
	public void RemoteConfigAndRefresh()
	{
		StartGame();
		Assert.Equal(15, SLGameManager.videoAward);
		// The new config takes effect only after Version, then Refresh, in the options.
		fixture.WriteConfig(c => c["videoAdAward"] = 40);
		Click(Named("Options"));
		Click(Named("Version"));
		Click(Named("Refresh"));
		Assert.Equal(40, SLGameManager.videoAward);
		Click(Named("Close"));
		Click(Named("Back"));
		Click(Named("Store"));
		Click(Named("WatchVideo"));
		// The next video pays the refreshed award: 255 + 40.
		Assert.Equal(255 + 40, Model.hearts);
	}

	[Fact]
	public void SupportEmail()
	{
		StartGame();
		Click(Named("Options"));
		Click(Named("Version"));
		Assert.Contains("(email) to support@studio.example subject Spell n Link - Problem", Click(Named("Email")));
	}

	[Fact]
	public void FacebookAndMoreGames()
	{
		StartGame();
		Click(Named("Options"));
		Assert.Contains("(url) http://www.facebook.com/examplegamestudio", Click(Named("Facebook")));
		Assert.Contains("(ad) more games", Click(Named("MoreGames")));
	}
}
