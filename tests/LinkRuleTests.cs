// The rules the link phase rests on: the pool, the answer, their save strings, and hints from the pool or swapped.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LinkRuleTests : WorldTest
{
	public LinkRuleTests(ServerFixture fixture) : base(fixture)
	{
	}

	/// <summary>
	/// The pool is built for the current level, puzzle and puzzle data, so these are set first.
	/// </summary>
	static SLLinkPool NewPool(GameObject root, string answer, int level = 3, int puzzle = 4)
	{
		SLGameManager.Instance.currentLevel = level;
		SLGameManager.Instance.currentPuzzle = puzzle;
		SLGameManager.Instance.puzzleData = new SLPuzzleData(3, new[] { "rain", "snow" }, "", "are kinds of _", answer);
		return new SLLinkPool(root, answer);
	}

	static List<SLLinkAnswerTile> Places(GameObject root)
	{
		return root.GetComponentsInChildren<SLLinkAnswerTile>(true).ToList();
	}

	/// <summary>
	/// This returns the first unused pool tile with that letter, and throws if there is none.
	/// </summary>
	static SLLinkPoolTile Free(SLLinkPool pool, string letter)
	{
		return pool.poolList.First(t => !t.isUsed && t.letter == letter);
	}

	[Fact]
	public void PoolHoldsTheAnswerAndOtherLettersInTwelveTiles()
	{
		SLLinkPool pool = NewPool(new GameObject("pool"), "weather");
		Assert.Equal(12, pool.poolList.Count);
		Assert.Equal(12, pool.poolData.Length);
		List<char> letters = pool.poolData.ToList();
		foreach (char c in "WEATHER")
		{
			Assert.True(letters.Remove(c), pool.poolData);
		}
		// WEATHER fills 7 of the 12 tiles. The other 5 are all different, and none is a letter of
		// the answer.
		Assert.Equal(5, letters.Distinct().Count());
		Assert.DoesNotContain(letters, c => "WEATHR".Contains(c));
		// the same puzzle always has the same letters
		Assert.Equal(pool.poolData.OrderBy(c => c), NewPool(new GameObject("pool2"), "weather").poolData.OrderBy(c => c));
	}

	[Fact]
	public void AnswerTakesLettersUntilFullAndChecksThem()
	{
		GameObject answerRoot = new GameObject("answer");
		SLLinkPool pool = NewPool(new GameObject("pool"), "five");
		SLLinkAnswer answer = new SLLinkAnswer(answerRoot, "five");
		foreach (string letter in new[] { "E", "V", "I" })
		{
			Assert.True(answer.Add(Free(pool, letter)));
			// The game hides a tile once it is placed. Doing the same here makes Free pick another
			// tile next time.
			Free(pool, letter).Hide();
			Assert.False(answer.isFull);
		}
		Assert.True(answer.Add(Free(pool, "F")));
		Assert.True(answer.isFull);
		// EVIF fills the answer but is not correct.
		Assert.False(answer.isCorrect);
		// A full answer refuses any more letters.
		Assert.False(answer.Add(pool.poolList.First(t => !"FIVE".Contains(t.letter))));

		answer.Reset();
		pool.Reset();
		Assert.Equal("----", answer.answerData);
		foreach (char c in "FIVE")
		{
			SLLinkPoolTile tile = Free(pool, c.ToString());
			answer.Add(tile);
			tile.Hide();
		}
		Assert.True(answer.isCorrect);
	}

	[Fact]
	public void AnswerAndPoolComeBackFromTheirStrings()
	{
		SLLinkPool pool = NewPool(new GameObject("pool"), "weather");
		SLLinkAnswer answer = new SLLinkAnswer(new GameObject("answer"), "weather");
		foreach (string letter in new[] { "W", "E" })
		{
			SLLinkPoolTile tile = Free(pool, letter);
			answer.Add(tile);
			tile.Hide();
		}
		SLPuzzleSaveData data = new SLPuzzleSaveData { linkAnswerData = answer.answerData, linkHintsData = answer.hintsData, linkPoolData = pool.poolData };
		// There is one character per place, with '-' where a place is empty: 7 places for
		// "weather".
		Assert.Equal("WE-----", data.linkAnswerData);

		GameObject answerRoot = new GameObject("answer2");
		SLLinkAnswer answer2 = new SLLinkAnswer(answerRoot, "weather", data);
		SLLinkPool pool2 = new SLLinkPool(new GameObject("pool3"), "weather", data);
		// Connect marks the pool tiles of the placed letters as used.
		answer2.Connect(pool2);
		Assert.Equal(data.linkAnswerData, answer2.answerData);
		Assert.Equal(data.linkPoolData, pool2.poolData);
		Assert.Equal(new[] { "E", "W" }, pool2.poolList.Where(t => t.isUsed).Select(t => t.letter).OrderBy(l => l));

		// taking a letter back out of the answer frees its own pool tile
		SLLinkAnswerTile e = Places(answerRoot)[1];
		pool2.ShowTile(e.poolid);
		e.Hide();
		Assert.Equal(new[] { "W" }, pool2.poolList.Where(t => t.isUsed).Select(t => t.letter));
	}

	// Answers Yes to the hint with a seed with which it picks the free place `index` of `free`. The seed is set on the UI update
	// that the answer sends before the game takes the hint, after the level list's juice has drawn from Random.
	void HintPicking(int index, params int[] free)
	{
		// Seeds are tried from 0 upward until the shuffle puts `index` first, which is the place
		// the hint takes.
		int seed = 0;
		for (; ; seed++)
		{
			Random.InitState(seed);
			List<int> list = free.ToList();
			list.Shuffle();
			if (list[0] == index)
			{
				break;
			}
		}
		GameObject seeder = new GameObject("seeder");
		System.Action<LTEvent> reseed = e => Random.InitState(seed);
		LeanTween.addListener(seeder, (int)SLEvents.UI_UPDATE, reseed);
		Alert("Yes");
		LeanTween.removeListener(seeder, (int)SLEvents.UI_UPDATE, reseed);
	}

	[Fact]
	public void HintTakesItsLetterFromThePoolOrMovesItInTheAnswer()
	{
		StartGame();
		OpenLevel(0);
		SolveSpell();
		Do("wait 1");
		// "five": the F comes from the pool
		List<SLLinkAnswerTile> places = Places(Logic.linkAnswerRoot);
		Click(Named("Hint"));
		HintPicking(0, 0, 1, 2, 3);
		Assert.True(places[0].isHint);
		Assert.Equal("F", places[0].letter);
		SLLinkPoolTile f = PoolTiles.Single(t => t.letter == "F");
		Assert.True(f.isHint && f.isUsed);

		// the E placed in the wrong place moves to its own
		Tap(Free(Logic.linkPool, "E").gameObject);
		Assert.Equal("-E--", Logic.linkAnswer.answerData);
		Click(Named("Hint"));
		HintPicking(3, 2, 3);
		// The E moved to place 3 becomes a hint and is held in hintsData. answerData keeps only
		// unhinted letters, so it is now empty.
		Assert.Equal("F--E", Logic.linkAnswer.hintsData);
		Assert.Equal("----", Logic.linkAnswer.answerData);
		Assert.True(PoolTiles.Single(t => t.letter == "E").isHint);
		SolveLink();
		Do("wait 1");
		Assert.Equal(SLGameState.GameOver, SLGameManager.Instance.gameSM.gameState);
	}

	[Fact]
	public void NoLinkHintGivesItsAnswerAway()
	{
		foreach (SLPuzzleData data in SLPuzzleDataConst.data)
		{
			// The answer must not appear in the hint as a whole word, in any case.
			Assert.DoesNotMatch(@"(?i)\b" + data.answer + @"\b", data.hint);
		}
	}

	[Fact]
	public void HintTakesAFreePoolTile()
	{
		StartGame(m => m.brains = 75);
		OpenLevel(1);
		Alert("Ok");
		SolveSpell();
		Do("wait 1");
		// "different": the first F of the pool is placed first (wrong), the hint asks for the F of place 3
		Tap(PoolTiles.First(t => t.letter == "F").gameObject);
		Click(Named("Hint"));
		HintPicking(2, 1, 2, 3, 4, 5, 6, 7, 8);
		Assert.Equal("--F------", Logic.linkAnswer.hintsData);
		// No free F is left, so the hint took the other F tile.
		Assert.DoesNotContain(PoolTiles, t => t.letter == "F" && !t.isUsed);
	}
}
