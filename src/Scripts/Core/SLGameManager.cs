/*
 * Holds the player's progress model and the current play session, and routes level and daily
 * puzzles into the game state machine. START_LEVEL and START_DAILY events set currentLevel or
 * currentDailyPuzzle, then Play or PlayDaily pick the puzzle data and call Initiate on the object
 * tagged Game. During play, tile input is forwarded to that state machine. Progress goes back
 * through the save-data and completion methods, each keyed by isPlayingDailyPuzzle and the current
 * level, puzzle or day. Most changes end with Save, and currency changes also dispatch UI_UPDATE.
 */
using UnityEngine;
using LitJson;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Security.Cryptography;

public class SLGameManager : Singleton<SLGameManager>
{
	public static int STARTING_HEARTS = 200;
	public static int NEWSLETTER_AWARD = 200;

	public static int LEVEL_BRAIN_AWARD = 5;
	public static int LEVEL_HEART_AWARD = 5;
	public static int LEVEL_BRAIN_COST = 75;
	public static int LEVEL_HEART_COST = 100;
	public static int HINT_HEART_COST = 20;

	public static int VIDEO_AWARD = 10;
	public static int MAX_VIDEOS = 20;

	public static int DAILY_PUZZLE_UNLOCK_COST = 200;

	/// <summary>
	/// Uses the configured video reward once SLConfigManager has loaded, and VIDEO_AWARD before
	/// that.
	/// </summary>
	public static int videoAward
	{
		get
		{
			if (!Singleton<SLConfigManager>.Instance.isLoaded)
			{
				return VIDEO_AWARD;
			}
			return Singleton<SLConfigManager>.Instance.model.videoAdAward;
		}
	}

	/// <summary>
	/// Selects which store the save-data and completion methods use: the daily dictionaries keyed
	/// by currentDailyPuzzle, or the level dictionaries keyed by currentLevel and currentPuzzle.
	/// </summary>
	public bool isPlayingDailyPuzzle;

	public int currentLevel;
	public string currentDailyPuzzle;
	public int currentPuzzle;
	public int gridSize;

	public SLPuzzleData puzzleData;

	protected SLGameManager()
	{
	}

	private SLGameModel _model;
	/// <summary>
	/// Loads from PlayerPrefs on first access and returns that same instance afterwards.
	/// </summary>
	public SLGameModel model
	{
		get
		{
			if (_model == null)
				_model = SLGameModel.Load ();
			return _model;
		}		
	}

	/// <summary>
	/// One-based for display: currentLevel 0 shows as "1".
	/// </summary>
	public string currentLevelString
	{
		get
		{
			return (currentLevel + 1).ToString ();
		}
	}

	public string currentPuzzleString
	{
		get
		{
			return (currentPuzzle + 1).ToString ();
		}
	}

	/// <summary>
	/// Looked up by tag on every access, not cached; the chained call throws if no object tagged
	/// Game exists in the scene.
	/// </summary>
	public SLGameSMController gameSM
	{
		get
		{
			return GameObject.FindWithTag ("Game").gameObject.GetComponent<SLGameSMController> ();
		}
	}

	public SLLevelData currentLevelData
	{
		get
		{
			return GetLevel (currentLevel);
		}
	}

	/// <summary>
	/// Skips writing when the model was never loaded, since nothing can have changed.
	/// </summary>
	public void Save()
	{
		if (_model != null)
			_model.Save ();
	}

	/// <summary>
	/// Saves immediately and dispatches UI_UPDATE so displayed totals refresh.
	/// </summary>
	public void AddHearts(int hearts)
	{
		model.hearts += hearts;
		Save ();
		LeanTween.dispatchEvent ((int)SLEvents.UI_UPDATE);
	}

	public void AddBrains(int brains)
	{
		model.brains += brains;
		Save ();
		LeanTween.dispatchEvent ((int)SLEvents.UI_UPDATE);
	}

	public void DisableAdsFromPurchase()
	{
		model.iapPurchased = true;
		model.showAds = false;
		Save ();
	}

	/// <summary>
	/// For a level with no data yet, creates a default locked entry and stores it, but does not
	/// save it until the next Save.
	/// </summary>
	public SLLevelData GetLevel(int level)
	{
		if (model.levelData.ContainsKey(level))
		{
			return model.levelData [level];
		}

		SLLevelData ld = new SLLevelData ();
		model.levelData.Add (level, ld);
		return ld;
	}

