/*
 * Downloads a dictionary of daily puzzles, keyed by string, from the server at start. The
 * dictionary is replaced only when the response deserializes; otherwise it keeps its previous
 * contents, which are empty at first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SLDailyManager : Singleton<SLDailyManager>
{
	public static string dailyPuzzleFormat = "yyyy-MM-dd";
	public static string url = "http://config.example/spellnlink/daily";

	public Dictionary<string, SLPuzzleData> puzzles = new Dictionary<string, SLPuzzleData> ();

	protected SLDailyManager()
	{
	}

	void Start()
	{
		StartCoroutine (LoadPuzzles ());
	}

	private IEnumerator LoadPuzzles()
	{
		yield return WWWExtension.SendRequest (new WWW (url), (successWWW) => {
			// A null result, from unreadable text, leaves the existing dictionary unchanged and
			// logs nothing.
			Dictionary<string, SLPuzzleData> loaded = successWWW.text.DeserializeObject<Dictionary<string, SLPuzzleData>> ();
			if (loaded != null)
			{
				puzzles = loaded;
				CustomDebug.Log ("DailyManager: " + puzzles.Count + " daily puzzles");
			}
		}, (failureWWW) => {
			CustomDebug.LogWarning ("DailyManager: daily puzzles not loaded");
		});
	}
}
