// The rules of the game manager and its model: levels, awards, hints, save keys, the saved model.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts the game with the WorldTest helpers, drives it with clicks, taps and alert
/// answers, and then checks both the live Model and what SLGameModel.Load reads back from
/// PlayerPrefs.
/// </summary>
public class ModelRuleTests : WorldTest
{
	public ModelRuleTests(ServerFixture fixture) : base(fixture)
	{
	}

	/// <summary>
	/// These are the level items under the level list root, in level order, so index 1 is the item
	/// the alerts call Level 2.
	/// </summary>
	static SLLevelItem[] Items
	{
		get { return Find<SLLevelController>().root.GetComponentsInChildren<SLLevelItem>(); }
	}

	[Fact]
	public void LevelOpensWhenBrainsReachItsCost()
	{
		// At 70 brains the second level stays locked, and 5 more brains open it, so its cost lies
		// between 71 and 75. The unlock is saved at once, while the third level stays locked at
		// 75.
		StartGame(m => m.brains = 70);
		SpellMenu("PLAY");
		Assert.True(Visible(Items[1].lockObject));
		SLGameManager.Instance.AddBrains(5);
		Assert.True(Visible(Items[1].unlockObject));
		Assert.False(Model.levelData[1].isLocked);
		Assert.False(SLGameModel.Load().levelData[1].isLocked);
		Assert.True(Visible(Items[2].lockObject));
	}

	[Fact]
	public void UnlockWithTooFewHeartsOffersTheStore()
	{
		StartGame(m =>
		{
			m.hearts = 50;
			m.didGiveInitialHearts = true;
		});
		SpellMenu("PLAY");
		Click(Items[1].lockObject);
		Assert.StartsWith("Not Enough Hearts|You do not have enough hearts to unlock Level 2.", AlertText);
		Alert("Buy Hearts");
		Assert.True(Panel("StorePanel").isVisible);
		// Answering Buy Hearts only opens the store. The hearts stay at the 55 the game held after
		// start-up, and the level stays locked.
		Assert.Equal(55, Model.hearts);
		Assert.True(Model.levelData[1].isLocked);
	}

	[Fact]
	public void ReplayedLevelGivesNoAwards()
	{
		// The level is already completed. Solving its puzzle again still raises puzzlesCompleted
		// from 0 to 1, but it shows no award and leaves brains at 0 and hearts at the 255 of
		// start-up.
		StartGame(m => m.levelData[0] = new SLLevelData { isLocked = false, isCompleted = true, puzzlesCompleted = 0 });
		OpenLevel(0);
		SolvePuzzle();
		Assert.False(Visible(Logic.gameOverAward));
		Assert.Equal(0, Model.brains);
		Assert.Equal(255, Model.hearts);
		Assert.Equal(1, Model.levelData[0].puzzlesCompleted);
	}

	[Fact]
	public void HintsAreRefusedWhenNoneCanBeGiven()
	{
		StartGame();
		OpenLevel(0);
		// Level 0 takes four hints before its spell is solved, and the fifth is refused.
		for (int i = 0; i < 4; i++)
		{
			Click(Named("Hint"));
			Alert("Yes");
		}
		Click(Named("Hint"));
		Assert.Equal("|Sorry, there are no more hints left to give!", AlertText);
		Alert("Ok");
		SolveSpell();
		Do("wait 1");
		// Four pool tiles other than F, I, V and E fill all four places of the link answer with
		// wrong letters, so a hint has nowhere to go.
		foreach (SLLinkPoolTile t in PoolTiles.Where(t => !"FIVE".Contains(t.letter)).Take(4).ToList())
		{
			Tap(t.gameObject);
		}
		Click(Named("Hint"));
		Assert.StartsWith("|Sorry, the answer is full.", AlertText);
		Alert("Ok");

		// no hearts, and the config allows no video hint: the store
		Click(Named("Reset"));
		Alert("Yes, Reset");
		// UpdateModel reads the config again, so the rewritten value takes effect. With 19 hearts
		// and no video hint, the Hint button goes straight to the store with no alert.
		fixture.WriteConfig(c => c["canGetVideoHint"] = false);
		SLConfigManager.Instance.UpdateModel();
		Model.hearts = 19;
		Click(Named("Hint"));
		Assert.Null(AlertText);
		Assert.True(Panel("StorePanel").isVisible);
	}

	[Fact]
	public void PuzzleSaveDataIsKeptByLevelAndPuzzleOrByDay()
	{
		SLGameManager game = SLGameManager.Instance;
		// Level saves are keyed level-puzzle, here 3-4, and daily saves are keyed by the date
		// string. HasSaveData turns false on switching to daily because that day has nothing saved
		// yet.
		game.currentLevel = 3;
		game.currentPuzzle = 4;
		game.currentDailyPuzzle = "2026-01-02";
		game.SetCurrentPuzzleSaveData(new SLPuzzleSaveData { state = SLGameSubState.Link, linkPoolData = "level" });
		Assert.True(game.HasSaveData());
		game.isPlayingDailyPuzzle = true;
		Assert.False(game.HasSaveData());
		game.SetCurrentPuzzleSaveData(new SLPuzzleSaveData { state = SLGameSubState.Spell, linkPoolData = "daily" });

		SLGameModel saved = SLGameModel.Load();
		Assert.Equal(new[] { "3-4" }, saved.puzzleSaveData.Keys);
		Assert.Equal(3, saved.puzzleSaveData["3-4"].level);
		Assert.Equal(4, saved.puzzleSaveData["3-4"].puzzle);
		Assert.Equal("daily", saved.dailyPuzzleSaveData["2026-01-02"].linkPoolData);
		Assert.True(saved.dailyPuzzleSaveData["2026-01-02"].IsDaily());
		Assert.Equal(SLGameSubState.Spell, game.GetSaveData().state);

		// Clearing while on the daily puzzle removes only that day's entry, and the 3-4 save is
		// still returned once back on levels.
		game.ClearCurrentPuzzleSaveData();
		game.isPlayingDailyPuzzle = false;
		Assert.Equal("level", game.GetSaveData().linkPoolData);
		Assert.Empty(SLGameModel.Load().dailyPuzzleSaveData);
	}

