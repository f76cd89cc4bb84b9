/*
 * Defines the persisted player state: settings flags, currencies, counters, achievement flags, and
 * dictionaries of per-level and per-puzzle progress. SLModel stores it as JSON in PlayerPrefs, and
 * SLGameManager reads and changes it and then calls Save.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SLGameModel : SLModel<SLGameModel>
{
	public bool sound = true;
	public bool showAds = true;
	public bool didAutoLoginGPGS;
	public bool reminders;
	public bool didGiveInitialHearts;
	public bool didShowNewsletter;
	public bool didShowRemindersPopup;
	public bool didShowRegisterNotificationsPopup;
	public bool didShowTutorial;
	public bool didShowRatingPopup;

	/// <summary>
	/// Starting at STARTING_HEARTS lets SLGameManager spot an untouched balance when it applies the
	/// configured initial hearts.
	/// </summary>
	public int hearts = SLGameManager.STARTING_HEARTS;
	public int brains;
	public bool iapPurchased;
	public int puzzlesCompleted;
	public int dailyPuzzlesCompleted;
	public int videosWatched;
	public int videoDay;
	public DateTime lastNewsRead = DateTime.MinValue;
	public int bonusCurrentDay;
	public DateTime bonusLastDayPlayed = DateTime.MinValue;
	/// <summary>
	/// Hashes the current UTC ticks, device model and operating system together with a fixed
	/// suffix. On load, a value stored in the saved JSON overwrites it.
	/// </summary>
	public string userId = SLUtility.MD5 (DateTime.UtcNow.Ticks.ToString() + SystemInfo.deviceModel.ToString() + SystemInfo.operatingSystem.ToString () + "google");

	public bool achievement_brains100;
	public bool achievement_brains250;
	public bool achievement_brains500;
	public bool achievement_brains1000;
	public bool achievement_brains1500;
	public bool achievement_brains2000;

	public bool achievement_puzzle2x2;
	public bool achievement_puzzle3x3;
	public bool achievement_puzzle4x4;
	public bool achievement_puzzle5x5;
	public bool achievement_puzzle6x6;

	private Dictionary<int, SLPuzzleProgress> _puzzleProgressData;
	/// <summary>
	/// Each dictionary property creates its backing dictionary on first read, so callers never get
	/// null even when saved data lacked the entry. The setter lets deserialization assign a loaded
	/// dictionary.
	/// </summary>
	public Dictionary<int, SLPuzzleProgress> puzzleProgressData
	{
		get
		{
			if (_puzzleProgressData == null)
			{
				_puzzleProgressData = new Dictionary<int, SLPuzzleProgress> ();
			}
			return _puzzleProgressData;
		}
		set
		{
			_puzzleProgressData = value;
		}
	}

	private Dictionary<int, SLLevelData> _levelData;
	public Dictionary<int, SLLevelData> levelData
	{
		get
		{
			if (_levelData == null)
			{
				_levelData = new Dictionary<int, SLLevelData> ();
			}
			return _levelData;
		}
		set
		{
			_levelData = value;
		}
	}

	private Dictionary<string, SLPuzzleSaveData> _puzzleSaveData;
	/// <summary>
	/// Keyed by "level-puzzle" strings such as "2-5", as SLGameManager builds them.
	/// </summary>
	public Dictionary<string, SLPuzzleSaveData> puzzleSaveData
	{
		get
		{
			if (_puzzleSaveData == null)
			{
				_puzzleSaveData = new Dictionary<string, SLPuzzleSaveData> ();
			}
			return _puzzleSaveData;
		}
		set
		{
			_puzzleSaveData = value;
		}
	}

	private Dictionary<string, bool> _bonusData;
	public Dictionary<string, bool> bonusData
	{
		get
		{
			if (_bonusData == null)
			{
				_bonusData = new Dictionary<string, bool> ();
			}
			return _bonusData;
		}
		set
		{
			_bonusData = value;
		}
	}

	private Dictionary<int, SLLevelData> _monthLevelData;
	public Dictionary<int, SLLevelData> monthLevelData
	{
		get
		{
			if (_monthLevelData == null)
			{
				_monthLevelData = new Dictionary<int, SLLevelData> ();
			}
			return _monthLevelData;
		}
		set
		{
			_monthLevelData = value;
		}
	}

	private Dictionary<string, bool> _dailyPuzzleCompleteData;
	/// <summary>
	/// Keyed by daily puzzle string; a key being present means that day was completed.
	/// </summary>
	public Dictionary<string, bool> dailyPuzzleCompleteData
	{
		get
		{
			if (_dailyPuzzleCompleteData == null)
			{
				_dailyPuzzleCompleteData = new Dictionary<string, bool> ();
			}
			return _dailyPuzzleCompleteData;
		}
		set
		{
			_dailyPuzzleCompleteData = value;
		}
	}

	private Dictionary<string, SLPuzzleSaveData> _dailyPuzzleSaveData;
	public Dictionary<string, SLPuzzleSaveData> dailyPuzzleSaveData
	{
		get
		{
			if (_dailyPuzzleSaveData == null)
			{
				_dailyPuzzleSaveData = new Dictionary<string, SLPuzzleSaveData> ();
			}
			return _dailyPuzzleSaveData;
		}
		set
		{
			_dailyPuzzleSaveData = value;
		}
	}
}

/// <summary>
/// Per-level progress; a new entry starts locked with no puzzles completed.
/// </summary>
public class SLLevelData
{
	public bool isCompleted;
	public bool isLocked = true;
	public int puzzlesCompleted;

	public SLLevelData()
	{
	}

}
