// The rules of SLTool: computed layouts, refusals, the next empty puzzle, tracing, a saved layout loaded back.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ToolRuleTests : ToolTest
{
	public ToolRuleTests(ServerFixture fixture) : base(fixture)
	{
	}

	[Theory]
	[InlineData(1, 1)]
	[InlineData(5, 1)]
	[InlineData(13, 1)]
	[InlineData(20, 11)]
	[InlineData(27, 1)]
	public void ComputedLayoutPutsEveryWordOnNeighbouringCells(int level, int puzzle)
	{
		OpenTool(0, 0);
		Tool.LoadLevel(level);
		Tool.LoadPuzzle(puzzle);
		Tool.Compute();
		// Compute can fail and open the error panel. It is retried up to ten times, closing the
		// panel each time.
		for (int tries = 0; tries < 10 && Tool.errorPanel.activeSelf; tries++)
		{
			Tool.errorPanel.SetActive(false);
			Tool.Compute();
		}
		Assert.False(Tool.errorPanel.activeSelf, Tool.errorText.text);
		EngineHost.Run(1f);
		// GetPuzzle takes zero-based level and puzzle indexes.
		SLPuzzleData data = SLPuzzleDataConst.GetPuzzle(level - 1, puzzle - 1);
		int n = data.size;
		string s = Grid.gridString;
		HashSet<(int, int)> cells = new HashSet<(int, int)>();
		// The grid's words must follow the clue order.
		Assert.Equal(data.clues, Grid.words.Select(w => w.text));
		foreach (SLToolWord word in Grid.words)
		{
			Assert.Equal(word.text.ToUpper(), string.Concat(word.tiles.Select(t => t.letter)));
			for (int i = 0; i < word.tiles.Count; i++)
			{
				SLToolTile t = word.tiles[i];
				Assert.InRange(t.xPos, 0, n - 1);
				Assert.InRange(t.yPos, 0, n - 1);
				// Add returns false for a cell already taken, so no two letters share a cell.
				Assert.True(cells.Add((t.xPos, t.yPos)));
				// The grid string is read row by row: cell (x, y) is at y * n + x.
				Assert.Equal(t.letter[0], s[t.yPos * n + t.xPos]);
				if (i > 0)
				{
					SLToolTile p = word.tiles[i - 1];
					// Letters that follow each other in a word must be one step apart, diagonals
					// included.
					Assert.True(System.Math.Abs(p.xPos - t.xPos) <= 1 && System.Math.Abs(p.yPos - t.yPos) <= 1, word.text);
				}
			}
		}
		// Every cell no word uses must be a dot.
		Assert.Equal(n * n - cells.Count, s.Count(c => c == '.'));
		// neighbouring letters, diagonals too, never share a colour
		List<SLToolTile> tiles = Grid.words.SelectMany(w => w.tiles).ToList();
		Assert.DoesNotContain(tiles, a => tiles.Any(b => b != a && System.Math.Abs(a.xPos - b.xPos) <= 1 && System.Math.Abs(a.yPos - b.yPos) <= 1 && a.tileColor == b.tileColor));
	}

	[Fact]
	public void NothingIsDoneWithoutAPuzzleOrALayout()
	{
		OpenTool(0, 0);
		// The error text is cleared first, so an earlier message can't make the check pass.
		foreach (string button in new[] { "Save", "Compute", "Rotate", "Easy", "Reset" })
		{
			Tool.errorText.text = string.Empty;
			Click(Named(button));
			Assert.Equal("Level not loaded.", Tool.errorText.text);
			Click(Named("ErrorOK"));
		}
		Click(Named("Level3"));
		Click(Named("Puzzle2"));
		// A difficulty can be picked before computing, but Save still refuses and records no
		// difficulty for 3-2.
		Click(Named("Expert"));
		Click(Named("Save"));
		Assert.Equal("Grid not computed.", Tool.errorText.text);
		Assert.False(SLToolModel.Load().difficulty.ContainsKey("3-2"));
	}

	[Fact]
	public void NextEmptyIsTheFirstPuzzleWithoutADifficulty()
	{
		// All of level 1 and puzzle 2-2 have a difficulty, so the first empty puzzle is 2-1.
		OpenTool(0, 0, m =>
		{
			for (int p = 1; p <= 20; p++)
			{
				m.difficulty["1-" + p] = 1;
			}
			m.difficulty["2-2"] = 3;
		});
		Click(Named("NextEmpty"));
		Assert.Equal("2-1", Tool.levelText.text);
		Assert.Equal("Ready to compute.", Tool.statusText.text);

		// Every puzzle of all 27 levels is given a difficulty directly on the tool's model.
		for (int l = 1; l <= 27; l++)
		{
			for (int p = 1; p <= 20; p++)
			{
				Tool.model.difficulty[l + "-" + p] = 1;
			}
		}
		Click(Named("NextEmpty"));
		Assert.Equal("No more empty puzzles. All puzzles have data.", Tool.errorText.text);
	}

	[Fact]
	public void TracedWordIsOnlyMarkedWhileTrackingWords()
	{
		// Tracking is off, so the swipe leaves the tiles shown, the word text transparent and the
		// answer text empty.
		OpenTool(2, 1);
		Click(Named("Compute"));
		List<SLToolTile> yolk = Grid.words.First(w => w.text == "yolk").tiles;
		Do("swipe " + string.Join(" ", yolk.Select(t => Id(t.gameObject))));
		Assert.All(yolk, t => Assert.True(Visible(t.gameObject)));
		Assert.Equal(0f, Tool.wordText.First(t => t.text == "yolk").color.a);
		Assert.Equal(string.Empty, Tool.answerText.text);
	}

	// a layout rotated before it is saved loads as it was saved
	[Fact]
	public void RotatedLayoutLoadsAsSaved()
	{
		OpenTool(2, 1);
		Click(Named("Compute"));
		Click(Named("Rotate"));
		Click(Named("Medium"));
		Click(Named("Save"));
		string saved = SLToolModel.Load().letters["2-1"];
		// What was saved is the rotated layout, not the one first computed.
		Assert.Equal(saved, Grid.gridString);
		Click(Named("Clear"));
		Click(Named("Levels"));
		Click(Named("Level2"));
		Click(Named("Puzzle1"));
		// Loading the puzzle back gives the same rotated layout.
		Assert.Equal(saved, Grid.gridString);
	}
}