	public void SetLevel(int level, SLLevelData data)
	{
		if (model.levelData.ContainsKey (level))
		{
			model.levelData [level] = data;
		}
		else
		{
			model.levelData.Add (level, data);
		}
		Save ();
	}

	/// <summary>
	/// Completion is recorded by puzzle position. Finishing puzzle index 19 sets puzzlesCompleted
	/// to 20, which marks the level complete and, for currentLevel 2, logs the event
	/// level_03complete.
	/// </summary>
	public void UpdatePuzzleCompleteData()
	{
		SLGameManager.Instance.model.puzzlesCompleted++;

		if (isPlayingDailyPuzzle)
		{
			CustomDebug.Log ("Updating daily puzzle "+currentDailyPuzzle+". Puzzles completed.");
			SLGameManager.Instance.model.dailyPuzzlesCompleted++;
			// Dictionary.Add throws if this day is already recorded, so this must run at most once
			// per day key.
			model.dailyPuzzleCompleteData.Add (currentDailyPuzzle, true);
			LeanTween.dispatchEvent ((int)SLEvents.UI_UPDATE);
		}
		else
		{
			CustomDebug.Log ("Updating Level " + currentLevel + ". Puzzles completed = " + (currentPuzzle+1) + "");
			if (!model.levelData.ContainsKey (currentLevel))
			{
				model.levelData.Add (currentLevel, new SLLevelData ());
			}

			// Finishing any puzzle in a level also unlocks that level.
			model.levelData[currentLevel].isLocked = false;
			model.levelData[currentLevel].puzzlesCompleted = (currentPuzzle+1);
			if (model.levelData [currentLevel].puzzlesCompleted >= 20)
			{
				model.levelData [currentLevel].isCompleted = true;
				Dictionary<string, object> parameters = new Dictionary<string, object> ();
				parameters.Add ("iap_purchased", SLGameManager.Instance.model.iapPurchased.ToString());
				SLAnalyticsManager.LogEvent ("level_" + (currentLevel+1).ToString("D2") + "complete", parameters);
			}
		}

		Save ();
	}

	/// <summary>
	/// Call this before GetSaveData, whose indexer throws for a missing key. Level keys join the
	/// level and puzzle indexes, for example "2-5".
	/// </summary>
	public bool HasSaveData()
	{
		if (isPlayingDailyPuzzle)
		{
			return model.dailyPuzzleSaveData.ContainsKey (currentDailyPuzzle);
		}

		return model.puzzleSaveData.ContainsKey (currentLevel+"-"+currentPuzzle);
	}

	public SLPuzzleSaveData GetSaveData()
	{
		if (isPlayingDailyPuzzle)
		{
			return model.dailyPuzzleSaveData [currentDailyPuzzle];
		}

		return model.puzzleSaveData [currentLevel+"-"+currentPuzzle];
	}

	/// <summary>
	/// Replaces any existing entry for the current puzzle. Before saving, it stamps the data with
	/// its day, or with its level and puzzle.
	/// </summary>
	public void SetCurrentPuzzleSaveData(SLPuzzleSaveData data)
	{
		data.Print ();
		if (isPlayingDailyPuzzle)
		{
			data.day = currentDailyPuzzle;
			if (model.dailyPuzzleSaveData.ContainsKey (currentDailyPuzzle))
			{
				model.dailyPuzzleSaveData.Remove (currentDailyPuzzle);
			}

			model.dailyPuzzleSaveData.Add (currentDailyPuzzle, data);
		}
		else
		{
			data.level = currentLevel;
			data.puzzle = currentPuzzle;
			if (model.puzzleSaveData.ContainsKey (currentLevel + "-" + currentPuzzle))
			{
				model.puzzleSaveData.Remove (currentLevel + "-" + currentPuzzle);
			}
			model.puzzleSaveData.Add (currentLevel + "-" + currentPuzzle, data);
		}

		Save ();
	}

