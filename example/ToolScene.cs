// Does Unity's part for the console player: builds the Tool scene (which Unity would load from a scene file),
// the object "ToolController" (tag "ToolController") with SLToolController and every one of its fields and buttons wired.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class ToolScene
{
	// Layout: the canvas is in pixels from the screen's centre (1080 x 1920), the grid in world units (the camera
	// shows 5 units above and below the centre, 192 pixels a unit). Rows of buttons at the top, the level and
	// puzzle panels below them, the answer, the grid, the ten words, the status and the error panel at the bottom.
	private const float RowLevel = 880f;
	private const float RowDifficulty = 800f;
	private const float RowActions = 720f;
	private const float RowData = 640f;
	private const float PanelY = 380f;
	private const float RowAnswer = 130f;
	private const float GridY = -1.25f;
	private const float GridScale = 0.55f;
	private const float RowWords1 = -620f;
	private const float RowWords2 = -690f;
	private const float RowStatus = -770f;
	private const float RowError = -850f;

	public static void Build()
	{
		// The roots are built inactive, wired, then activated (the controller first, so that the level and
		// puzzle buttons find it by its tag when they are enabled).
		GameObject controllerObject = Root("ToolController");
		controllerObject.tag = "ToolController";
		SLToolController tool = controllerObject.AddComponent<SLToolController>();

		GameObject gridRoot = Root("GridRoot");
		gridRoot.transform.localPosition = new Vector3(0f, GridY, 0f);
		gridRoot.transform.localScale = new Vector3(GridScale, GridScale, GridScale);

		GameObject canvas = Root("Canvas");
		canvas.AddComponent<RectTransform>().sizeDelta = new Vector2(1080f, 1920f);
		Transform ui = canvas.transform;

		// Level row: open the level panel, the loaded level-puzzle, its grid size and the word lengths.
		GameObject levelPanel = null;
		GameObject puzzlePanel = null;
		MakeButton("Levels", ui, -405f, RowLevel, "Levels", () =>
		{
			puzzlePanel.SetActive(false);
			levelPanel.SetActive(true);
		});
		tool.levelText = MakeText("LevelText", ui, -135f, RowLevel, string.Empty);
		tool.sizeText = MakeText("SizeText", ui, 135f, RowLevel, string.Empty);
		tool.wordInfoText = MakeText("WordInfoText", ui, 405f, RowLevel, string.Empty);

		// Difficulty buttons: their images are the ones the controller colours.
		tool.easyButton = MakeButton("Easy", ui, -405f, RowDifficulty, "Easy", () => tool.SetDifficulty(1)).GetComponent<Image>();
		tool.mediumButton = MakeButton("Medium", ui, -135f, RowDifficulty, "Medium", () => tool.SetDifficulty(2)).GetComponent<Image>();
		tool.hardButton = MakeButton("Hard", ui, 135f, RowDifficulty, "Hard", () => tool.SetDifficulty(3)).GetComponent<Image>();
		tool.expertButton = MakeButton("Expert", ui, 405f, RowDifficulty, "Expert", () => tool.SetDifficulty(4)).GetComponent<Image>();

		// Layout actions: the colour and tracking buttons' labels are the texts the controller writes.
		MakeButton("Compute", ui, -405f, RowActions, "Compute", () => tool.Compute());
		MakeButton("Rotate", ui, -135f, RowActions, "Rotate", () => tool.Rotate());
		tool.showColorsText = Label(MakeButton("ShowColors", ui, 135f, RowActions, "Show Colors", () => tool.ToggleShowColors()));
		tool.trackWordsText = Label(MakeButton("TrackWords", ui, 405f, RowActions, "Track Words", () => tool.ToggleTrackWords()));

		// Data actions (Next Empty also closes the level and puzzle panels).
		MakeButton("Save", ui, -432f, RowData, "Save", () => tool.Save());
		MakeButton("Export", ui, -216f, RowData, "Export", () => tool.Export());
		MakeButton("NextEmpty", ui, 0f, RowData, "Next Empty", () =>
		{
			tool.LoadNextEmpty();
			levelPanel.SetActive(false);
			puzzlePanel.SetActive(false);
		});
		MakeButton("Clear", ui, 216f, RowData, "Clear", () => tool.ClearPuzzle(true));
		MakeButton("Reset", ui, 432f, RowData, "Reset", () => tool.ResetPuzzle());

		// Level panel: levels 1 to 27, seven a row; a level opens the puzzle panel of that level.
		levelPanel = Node("LevelPanel", ui, 0f, PanelY);
		levelPanel.AddComponent<Image>();
		Transform lp = levelPanel.transform;
		MakeText("LevelPanelTitle", lp, -270f, 160f, "Pick a level");
		MakeButton("LevelPanelClose", lp, 405f, 160f, "Close", () => levelPanel.SetActive(false));
		for (int i = 1; i <= 27; i++)
		{
			int number = i;
			float x = -450f + 150f * ((i - 1) % 7);
			float y = 80f - 80f * ((i - 1) / 7);
			GameObject button = MakeButton("Level" + number, lp, x, y, number.ToString(), () =>
			{
				tool.LoadLevel(number);
				levelPanel.SetActive(false);
				puzzlePanel.SetActive(true);
			});
			button.AddComponent<SLToolLevelFinished>();
		}

		// Puzzle panel: puzzles 1 to 20 of the chosen level, five a row; a puzzle loads it and closes the panel.
		puzzlePanel = Node("PuzzlePanel", ui, 0f, PanelY);
		puzzlePanel.AddComponent<Image>();
		Transform pp = puzzlePanel.transform;
		MakeText("PuzzlePanelTitle", pp, -270f, 160f, "Pick a puzzle");
		MakeButton("PuzzlePanelBack", pp, 405f, 160f, "Levels", () =>
		{
			puzzlePanel.SetActive(false);
			levelPanel.SetActive(true);
		});
		for (int i = 1; i <= 20; i++)
		{
			int number = i;
			float x = -400f + 200f * ((i - 1) % 5);
			float y = 80f - 80f * ((i - 1) / 5);
			GameObject button = MakeButton("Puzzle" + number, pp, x, y, number.ToString(), () =>
			{
				tool.LoadPuzzle(number);
				puzzlePanel.SetActive(false);
			});
			button.AddComponent<SLToolPuzzleFinished>();
		}
		puzzlePanel.SetActive(false);

		// The word being traced, the grid (tiles are added under GridRoot), the ten clue words.
		tool.answerText = MakeText("AnswerText", ui, 0f, RowAnswer, string.Empty);
		tool.gridRoot = gridRoot;
		tool.wordText = new Text[10];
		for (int i = 0; i < 10; i++)
		{
			float y = i < 5 ? RowWords1 : RowWords2;
			float x = -432f + 216f * (i % 5);
			tool.wordText[i] = MakeText("Word" + (i + 1), ui, x, y, string.Empty);
		}

		// Status line and the error panel (hidden until the controller shows an error; OK closes it).
		tool.statusText = MakeText("StatusText", ui, 0f, RowStatus, string.Empty);
		GameObject errorPanel = Node("ErrorPanel", ui, 0f, RowError);
		errorPanel.AddComponent<Image>();
		tool.errorText = MakeText("ErrorText", errorPanel.transform, -135f, 0f, string.Empty);
		MakeButton("ErrorOK", errorPanel.transform, 405f, 0f, "OK", () => errorPanel.SetActive(false));
		errorPanel.SetActive(false);
		tool.errorPanel = errorPanel;

		tool.levelPanel = levelPanel;
		tool.puzzlePanel = puzzlePanel;

		controllerObject.SetActive(true);
		gridRoot.SetActive(true);
		canvas.SetActive(true);
	}

	// A root object, inactive before anything is added to it.
	private static GameObject Root(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	// A UI object at a local position in pixels (parented before any component is added).
	private static GameObject Node(string name, Transform parent, float x, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent, false);
		go.AddComponent<RectTransform>();
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}

	private static Text MakeText(string name, Transform parent, float x, float y, string text)
	{
		Text t = Node(name, parent, x, y).AddComponent<Text>();
		t.text = text;
		return t;
	}

	// A button as Unity's UI makes it: an Image and a Button, its label a child "Text".
	private static GameObject MakeButton(string name, Transform parent, float x, float y, string label, UnityAction onClick)
	{
		GameObject go = Node(name, parent, x, y);
		go.AddComponent<Image>();
		Button button = go.AddComponent<Button>();
		MakeText("Text", go.transform, 0f, 0f, label);
		button.onClick.AddListener(onClick);
		return go;
	}

	// The label of a button (its child "Text"; looked up with inactive objects, as the scene is not active yet).
	private static Text Label(GameObject button)
	{
		return button.GetComponentInChildren<Text>(true);
	}
}
