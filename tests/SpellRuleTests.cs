// The rules the spell phase rests on: the grid (layout, rotation, isSolvable, save strings), the answers and the selection.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// SLSpellGrid and SLSpellAnswers are built here on bare root objects, with the manager's puzzle
/// data set first. Only the last test plays through the player.
/// </summary>
public class SpellRuleTests : WorldTest
{
	public SpellRuleTests(ServerFixture fixture) : base(fixture)
	{
	}

	static GameObject NewRoot()
	{
		return new GameObject("root");
	}

	/// <summary>
	/// Sets SLGameManager.Instance.puzzleData before building the grid. The tests depend on this to
	/// give the grid its size, letters and clues.
	/// </summary>
	static SLSpellGrid NewGrid(GameObject root, int size, string grid, params string[] clues)
	{
		SLGameManager.Instance.puzzleData = new SLPuzzleData(size, clues, grid, "_", "link");
		return new SLSpellGrid(root);
	}

	static List<SLSpellGridTile> Tiles(GameObject root)
	{
		// Passing true includes inactive children. Tiles marked used are dropped, so only free
		// letters are counted.
		return root.GetComponentsInChildren<SLSpellGridTile>(true).Where(t => !t.isUsed).ToList();
	}

	[Fact]
	public void GridWithoutLettersIsLaidOutFromTheClues()
	{
		GameObject root = NewRoot();
		SLSpellGrid grid = NewGrid(root, 3, "", "horse", "pig");
		// Dots sort last and letters sort in HORSEPIG order, so this checks which letters the
		// layout used, not where they went. The eight letters are all different, and the ninth
		// cell of the 3x3 grid is the one dot.
		Assert.Equal("HORSEPIG.", string.Concat(grid.gridLetterData.OrderBy(c => c == '.' ? 1 : 0).ThenBy(c => "HORSEPIG".IndexOf(c))));
		// The dot cell gives no free tile, so the eight clue letters are all that remain.
		Assert.Equal(8, Tiles(root).Count);
		Assert.NotNull(Solution(new List<string> { "horse", "pig" }, Tiles(root)));
		Assert.True(grid.isSolvable("horse"));
	}

	[Fact]
	public void RotationTurnsTheLettersAndKeepsNeighbours()
	{
		GameObject root = NewRoot();
		SLSpellGrid grid = NewGrid(root, 3, "ABCDEFGHI", "abc");
		List<SLSpellGridTile> tiles = Tiles(root);
		// Records, before the turn, the screen place of each grid coordinate and each tile's
		// neighbours.
		var places = tiles.ToDictionary(t => (t.xPos, t.yPos), t => t.transform.localPosition);
		var neighbours = tiles.ToDictionary(t => t, t => tiles.Where(o => Adjacent(t, o)).ToList());
		string s = grid.gridLetterData;

		// Rotate is started by hand with MoveNext. The engine then runs a second so the turn can
		// play out.
		grid.Rotate().MoveNext();
		EngineHost.Run(1f);
		// a quarter turn clockwise: the left column, bottom up, is the new top row
		string turned = string.Concat(Enumerable.Range(0, 9).Select(i => s[(2 - i % 3) * 3 + i / 3]));
		// Worked through: ABCDEFGHI becomes GDAHEBIFC. For example, i = 0 reads s[6] = G, i = 1
		// reads s[3] = D, and i = 2 reads s[0] = A.
		Assert.Equal(turned, grid.gridLetterData);
		// Turning the grid keeps every tile's neighbours the same.
		Assert.All(tiles, t => Assert.Equal(neighbours[t], tiles.Where(o => Adjacent(t, o)).ToList()));
		// Each coordinate keeps its old screen place, so the tiles took new coordinates and moved
		// into the slots of those coordinates.
		Assert.All(tiles, t => Assert.Equal(places[(t.xPos, t.yPos)], t.transform.localPosition));
	}

	[Fact]
	public void IsSolvableLooksOnlyAtFreeNeighbouringLetters()
	{
		GameObject root = NewRoot();
		// C A T / X X X / T A C
		SLSpellGrid grid = NewGrid(root, 3, "CATXXXTAC", "cat");
		Assert.True(grid.isSolvable("cat"));
		List<SLSpellGridTile> tiles = Tiles(root);
		// Marking both A tiles used leaves their letters in place but makes them unusable for any
		// path.
		foreach (SLSpellGridTile a in tiles.Where(t => t.letter == "A"))
		{
			a.isUsed = true;
		}
		Assert.False(grid.isSolvable("cat"));
		// TAX fails as well: the X row is free, but no free A is left between T and X.
		Assert.False(grid.isSolvable("tax"));
	}

