// One test a job of SLTool, played through the player's Tool scene.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Shared helpers for reaching into the Tool scene's controller, grid and tiles.
/// </summary>
public abstract class ToolTest : WorldTest
{
	protected ToolTest(ServerFixture fixture) : base(fixture)
	{
	}

	protected static SLToolController Tool
	{
		get { return GameObject.FindWithTag("ToolController").GetComponent<SLToolController>(); }
	}

	protected static SLToolGrid Grid
	{
		// grid is a private field read by reflection. If it were renamed, GetField would return
		// null and the call would throw.
		get { return (SLToolGrid)typeof(SLToolController).GetField("grid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Tool); }
	}

	protected static List<SLToolTile> ToolTiles
	{
		// Passing true includes tiles that are not active.
		get { return Tool.gridRoot.GetComponentsInChildren<SLToolTile>(true).ToList(); }
	}

	/// <summary>
	/// Level and puzzle labels that count as finished are shown in this colour.
	/// </summary>
	protected static Color Green = new Color(0f, 1f, 0f);

	// Opens the tool (a saved model first, when given) and picks level-puzzle in its panels.
	protected string OpenTool(int level, int puzzle, System.Action<SLToolModel> before = null)
	{
		// The model is loaded, edited and saved before the scene loads, so the tool starts from
		// the edited model.
		if (before != null)
		{
			SLToolModel saved = SLToolModel.Load();
			before(saved);
			saved.Save();
		}
		Player.Load("Tool");
		// Level 0 only opens the tool and returns what the screen lists.
		if (level == 0)
		{
			return Player.Screen();
		}
		Click(Named("Level" + level));
		return Click(Named("Puzzle" + puzzle));
	}

	// The letters a quarter turn either way: rows of n letters, top first.
	protected static string[] QuarterTurns(string s, int n)
	{
		// Worked through with n = 2 and ABCD: the clockwise turn gives CADB and the
		// counterclockwise turn gives BDAC.
		char[] cw = new char[n * n];
		char[] ccw = new char[n * n];
		for (int y = 0; y < n; y++)
		{
			for (int x = 0; x < n; x++)
			{
				cw[x * n + (n - 1 - y)] = s[y * n + x];
				ccw[(n - 1 - x) * n + y] = s[y * n + x];
			}
		}
		return new[] { new string(cw), new string(ccw) };
	}
}

public class ToolJobTests : ToolTest
{
	public ToolJobTests(ServerFixture fixture) : base(fixture)
	{
	}

	[Fact]
	public void PickComputeRotate()
	{
		// Level 1, puzzle 1 is a 2x2 grid holding the single word FOUR.
		OpenTool(1, 1);
		Assert.Equal("1-1", Tool.levelText.text);
		Assert.Equal("2x2", Tool.sizeText.text);
		Assert.Equal("4", Tool.wordInfoText.text);
		Assert.Equal("Ready to compute.", Tool.statusText.text);
		Click(Named("Compute"));
		Assert.Equal(4, ToolTiles.Count(t => Visible(t.gameObject)));
		List<SLToolTile> word = Grid.words[0].tiles;
		Assert.Equal("FOUR", string.Concat(word.Select(t => t.letter)));
		string letters = Grid.gridString;
		Click(Named("Rotate"));
		// The test takes either quarter turn, so the direction of Rotate is not checked.
		Assert.Contains(Grid.gridString, QuarterTurns(letters, 2));
	}

	[Fact]
	public void ColoursTrackAndTrace()
	{
		// Level 2, puzzle 1 has at least two words, one of them yolk.
		OpenTool(2, 1);
		Click(Named("Compute"));
		Click(Named("ShowColors"));
		Assert.Equal("Show Colors: ON", Tool.showColorsText.text);
		Assert.NotEqual(Grid.words[0].tiles[0].wordColor, Grid.words[1].tiles[0].wordColor);
		Assert.All(Grid.words.SelectMany(w => w.tiles), t => Assert.Equal(t.wordColor, t.spriteRenderer.color));
		Click(Named("ShowColors"));
		// With colours off, each tile shows the palette colour of its tileColor.
		Assert.All(Grid.words.SelectMany(w => w.tiles), t => Assert.Equal(SLColorDataConst.data[t.tileColor], t.spriteRenderer.color));

		Click(Named("TrackWords"));
		Assert.Equal("Track Words: ON", Tool.trackWordsText.text);
		Assert.True(Tool.wordText[0].gameObject.activeInHierarchy);
		List<SLToolTile> yolk = Grid.words.First(w => w.text == "yolk").tiles;
		// The swipe goes through the player using each tile's on-screen id.
		Do("swipe " + string.Join(" ", yolk.Select(t => Id(t.gameObject))));
		Text yolkText = Tool.wordText.First(t => t.text == "yolk");
		Assert.True(Visible(yolkText.gameObject));
		Assert.All(yolk, t => Assert.True(t.isUsed));

		// Reset hides the traced word's text and shows its tiles again.
		Click(Named("Reset"));
		Assert.Equal("Puzzle reset.", Tool.statusText.text);
		Assert.False(Visible(yolkText.gameObject));
		Assert.All(yolk, t => Assert.True(Visible(t.gameObject)));
	}

	[Fact]
	public void DifficultySaveNextEmptyClear()
	{
		OpenTool(1, 1);
		Click(Named("Compute"));
		// Save needs a difficulty. The error panel must be dismissed with ErrorOK before the next
		// click.
		Click(Named("Save"));
		Assert.Equal("Missing Difficulty", Tool.errorText.text);
		Click(Named("ErrorOK"));
		Click(Named("Easy"));
		// The chosen difficulty button turns a darker green.
		Assert.Equal(new Color(0f, 0.6f, 0f), Tool.easyButton.color);
		Click(Named("Save"));
		Assert.Equal("1-1 saved.", Tool.statusText.text);
		string letters = Grid.gridString;
		// Saved letters are stored under the key level-puzzle.
		Assert.Equal(letters, SLToolModel.Load().letters["1-1"]);

		Do("wait 2");
		Click(Named("Clear"));
		Assert.Equal("Puzzle cleared.", Tool.statusText.text);
		Assert.Empty(ToolTiles);
		// 1-1 now has a difficulty, so the next empty puzzle is 1-2.
		Click(Named("NextEmpty"));
		Assert.Equal("1-2", Tool.levelText.text);

		// the saved puzzle loads as it was saved
		Click(Named("Levels"));
		Click(Named("Level1"));
		Click(Named("Puzzle1"));
		Assert.Equal("Grid loaded.", Tool.statusText.text);
		Assert.Equal(letters, Grid.gridString);
		// Loading the puzzle back restores both the letters and the difficulty.
		Assert.Equal(new Color(0f, 0.6f, 0f), Tool.easyButton.color);
	}

	[Fact]
	public void Export()
	{
		OpenTool(1, 1);
		Click(Named("Compute"));
		Click(Named("Hard"));
		Click(Named("Save"));
		Click(Named("Export"));
		Assert.Equal("Data exported.", Tool.statusText.text);
		// The export is written to the error stream, which WorldTest redirects into log.
		string text = log.ToString();
		// A saved puzzle exports with its grid and a difficulty remark.
		Assert.Contains("   new SLPuzzleData( 2, new string[] {\"four\"}, \"" + Grid.gridString + "\", \"is one less than _\", \"five\"), // Hard\n", text);
		// An unsaved puzzle exports with an empty grid and no remark.
		Assert.Contains("   new SLPuzzleData( 2, new string[] {\"same\"}, \"\", \"is like _\", \"similar\"), \n", text);
		Assert.Contains("    // Level 27\n", text);
	}

	[Fact]
	public void FinishedMarks()
	{
		// Every puzzle of levels 1 and 2 is given a difficulty except 2-20.
		OpenTool(0, 0, m =>
		{
			for (int p = 1; p <= 20; p++)
			{
				m.difficulty["1-" + p] = 2;
				m.difficulty["2-" + p] = 2;
			}
			m.difficulty.Remove("2-20");
		});
		// Level 1 is complete, so it is green; level 2 lacks one puzzle, so it is not.
		Assert.Equal(Green, Named("Level1").GetComponentInChildren<Text>().color);
		Assert.NotEqual(Green, Named("Level2").GetComponentInChildren<Text>().color);
		Click(Named("Level2"));
		Assert.Equal(Green, Named("Puzzle19").GetComponentInChildren<Text>().color);
		Assert.NotEqual(Green, Named("Puzzle20").GetComponentInChildren<Text>().color);
	}
}
