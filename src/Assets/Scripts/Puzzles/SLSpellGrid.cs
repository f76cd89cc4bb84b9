/*
 * Builds and manages the square letter grid of a spelling puzzle. The constructor creates
 * gridSize×gridSize tiles under root, centred on the origin. It fills them from the stored grid
 * string, or from the clues in snake order when that string is empty. It then colors the tiles so
 * neighbours differ, turns the board a random 0 to 3 quarter turns and shows it. The second
 * constructor overwrites letters and used flags from the row-major strings made by gridLetterData
 * and gridUsedData. isSolvable uses a backtracking search over eight neighbours to check whether a
 * word can still be traced through unused tiles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using System.Linq;
using DG.Tweening;

public class SLSpellGrid {
	
	private GameObject root;
	
	public int gridSize;
	
	private SLSpellGridTile[,] spellTiles;

	private Vector3[,] tilePositions;
	
	public SLSpellGrid(GameObject root){
		this.root = root;

        // Add 'tilePadding' to shrink the tile dimensions to account for board padding
        float tilePadding = 0.65f; // Most common for 4x4 boards and larger
        float boardPadding = 0.95f; // Most common for 4x4 boards and larger
        float boardAdjustX = 0f; // Most common for 4x4 boards and larger
        float boardAdjustY = 0f;
        float gridWidth = 6.666666f;
        int minGridSide = 2;
		// Resets SLSpellGridTile's shared static counter before any tile for this grid is
		// instantiated.
		SLSpellGridTile.count = 0;

		CustomDebug.Log("Aspect Ratio: " + Camera.main.aspect);

		var puzzleData = SLGameManager.Instance.puzzleData;

		gridSize = puzzleData.size;

		CustomDebug.Log("Puzzle Size: " + gridSize + " x " + gridSize);

		// Sizes below 2 are treated as 2 for scale and spacing only; the loops still use gridSize.
		int workingGridSize = gridSize < minGridSide ? minGridSide : gridSize;

		// For a 4x4 board, scale = 0.65/4*0.95 ≈ 0.154 and tileSize = 0.95*6.666666/4 ≈ 1.583.
		float scale = tilePadding / workingGridSize * boardPadding;

		CustomDebug.Log("Scale: " + scale);

        // Adjust tileSize to work with padded board
        float tileSize = boardPadding * gridWidth / workingGridSize;

		// For 4x4 the first centre is at about (-2.375, 2.375); x grows to the right and rows step
		// downward.
		float startXPos = (tileSize * gridSize / -2.0f) + 0.5f * tileSize + boardAdjustX;
		float startYPos = (tileSize * gridSize / 2.0f) - 0.5f * tileSize + boardAdjustY;

		float currX = startXPos;
		float currY = startYPos;
		spellTiles = new SLSpellGridTile[gridSize,gridSize]; 
    	
		tilePositions = new Vector3[gridSize, gridSize];
		
		string letters = puzzleData.grid;

		// Clues are concatenated, padded with '.' to size², and written row by row with odd rows
		// reversed. For size 3 and "abcdefg.." this gives "abc", "fed", "g..". Letters beyond
		// size² are never read.
		if (letters.IsNullOrEmpty()) {
			letters = string.Empty;
			string concatWord = string.Empty;
			int length = puzzleData.size * puzzleData.size;
			foreach (string s in puzzleData.clues) {
				concatWord += s;
			}
			for (int i = concatWord.Length; i < length; i++) {
				concatWord += ".";
			}
			for (int j = 0; j <= puzzleData.size - 1; j++) {
				if (j % 2 == 1) {
					for (int i = puzzleData.size - 1; i >= 0; i--) {
						letters += concatWord[j * puzzleData.size + i];
					}
				} else {
					for (int i = 0; i <= puzzleData.size - 1; i++) {
						letters += concatWord[j * puzzleData.size + i];
					}
				}
			}
		}

		for(int y=0;y<gridSize;y++){
			for(int x=0;x<gridSize;x++){
				tilePositions[y,x] = new Vector3(currX, currY, 0);
				GameObject tileObject = UnityEngine.Object.Instantiate(Resources.Load("SpellGridTile"), new Vector3(currX, currY,0), Quaternion.identity) as GameObject;
				tileObject.transform.SetParent(root.transform, false);
				tileObject.transform.localScale = new Vector3(scale, scale, scale);
				SLSpellGridTile tile = tileObject.GetComponent<SLSpellGridTile>();
				tile.xPos = x;
				tile.yPos = y;
				tile.originalScale = scale;

				// Read row-major, so the string needs at least gridSize² characters; '.' marks an
				// empty tile but is still stored as its letter.
				char l = letters[y * gridSize + x];
				if (l == '.') {
					tile.isEmpty = true;
					tile.letter = l.ToString();
				} else {
					tile.letter = l.ToString();
				}

				spellTiles[y,x] = tile;

				currX += tileSize;
			}
			currX = startXPos;
			currY -= tileSize;
		}

        AssignColors ();

		// The int overload excludes the maximum, so 0 to 3 turns.
		int times = UnityEngine.Random.Range(0, 4);
		for (int i = 0; i < times; i++) {
			Rotate(false);
		}
		Show();
	}

	public SLSpellGrid(GameObject root, SLPuzzleSaveData data) : this(root) {
		// Both save strings are read row-major and need gridSize² characters; '+' marks a used
		// tile and '.' an empty one.
		var used = data.spellGridUsedData;
		var letters = data.spellGridLetterData;
		int index = 0;
		for(int y=0;y<gridSize;y++){
			for(int x=0;x<gridSize;x++){
				spellTiles[y,x].Clear();
				spellTiles[y,x].letter = letters[index].ToString().ToUpper();
				if (letters[index].ToString() == "." ) spellTiles[y,x].isEmpty = true;
				if (used[index].ToString()=="+") spellTiles[y,x].isUsed = true;
				index++;
			}
		}
	}

	public string gridUsedData{
		get {
			string str = string.Empty;
			for(int y=0;y<gridSize;y++){
				for(int x=0;x<gridSize;x++){
					if (spellTiles[y,x].isUsed) {
						str+="+";
					} else {
						str+="-";
					}
				}
			}
			return str;
		}
	}

	public string gridLetterData{
		get {
			string str = string.Empty;
			for(int y=0;y<gridSize;y++){
				for(int x=0;x<gridSize;x++){
					str+=spellTiles[y,x].letter;
				}
			}
			return str;
		}
	}

    /// <summary>
    /// Works in row-major order and picks at random from eight colors minus those of the
    /// already-colored tiles above, left, above-left and above-right. At most four colors are
    /// removed, so a choice always remains, and none of those four neighbours shares the tile's
    /// color.
    /// </summary>
    private void AssignColors ()
    {
        Dictionary<SLColorType, int> colors = new Dictionary<SLColorType, int> ();
        colors.Add (SLColorType.Pink, 0);
        colors.Add (SLColorType.Blue, 0);
        colors.Add (SLColorType.Orange, 0);
        colors.Add (SLColorType.Green, 0);
        colors.Add (SLColorType.Purple, 0);
        colors.Add (SLColorType.Yellow, 0);
        colors.Add (SLColorType.Red, 0);
        colors.Add (SLColorType.Cyan, 0);

        for (int y = 0; y < gridSize; y ++) {
            for (int x = 0; x < gridSize; x ++) {
                // A fresh copy for each tile, so removals do not carry over to the next tile.
                var c = colors.ToDictionary (r => r.Key, r => r.Value);

                // Check Surrounding Letters
                if (y > 0) c.Remove (spellTiles[y - 1, x].tileColor);
                if (x > 0) c.Remove (spellTiles[y, x - 1].tileColor);
                if (x < gridSize - 1 && y > 0) c.Remove (spellTiles[y - 1, x + 1].tileColor);
                if (y > 0 && x > 0) c.Remove (spellTiles[y - 1, x - 1].tileColor);

                var k = c.Keys.ToList ();
                spellTiles[y, x].tileColor = k[UnityEngine.Random.Range (0, k.Count)];
            }
        }
    }

	private void Show() {
		for(int y=0;y<gridSize;y++){
			for(int x=0;x<gridSize;x++){
				spellTiles[y,x].Show(0.1f);
			}
		}
	}

    /// <summary>
    /// Waits 0.2 s while the move tween runs for 0.5 s, so tiles can still be moving when the
    /// coroutine ends.
    /// </summary>
    public IEnumerator Rotate() {
        Rotate (true);
        yield return new WaitForSeconds(0.2f);
    }
    
    /// <summary>
    /// A quarter turn: the tile at row y, column x goes to row x, column n-1-y, so in a 3x3 grid
    /// the top-left tile moves to the top-right. Targets come from the fixed slot positions, so
    /// repeated turns never drift.
    /// </summary>
    private void Rotate(bool animate = false){
        var newTiles = new SLSpellGridTile[gridSize, gridSize];
        for(int y=0;y<gridSize;y++){
			for(int x=0;x<gridSize;x++){
                if (animate) {
				    spellTiles[y,x].gameObject.transform.DOLocalMove(tilePositions[x,gridSize - y - 1], 0.5f).SetEase(Ease.OutQuart);
                } else {
				    spellTiles[y,x].gameObject.transform.localPosition = tilePositions[x,gridSize - y - 1];
                }
				newTiles[x, gridSize - y - 1] = spellTiles[y,x];
                // xPos and yPos are updated to the new column and row so they match spellTiles,
                // which isSolvable relies on.
                newTiles[x, gridSize - y - 1].xPos = gridSize - y - 1;
                newTiles[x, gridSize - y - 1].yPos = x;
			}
		}
		spellTiles = newTiles;
	}

	private void Print(){
		for (int yy = 0; yy < gridSize; yy ++) {
			string row = string.Empty;
			for (int xx = 0; xx < gridSize; xx++) {
				row += "(" + spellTiles[yy,xx].letter + "-" + spellTiles[yy,xx].xPos + "," + spellTiles[yy,xx].yPos + ")  ";
			}
			CustomDebug.Log(row);
		}
	}
	
	/// <summary>
	/// Each tile gets its own random delay under 0.1 s.
	/// </summary>
	public void Pop(){
		for(int j=0;j<gridSize;j++){
			for(int i=0;i<gridSize;i++){
				spellTiles[j,i].Pop(UnityEngine.Random.Range(0.0f, 0.1f));
			}
		}
	}
	
	public void Reset(){
		for(int j=0;j<gridSize;j++){
			for(int i=0;i<gridSize;i++){
				spellTiles[j,i].Reset();
			}
		}
	}
	
	public void Destroy(){
		foreach (Transform child in root.transform) {
			GameObject.Destroy(child.gameObject);
		}
	}


	/// <summary>
	/// Candidates are unused tiles whose letter matches the word's first letter, ignoring case;
	/// lastWord must be non-empty. Each candidate gets a fresh grid with used tiles shown as "-",
	/// because FindWord marks cells as it searches.
	/// </summary>
	public bool isSolvable(string lastWord) {
		bool foundWord = false;
		List<SLSpellGridTile> candidates = new List<SLSpellGridTile>();
		for(int y=0;y<gridSize;y++){
			for(int x=0;x<gridSize;x++){
				if (!spellTiles[y,x].isUsed) {
					string letter = spellTiles[y, x].letter.ToUpper();
					if(letter.Equals(lastWord[0].ToString().ToUpper())){
						candidates.Add(spellTiles[y, x]);
					}
				}
			}
		}

		foreach (var c in candidates) {
			var grid = new string[gridSize, gridSize];
			string line = "\n";
			for (int j = 0; j < gridSize; j++) {
				for (int i = 0; i < gridSize; i++) {
					if (spellTiles[j, i].isUsed) {
						grid[j, i] = "-";
					} else {
						grid[j, i] = spellTiles[j, i].letter.ToUpper();
					}
					line += grid[j, i];
				}
				line += "\n";
			}
			CustomDebug.Log(line);
			if (FindWord(lastWord.ToUpper(), c.xPos, c.yPos, grid)) {
				return true;
			}
		}
		return foundWord;
	}
	
	/// <summary>
	/// Matches word[0] at (x, y) and marks that cell "-" so the path cannot reuse it. It recurses
	/// into any of the eight neighbours holding the next letter, and restores the cell if no branch
	/// succeeds. For "CAT" it marks C, tries each neighbouring A, then looks for T around that A.
	/// </summary>
	private bool FindWord(string word, int x, int y, string[,] grid) {
		CustomDebug.Log("Looking for (" + word + ") at " + x + "," + y + " -- " + grid[y, x]);
		if(word.IsNullOrEmpty()) {
			CustomDebug.Log("TRUE: Word is null");
			return true;
		}

		if(word[0].ToString().Equals(grid[y, x])) { //first letter matches
			if(word.Length == 1) {
				CustomDebug.Log("FOUND == word(" + word + ") matches letter (" + grid[y, x] + ")");
				return true; //found the whole word
			} else {
				string subWord = word.Substring(1);
				grid[y, x] = "-";
				string c = subWord[0].ToString().ToUpper();
				CustomDebug.Log("Subword (" + subWord + ") -- Next Letter (" + c + ")");

				if(x-1 >= 0 && y-1 >= 0 && c.Equals(grid[y-1, x-1]) && FindWord(subWord, x-1, y-1, grid)) return true; //top left
				if(y-1 >= 0 && c.Equals(grid[y-1, x]) && FindWord(subWord, x, y-1, grid)) return true; //top center
				if(x+1 <= gridSize-1 && y-1 >= 0 && c.Equals(grid[y-1, x+1]) && FindWord(subWord, x+1, y-1, grid)) return true; //top right
				if(x-1 >= 0 && c.Equals(grid[y, x-1]) && FindWord(subWord, x-1, y, grid)) return true; //middle left
				if(x+1 <= gridSize-1 && c.Equals(grid[y, x+1]) && FindWord(subWord, x+1, y, grid)) return true; //middle right
				if(x-1 >= 0 && y+1 <= gridSize-1 && c.Equals(grid[y+1, x-1]) && FindWord(subWord, x-1, y+1, grid)) return true; //lower left
				if(y+1 <= gridSize-1 && c.Equals(grid[y+1, x]) && FindWord(subWord, x, y+1, grid)) return true; //lower center
				if(x+1 <= gridSize-1 && y+1 <= gridSize-1 && c.Equals(grid[y+1, x+1]) && FindWord(subWord, x+1, y+1, grid)) return true; //lower right
				grid[y, x] = word[0].ToString();
			}
		}
		
		return false;
	}
	
}