	[Fact]
	public void ModelIsSavedAndLoadedBackPlainOrCompressed()
	{
		SLGameModel model = new SLGameModel { hearts = 7, brains = 150, reminders = true, lastNewsRead = new DateTime(2026, 3, 4) };
		model.levelData[2] = new SLLevelData { isLocked = false, puzzlesCompleted = 9 };
		model.puzzleSaveData["2-9"] = new SLPuzzleSaveData { state = SLGameSubState.Spell, spellGridLetterData = "ABC", spellHintsData = new Dictionary<string, int> { { "abc", 1 } } };
		model.dailyPuzzleCompleteData["2026-03-04"] = true;
		string json = model.ToString();

		model.Save();
		Assert.Equal(json, PlayerPrefs.GetString(SLGameModel.kModelKey));
		Assert.Equal(json, SLGameModel.Load().ToString());

		// A compressed save under another key hides the plain field names but loads back to the
		// same JSON, including the nested spell hint count.
		model.Save(true, "secret");
		Assert.DoesNotContain("hearts", PlayerPrefs.GetString("secret"));
		Assert.Equal(json, SLGameModel.Load(true, "secret").ToString());
		Assert.Equal(1, SLGameModel.Load(true, "secret").puzzleSaveData["2-9"].spellHintsData["abc"]);
		// a model loaded under its own key is deleted from there
		SLGameModel.Load(true, "secret").Delete();
		Assert.Empty(PlayerPrefs.GetString("secret"));
		Assert.Equal(json, PlayerPrefs.GetString(SLGameModel.kModelKey));

		// nothing saved, or something unreadable: a new model
		Assert.Equal(new SLGameModel().hearts, SLGameModel.Load(false, "none").hearts);
		PlayerPrefs.SetString("broken", "{\"hearts\": [");
		// JSON that cannot be parsed gives a model holding STARTING_HEARTS.
		Assert.Equal(SLGameManager.STARTING_HEARTS, SLGameModel.Load(false, "broken").hearts);
	}

	[Fact]
	public void ConfigHeartsReplaceOnlyTheUntouchedStartingHeartsOnce()
	{
		// 300 is not the untouched starting value, so the config leaves it and only the day's 5
		// are added. The flag then stops a second UpdateModel from replacing even STARTING_HEARTS.
		StartGame(m => m.hearts = 300);
		Assert.Equal(305, Model.hearts);
		Assert.True(Model.didGiveInitialHearts);
		Model.hearts = SLGameManager.STARTING_HEARTS;
		SLConfigManager.Instance.UpdateModel();
		Assert.Equal(SLGameManager.STARTING_HEARTS, Model.hearts);
	}

	[Fact]
	public void ConfigStartingHeartsAreSavedWithTheirFlag()
	{
		// today's gift was given already: nothing else saves after the config
		StartGame(m => m.bonusLastDayPlayed = DateTime.Now.Date);
		// No day gift is due, so the 250 read back must have been saved when the config applied.
		Assert.Equal(250, SLGameModel.Load().hearts);
	}

	[Fact]
	public void FreshInstallGetsTheDaysGiftAfterALateConfigsStartingHearts()
	{
		string url = SLConfigManager.url;
		// The static url points at a missing path, so start-up runs without config. It is restored
		// before the late reload, which sets 250 and then adds the first day's gift of 5.
		SLConfigManager.url = fixture.Server.BaseUrl + "missing";
		StartGame();
		Assert.Equal(SLGameManager.STARTING_HEARTS, Model.hearts);
		SLConfigManager.url = url;
		SLConfigManager.Instance.UpdateModel();
		Do("wait 0.1");
		Assert.Equal(250 + 5, Model.hearts);
		Assert.Equal(1, Model.bonusCurrentDay);
	}

	[Fact]
	public void PuzzleSavedWithAllWordsSpelledResumesAtTheLink()
	{
		StartGame(m =>
		{
			m.brains = 75;
			// Key 1-0 means level 1, puzzle 0. Both words are answered although the state says
			// Spell, so opening the level goes to LinkWait and the saved state moves to Link.
			m.puzzleSaveData["1-0"] = new SLPuzzleSaveData
			{
				state = SLGameSubState.Spell,
				spellAnswersData = new Dictionary<string, bool> { { "yoke", true }, { "yolk", true } },
				spellHintsData = new Dictionary<string, int> { { "yoke", 0 }, { "yolk", 0 } }
			};
		});
		OpenLevel(1);
		Assert.Equal(SLGameState.LinkWait, SLGameManager.Instance.gameSM.gameState);
		Assert.Equal(SLGameSubState.Link, Model.puzzleSaveData["1-0"].state);
	}
}
