/*
 * Drives a puzzle authoring screen: a level and puzzle are chosen, and an SLToolGrid is built
 * under gridRoot, either from saved word positions or fresh so it can be computed. After a
 * difficulty is picked, Save writes difficulty, letters and word tile positions into the lazily
 * loaded SLToolModel under a "level-puzzle" key. The loaded and computed flags gate the editing
 * actions, and Compute resets the difficulty, so the order is load, compute, choose difficulty,
 * save. Traced tiles pass through Process and CheckWord, which keep the current path in
 * answerTiles and answerText. Export turns the model and the built-in puzzle table into
 * source-code text and logs it.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using ProtoTurtle.BitmapDrawing;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class SLToolController : MonoBehaviour 
{
    private SLToolModel _model;

    /// <summary>
    /// Loads the model on first access and reuses it afterwards.
    /// </summary>
    public SLToolModel model
    {
        get
        {
            if (_model == null)
            {
                _model = SLToolModel.Load();
            }
            return _model;
        }
    }
    
    /// <summary>
    /// loaded is set once a grid is built for the chosen puzzle; computed is set once that grid has
    /// letters, either computed or restored from a save.
    /// </summary>
    private bool loaded = false;
    private bool computed = false;

    private bool _showColors;
    public bool showColors
    {
        get
        {
            return _showColors;
        }
        set
        {  
            // The setter updates the label text and colour; it copes with a missing grid because
            // ClearPuzzle sets it at Start, before any grid exists.
            _showColors = value;
            if (_showColors == false)
            {
                showColorsText.text = "Show Colors: OFF";
                showColorsText.color = new Color(0.8f, 0.0f, 0.0f);
            }
            else
            {
                showColorsText.text = "Show Colors: ON";
                showColorsText.color = new Color(0.0f, 0.8f, 0.0f);
            }

            if (grid != null)
            {
                grid.showColors = _showColors;
            } 
        }
    }

    private bool _trackWords;

    public bool trackWords
    {
        get
        {
            return _trackWords;
        }
        set
        {  
            _trackWords = value;
            if (_trackWords == false)
            {
                trackWordsText.text = "Track Words: OFF";
                trackWordsText.color = new Color(0.8f, 0.0f, 0.0f);
                // Word labels are visible only while tracking is on.
                for (int i = 0; i < wordText.Length; i++)
                {
                    wordText[i].gameObject.SetActive(false);
                }
            }
            else
            {
                trackWordsText.text = "Track Words: ON";
                trackWordsText.color = new Color(0.0f, 0.8f, 0.0f);
                for (int i = 0; i < wordText.Length; i++)
                {
                    wordText[i].gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// 0 means no difficulty chosen; 1–4 light the easy, medium, hard and expert buttons, and Save
    /// refuses 0.
    /// </summary>
    private int difficulty = 0;
    
    

    private int _level;
    public int level
    {
        get
        {
            return _level;
        }
        // level and puzzle are 1-based; LoadGrid subtracts one before reading the puzzle table.
        protected set
        {  
            _level = value;
        }
    }

    private int _puzzle;
    public int puzzle
    {    
        get
        {
            return _puzzle;
        }
        protected set
        {  
            _puzzle = value;
        }
    }

    public Text levelText;
    public Text sizeText;
    public GameObject levelPanel;
    public GameObject puzzlePanel;

    public GameObject errorPanel;
    public Text showColorsText;
    public Text trackWordsText;
    public Image easyButton;
    public Image mediumButton;
    public Image hardButton;
    public Image expertButton;

    public Text[] wordText;

    public Text statusText;
    public Text errorText;
    public Text answerText;
    public Text wordInfoText;

    public GameObject gridRoot;

    private SLToolGrid grid;



	void Start () 
    {
        if (Debug.isDebugBuild)
        {
          SRDebug.Init();
        }
        // At Start the puzzle is cleared without a status message.
        ClearPuzzle(false);
	}

    public void ClearPuzzle(bool showStatus=true)
    {
        loaded = false;
        computed = false;

        
        for (int i = 0; i < wordText.Length; i++)
        {
            wordText[i].text = string.Empty;
            wordText[i].color = new Color(1, 1, 1, 0);
            wordText[i].gameObject.SetActive(false);
        }
        levelText.text = string.Empty;
        sizeText.text = string.Empty;
        statusText.text = string.Empty;
        answerText.text = string.Empty;
        wordInfoText.text = string.Empty;

        difficulty = 0;
        easyButton.color = new Color(0.3f, 0.3f, 0.3f);
        mediumButton.color = new Color(0.3f, 0.3f, 0.3f);
        hardButton.color = new Color(0.3f, 0.3f, 0.3f);
        expertButton.color = new Color(0.3f, 0.3f, 0.3f);

        trackWords = false;
        showColors = false;

        // Destroying the children removes the tiles of the previous grid.
        foreach (Transform child in gridRoot.transform) 
        {
            GameObject.Destroy(child.gameObject);
        }


        if (showStatus == true)
        {
            SetStatus("Puzzle cleared.");
        }
    }



    public void ResetPuzzle()
    {
        if (loaded == false)
        {
            ShowError("Level not loaded.");
            return;
        }

        // Keeps the letters and the loaded state; only word feedback, grid state and difficulty
        // are reset.
        showColors = false;
        trackWords = false;

        answerText.text = string.Empty;
        for (int i = 0; i < wordText.Length; i++)
        {
            wordText[i].color = new Color(1, 1, 1, 0);
        }

        grid.Reset();

        difficulty = 0;
        easyButton.color = new Color(0.3f, 0.3f, 0.3f);
        mediumButton.color = new Color(0.3f, 0.3f, 0.3f);
        hardButton.color = new Color(0.3f, 0.3f, 0.3f);
        expertButton.color = new Color(0.3f, 0.3f, 0.3f);
        

        SetStatus("Puzzle reset.");
    }


    public void SetDifficulty(int difficulty)
    {
        if (loaded == false)
        {
            ShowError("Level not loaded.");
            return;
        }

        // The parameter shadows the field, hence this.
        this.difficulty = difficulty;

        easyButton.color = new Color(0.3f, 0.3f, 0.3f);
        mediumButton.color = new Color(0.3f, 0.3f, 0.3f);
        hardButton.color = new Color(0.3f, 0.3f, 0.3f);
        expertButton.color = new Color(0.3f, 0.3f, 0.3f);
        // A value outside 1–4 is still stored but leaves every button grey.
        switch (difficulty)
        {
            case 1:
                easyButton.color = new Color(0.0f, 0.6f, 0.0f);
                break;
            case 2:
                mediumButton.color = new Color(0.0f, 0.6f, 0.0f);
                break;
            case 3:
                hardButton.color = new Color(0.0f, 0.6f, 0.0f);
                break;
            case 4:
                expertButton.color = new Color(0.0f, 0.6f, 0.0f);
                break;
        }
    }

    public void Compute()
	{
        if (loaded == false)
        {
            ShowError("Level not loaded.");
            return;
        }

        // ResetPuzzle sets difficulty to 0, so a difficulty must be chosen again after each
        // compute before Save.
        ResetPuzzle();

        grid.Destroy();

        // On failure computed stays false, which blocks Save.
        computed = grid.Compute();
        if (computed == false)
        {
            ShowError("Could not compute. Please recompute.");
        }
	}

    public void Rotate()
	{
        if (loaded == false)
        {
            ShowError("Level not loaded.");
            return;
        }

        CustomDebug.Log("Tool Rotating");
        grid.Rotate(true);
	}

	public void ToggleShowColors()
	{
        if (loaded == false)
        {
            ShowError("Level not loaded.");
            return;
        }
        if (showColors == true)
		{
			showColors = false;
		}
		else
		{
			showColors = true;
		}
	}
    
    public void ToggleTrackWords()
    {
        if (loaded == false)
        {
            ShowError("Level not loaded.");
            return;
        }
        if (trackWords == true)
		{
			trackWords = false;
		}
		else
		{
			trackWords = true;
		}
    }

	private void SetStatus(string message)
	{
		statusText.text = message;
		// Stops any pending ClearStatus so an older timer cannot blank this newer message; the
		// message then clears after 2 s.
		StopAllCoroutines();
		StartCoroutine(ClearStatus());
	}

	private void ShowError(string message)
	{
		// Nothing in this class hides the panel again.
		errorPanel.SetActive(true);
		errorText.text = message;
	}

    private IEnumerator ClearStatus()
    {
        yield return new WaitForSeconds(2.0f);
        statusText.text = string.Empty;
    }

    public void Save()        
    {
        if (loaded == false)
        {
            ShowError("Level not loaded.");
            return;
        }

        if (computed == false)
        {
            ShowError("Grid not computed.");
            return;
        }

        if (difficulty == 0)
        {
            ShowError("Missing Difficulty");
            return;
        }

        SetStatus(level + "-" + puzzle + " saved.");
        CustomDebug.Log(grid.gridString);

        // Removing each key first lets the same puzzle be saved again with new data.
        var key = level + "-" + puzzle;
        model.difficulty.Remove(key);
        model.letters.Remove(key);
        model.words.Remove(key);
        model.difficulty.Add(key, difficulty);
        model.letters.Add(key, grid.gridString);

        // Each word becomes its tile coordinates in order, as [x, y] pairs; e.g. a word on (0,0)
        // and (1,1) is stored as [[0,0],[1,1]].
        List<List<int[]>> words = new List<List<int[]>>();

        foreach (var sourceWord in grid.words)
        {
            CustomDebug.Log("Saving: " + sourceWord.text);

            List<int[]> positions = new List<int[]>();
            foreach (var tile in sourceWord.tiles)
            {
                positions.Add(new int[] { tile.xPos, tile.yPos });
            }

            words.Add(positions);
        }

        model.words.Add(key, words);
        model.Save();
    }
    
	public void Export()
    {
        string exportData = string.Empty;

        // Covers 27 levels of 20 puzzles each; the loop counters are 1-based while GetPuzzle takes
        // 0-based indices.
        for (int level = 1; level <= 27; level++)
        {
            exportData += "{\n";
            exportData += "    // Level " + level + "\n";

            for (int puzzle = 1; puzzle <= 20; puzzle++)
            {
                var puzzleData = SLPuzzleDataConst.GetPuzzle(level - 1, puzzle - 1);
                string difficultyComment = string.Empty;
                // The difficulty comment stays empty for unsaved puzzles and for values outside
                // 1–4.
                if (model.difficulty.ContainsKey(level + "-" + puzzle))
                {
                    int d = model.difficulty[level + "-" + puzzle];
                    if (d == 1)
                    {
                        difficultyComment = "// Easy";
                    }
                    else if (d == 2)
                    {
                        difficultyComment = "// Medium";
                    }
                    else if (d == 3)
                    {
                        difficultyComment = "// Hard";
                    }
                    else if (d == 4)
                    {
                        difficultyComment = "// Expert";
                    }
                    
                }

                string letters;
                if (model.letters.ContainsKey(level + "-" + puzzle))
                {
                    letters = model.letters[level + "-" + puzzle];
                }
                else
                {
                    letters = string.Empty;
                }

                // Each puzzle becomes one constructor line: size, clues, saved letters (empty if
                // unsaved), hint and answer, followed by the difficulty comment.
                exportData += "   new SLPuzzleData( " + puzzleData.size + ", ";
                exportData += "new string[] {\"" + string.Join("\", \"", puzzleData.clues) + "\"}, ";
                exportData += "\"" + letters + "\", ";
                exportData += "\"" + puzzleData.hint + "\", ";
                exportData += "\"" + puzzleData.answer + "\"), " + difficultyComment + "\n";
            }
            exportData += "},\n\n";
        }



        string to = "tools@studio.example";
        string subject = "SL Tool Export";
        string body = exportData;
        // The export text is written to the log together with its recipient and subject.
        CustomDebug.Log("To: " + to);
        CustomDebug.Log("Subject: " + subject);
        CustomDebug.Log("Body: " + body);


        SetStatus("Data exported.");
    }

    

	public void LoadNextEmpty()
    {
        Load(true);
	}

    /// <summary>
    /// Only records the level; LoadPuzzle does the loading, so LoadLevel has to be called before
    /// it.
    /// </summary>
    public void LoadLevel(int level)
	{
        this.level = level;
	}

	public void LoadPuzzle(int puzzle)
	{
        this.puzzle = puzzle;
        Load();
	}


    private void Load(bool loadNext=false)
    {
        // Clear First
        ClearPuzzle();

        bool foundNextEmpty = false;

        if (loadNext == true)
        {
            // Scans 1-1 through 27-20 and stops at the first key that has no difficulty; the inner
            // break only leaves the puzzle loop, hence the second check.
            for(int lev = 1; lev <= 27; lev++)
            {
                for (int pu = 1; pu <= 20; pu++)
                {
                    if (model.difficulty.ContainsKey(lev + "-" + pu) == false) 
                    {
                        foundNextEmpty = true;
                        level = lev;
                        puzzle = pu;
                        break;
                    }
                }
                if (foundNextEmpty == true)
                {
                    break;
                }
            }
        }
        else
        { 
            foundNextEmpty = true;
        }


        // Only the scan can fail; a direct load always goes ahead.
        if (foundNextEmpty == false)
        {
            ShowError("No more empty puzzles. All puzzles have data.");
            return;
        }

        var key = level + "-" + puzzle;
        // A save is used only when all three entries exist; otherwise the grid starts fresh.
        if (model.difficulty.ContainsKey(key) == true
            && model.letters.ContainsKey(key) == true
            && model.words.ContainsKey(key) == true)
        {
            LoadGrid(true);
        }
        else
        {
            LoadGrid(false);
        }
    }


	private void LoadGrid(bool loadSaved = false)
	{
        CustomDebug.Log("Loading " + level + "-" + puzzle);
		// Load the puzzle, and start generating the data
		var puzzleData = SLPuzzleDataConst.GetPuzzle(level - 1, puzzle - 1);

        levelText.text = level + "-" + puzzle;
        sizeText.text = puzzleData.size + "x" + puzzleData.size;
        string wordInfo = string.Empty;

        // wordInfo lists the clue lengths; e.g. clues CAT and HORSE give "3, 5". Clues fill
        // wordText in order, so there must be at least as many labels as clues.
        for (int i =0; i < puzzleData.clues.Length; i++)
		{
			wordText[i].text = puzzleData.clues[i];
            wordInfo += puzzleData.clues[i].Length;
            if (i != puzzleData.clues.Length - 1)
            {
                wordInfo += ", ";
            }
		}
        wordInfoText.text = wordInfo;
        if (loadSaved == true)
        {
            var difficulty = model.difficulty[level + "-" + puzzle];
            var letters = model.letters[level + "-" + puzzle];
            var words = model.words[level + "-" + puzzle];

            CustomDebug.Log("LEVEL: " + level + "-" + puzzle + ":");
            CustomDebug.Log("       difficulty: " + difficulty);
            CustomDebug.Log("          letters: " + letters);
        
            // Both flags are set before SetDifficulty, which would otherwise reject the call as
            // not loaded.
            loaded = true;
            computed = true;
            SetDifficulty(difficulty);
            grid = new SLToolGrid(gridRoot, words);
            SetStatus("Grid loaded.");
        }
        else
        {
            grid = new SLToolGrid(gridRoot);
            SetStatus("Ready to compute.");
            // computed stays false until Compute succeeds.
            loaded = true;
        }
	}



	/// <summary>
	/// current is the last tile added to the trace; answerTiles holds the trace in order and
	/// answerText mirrors its letters.
	/// </summary>
	private SLToolTile current;
    private List<SLToolTile> answerTiles = new List<SLToolTile>();
    
	public void Process(SLToolTile tile)
    {
        // A tile is accepted only if it differs from the last one, is adjacent to it and is not
        // used; accepting a tile re-arms CheckWord.
        if (current != tile && CanSelectTile(tile) == true && tile.isUsed == false)
        {
            didSubmit = false;
            current = tile;
            tile.Select();

            
            // Stepping back onto a tile already in the path cuts off every tile after it.
            if (answerTiles.Contains(tile) == true)
            {
                // Unselect tiles.
                var index = answerTiles.IndexOf(tile);
                var count = answerTiles.Count;
                // Each pass removes the current last tile; e.g. with path A,B,C,D, touching B
                // (index 1) removes D and then C, and the rebuilt answer is "AB".
                for (int i = index + 1; i < count; i++)
                {
                    answerTiles[answerTiles.Count - 1].Show();
                    answerTiles.RemoveAt(answerTiles.Count - 1);
                }

                answerText.text = string.Empty;
                for (int i = 0; i < answerTiles.Count; i++)
                {
                    answerText.text += answerTiles[i].letter;
                }

            }
            else
            {
                answerTiles.Add(tile);
                answerText.text += tile.letter;
            }
        }
    }
    
    /// <summary>
    /// Adjacency includes diagonals; e.g. from (2,3) any x in 1–3 and any y in 2–4 is accepted, and
    /// any tile is accepted when no trace is active.
    /// </summary>
    private bool CanSelectTile(SLToolTile tile)
    {
        if (current == null)
        {
            return true;
        }
        if (tile.xPos >= current.xPos - 1 && tile.xPos <= current.xPos + 1 && tile.yPos >= current.yPos - 1 && tile.yPos <= current.yPos + 1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Set by CheckWord and cleared when Process accepts a tile, so only the first check of each
    /// trace runs.
    /// </summary>
    private bool didSubmit = false;
    
    public void CheckWord()
	{
        // Avoid double submissions in cases where the PerformTap delegate method is called more than once in one tap position.
        // It seems rare, but was happening at least a couple times.
        if (didSubmit == true)
        {
            return;
        }
        didSubmit = true;
    
        // Clearing current lets the next trace start on any tile.
        current = null;


        CustomDebug.Log("Checking: " + answerText.text);
        bool success = false;
		// Compares case-insensitively with the first ten word labels; while tracking is on, every
		// label that matches is lit.
		for (int i = 0; i < 10; i++)
		{
			if (answerText.text.ToLower().Equals(wordText[i].text.ToLower()) == true)
			{
                success = true;
                if (trackWords == true)
                {
    				wordText[i].color = new Color(1, 1, 1, 1);
                }
			}
		}

        // Traced tiles are hidden only on a match while tracking words; otherwise, and on every
        // miss, Show is called on them.
        if (success == true && trackWords == true)
        {
            // Hide tiles after success.
		    for (int i = 0; i < answerTiles.Count; i++)
            {
                answerTiles[i].Hide();
		    }


        }
        else
        {
		    for (int i = 0; i < answerTiles.Count; i++)
            {
                answerTiles[i].Show();
		    }
        }
	    // The trace is emptied in every case.
	    answerText.text = string.Empty;
        answerTiles.Clear();

	}
}