	[Fact]
	public void IsSolvableFindsAWordAfterADeadEnd()
	{
		// . . . / N O O / . . M : M-O-O-N from the bottom right, whichever way the grid was turned
		for (int seed = 0; seed < 12; seed++)
		{
			// Each seed gives a different random start, so the word is checked in more than one
			// layout. The second argument prints the letters if the check fails.
			Random.InitState(seed);
			SLSpellGrid grid = NewGrid(NewRoot(), 3, "...NOO..M", "moon");
			// M at (2,2) touches O at (1,1) and O at (2,1). The path M, O(1,1), O(2,1) has no N
			// next to it, so the search must back out and try M, O(2,1), O(1,1), N(0,1).
			Assert.True(grid.isSolvable("moon"), grid.gridLetterData);
		}
	}

	[Fact]
	public void SavedLettersAndUsedTilesComeBack()
	{
		GameObject root = NewRoot();
		// The rows are EY., OKY and LKO. That is eight letters for two four-letter words, plus one
		// empty cell.
		SLSpellGrid grid = NewGrid(root, 3, "EY.OKYLKO", "yoke", "yolk");
		// Solution returns paths in word order, so index 0 is the path for yoke.
		List<SLSpellGridTile> yoke = Solution(new List<string> { "yoke", "yolk" }, Tiles(root))[0];
		foreach (SLSpellGridTile t in yoke)
		{
			t.Hide();
		}
		SLPuzzleSaveData data = new SLPuzzleSaveData { spellGridLetterData = grid.gridLetterData, spellGridUsedData = grid.gridUsedData };
		// Five cells are marked '+': the four hidden yoke tiles plus the empty cell.
		Assert.Equal(5, data.spellGridUsedData.Count(c => c == '+'));

		// A different random seed is used, so a restore that laid the grid out again would not
		// match the saved letters.
		Random.InitState(99);
		GameObject root2 = NewRoot();
		SLSpellGrid restored = new SLSpellGrid(root2, data);
		Assert.Equal(data.spellGridLetterData, restored.gridLetterData);
		Assert.Equal(data.spellGridUsedData, restored.gridUsedData);
		// Only yolk's four tiles are still active after the restore.
		Assert.Equal(4, Tiles(root2).Count(t => t.gameObject.activeSelf));
		Assert.NotNull(Solution(new List<string> { "yolk" }, Tiles(root2)));
	}

	[Fact]
	public void AnswerWordsAreLaidInRowsThatDoNotOverlap()
	{
		// Seven words with 35 letters in all, on a size-6 puzzle.
		string[] clues = { "beaver", "kit", "cockroach", "nymph", "coyote", "pup", "swan" };
		SLGameManager.Instance.puzzleData = new SLPuzzleData(6, clues, "", "_", "cygnet");
		GameObject root = NewRoot();
		new SLSpellAnswers(root);
		List<Transform> tiles = root.GetComponentsInChildren<SLSpellAnswerTile>(true).Select(t => t.transform).ToList();
		Assert.Equal(clues.Sum(c => c.Length), tiles.Count);
		// Each tile is drawn at 0.97 of its slot, so dividing by 0.97 gives the slot step.
		float size = tiles[0].localScale.x / 0.97f;
		Assert.All(tiles, t => Assert.InRange(t.localPosition.x, -3.34f, 3.34f));
		Assert.True(tiles.Select(t => t.localPosition.y).Distinct().Count() > 1);
		foreach (Transform a in tiles)
		{
			// Two tiles whose heights differ by less than half a slot count as the same row. On
			// the same row, no two tiles may be closer than 0.99 slot in x.
			Assert.DoesNotContain(tiles, b => b != a && System.Math.Abs(a.localPosition.y - b.localPosition.y) < size * 0.5f && System.Math.Abs(a.localPosition.x - b.localPosition.x) < size * 0.99f);
		}
	}

