// The tests' world: the server stand-in (one for all tests), a fresh engine, data folder and plug-in state for each test,
// and the moves a user makes in the player (swipe a word, tap the link letters, click a button).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Assets.SimpleAndroidNotifications;
using GooglePlayGames;
using HedgehogTeam.EasyTouch;
using Newtonsoft.Json.Linq;
using Prime31;
using SLServer;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class ServerFixture : IDisposable
{
	public readonly string Folder = Directory.CreateTempSubdirectory("sl-server-").FullName;
	public readonly ServerStandIn Server;
	public string ConfigPath { get { return Path.Combine(Folder, "config.json"); } }

	// today's daily puzzle (the pool has one); 3x3, laid out from its clues
	public const string DailyJson = "{\"puzzles\":[{\"size\":3,\"clues\":[\"cat\",\"dog\"],\"grid\":\"\",\"hint\":\"are _\",\"answer\":\"pets\"}]}";

	public ServerFixture()
	{
		WriteConfig();
		File.WriteAllText(Path.Combine(Folder, "pool.json"), DailyJson);
		Server = ServerStandIn.Start(0, ConfigPath, Path.Combine(Folder, "pool.json"));
	}

	// the config the server gives: a sale of 50 % running today, three news items; `change` edits it
	public void WriteConfig(Action<JObject> change = null)
	{
		// Dates relative to today keep the sale running (yesterday to today) and the news in the
		// past on any day the tests run.
		DateTime today = DateTime.Now.Date;
		JObject config = new JObject
		{
			{ "initialHearts", 250 }, { "videoAdAward", 15 }, { "canGetVideoHint", true }, { "showRatingPopup", true }, { "newsletterAward", 150 },
			{ "news", new JArray(
				new JObject { { "postDate", today.AddDays(-30).ToString("yyyy-MM-dd") }, { "title", "Old news" }, { "message", "m1" }, { "url", "" }, { "urlText", "" } },
				new JObject { { "postDate", today.AddDays(-2).ToString("yyyy-MM-dd") }, { "title", "Latest news" }, { "message", "m2" }, { "url", "http://news.example/a" }, { "urlText", "Read" } }) },
			{ "sales", new JArray(new JObject { { "bonusPercent", 50 }, { "startDate", today.AddDays(-1).ToString("yyyy-MM-dd") }, { "endDate", today.ToString("yyyy-MM-dd") } }) }
		};
		if (change != null)
		{
			change(config);
		}
		// Each test rewrites it, undoing changes an earlier test made.
		File.WriteAllText(ConfigPath, config.ToString());
	}

	public void Dispose()
	{
		Server.Stop();
		Directory.Delete(Folder, true);
	}
}

[CollectionDefinition("world")]
public class WorldCollection : ICollectionFixture<ServerFixture>
{
}

[Collection("world")]
public abstract class WorldTest : IDisposable
{
	protected readonly ServerFixture fixture;
	protected readonly string data = Directory.CreateTempSubdirectory("sl-data-").FullName;
	protected readonly StringWriter log = new StringWriter();
	readonly TextWriter stderr = Console.Error;

	protected WorldTest(ServerFixture fixture)
	{
		this.fixture = fixture;
		fixture.WriteConfig();
		// Captured so tests can read what the game writes to Console.Error; restored in Dispose.
		Console.SetError(log);
		FreshPlugins();
		Player.Setup(data, fixture.Server.BaseUrl, 7, false);
	}

	public void Dispose()
	{
		Console.SetError(stderr);
		FreshPlugins();
		EngineHost.Reset();
		// A file still held open leaves the folder behind rather than failing the test.
		try
		{
			Directory.Delete(data, true);
		}
		catch (IOException)
		{
		}
	}