	public void ClearCurrentPuzzleSaveData()
	{
		if (isPlayingDailyPuzzle)
		{
			CustomDebug.Log ("Clearing daily puzzle " + currentDailyPuzzle);
			model.dailyPuzzleSaveData.Remove (currentDailyPuzzle);
		}
		else
		{
			CustomDebug.Log ("Clearing puzzle " + currentLevel + "-" + currentPuzzle);
			// Remove on a missing key does nothing, so clearing twice does no harm.
			model.puzzleSaveData.Remove (currentLevel + "-" + currentPuzzle);
		}

		Save ();
	}

	/// <summary>
	/// Resumes the level at its first unsolved puzzle. It needs a levelData entry for currentLevel,
	/// because the indexer throws otherwise.
	/// </summary>
	public void Play()
	{
		isPlayingDailyPuzzle = false;
		SLLevelData ld = model.levelData [currentLevel];
		currentPuzzle = ld.puzzlesCompleted;
		puzzleData = SLPuzzleDataConst.data[currentLevel, currentPuzzle];
		gridSize = puzzleData.size;
		gameSM.Initiate ();
	}

	public void PlayDaily()
	{
		isPlayingDailyPuzzle = true;
		puzzleData = SLDailyManager.Instance.puzzles [currentDailyPuzzle];
		gridSize = puzzleData.size;
		gameSM.Initiate ();
	}

	/// <summary>
	/// Formats today's local date with the daily format, so it matches only keys that were stored
	/// in that same format.
	/// </summary>
	public bool DidFinishTodaysPuzzle()
	{
		string day = System.DateTime.Now.ToString (SLDailyManager.dailyPuzzleFormat);
		return model.dailyPuzzleCompleteData.ContainsKey (day);
	}

	public void Process(SLSpellGridTile tile)
	{
		gameSM.Process (tile);
	}

	public void Process(SLLinkAnswerTile tile)
	{
		gameSM.Process (tile);
	}

	public void Process(SLLinkPoolTile tile)
	{
		gameSM.Process (tile);
	}

	public void CheckWord()
	{
		gameSM.CheckWord ();
	}

	public void Callback_Play_Level(LTEvent e)
	{
		currentLevel = (int)e.data;
		Play ();
	}

	public void Callback_Play_Daily(LTEvent e)
	{
		currentDailyPuzzle = (string)e.data;
		PlayDaily ();
	}

	/// <summary>
	/// The initial-hearts grant runs at most once, because the flag is set whether or not hearts
	/// change. Hearts are replaced by the configured amount only while still equal to
	/// STARTING_HEARTS, so a balance that was already earned or spent is kept.
	/// </summary>
	public void Callback_Config_Loaded(LTEvent e)
	{
		if (!Singleton<SLConfigManager>.Instance.isLoaded)
			return;

		if (!Singleton<SLGameManager>.Instance.model.didGiveInitialHearts)
		{
			Singleton<SLGameManager>.Instance.model.didGiveInitialHearts = true;

			if (model.hearts == STARTING_HEARTS)
			{
				model.hearts = Singleton<SLConfigManager>.Instance.model.initialHearts;
				CustomDebug.Log ("Setting initial hearts to " + Singleton<SLConfigManager>.Instance.model.initialHearts);
				LeanTween.dispatchEvent ((int)SLEvents.UI_UPDATE);
			}
			Singleton<SLGameManager>.Instance.Save ();
		}
	}

	/// <summary>
	/// OnDisable removes the same handlers added here, so a disabled manager ignores these events.
	/// </summary>
	private void OnEnable()
	{
		LeanTween.addListener (this.gameObject, (int)SLEvents.START_LEVEL, Callback_Play_Level);
		LeanTween.addListener (this.gameObject, (int)SLEvents.START_DAILY, Callback_Play_Daily);
		LeanTween.addListener (this.gameObject, (int)SLEvents.CONFIG_LOADED, Callback_Config_Loaded);
	}

	private void OnDisable()
	{
		LeanTween.removeListener (this.gameObject, (int)SLEvents.START_LEVEL, Callback_Play_Level);
		LeanTween.removeListener (this.gameObject, (int)SLEvents.START_DAILY, Callback_Play_Daily);
		LeanTween.removeListener (this.gameObject, (int)SLEvents.CONFIG_LOADED, Callback_Config_Loaded);
	}
}