	[Fact]
	public void AnswersTakeEachWordOnceAndResetKeepsHints()
	{
		// Yoke is given capitalised, and the next checks find it in lower case.
		SLGameManager.Instance.puzzleData = new SLPuzzleData(3, new[] { "Yoke", "yolk" }, "EY.OKYLKO", "_", "link");
		SLSpellAnswers answers = new SLSpellAnswers(NewRoot());
		// The trailing space makes this a different word, so it is not accepted.
		Assert.False(answers.Contains("yolk "));
		Assert.True(answers.Contains("yoke"));
		// A word is taken only the first time it is spelled.
		Assert.False(answers.Contains("yoke"));
		// answerCount counts the words still open, and lastWord is the one that is left.
		Assert.Equal(1, answers.answerCount);
		Assert.Equal("yolk", answers.lastWord);
		Assert.True(answers.Hint());
		Assert.Equal(1, answers.hintsData["yolk"]);

		// Reset opens every word again but keeps the hints given so far.
		answers.Reset();
		Assert.Equal(2, answers.answerCount);
		Assert.False(answers.answersData["yoke"]);
		Assert.Equal(1, answers.hintsData["yolk"]);
		Assert.True(answers.Contains("yoke"));
		Assert.True(answers.Contains("yolk"));
		Assert.True(answers.isFinished);
	}

	[Fact]
	public void HintsGoToTheLeastHintedWordUntilAllLettersShow()
	{
		SLGameManager.Instance.puzzleData = new SLPuzzleData(3, new[] { "cat", "horse" }, "", "_", "link");
		SLSpellAnswers answers = new SLSpellAnswers(NewRoot());
		// With no hints yet, the two hints go one to each word.
		answers.Hint();
		answers.Hint();
		Assert.Equal(new[] { 1, 1 }, answers.hintsData.Values);
		// Six more hints bring the total to eight, which is 3 + 5, every letter of both words.
		for (int i = 0; i < 6; i++)
		{
			Assert.True(answers.Hint());
		}
		Assert.Equal(3, answers.hintsData["cat"]);
		Assert.Equal(5, answers.hintsData["horse"]);
		// When every letter shows, canUseHint is false and Hint returns false.
		Assert.False(answers.canUseHint);
		Assert.False(answers.Hint());
	}

	[Fact]
	public void AnswersComeBackFromSaveData()
	{
		SLGameManager.Instance.puzzleData = new SLPuzzleData(3, new[] { "yoke", "yolk" }, "EY.OKYLKO", "_", "link");
		SLPuzzleSaveData data = new SLPuzzleSaveData
		{
			spellHintsData = new Dictionary<string, int> { { "yoke", 2 }, { "yolk", 0 } },
			spellAnswersData = new Dictionary<string, bool> { { "yoke", false }, { "yolk", true } }
		};
		// yolk is saved as found, so only yoke is left open.
		SLSpellAnswers answers = new SLSpellAnswers(NewRoot(), data);
		Assert.Equal(1, answers.answerCount);
		Assert.Equal("yoke", answers.lastWord);
		Assert.Equal(data.spellHintsData, answers.hintsData);
		Assert.Equal(data.spellAnswersData, answers.answersData);
	}

	[Fact]
	public void SelectionTakesOnlyNeighboursAndStepsBack()
	{
		// The saved model is edited before start, so the game begins with 75 brains.
		StartGame(m => m.brains = 75);
		OpenLevel(1);
		List<SLSpellGridTile> tiles = GridTiles;
		TMPro.TextMeshPro text = Logic.spellAnswerText;
		// For each tile: select it, try every tile that is not next to it, and the text must stay
		// at the first letter.
		foreach (SLSpellGridTile from in tiles)
		{
			SLGameManager.Instance.Process(from);
			foreach (SLSpellGridTile far in tiles.Where(o => !Adjacent(from, o) && o != from))
			{
				SLGameManager.Instance.Process(far);
				Assert.Equal(from.letter, text.text);
			}
			// Checking the word and waiting clears the selection before the next tile is tried.
			SLGameManager.Instance.CheckWord();
			Do("wait 1");
		}
		SLSpellGridTile first = tiles[0];
		SLSpellGridTile near = tiles.First(o => Adjacent(first, o));
		SLGameManager.Instance.Process(first);
		SLGameManager.Instance.Process(near);
		Assert.Equal(first.letter + near.letter, text.text);
		Assert.True(near.selected);
		// Tapping the previous tile again steps back, which drops the last letter and deselects
		// it.
		SLGameManager.Instance.Process(first);
		Assert.Equal(first.letter, text.text);
		Assert.False(near.selected);

		// a spelled word's letters can't be chosen again
		SLGameManager.Instance.CheckWord();
		Do("wait 1");
		// Level 1's grid holds yoke and yolk. The first path of the solution is yoke.
		List<SLSpellGridTile> yoke = Solution(new List<string> { "yoke", "yolk" }, GridTiles)[0];
		Swipe(yoke);
		SLGameManager.Instance.Process(yoke[0]);
		Assert.Equal(string.Empty, text.text);
	}
}
