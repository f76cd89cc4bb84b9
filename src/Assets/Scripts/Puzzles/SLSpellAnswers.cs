/*
 * Lays out and tracks the answer words of a spelling puzzle. SLSpellAnswers reads the clues from
 * SLGameManager's puzzle data into a lower-cased list of unfound answers. It groups them into rows
 * and sizes tiles to fit a fixed-width area whose height depends on screen aspect. It then builds
 * one SLSpellAnswerWord per clue, keyed by the lower-case word. Contains removes a found word and
 * reveals its tiles, and Hint reveals the next letter of a least-hinted unsolved word. hintsData
 * and answersData snapshot per-word state, and the second constructor replays such a snapshot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using System.Linq;

/// <summary>
/// One word's row of tiles, placed left to right from pos with one tileSize step per letter; hints
/// counts how many letters have been revealed from the start.
/// </summary>
public class SLSpellAnswerWord {
	private string word;
	public bool isSolved;
	public int hints;
	private List<SLSpellAnswerTile> tiles = new List<SLSpellAnswerTile>();

	public SLSpellAnswerWord(GameObject root, Vector2 pos, string text, float tileSize){
		word = text;

		float currX = pos.x;
		for (int i = 0; i < text.Length; i++) {
			var answerTileObject = UnityEngine.Object.Instantiate(Resources.Load("SpellAnswerTile"), Vector3.zero, Quaternion.identity) as GameObject;
			answerTileObject.transform.SetParent(root.transform, false);
			// Scaling to 97% of the step leaves a small gap between neighbouring tiles.
			answerTileObject.transform.localScale = new Vector3(tileSize * 0.97f, tileSize * 0.97f, tileSize * 0.97f);
			answerTileObject.transform.localPosition = new Vector3(currX, pos.y, 0);

			var tile = answerTileObject.GetComponent<SLSpellAnswerTile>();
			if (tile) {
				tile.letter = text[i].ToString();
				tiles.Add(tile);
			}

			currX += tileSize;
		}
	}

	public int width { get { return word.Length; } }

	public string saveData { get { return word; } }

	/// <summary>
	/// A 4-letter word accepts hints until it is solved or all 4 letters are revealed.
	/// </summary>
	public bool canUseHint { get { return !isSolved && hints < tiles.Count; } }

	public void Show(){
		isSolved = true;
		float delay = 0;
		// The whole stagger lasts 0.15 s whatever the length; 5 tiles are 0.03 s apart.
		float delayNext = 0.15f / tiles.Count;
		for (int i = 0; i < tiles.Count; i++) {
			tiles[i].Show(delay);
			CustomDebug.Log(tiles[i].letter);
			delay += delayNext;
		}
	}

	public bool AddHint(){
		if (canUseHint) {
			// hints is the index of the next unrevealed letter, so hints reveal letters in order.
			tiles[hints].isHint = true;
			tiles[hints].Show();
			hints++;

			return true;
		}

		return false;
	}

	public void Reset(){
		isSolved = false;
		for (int i = 0; i < tiles.Count; i++) {
			// Hint tiles ignore Hide, so revealed letters stay shown, and the hints count is kept.
			tiles[i].Hide();
		}
	}

}

public class SLSpellAnswers {

	const float maxTileSize = 0.75f;
	const float verticalSpacingPercent = 0.12f;
	const float horizontalSpacingPercent = 0.75f;
	const float endSpacingPercent = 0.5f;
	const float width = 6.6666f;
	
	private GameObject root;

	private float height;
	
	List<string> answers = new List<string>();
	Dictionary<string, SLSpellAnswerWord> words = new Dictionary<string, SLSpellAnswerWord>();

	float aspectRatio;
	float areaAspectRatio;

	public SLSpellAnswers(GameObject root){
		this.root = root;

		aspectRatio = (float)Screen.width / (float)Screen.height;

		// Screens at or below this aspect get a taller area, 2.7 instead of 2.3, so
		// areaAspectRatio is about 2.47 instead of about 2.90.
		if (aspectRatio <= 0.6251f) {
			height = 2.7f;
		} else {
			height = 2.3f;
		}

		areaAspectRatio = width/height;

		// PlaceWords lays out the answers list, so the list must be filled first.
		InitAnswerList();

		PlaceWords();
	}

	/// <summary>
	/// The base constructor first builds a fresh layout. Each key in spellHintsData must be a
	/// current lower-cased clue, or the lookup throws. A solved flag is read only for words that
	/// also appear in the hints data.
	/// </summary>
	public SLSpellAnswers(GameObject root, SLPuzzleSaveData data) : this(root){
		// Restore
		foreach (var word in data.spellHintsData.Keys) {
			for (int i = 0; i < data.spellHintsData[word]; i ++) {
				// Hints are replayed before Show because Show sets isSolved, which would stop
				// AddHint.
				words[word].AddHint();
			}
			if (data.spellAnswersData.ContainsKey(word) && data.spellAnswersData[word]) {
				words[word].Show();
				answers.Remove(word);
			}
		}
	}

	public bool isFinished { get { return answers.Count == 0 ? true : false; } }
	public int answerCount { get { return answers.Count; } }
	/// <summary>
	/// The first remaining answer in clue order, or an empty string once every answer is found.
	/// </summary>
	public string lastWord { get { return answerCount > 0 ? answers[0] : string.Empty; } }
	public bool canUseHint { 
		get { 
			// The ordering does not affect the result; only whether any word can take a hint.
			var w = words.Values.Where(l => l.canUseHint).OrderBy(l => l.hints).ToList();
			return !w.IsNullOrEmpty();
		}
	}
	public Dictionary<string, int> hintsData {
		get {
			Dictionary<string, int> hints = new Dictionary<string, int>();
			foreach (var word in words.Keys) {
				hints.Add(word, words[word].hints);
			}
			return hints;
		}
	}
	public Dictionary<string, bool> answersData {
		get {
			Dictionary<string, bool> data = new Dictionary<string, bool>();
			foreach (var word in words.Keys) {
				data.Add(word, words[word].isSolved);
			}
			return data;
		}
	}

    void InitAnswerList()
    {
        var data = SLGameManager.Instance.puzzleData;
        answers.Clear();

		foreach (string s in data.clues) {
			answers.Add(s.ToLower());
		}
    }
	
	public void Restore(){
		
	}
	
	/// <summary>
	/// Rebuilds the unfound list from the puzzle data and hides the tiles; hint letters and hint
	/// counts are kept.
	/// </summary>
	public void Reset(){
		InitAnswerList();

		foreach (var word in words.Keys) {
			words[word].Reset();
		}
	}


	public bool Hint() {
		var hintable = words.Values.Where(l => l.canUseHint).OrderBy(l => l.hints).ToList();

        if (hintable.IsNullOrEmpty())
            return false;

        // With hints {a:0, b:1, c:0}, a or c is chosen at random.
        int min_hints = hintable[0].hints;
        var leastHinted = hintable.Where(l => l.hints == min_hints).ToList();

        leastHinted.Shuffle();

        return leastHinted[0].AddHint();
    }

	/// <summary>
	/// The word must be lower case to match; a second call with the same word returns false because
	/// it was removed.
	/// </summary>
	public bool Contains(string word){
		bool contains = answers.Contains(word);
		if(contains){
			answers.Remove(word);
			SLSpellAnswerWord answerWord = words[word];
			answerWord.Show();
		}
		return contains;
	}

	public void Destroy(){
		foreach (Transform child in root.transform) {
			GameObject.Destroy(child.gameObject);
		}

		// Any later call on this instance throws NullReferenceException.
		answers = null;
		words = null;
	}

	private void PlaceWords(){
		List<List<string>> bins = CalculateBins(answers);

		float maxWidth = 0;
		string final = "FINAL BINS:\n";
		for (int i = 0; i < bins.Count; i++) {
			float w = ListTileWidth(bins[i]);
			if (w > maxWidth) maxWidth = w;
			final += "[ " + ListConcat(bins[i]) + " ]\n";
		}
		CustomDebug.Log(final);
		CustomDebug.Log("Max Width: " + maxWidth);

		float tileSize = 0;
		// C is the widest row and F is the stack height in tile units, with 12% gaps above, below
		// and between rows; for 3 rows F = 3 + 0.12*4 = 3.48. If C/F is wider than the area, width
		// limits the tile size, otherwise height does, and the result is capped at 0.75.
		float C = maxWidth;
		float F = bins.Count + verticalSpacingPercent * (bins.Count + 1);
		float R = C/F;

		if (R > areaAspectRatio) {
			tileSize = width / C;
		} else {
			tileSize = height / F;
		}

		if (tileSize > maxTileSize) {
			tileSize = maxTileSize;
		}

		CustomDebug.Log("TileSize: " + tileSize + " x " + tileSize);

		float H = tileSize * F;
		// The top edge is at H/2, so the first row's centre is a 0.12 gap plus half a tile below
		// it.
		float startYPos = 0.5f * H - tileSize * 0.62f;
		float spacingY = tileSize * 1.12f;

		float currY = startYPos;
		for (int i = 0; i < bins.Count; i++) {
			float W = tileSize * ListTileWidth(bins[i]);
			// For a lone 4-letter word, ListTileWidth is 5 and startX = -2.5t + t = -1.5t, so tile
			// centres fall at -1.5t to 1.5t and the row is centred.
			float startXPos = -0.5f * W + tileSize * 1;
			float currX = startXPos;
			for (int j = 0; j < bins[i].Count; j ++) {
				var word = new SLSpellAnswerWord(root, new Vector2(currX, currY), bins[i][j], tileSize);
				words.Add(bins[i][j].ToLower(), word);
				currX += tileSize * bins[i][j].Length;
				currX += tileSize * horizontalSpacingPercent;
			}
			currY -= spacingY;
		}

	}
	
	/// <summary>
	/// One or two answers get one row each. Otherwise the method tries 2 to 5 rows, greedily adding
	/// the longest remaining word to the row with the fewest letters. It keeps the row count whose
	/// C/F is closest to the area's ratio, and on ties the strict comparison keeps the earlier,
	/// smaller count.
	/// </summary>
	private List<List<string>> CalculateBins(List<string> answers){
		List<List<string>> retBins = null;
		if (answers.Count == 1) {
			retBins = new List<List<string>>();
			retBins.Add(new List<string>{ answers[0] });
		} else if (answers.Count == 2) {
			retBins = new List<List<string>>();
			retBins.Add(new List<string>{ answers[0] });
			retBins.Add(new List<string>{ answers[1] });
		} else {
			float bestAspect = 100;
			for (int x = 2; x <= 5; x++) {
				var ansCopy = answers.ToList();
				var bins = new List<List<string>>();
				for (int i = 0; i < x; i ++) {
					bins.Add(new List<string>());
				}

				while (ansCopy.Count () > 0) {
					ListSortDescending(ref ansCopy);
					BinSortAscending(ref bins);
					string w = ansCopy[0];
					ansCopy.RemoveAt(0);
					bins[0].Add(w);
				}

				BinSortAscending(ref bins);

				float maxWidth = 0;
				string wordBins = x + "-BIN TEST\n";
				for (int i = 0; i < bins.Count; i++) {
					float w = ListTileWidth(bins[i]);
					if (w > maxWidth) maxWidth = w;
					wordBins += "[ " + ListConcat(bins[i]) + " ]\n";
				}
				float C = maxWidth;
				float F = bins.Count + verticalSpacingPercent * (bins.Count + 1);
				float R = C/F;
				CustomDebug.Log("Aspect Ratio: " + R + " for " + wordBins);
				float diff = Math.Abs(areaAspectRatio - R);
				if (diff < bestAspect){
					bestAspect = diff;
					retBins = bins;
				}
			}
		}
		// The final rows are ordered with the fewest letters first, so the lightest row is on top.
		BinSortAscending(ref retBins);
		return retBins;
	}

	private string ListConcat(List<string> words){
		string str = string.Empty;

		for (int i = 0; i < words.Count; i++) {
			str += words[i];
			if (i + 1 < words.Count) {
				str += ", ";
			}
		}

		return str;
	}

	private int ListSum(List<string> words){
        return words.Select(word => word.Length).Sum();
	}

	private float ListTileWidth(List<string> words){
        int charLength = words.Select(word => word.Length).Sum ();
		// ["cat", "door"] gives 7 + 1 + 0.75 = 8.75 tile widths: letters, one extra tile, and a
		// 0.75 gap between words.
		return charLength + 1 + (words.Count - 1) * horizontalSpacingPercent;
	}

	private void ListSortDescending(ref List<string> words){
        words = words.OrderByDescending (w => w.Length).ToList ();
    }

	private void BinSortAscending(ref List<List<string>> bins){
        // A stable descending sort followed by Reverse gives ascending letter totals, with rows of
        // equal total in the reverse of their input order.
        bins = bins.OrderByDescending (w => ListSum (w)).Reverse ().ToList ();
    }
}