	// The plug-ins' static state: the engine's Reset drops objects without their OnDisable, so their handlers are dropped here.
	// newDevice false: a restart of the app (a new process), the device's notifications and the player's Google account kept.
	static void FreshPlugins(bool newDevice = true)
	{
		ClearEvents(typeof(EasyTouch));
		ClearEvents(typeof(EtceteraAndroidManager));
		// Answers each open alert with its first button until none is open, or until an answer is
		// not taken.
		while (EtceteraAndroid.OpenAlert != null && EtceteraAndroid.Answer(EtceteraAndroid.OpenAlert.Value.buttons[0]))
		{
		}
		PlayGamesPlatform.Instance.SignOut();
		Debug.isDebugBuild = false;
		// the store's controller is static in SLStoreManager: a new process initializes the store again
		typeof(SLStoreManager).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		typeof(SLStoreManager).GetField("m_StoreExtensionProvider", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		if (newDevice)
		{
			NotificationManager.Scheduled.Clear();
			StoreStandIn.SetPaying(false);
			((Dictionary<string, double>)typeof(PlayGamesPlatform).GetField("progress", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PlayGamesPlatform.Instance)).Clear();
		}
	}

	static void ClearEvents(Type type)
	{
		// Static delegate fields hold the event handlers; setting them to null drops every
		// subscriber.
		foreach (FieldInfo f in type.GetFields(BindingFlags.NonPublic | BindingFlags.Static).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
		{
			f.SetValue(null, null);
		}
	}

	// ---------------------------------------------------------------- the player

	// Starts the game (the Startup scene, which loads Root); `before` edits the saved model first.
	protected string StartGame(Action<SLGameModel> before = null)
	{
		if (before != null)
		{
			SLGameModel saved = SLGameModel.Load();
			before(saved);
			saved.Save();
		}
		return Player.Load("Startup");
	}

	// A restart of the app on the same device: the same data folder, a new engine.
	protected string Restart()
	{
		FreshPlugins(false);
		Player.Setup(data, fixture.Server.BaseUrl, 7, false);
		return Player.Load("Startup");
	}

	protected string Do(string command)
	{
		string output;
		Assert.True(Player.Execute(command, out output), command + ": " + output);
		return output;
	}

	protected static int Id(GameObject go)
	{
		// Only items listed as visible have an id; a hidden object fails here with its name.
		Player.Item item = Player.Visible().FirstOrDefault(i => ReferenceEquals(i.Object, go));
		Assert.True(item != null, go.name + " is not on the screen");
		return item.Id;
	}

	// On the screen: active, and it, a holder above it or a part of it is listed on the screen.
	protected static bool Visible(GameObject go)
	{
		if (!go.activeInHierarchy)
		{
			return false;
		}
		foreach (Player.Item item in Player.Visible())
		{
			// Either the listed item is inside go, or go is inside the listed item.
			for (Transform t = item.Object.transform; !(t is null); t = t.parent)
			{
				if (ReferenceEquals(t.gameObject, go))
				{
					return true;
				}
			}
			for (Transform t = go.transform; !(t is null); t = t.parent)
			{
				if (ReferenceEquals(t.gameObject, item.Object))
				{
					return true;
				}
			}
		}
		return false;
	}

	protected string Click(GameObject go)
	{
		return Do("click " + Id(go));
	}

	protected string Tap(GameObject go)
	{
		return Do("tap " + Id(go));
	}

	protected string Alert(string button)
	{
		return Do("alert " + button);
	}

	// The alerts opened while `act` runs and a second and a half passes (the screen shows only the one open).
	protected static int AlertsOpened(Action act)
	{
		// Drops earlier reports, so only alerts from act are counted.
		EngineHost.TakeReports();
		act();
		EngineHost.Run(1.5f);
		return EngineHost.TakeReports().Count(r => r.StartsWith("(alert) "));
	}

	protected static string AlertText
	{
		get { return EtceteraAndroid.OpenAlert == null ? null : EtceteraAndroid.OpenAlert.Value.title + "|" + EtceteraAndroid.OpenAlert.Value.message; }
	}

	// A visible button or object by name (the one visible of that name).
	protected static GameObject Named(string name)
	{
		List<Player.Item> found = Player.Visible().Where(i => i.Name == name).ToList();
		// Exactly one visible match is required; the screen is printed to show why not.
		Assert.True(found.Count == 1, "visible \"" + name + "\": " + found.Count + "\n" + Player.Screen());
		return found[0].Object;
	}

	protected static T Find<T>() where T : UnityEngine.Object
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	protected static SLGameModel Model
	{
		get { return SLGameManager.Instance.model; }
	}

	protected static SLGameLogicController Logic
	{
		get { return GameObject.FindWithTag("Game").GetComponent<SLGameLogicController>(); }
	}

	protected static SLPanel Panel(string name)
	{
		return EngineHost.AllObjects.First(g => g.name == name).GetComponent<SLPanel>();
	}

	// ---------------------------------------------------------------- moves

	// Spells a word on the menu's letters: "PLAY" with the first four, "DAILY" with the other five.
	protected string SpellMenu(string word)
	{
		SLPlayTile[] tiles = Find<SLPlayController>().tiles;
		List<SLPlayTile> path = new List<SLPlayTile>();
		foreach (char c in word)
		{
			// path.Contains keeps a repeated letter from reusing a tile; the index test keeps PLAY
			// on tiles 0-3 and DAILY on 4 and up.
			path.Add(tiles.First(t => t.letter.text == c.ToString() && !path.Contains(t) && (word == "DAILY") == (Array.IndexOf(tiles, t) >= 4)));
		}
		return Do("swipe " + string.Join(" ", path.Select(t => Id(t.gameObject))));
	}

	// Opens a level from the main menu (PLAY, then the level's item).
	protected string OpenLevel(int level)
	{
		SpellMenu("PLAY");
		SLLevelItem item = Find<SLLevelController>().root.GetComponentsInChildren<SLLevelItem>().First(i => i.level == level);
		return Click(item.unlockObject);
	}

	protected static List<SLSpellGridTile> GridTiles
	{
		// Empty cells are dropped as well as used tiles.
		get { return Logic.spellGridRoot.GetComponentsInChildren<SLSpellGridTile>(true).Where(t => !t.isUsed && !t.isEmpty).ToList(); }
	}

	protected static bool Adjacent(SLSpellGridTile a, SLSpellGridTile b)
	{
		return a != b && Math.Abs(a.xPos - b.xPos) <= 1 && Math.Abs(a.yPos - b.yPos) <= 1;
	}

	// Every path of neighbouring free tiles that spells the word.
	protected static List<List<SLSpellGridTile>> Paths(string word, List<SLSpellGridTile> free)
	{
		List<List<SLSpellGridTile>> paths = new List<List<SLSpellGridTile>>();
		// Tile letters are upper case.
		Extend(word.ToUpper(), new List<SLSpellGridTile>(), free, paths);
		return paths;
	}

	static void Extend(string word, List<SLSpellGridTile> path, List<SLSpellGridTile> free, List<List<SLSpellGridTile>> paths)
	{
		if (path.Count == word.Length)
		{
			// Copied, because path changes as the search backs out.
			paths.Add(new List<SLSpellGridTile>(path));
			return;
		}
		foreach (SLSpellGridTile t in free)
		{
			if (t.letter == word[path.Count].ToString() && !path.Contains(t) && (path.Count == 0 || Adjacent(path[path.Count - 1], t)))
			{
				path.Add(t);
				Extend(word, path, free, paths);
				path.RemoveAt(path.Count - 1);
			}
		}
	}

	// Paths for all the words that use each free tile at most once, or null.
	protected static List<List<SLSpellGridTile>> Solution(List<string> words, List<SLSpellGridTile> free)
	{
		// No words left is a solution, an empty list; null means there is none.
		if (words.Count == 0)
		{
			return new List<List<SLSpellGridTile>>();
		}
		foreach (List<SLSpellGridTile> path in Paths(words[0], free))
		{
			// A path for the first word is kept only if the rest can be spelled without its tiles;
			// otherwise the next path is tried.
			List<List<SLSpellGridTile>> rest = Solution(words.Skip(1).ToList(), free.Except(path).ToList());
			if (rest != null)
			{
				rest.Insert(0, path);
				return rest;
			}
		}
		return null;
	}

	protected string Swipe(IEnumerable<SLSpellGridTile> path)
	{
		return Do("swipe " + string.Join(" ", path.Select(t => Id(t.gameObject))));
	}

	// Spells the words still open in the grid, as a user who knows the answer would.
	protected void SolveSpell()
	{
		// Open words are those still marked false.
		List<string> open = Logic.spellAnswers.answersData.Where(p => !p.Value).Select(p => p.Key).ToList();
		List<List<SLSpellGridTile>> solution = Solution(open, GridTiles);
		Assert.NotNull(solution);
		foreach (List<SLSpellGridTile> path in solution)
		{
			Swipe(path);
		}
	}

	protected static List<SLLinkPoolTile> PoolTiles
	{
		get { return Logic.linkPoolRoot.GetComponentsInChildren<SLLinkPoolTile>(true).ToList(); }
	}

	// Taps pool letters into the free answer places (answer from the first free place on).
	protected void SolveLink()
	{
		string answer = SLGameManager.Instance.puzzleData.answer.ToUpper();
		List<SLLinkAnswerTile> places = Logic.linkAnswerRoot.GetComponentsInChildren<SLLinkAnswerTile>(true).ToList();
		for (int i = 0; i < answer.Length; i++)
		{
			// A place already filled is skipped and keeps its letter; answer position i goes to
			// place i.
			if (places[i].isUsed)
			{
				continue;
			}
			Tap(PoolTiles.First(t => !t.isUsed && t.letter == answer[i].ToString()).gameObject);
		}
	}

	// Plays the puzzle on screen to its end (game over).
	protected void SolvePuzzle()
	{
		SolveSpell();
		SolveLink();
		Do("wait 1");
		Assert.Equal(SLGameState.GameOver, SLGameManager.Instance.gameSM.gameState);
	}
}
