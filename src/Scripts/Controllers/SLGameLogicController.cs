/*
 * Runs one puzzle session in two phases: a spell phase, where the player chains adjacent grid
 * tiles into words, then a link phase, where pool letters are placed into an answer tied to the
 * clues, followed by a game-over screen. A state machine drives the phases. Initiate hands over
 * the ChangeState delegate, and Initialize picks SpellStart or LinkStart from any saved progress.
 * Each tile handler passes through a Process state before returning to a Wait state, so tile taps
 * that arrive outside a Wait state are dropped. The subState field records which phase owns the
 * live grid, answer and pool objects, and Save, Quit, Hint, ResetPuzzle and the resume handler all
 * branch on it. Progress is written through the game manager after each accepted move and cleared
 * when the link phase ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using DarkTonic.MasterAudio;

public class SLGameLogicController : MonoBehaviour {

	[Header("Game Play Objects")]
	public GameObject playRoot;
	public GameObject spellRoot;
	public GameObject spellGridRoot;
	public GameObject spellAnswersRoot;
	public GameObject linkRoot;
	public GameObject linkAnswerRoot;
	public GameObject linkPoolRoot;
	public GameObject gameOverRoot;

	[Header("Game Setup Objects")]
	public SLPanel mainPanel;
	public SLPanel dailyPanel;
	public SLPanel levelPanel;
	public SLPanel storePanel;

	[Header("Spell GamePlay")]
	public SLPanel spellOverlayPanel;
	public SLPanel gameOverOverlayPanel;
	public TextMeshProUGUI spellLevelText;
	public Image spellLevelBG;
	public TextMeshPro spellAnswerText;

	[Header("Link Play")]
	public SLPanel linkOverlayPanel;
	public TextMeshProUGUI linkLevelText;
	public Image linkLevelBG;
	public TextMeshPro[] linkClueText;
	public TextMeshPro linkHintText;

	// Game Over
	public TextMeshProUGUI gameOverText;
	public GameObject gameOverAward;

	private bool isShowingDialog;

	/// <summary>
	/// Records which phase owns live objects: Spell while spellGrid and spellAnswers exist, Link
	/// while linkAnswer and linkPool exist, None otherwise. Save reads the matching objects, so
	/// this must be set before they are built and reset only after they are destroyed.
	/// </summary>
	private SLGameSubState subState;

	// submit one at a time for spell
	private bool didSubmit;

	// used for spell access logic
	private SLSpellGridTile current;
	/// <summary>
	/// Tiles picked for the word being spelled, in tap order; their letters joined make
	/// spellAnswerText. The current field above is the last tile picked and is the anchor for the
	/// adjacency rule in CanSelectTile. CheckWord sets it to null so the next word may start
	/// anywhere.
	/// </summary>
	private List<SLSpellGridTile> answerTiles = new List<SLSpellGridTile>();

	public SLSpellGrid spellGrid;
	public SLSpellAnswers spellAnswers;

	public SLLinkAnswer linkAnswer;
	public SLLinkPool linkPool;

	// load/save data
	private SLPuzzleSaveData saveData;

	// tap number reset/tracking
	private int tapNumber;

	#region Accessors

	private SLGameSMController _gameSMController;

	/// <summary>
	/// Looks up the state machine component on the same GameObject once and caches it. Process
	/// handlers and OnApplicationPause read it, so a missing component throws on first use rather
	/// than silently ignoring input.
	/// </summary>
	public SLGameSMController gameSMController {
		get { 
			if (_gameSMController == null) {
				_gameSMController = GetComponent<SLGameSMController>();
			}		
			if (_gameSMController == null) {
				throw new System.Exception("Please make sure SLGameSMController is also present on any SLGameSMController objects");
			}
			return _gameSMController;
		}
	}
		
	#endregion

	#region Transition Methods

	protected ChangeStateDelegate ChangeState;

	/// <summary>
	/// Stores the state machine's transition callback. Every phase change in this class goes
	/// through it, so Initiate must run before Initialize or any input handler.
	/// </summary>
	public void Initiate(ChangeStateDelegate ChangeState) {
		this.ChangeState = ChangeState;
	}

	/// <summary>
	/// Tears down the spell phase and nulls the grid and answers so the null checks in
	/// OnApplicationPause skip them. A caller that needs a final snapshot must call Save before
	/// this, since Save reads these objects.
	/// </summary>
	private void SpellDestroy() {
		spellOverlayPanel.Hide();
		spellRoot.SetActive(false);
		if (spellGrid != null) {
			spellGrid.Destroy();
			spellGrid = null;
		}
		if (spellAnswers != null) {
			spellAnswers.Destroy();
			spellAnswers = null;
		}
	}

	private void LinkDestroy() {
		if (linkAnswer != null) {
			linkAnswer.Destroy();
			linkAnswer = null;
		}
		if (linkPool != null) {
			linkPool.Destroy();
			linkPool = null;
		}
		linkOverlayPanel.Hide();
		linkRoot.SetActive(false);
	}

	/// <summary>
	/// Writes a snapshot of the active phase to the game manager, or clears the stored snapshot
	/// when clear is true or no phase is active. Only the objects of the current subState are read,
	/// so a spell snapshot holds no link data and the reverse. Initialize later uses the stored
	/// state to pick which phase to rebuild.
	/// </summary>
	private void Save(bool clear = false) {
		if (clear) {
			Singleton<SLGameManager>.Instance.ClearCurrentPuzzleSaveData();
			return;
		}
		var _saveData = new SLPuzzleSaveData();
		_saveData.state = subState;
		if (subState == SLGameSubState.Spell) {
			_saveData.spellHintsData = spellAnswers.hintsData;
			_saveData.spellAnswersData = spellAnswers.answersData;
			_saveData.spellGridUsedData = spellGrid.gridUsedData;
			_saveData.spellGridLetterData = spellGrid.gridLetterData;
		} else if (subState == SLGameSubState.Link) {
			_saveData.linkHintsData = linkAnswer.hintsData;
			_saveData.linkAnswerData = linkAnswer.answerData;
			_saveData.linkPoolData = linkPool.poolData;
		} else {
			Singleton<SLGameManager>.Instance.ClearCurrentPuzzleSaveData();
			return;
		}
		Singleton<SLGameManager>.Instance.SetCurrentPuzzleSaveData(_saveData);
	}

	#endregion

	#region Coroutines

	/// <summary>
	/// Plays the feedback for a wrong word. The text moves 0.3 left, then 0.3 past its start to the
	/// right, then back, taking 0.05 + 0.1 + 0.05 = 0.2 seconds to match the wait below. During
	/// that time the state stays SpellCheck, so tile taps are ignored until the word is cleared and
	/// SpellWait is restored.
	/// </summary>
	IEnumerator ShakeSpellAnswer() {
		MasterAudio.PlaySound("wrong");

		var textXform = spellAnswerText.gameObject.transform;
		var originalPos = textXform.position;

		var mySequence = DOTween.Sequence();
		mySequence.Append(textXform.DOMoveX(originalPos.x - 0.3f, 0.05f)).
		Append(textXform.DOMoveX(originalPos.x + 0.3f, 0.1f)).
		Append(textXform.DOMoveX(originalPos.x, 0.05f));

		yield return new WaitForSeconds(0.2f);

		spellAnswerText.text = string.Empty;
		answerTiles.Clear();

		ChangeState(SLGameState.SpellWait);
	}

	/// <summary>
	/// Plays the same shake on the answer row for a rejected or wrong link answer. The state is
	/// left at LinkProcess for the 0.2 seconds, so pool and answer taps are ignored until LinkWait
	/// resumes; the placed letters are not cleared here.
	/// </summary>
	IEnumerator ShakeLinkAnswer() {
		MasterAudio.PlaySound("wrong");

		var xform = linkAnswerRoot.transform;
		var originalPos = xform.position;

		var mySequence = DOTween.Sequence();
		mySequence.Append(xform.DOMoveX(originalPos.x - 0.3f, 0.05f)).
		Append(xform.DOMoveX(originalPos.x + 0.3f, 0.1f)).
		Append(xform.DOMoveX(originalPos.x, 0.05f));

		yield return new WaitForSeconds(0.2f);

		ChangeState(SLGameState.LinkWait);
	}

	#endregion

	#region Initialize

	/// <summary>
	/// Prepares a new or resumed session: shows the interstitial, resets per-session fields, hides
	/// the menu panels, labels both phase headers, then chooses the first phase. Saved progress
	/// resumes in the phase it was saved in. A spell save whose every clue is answered skips
	/// straight to the link phase instead.
	/// </summary>
	public void Initialize() {

		// display ad
		Singleton<SLAdManager>.Instance.ShowStaticInterstitial();

		// set game sub state
		subState = SLGameSubState.None;

		// clear out existing save data
		saveData = null;

		// reset tap number
		tapNumber = 0;

		// default display management
		playRoot.SetActive(false);
		mainPanel.Hide();
		levelPanel.Hide();
		dailyPanel.Hide();

		// update level text
		if (Singleton<SLGameManager>.Instance.isPlayingDailyPuzzle) {
			// The standard "M" format gives the culture's month-and-day pattern, so a daily puzzle
			// is labelled by its date instead of a level and puzzle number.
			spellLevelText.text = DateTime.Parse(Singleton<SLGameManager>.Instance.currentDailyPuzzle).ToString("M");
		} else {
			spellLevelText.text = "Level " + Singleton<SLGameManager>.Instance.currentLevelString + " - " + Singleton<SLGameManager>.Instance.currentPuzzleString;
		}
		spellLevelBG.color = SLLevelSizeColorConst.ColorForSize(Singleton<SLGameManager>.Instance.gridSize);
		spellAnswerText.text = string.Empty;
		answerTiles.Clear();

		// update level text
		if (Singleton<SLGameManager>.Instance.isPlayingDailyPuzzle) {
			linkLevelText.text = DateTime.Parse(Singleton<SLGameManager>.Instance.currentDailyPuzzle).ToString("M");
		} else {				
			linkLevelText.text = "Level " + Singleton<SLGameManager>.Instance.currentLevelString + " - " + Singleton<SLGameManager>.Instance.currentPuzzleString;
		}
		linkLevelBG.color = SLLevelSizeColorConst.ColorForSize(Singleton<SLGameManager>.Instance.gridSize);

		// check to see if we have state to restore
		if (Singleton<SLGameManager>.Instance.HasSaveData()) {
			
			// load save data
			saveData = Singleton<SLGameManager>.Instance.GetSaveData();

			// debug print
			CustomDebug.Log("LOADING PUZZLE........");
			saveData.Print();

			// appropriately determine and start game loop
			if (saveData.state == SLGameSubState.Link) {

				// no need to check for spell being complete, because next save data point is link or end

				// initiate transition to link start
				ChangeState(SLGameState.LinkStart);

			} else if (saveData.state == SLGameSubState.Spell) {

				// check if spell answers equals number of clues, if it does, spell is done
				var count = 0;
				// Counts only the answers marked true. For example, with four clues and three true
				// entries the count is 3, so play resumes in the spell phase.
				foreach (var key in saveData.spellAnswersData.Keys) {
					if (saveData.spellAnswersData[key]) {
						count++;
					}
				}
				if (count == Singleton<SLGameManager>.Instance.puzzleData.clues.Length) {
					CustomDebug.Log("SPELL IS COMPLETE!");
					ChangeState(SLGameState.LinkStart);
				} else {
					ChangeState(SLGameState.SpellStart);
				}

			}

		} else {

			// initiate transition to spell start
			ChangeState(SLGameState.SpellStart);

		}
	}

	#endregion

	#region SPELL

	/// <summary>
	/// Builds the spell grid and answer list from the saved data when that save was taken in the
	/// spell phase, and fresh otherwise. subState is set first so that any later Save snapshots
	/// these objects.
	/// </summary>
	public void SpellStart() {

		// set game control substate
		subState = SLGameSubState.Spell;

		// display panel
		spellOverlayPanel.Show();
		spellRoot.SetActive(true);

		// spell letter grid setup
		if (saveData != null && saveData.state == SLGameSubState.Spell) {
			spellGrid = new SLSpellGrid(spellGridRoot, saveData);
			spellAnswers = new SLSpellAnswers(spellAnswersRoot, saveData);
		} else {
			spellGrid = new SLSpellGrid(spellGridRoot);
			spellAnswers = new SLSpellAnswers(spellAnswersRoot);	
		}

		// is this the first known puzzle?
		if (!Singleton<SLGameManager>.Instance.isPlayingDailyPuzzle && Singleton<SLGameManager>.Instance.currentLevel == 1 && Singleton<SLGameManager>.Instance.currentPuzzle == 0) {
			// The tip appears only for the first puzzle of level 1, outside daily play.
			Popup_Tip();
		}

		// wait for tile selection
		ChangeState(SLGameState.SpellWait);

	}

	/// <summary>
	/// Leaves the stored progress alone, so the last spell snapshot stays until another Save
	/// replaces or clears it. That is why Initialize treats a fully answered spell save as a
	/// finished spell phase.
	/// </summary>
	public void SpellEnd() {
		SpellDestroy();
		subState = SLGameSubState.None;
	}

	#endregion

	#region LINK



	/// <summary>
	/// Builds the link phase: lays out the clue texts, fills the hint sentence with blanks, creates
	/// the answer row and letter pool, and saves at once. Because of that save, a resume from this
	/// point starts in the link phase even before any letter is placed.
	/// </summary>
	public void LinkStart() {

		// set game control substate
		subState = SLGameSubState.Link;

		// display panel
		linkOverlayPanel.Show();
		linkRoot.SetActive(true);

		// get puzzle data
		var puzzleData = Singleton<SLGameManager>.Instance.puzzleData;

		// disable all items first
		for (var i = 0; i < 10; i++) {
			// Every clue text slot is hidden first, so linkClueText must hold at least ten
			// entries; only the first num are shown again below.
			linkClueText[i].gameObject.SetActive(false);
		}

		// link clue letter grid setup
		var num = puzzleData.clues.Length;
		// Layout defaults are two columns 3.05 apart and rows 0.6 apart. The switch below
		// overrides them per clue count, and counts outside 1 to 10 keep these values.
		var x = 0f;
		var y = 0f;
		var xOffset = 3.05f;
		var yOffset = 0.6f;
		var scale = 0.08395f;
		var textScaleModifier = 1f;

		// Up to five clues stack in one column at x = 0 with larger text. Six to ten use two
		// columns starting at x = -1.525, so the right column sits at -1.525 + 3.05 = 1.525. Start
		// y and row gap centre the block vertically; three clues, for example, sit at 0.8, 0 and
		// -0.8.
		switch (num) {
		case 1:
			x = 0f;
			xOffset = 0f;
			y = 0f;
			textScaleModifier = 2f;
			break;
		case 2:
			x = 0f;
			xOffset = 0;
			y = 0.45f;
			yOffset = 0.9f;
			textScaleModifier = 2f;
			break;
		case 3:
			x = 0f;
			xOffset = 0;
			y = 0.8f;
			yOffset = 0.8f;
			textScaleModifier = 1.75f;
			break;
		case 4:
			x = 0f;
			xOffset = 0;
			y = 0.99f;
			yOffset = 0.66f;
			textScaleModifier = 1.5f;
			break;
		case 5:
			x = 0f;
			xOffset = 0f;
			y = 1.1f;
			yOffset = 0.55f;
			textScaleModifier = 1.25f;
			break;
		case 6:
			x = -1.525f;
			y = 0.6f;
			textScaleModifier = 1.1f;
			break;
		case 7:
			x = -1.525f;
			y = 0.9f;
			textScaleModifier = 1.1f;
			break;
		case 8:
			x = -1.525f;
			y = 0.9f;
			textScaleModifier = 1.1f;
			break;
		case 9:
			x = -1.525f;
			y = 1.1f;
			yOffset = 0.55f;
			textScaleModifier = 1.1f;
			break;
		case 10:
			x = -1.525f;
			y = 1.1f;
			yOffset = 0.55f;
			textScaleModifier = 1.1f;
			break;
		}

		// clue text setup
		puzzleData.clues.Shuffle();

		// position the clue text
		var clueX	= x;
		var clueY	= y;
		// The clues are shuffled just before this loop and shown upper-cased. Even indices go in
		// the left column and odd ones in the right. y drops after each odd index in two-column
		// layouts, or after every clue below six, where both columns share x. With seven clues the
		// rows sit at 0.9, 0.3, -0.3 and -0.9, and the last clue is alone on the left of the
		// bottom row.
		for (var i = 0; i < num; i++) {
			linkClueText[i].gameObject.SetActive(true);
			linkClueText[i].text = puzzleData.clues[i].ToUpper();
			if (i % 2 == 0) {
				clueX = x;
			} else {
				clueX = x + xOffset;
			}
			linkClueText[i].gameObject.transform.localPosition = new Vector3(clueX, clueY, -1.0f);
			linkClueText[i].gameObject.transform.localScale = new Vector3(scale * textScaleModifier, scale * textScaleModifier, scale * textScaleModifier);
			linkClueText[i].gameObject.Pop(UnityEngine.Random.Range(0.05f, 0.15f));
            
			if (i % 2 == 1 || num < 6) {
				clueY -= yOffset;
			}
		}

		// hint text setup
		var hintstring = string.Empty;
		// Builds one underscore per answer letter, and every underscore in the hint is replaced by
		// that run. A four-letter answer therefore turns a single blank into four.
		for (var i = 0; i < puzzleData.answer.Length; i++) {
			hintstring += "_";
		}
		linkHintText.text = puzzleData.hint.Replace("_", hintstring);
		linkHintText.gameObject.Pop(UnityEngine.Random.Range(0.05f, 0.15f));

		// link answer setup
		if (saveData != null && saveData.state == SLGameSubState.Link) {
			// A restored answer and pool are built from the link save and then joined with
			// Connect; a fresh pair is built without that call.
			linkAnswer = new SLLinkAnswer(linkAnswerRoot, puzzleData.answer, saveData);
			linkPool = new SLLinkPool(linkPoolRoot, puzzleData.answer, saveData);
			linkAnswer.Connect(linkPool);
		} else {			
			linkAnswer = new SLLinkAnswer(linkAnswerRoot, puzzleData.answer);
			linkPool = new SLLinkPool(linkPoolRoot, puzzleData.answer);
		}

		// save start state
		Save();

		// wait for input
		ChangeState(SLGameState.LinkWait);
	}

	/// <summary>
	/// Clears the stored progress before tearing down, so a finished puzzle is not resumed.
	/// Save(true) returns before it reads the link objects, which LinkDestroy then nulls.
	/// </summary>
	public void LinkEnd() {

		// clear save data
		Save(true);

		// destroy
		LinkDestroy();

		// clear state
		subState = SLGameSubState.None;

		// transition to game over
		ChangeState(SLGameState.GameOver);

	}

	#endregion

	#region GAME OVER

	/// <summary>
	/// Shows the win screen and records the completion. The award check reads the level's
	/// isCompleted flag before UpdatePuzzleCompleteData runs, and daily puzzles get no award.
	/// </summary>
	public void GameOver_Enter() {
		gameOverOverlayPanel.Show();
		gameOverRoot.SetActive(true);

		// generate string
		var gameOverStrings = new string[] { "CORRECT!", "GREAT JOB!", "FANTASTIC!", "YEAH!", "AWESOME!", "NICE ONE!", "EXCELLENT!", "SUPERB!", "SUPER!", "WOOHOO!" };
		// Random.Range with integer bounds excludes the upper bound, so any of the ten phrases can
		// be picked and the index stays in range.
		gameOverText.text = gameOverStrings[UnityEngine.Random.Range(0, gameOverStrings.Length)];

		// award hearts/brains (only if not daily and not completed yet)
		if (!Singleton<SLGameManager>.Instance.isPlayingDailyPuzzle && !Singleton<SLGameManager>.Instance.GetLevel(Singleton<SLGameManager>.Instance.currentLevel).isCompleted) {
			gameOverAward.SetActive(true);
			Singleton<SLGameManager>.Instance.AddBrains(SLGameManager.LEVEL_BRAIN_AWARD);
			Singleton<SLGameManager>.Instance.AddHearts(SLGameManager.LEVEL_HEART_AWARD);
		} else {
			gameOverAward.SetActive(false);
		}

		// update level data
		Singleton<SLGameManager>.Instance.UpdatePuzzleCompleteData();

		// display win animation
		var go = Instantiate(Resources.Load("Game Over Particles"), new Vector3(0, 0.66f, 0), Quaternion.identity) as GameObject;
		go.transform.SetParent(gameOverRoot.transform);

		// display reminders popup? show it after 7, 17 or 27 completed puzzles
		if ((Singleton<SLGameManager>.Instance.model.puzzlesCompleted == 7 && !Singleton<SLGameManager>.Instance.model.didShowRemindersPopup) || 
			(Singleton<SLGameManager>.Instance.model.puzzlesCompleted == 17 && !Singleton<SLGameManager>.Instance.model.didShowRemindersPopup) ||
			(Singleton<SLGameManager>.Instance.model.puzzlesCompleted == 27 && !Singleton<SLGameManager>.Instance.model.didShowRemindersPopup)) {
			// Fires only when the completed count is exactly 7, 17 or 27 and the reminders popup
			// flag is still unset.
			Singleton<SLNotificationManager>.Instance.ReminderPopup();
		}

		// analytics
		if (Singleton<SLGameManager>.Instance.isPlayingDailyPuzzle) {
			SLAnalyticsManager.LogEvent("daily_puzzle_complete");
		} else {
			SLAnalyticsManager.LogEvent("puzzle_complete");
		}

		// check for any new achivements
		Singleton<SLAchievementManager>.Instance.CheckAchievements();

		// check if eligible for rating
		Singleton<SLRatingManager>.Instance.CheckForRating();

		// Do GameOver animations
		LeanTween.dispatchEvent((int)SLEvents.GAME_OVER);
	}

	/// <summary>
	/// Destroys every child of gameOverRoot, including the particles added on enter, then hides the
	/// screen.
	/// </summary>
	public void GameOver_Exit() {

		// destroy any gameover objects
		foreach (Transform child in gameOverRoot.transform) {
			GameObject.Destroy(child.gameObject);
		}

		// game over root
		gameOverRoot.SetActive(false);
		gameOverOverlayPanel.Hide();
	}

	/// <summary>
	/// Leaves mid-puzzle for the daily or level menu. Save runs first while the phase objects still
	/// exist, so a later resume restores this exact position. With no active phase, Save clears the
	/// stored progress instead.
	/// </summary>
	public void Quit() {
		Save();
		if (subState == SLGameSubState.Spell) {
			SpellDestroy();
		} else if (subState == SLGameSubState.Link) {
			LinkDestroy();
		}
		if (Singleton<SLGameManager>.Instance.isPlayingDailyPuzzle) {
			dailyPanel.Show();
			playRoot.SetActive(true);
		} else {
			levelPanel.Show();
			playRoot.SetActive(true);
		}
	}

	/// <summary>
	/// After a win, daily play returns to the daily panel and a level with 20 or more completed
	/// puzzles returns to the level panel. Otherwise START_LEVEL is dispatched with the current
	/// level number.
	/// </summary>
	public void Next() {
		if (Singleton<SLGameManager>.Instance.isPlayingDailyPuzzle) {
			dailyPanel.Show();
			playRoot.SetActive(true);
		} else if (Singleton<SLGameManager>.Instance.currentLevelData.puzzlesCompleted >= 20) {
			levelPanel.Show();
			playRoot.SetActive(true);
		} else {
			LeanTween.dispatchEvent((int)SLEvents.START_LEVEL, Singleton<SLGameManager>.Instance.currentLevel);
		}
	}

	#endregion

	#region Tile Selection and Key Press Handling (Spell / Link)

	/* Handles the logic for spell selection */
	public void Process(SLSpellGridTile tile) {
		// Handles a tap on a spell grid tile. Input is taken only in SpellWait; the state passes
		// through SpellProcess and always ends back in SpellWait.
		if (gameSMController.gameState != SLGameState.SpellWait) {
			return;
		}
		ChangeState(SLGameState.SpellProcess);

		// only register tile is it isn't the same and is selectable
		if (current != tile && CanSelectTile(tile) && !tile.isUsed) {
			// A newly accepted tile reopens submission for CheckWord. A tile already in the word
			// cuts the word back to that tile rather than adding a letter.
			didSubmit = false;
			current = tile;
			tile.Select();
			if (answerTiles.Contains(tile)) {
				var index = answerTiles.IndexOf(tile);

                // The tap sound number restarts at the tile's position so it follows the shortened
                // word.
                tapNumber = index;

                // Remove tiles from top to bottom
                for (int i = answerTiles.Count, j = index+1; j < i; j++)
                {
                    // Removes the tiles after the tapped one, starting from the end of the list.
                    // With five tiles and a tap at index 1, j runs from 2 to 4, so three tiles are
                    // shown again and removed and two remain.
                    answerTiles[answerTiles.Count - 1].Show(0.1f);
                    answerTiles.RemoveAt(answerTiles.Count - 1);
                }

				spellAnswerText.text = string.Empty;
				for (var i = 0; i < answerTiles.Count; i++) {
					spellAnswerText.text += answerTiles[i].letter;
				}

				Save();//ensure all tiles are saved

			} else {
				answerTiles.Add(tile);
				spellAnswerText.text += tile.letter;
			}
			Singleton<SLSoundManager>.Instance.PlayTap(tapNumber);
			tapNumber++;
		}

		ChangeState(SLGameState.SpellWait);
	}

	/// <summary>
	/// A tile is selectable when no tile is current, or when it lies within one step of the current
	/// tile in both x and y, diagonals included. From a current tile at (2, 3), tiles with x 1 to 3
	/// and y 2 to 4 pass.
	/// </summary>
	private bool CanSelectTile(SLSpellGridTile tile) {
		if (this.current == null) {
			return true;
		}
		if (tile.xPos >= this.current.xPos - 1 && tile.xPos <= this.current.xPos + 1 && tile.yPos >= this.current.yPos - 1 && tile.yPos <= this.current.yPos + 1) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Submits the spelled word. didSubmit blocks repeat submissions until Process accepts another
	/// tile. tapNumber and current are reset so the next word starts fresh.
	/// </summary>
	public void CheckWord() {
		if (!didSubmit) {
			ChangeState(SLGameState.SpellCheck);

			tapNumber = 0;
			didSubmit = true;
			current = null;

			CustomDebug.Log("Checking: " + spellAnswerText.text);
			// Matching uses the lower-cased text. On a match the tiles are hidden and progress is
			// saved before the unsolvable check runs.
			if (spellAnswers.Contains(spellAnswerText.text.ToLower())) {
				for (var i = 0; i < answerTiles.Count; i++) {
					answerTiles[i].Hide();
				}

				MasterAudio.PlaySound("word");

				Save();

				// if spell answers is 1 away from being done and the grid size is 3x3 or smaller and the last word is not solvable with what's left in grid... tell them the puzzle is unsolvable, but to reset and use different letters
				if (spellAnswers.answerCount == 1 && Singleton<SLGameManager>.Instance.gridSize <= 3 && !spellGrid.isSolvable(spellAnswers.lastWord)) {
					Popup_Unsolvable();
				}

			} else {
				// On a miss the tiles are shown again and the method returns while the state is
				// still SpellCheck. The shake coroutine clears the word and restores SpellWait
				// after 0.2 seconds.
				for (var i = 0; i < answerTiles.Count; i++) {
					answerTiles[i].Show(0.1f);
				}
				StartCoroutine(ShakeSpellAnswer());
				return;
			}
			// Reached only after a correct word. The text and tile list are cleared, and the phase
			// ends once spellAnswers reports isFinished.
			spellAnswerText.text = string.Empty;
			answerTiles.Clear();
			if (spellAnswers.isFinished) {
				CustomDebug.Log("Spell Puzzle Finished");
				ChangeState(SLGameState.SpellEnd);
			} else {																												
				ChangeState(SLGameState.SpellWait);
			}
		}
	}

	/// <summary>
	/// Handles a tap on a placed answer letter: the spot is emptied and its letter goes back to the
	/// pool by poolid. tapNumber steps back by one so the tap count follows the number of letters
	/// placed.
	/// </summary>
	public void Process(SLLinkAnswerTile tile) {
		if (gameSMController.gameState != SLGameState.LinkWait) {
			return;
		}
		ChangeState(SLGameState.LinkProcess);

		tapNumber--;

		MasterAudio.PlaySound("clack");

		// hide spot in answer
		tile.Hide();

		// release tile in link pool
		linkPool.ShowTile(tile.poolid);

		Save();

		ChangeState(SLGameState.LinkWait);
	}

	/// <summary>
	/// Handles a tap on a pool letter. A letter the answer rejects, or a full answer that is wrong,
	/// triggers the shake and leaves the state at LinkProcess. A full correct answer ends the
	/// phase, and anything else returns to LinkWait.
	/// </summary>
	public void Process(SLLinkPoolTile tile) {
		if (gameSMController.gameState != SLGameState.LinkWait) {
			return;
		}
		ChangeState(SLGameState.LinkProcess);

		// free fill
		var success = linkAnswer.Add(tile);
		if (success) {
			tile.Hide();

			Singleton<SLSoundManager>.Instance.PlayTap(tapNumber);
			tapNumber++;

			Save();

			if (linkAnswer.isFull) {
				if (linkAnswer.isCorrect) {
					ChangeState(SLGameState.LinkEnd);
					return;
				} else {
					StartCoroutine(ShakeLinkAnswer());
					return;
				}
			}
		} else {
			StartCoroutine(ShakeLinkAnswer());
			return;
		}

		ChangeState(SLGameState.LinkWait);
	}

	#endregion

	#region Supportive Buttons (Reset/Hint/Quit)

	/// <summary>
	/// Asks for confirmation only. The reset itself runs in alertButtonClicked when the "Yes,
	/// Reset" button text comes back.
	/// </summary>
	public void Reset() {
		if (!isShowingDialog) {
			var buttons = new string[] { "No, Keep Playing", "Yes, Reset" };
			var title = "Reset Puzzle?";
			var message = "Are you sure you want to reset this puzzle? Any hints will stay, but you will lose your current progress.";

			Prime31.EtceteraAndroid.showAlert(title, message, buttons[0], buttons[1]);
		}
	}

	/// <summary>
	/// Resets only the objects of the active phase, then saves so the stored progress matches the
	/// reset board. tapNumber restarts at 0.
	/// </summary>
	private void ResetPuzzle() {
		CustomDebug.Log("Resetting puzzle.");
		tapNumber = 0;
		if (subState == SLGameSubState.Spell) {
			spellGrid.Reset();
			spellAnswers.Reset();
		} else if (subState == SLGameSubState.Link) {
			linkAnswer.Reset();
			linkPool.Reset();
		}
		Save();
	}

	/// <summary>
	/// Chooses how to offer a hint. Phase checks come first: no hints left in spell, or a full link
	/// answer, stop here with a message. Otherwise, with at least HINT_HEART_COST hearts the paid
	/// hint is offered; below that the player is sent to the store or offered a video.
	/// </summary>
	public void Hint() {
		CustomDebug.Log("Hint requested.");
		if (subState == SLGameSubState.Spell && !spellAnswers.canUseHint) {
			Popup_NoMoreHints();
			return;
		}
		if (subState == SLGameSubState.Link && linkAnswer.isFull) {
			Popup_AnswerFull();
			return;
		}
		if (Singleton<SLGameManager>.Instance.model.hearts < SLGameManager.HINT_HEART_COST) {
			// The store opens directly when the config is loaded and disables video hints, or when
			// no video is available. A config that has not loaded does not block the video offer.
			if ((Singleton<SLConfigManager>.Instance.isLoaded && !Singleton<SLConfigManager>.Instance.model.canGetVideoHint) || !(Singleton<SLAdManager>.Instance.IsVideoAvailable())) {
				storePanel.Show();
			} else {
				Popup_StoreOrVideo();
			}
		} else {
			Popup_GetHint();
		}
	}

	/// <summary>
	/// Applies one hint to the active phase. Hearts are charged only for a paid hint that
	/// succeeded, and a video hint skips the charge. Spell hints can fail; link hints always count
	/// as given.
	/// </summary>
	private void UseHint(bool isVideoHint = false) {
		var result = false;
		if (subState == SLGameSubState.Spell) {
			result = spellAnswers.Hint();
			SLAnalyticsManager.LogEvent("hint_spell");
		} else if (subState == SLGameSubState.Link) {
			var letter = linkAnswer.GetHintLetter();
			// If the needed letter is still in the pool, that pool tile moves into the answer by
			// id. Otherwise the answer swaps the letter in itself and returns a pool tile id,
			// which the pool marks with MarkTileAsHint.
			if (linkPool.IsHintLetterAvailable(letter)) {
				var id = linkPool.UseHintLetter(letter);
				linkAnswer.UseHintLetter(letter, id);
			} else {
				var id = linkAnswer.SwapHintLetter(letter);
				linkPool.MarkTileAsHint(id);
			}
			result = true;
			SLAnalyticsManager.LogEvent("hint_link");
		}
		if (result) {
			if (!isVideoHint) {
				Singleton<SLGameManager>.Instance.AddHearts(-1 * SLGameManager.HINT_HEART_COST);
			}
			Save();

			CustomDebug.Log("Using a hint.");
		} else {
			CustomDebug.LogWarning("Problem giving a hint.");
		}
		// A hint can complete the link answer, so a full correct answer ends the phase here just
		// as a pool tap would.
		if (subState == SLGameSubState.Link && linkAnswer.isFull && linkAnswer.isCorrect) {
			ChangeState(SLGameState.LinkEnd);
		}
	}

	#endregion

	#region App Pausing

	/** ON Resume - OS paused the app, which probably destroyed things. Time to reboot up the renderer **/
	void OnApplicationPause(bool paused) {
		// Runs only on resume and only while a game is active. It replays the pop-in on the pieces
		// of the current phase, skipping any that are null, with random delays of up to 0.1
		// seconds for the link texts.
		if (paused == false) {
			if (gameSMController.IsGameActive()) {
				if (subState == SLGameSubState.Spell) {
					if (spellGrid != null) {
						spellGrid.Pop();
					}
				} else if (subState == SLGameSubState.Link) {
					for (var i = 0; i < 10; i++) {
						if (linkClueText[i] != null) {
							linkClueText[i].gameObject.Pop(UnityEngine.Random.Range(0f, 0.1f));
						}
					}
					if (linkHintText != null) {
						linkHintText.gameObject.Pop(UnityEngine.Random.Range(0f, 0.1f));
					}
					if (linkAnswer != null) {
						linkAnswer.Pop();
					}
					if (linkPool != null) {
						linkPool.Pop();
					}
				}
			}
		}
	}

	#endregion

	#region Custom Events

	/// <summary>
	/// Reached through the VIDEO_HINT event registered in OnEnable. It passes true so UseHint gives
	/// the hint without charging hearts.
	/// </summary>
	public void Callback_Use_Video_Hint(LTEvent e) {
		UseHint(true);
	}

	/// <summary>
	/// Listeners are added here and removed in OnDisable in matching pairs, so the controller
	/// reacts to video hints and alert buttons only while enabled.
	/// </summary>
	void OnEnable() {
		LeanTween.addListener(this.gameObject, (int)SLEvents.VIDEO_HINT, Callback_Use_Video_Hint);
		Prime31.EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClicked;
	}

	void OnDisable() {
		LeanTween.removeListener(this.gameObject, (int)SLEvents.VIDEO_HINT, Callback_Use_Video_Hint);
		Prime31.EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClicked;
	}

	/// <summary>
	/// Dispatches on the clicked button's text, so each label must match the string used by the
	/// popup that created it. "Yes" comes from Popup_GetHint, "Yes, Reset" from Reset, and "Buy
	/// Hearts" and "Watch Video" from Popup_StoreOrVideo. "Ok", "Cancel" and "No, Keep Playing"
	/// change nothing beyond clearing isShowingDialog.
	/// </summary>
	void alertButtonClicked(string text) {
		isShowingDialog = false;
		if (text.Equals("Ok")) {
		} else if (text.Equals("Yes")) {
			UseHint();
		} else if (text.Equals("Yes, Reset")) {
			ResetPuzzle();
		} else if (text.Equals("Buy Hearts")) {
			storePanel.Show();
		} else if (text.Equals("Watch Video")) {
			Singleton<SLAdManager>.Instance.ShowHintVideo();
		}
	}

	IEnumerator LaunchVideo() {
		yield return new WaitForSeconds(0.5f);
		Singleton<SLAdManager>.Instance.ShowHintVideo();
	}

	#endregion

	#region EtceteraAndroid Alerts

	private void Popup_NoMoreHints() {
		if (!isShowingDialog) {
			var buttons = new string[] { "Ok" };
			var title = string.Empty;
			var message = "Sorry, there are no more hints left to give!";

			Prime31.EtceteraAndroid.showAlert(title, message, buttons[0]);
		}
	}

	/// <summary>
	/// Offers the paid hint; confirming sends "Yes" to alertButtonClicked, which calls UseHint.
	/// </summary>
	private void Popup_GetHint() {
		if (!isShowingDialog) {
			var buttons = new string[] { "Cancel", "Yes" };
			var title = string.Empty;
			var message = "Get a hint? (20 Hearts)";

			Prime31.EtceteraAndroid.showAlert(title, message, buttons[0], buttons[1]);
		}
	}

	private void Popup_AnswerFull() {
		if (!isShowingDialog) {
			var buttons = new string[] { "Ok" };
			var title = string.Empty;
			var message = "Sorry, the answer is full. Please clear one or more tiles and try again";

			Prime31.EtceteraAndroid.showAlert(title, message, buttons[0]);
		}
	}

	private void Popup_StoreOrVideo() {
		if (!isShowingDialog) {
			var buttons = new string[] { "Buy Hearts", "Watch Video" };
			var title = "No more hearts!";
			var message = "Would you like to buy more hearts or watch a video to get a hint?";

			Prime31.EtceteraAndroid.showAlert(title, message, buttons[1], buttons[0]); //swapping, cancel doesn't seem to move to right button
		}
	}

	private void Popup_Tip() {
		if (!isShowingDialog) {
			var title = "Tip";
			var message = "Remember, all puzzles are solvable. If you get stuck, reset and try spelling words with different letters.";
			var buttons = new string[] { "Ok" };
			Prime31.EtceteraAndroid.showAlert(title, message, buttons[0]);
		}
	}

	/// <summary>
	/// Shown by CheckWord when one answer is left on a grid of size 3 or less and
	/// spellGrid.isSolvable is false for the last word.
	/// </summary>
	private void Popup_Unsolvable() {
		if (!isShowingDialog) {
			var title = "Oh no. You're stuck!";
			var message = "The last word cannot be finished, but you can reset and use different letters to spell words. All puzzles are solvable!";
			var buttons = new string[] { "Ok" };
			Prime31.EtceteraAndroid.showAlert(title, message, buttons[0]);
		}
	}

	#endregion

}
