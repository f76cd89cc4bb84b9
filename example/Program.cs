// Does Unity's part for the console player: starts the game or the tool (scenes, settings), runs the frame loop,
// turns the user's commands into touches, clicks, key presses and pauses, and prints the screen.
//
//   dotnet run --project example -- game [--server URL] [--data DIR] [--seed N] [--debug]
//   dotnet run --project example -- tool [--data DIR] [--seed N]
//
// Commands (one a line on standard input): show, tap ID, swipe ID ID ..., click ID|NAME, alert TEXT, back,
// pause, resume, wait SECONDS, quit. After each one second of game time passes (wait: that many) and the screen
// is printed. Tests drive the same thing through Player, without standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using HedgehogTeam.EasyTouch;
using Prime31;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	const string Usage = "usage: example game [--server URL] [--data DIR] [--seed N] [--debug]\n       example tool [--data DIR] [--seed N]";

	static int Main(string[] args)
	{
		Console.OutputEncoding = Encoding.UTF8;
		if (args.Length == 0 || (args[0] != "game" && args[0] != "tool"))
		{
			Console.Error.WriteLine(Usage);
			return 2;
		}
		string mode = args[0];
		string server = null;
		string data = null;
		int? seed = null;
		bool debug = false;
		for (int i = 1; i < args.Length; i++)
		{
			string value = i + 1 < args.Length ? args[i + 1] : null;
			int number;
			if (args[i] == "--server" && mode == "game" && value != null)
			{
				server = value;
				i++;
			}
			else if (args[i] == "--data" && value != null)
			{
				data = value;
				i++;
			}
			else if (args[i] == "--seed" && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
			{
				seed = number;
				i++;
			}
			else if (args[i] == "--debug" && mode == "game")
			{
				debug = true;
			}
			else
			{
				Console.Error.WriteLine("unknown or incomplete option: " + args[i]);
				Console.Error.WriteLine(Usage);
				return 2;
			}
		}

		Player.Setup(data, server, seed, debug);
		Console.WriteLine(Player.Load(mode == "game" ? "Startup" : "Tool"));

		bool echo = Console.IsInputRedirected;
		string line;
		while (!Player.Stopped && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
			{
				continue;
			}
			if (echo)
			{
				Console.WriteLine("> " + line);
			}
			string output;
			Player.Execute(line, out output);
			Console.WriteLine(output);
		}
		return 0;
	}
}

// The player: the scenes, the commands and the screen, for Program and for tests.
public static class Player
{
	// One thing on the screen.
	public class Item
	{
		public int Id;
		public string Name;
		public string Text;          // its text and its children's, "" when none ("_" for an empty tile)
		public GameObject Object;
		public bool IsButton;        // has a Button: `click` presses it
		public bool IsTile;          // a script that draws a sprite (a letter tile): `tap` and `swipe` touch it
		public float X;              // screen position in pixels from the centre, y up
		public float Y;
		public int Row;              // screen row, from 0 at the top

		public override string ToString()
		{
			return "[" + Id + "] " + Name + (Text.Length > 0 ? " \"" + Text + "\"" : string.Empty);
		}
	}

	static readonly Dictionary<GameObject, int> ids = new Dictionary<GameObject, int>(ReferenceEqualityComparer.Instance);
	static int nextId = 1;
	static readonly Dictionary<Type, bool> tileTypes = new Dictionary<Type, bool>();
	static string[] defaultUrls;

	// things further than this from the centre (pixels) are off the screen (hidden panels wait at 2160)
	const float OffScreenX = 1080f;
	const float OffScreenY = 1600f;
	// things closer than this in height (pixels) read as one row
	const float RowTolerance = 30f;
	// a block of rows with more columns than this is printed row by row
	const int MaxColumns = 12;

	// True after `quit`, or when the game asked to quit (Application.Quit).
	public static bool Stopped { get; private set; }

	public static string DefaultDataPath
	{
		get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".spellnlink"); }
	}

	// Settings, as a device and a build give them: where PlayerPrefs live (null: DefaultDataPath), the server the
	// game's URLs point at (null: the URLs the game ships with), Random's seed, Debug.isDebugBuild. Drops what a
	// previous Setup made (EngineHost.Reset) and registers the scenes; Load starts one.
	public static void Setup(string data, string server, int? seed, bool debug)
	{
		data = string.IsNullOrEmpty(data) ? DefaultDataPath : Path.GetFullPath(data);
		Directory.CreateDirectory(data);
		EngineHost.DataPath = data;
		EngineHost.Reset();
		EngineHost.TakeReports();
		if (seed.HasValue)
		{
			UnityEngine.Random.InitState(seed.Value);
		}
		Debug.isDebugBuild = debug;

		if (defaultUrls == null)
		{
			defaultUrls = new string[] { SLConfigManager.url, SLDailyManager.url, SLStoreManager.url };
		}
		if (string.IsNullOrEmpty(server))
		{
			SLConfigManager.url = defaultUrls[0];
			SLDailyManager.url = defaultUrls[1];
			SLStoreManager.url = defaultUrls[2];
		}
		else
		{
			if (!server.EndsWith("/"))
			{
				server += "/";
			}
			SLConfigManager.url = server + "config";
			SLDailyManager.url = server + "daily";
			SLStoreManager.url = server + "verify/google/";
		}

		SceneManager.Register("Startup", RootScene.BuildStartup);
		SceneManager.Register("Root", RootScene.BuildRoot);
		SceneManager.Register("Tool", ToolScene.Build);

		ids.Clear();
		nextId = 1;
		Stopped = false;
	}

	// Loads a scene ("Startup" starts the game, "Tool" the tool), runs one second and returns the screen.
	public static string Load(string scene)
	{
		SceneManager.LoadScene(scene);
		EngineHost.Run(1f);
		return Screen();
	}

	public static bool Execute(string command)
	{
		string output;
		return Execute(command, out output);
	}

	// Carries out one command; output is the screen after it, or why nothing was done (then no time passes).
	// False when nothing was done (unknown command, nothing visible of that id or name, no such alert button).
	public static bool Execute(string command, out string output)
	{
		command = (command ?? string.Empty).Trim();
		int space = command.IndexOf(' ');
		string verb = (space < 0 ? command : command.Substring(0, space)).ToLowerInvariant();
		string rest = space < 0 ? string.Empty : command.Substring(space + 1).Trim();
		float seconds = 1f;

		try
		{
			switch (verb)
			{
			case "show":
				break;

			case "tap":
			{
				string error;
				Item item = Resolve(rest, Visible(), false, out error);
				if (item == null)
				{
					output = error;
					return false;
				}
				EasyTouch.Tap(item.Object);
				Button button = item.Object.GetComponent<Button>();
				if (item.IsButton)
				{
					button.onClick.Invoke();
				}
				break;
			}

			case "swipe":
			{
				string[] names = rest.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
				if (names.Length == 0)
				{
					output = "swipe what? (swipe ID ID ...)";
					return false;
				}
				List<Item> visible = Visible();
				List<GameObject> path = new List<GameObject>();
				foreach (string name in names)
				{
					string error;
					Item item = Resolve(name, visible, false, out error);
					if (item == null)
					{
						output = error;
						return false;
					}
					path.Add(item.Object);
				}
				EasyTouch.Swipe(path.ToArray());
				break;
			}

			case "click":
			{
				string error;
				Item item = Resolve(rest, Visible(), true, out error);
				if (item == null)
				{
					output = error;
					return false;
				}
				item.Object.GetComponent<Button>().onClick.Invoke();
				break;
			}

			case "alert":
			{
				if (EtceteraAndroid.OpenAlert == null)
				{
					output = "no alert is open";
					return false;
				}
				string[] buttons = EtceteraAndroid.OpenAlert.Value.buttons;
				string chosen = buttons.FirstOrDefault(b => b == rest) ?? buttons.FirstOrDefault(b => string.Equals(b, rest, StringComparison.OrdinalIgnoreCase));
				if (chosen == null || !EtceteraAndroid.Answer(chosen))
				{
					output = "the alert has no button \"" + rest + "\" (it has " + string.Join(", ", buttons.Select(b => "[" + b + "]")) + ")";
					return false;
				}
				break;
			}

			case "back":
				Input.PressKey(KeyCode.Escape);
				break;

			case "pause":
				EngineHost.ApplicationPause(true);
				break;

			case "resume":
				EngineHost.ApplicationPause(false);
				break;

			case "wait":
				if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0f || float.IsNaN(seconds) || float.IsInfinity(seconds))
				{
					output = "wait how long? (wait SECONDS)";
					return false;
				}
				break;

			case "quit":
				Stopped = true;
				output = "bye";
				return true;

			default:
				output = "unknown command \"" + verb + "\" (commands: show, tap ID, swipe ID ID ..., click ID|NAME, alert TEXT, back, pause, resume, wait SECONDS, quit)";
				return false;
			}
		}
		catch (Exception e)
		{
			// as Unity does with an exception in an input handler: log it and go on
			Debug.LogException(e);
		}

		EngineHost.Run(seconds);
		output = Screen();
		if (EngineHost.QuitRequested)
		{
			Stopped = true;
			output += "\n(the game quit)";
		}
		return true;
	}

	// An item of the screen by id, else by name (or, for buttons, by label), ignoring case and spaces.
	static Item Resolve(string key, List<Item> visible, bool buttonsOnly, out string error)
	{
		error = null;
		key = (key ?? string.Empty).Trim();
		if (key.Length == 0)
		{
			error = buttonsOnly ? "click what? (click ID|NAME)" : "tap what? (tap ID)";
			return null;
		}
		List<Item> candidates = buttonsOnly ? visible.Where(i => i.IsButton).ToList() : visible;
		int id;
		if (int.TryParse(key.TrimStart('[', '#').TrimEnd(']'), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
		{
			Item byId = candidates.FirstOrDefault(i => i.Id == id);
			if (byId == null)
			{
				error = (buttonsOnly ? "no visible button " : "nothing visible has id ") + id;
			}
			return byId;
		}
		string wanted = Simple(key);
		List<Item> found = candidates.Where(i => Simple(i.Name) == wanted).ToList();
		if (found.Count == 0)
		{
			found = candidates.Where(i => Simple(i.Text) == wanted).ToList();
		}
		if (found.Count == 1)
		{
			return found[0];
		}
		if (found.Count == 0)
		{
			error = (buttonsOnly ? "no visible button " : "nothing visible is called ") + "\"" + key + "\"";
		}
		else
		{
			error = "\"" + key + "\" is ambiguous: " + string.Join("  ", found.Select(i => i.ToString())) + " (use the id)";
		}
		return null;
	}

	static string Simple(string s)
	{
		return new string((s ?? string.Empty).Where(c => !char.IsWhiteSpace(c)).ToArray()).ToLowerInvariant();
	}

	// ---------------------------------------------------------------- the screen

	// What is on the screen, in screen order (top to bottom, left to right).
	public static List<Item> Visible()
	{
		List<GameObject> order = new List<GameObject>();
		HashSet<GameObject> ui = new HashSet<GameObject>(ReferenceEqualityComparer.Instance);
		foreach (GameObject go in EngineHost.AllObjects)
		{
			if (go.transform.parent is null)
			{
				Walk(go, go.transform is RectTransform, order, ui);
			}
		}

		// an opaque panel that fills the screen hides what is drawn before it (the world, then the UI in hierarchy order)
		int cover = -1;
		for (int i = 0; i < order.Count; i++)
		{
			if (ui.Contains(order[i]) && Covers(order[i]))
			{
				cover = i;
			}
		}

		List<Item> items = new List<Item>();
		for (int i = 0; i < order.Count; i++)
		{
			GameObject go = order[i];
			bool isUi = ui.Contains(go);
			if (cover >= 0 && (!isUi || i < cover))
			{
				continue;
			}
			Vector2 p = ScreenPoint(go, isUi);
			if (Math.Abs(p.x) > OffScreenX || Math.Abs(p.y) > OffScreenY)
			{
				continue;
			}
			bool button = HasButton(go);
			bool tile = IsTile(go);
			if (!button && !tile && HasHolderAbove(go))
			{
				// its text is part of the button or tile above it
				continue;
			}
			string text;
			if (button || tile)
			{
				List<string> texts = new List<string>();
				CollectTexts(go, texts, true);
				Image image = go.GetComponent<Image>();
				text = (string.Join(" ", texts) + (button && !(image is null) ? ColorTag(image.color) : string.Empty)).Trim();
				if (text.Length == 0 && tile)
				{
					text = "_";
				}
			}
			else
			{
				text = TextOf(go);
				if (text.Length == 0 && !HasSprite(go))
				{
					continue;
				}
			}
			items.Add(new Item { Id = IdOf(go), Name = go.name.Replace("(Clone)", string.Empty).Trim(), Text = text, Object = go, IsButton = button, IsTile = tile, X = p.x, Y = p.y });
		}

		// top to bottom; things of about the same height are one row, left to right
		items = items.OrderByDescending(i => i.Y).ToList();
		List<Item> sorted = new List<Item>();
		int start = 0;
		while (start < items.Count)
		{
			int end = start + 1;
			while (end < items.Count && items[start].Y - items[end].Y <= RowTolerance)
			{
				end++;
			}
			int row = start == 0 ? 0 : sorted[sorted.Count - 1].Row + 1;
			foreach (Item item in items.Skip(start).Take(end - start).OrderBy(i => i.X))
			{
				item.Row = row;
				sorted.Add(item);
			}
			start = end;
		}
		return sorted;
	}

	// The screen as text: the items, a row a line; the open alert; what the device did since the last screen.
	public static string Screen()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("== ").Append(Time.time.ToString("0.0", CultureInfo.InvariantCulture)).Append(" s ==\n");
		List<List<Item>> rows = Visible().GroupBy(i => i.Row).Select(g => g.ToList()).ToList();
		int first = 0;
		while (first < rows.Count)
		{
			// rows of one kind of thing (a grid of tiles) read as a grid: a column per x, "-" where nothing is
			string name = OneName(rows[first]);
			int last = first + 1;
			while (name != null && last < rows.Count && OneName(rows[last]) == name)
			{
				last++;
			}
			List<float> columns = last - first >= 2 ? Columns(rows.Skip(first).Take(last - first)) : null;
			if (columns != null && columns.Count <= MaxColumns)
			{
				int width = rows.Skip(first).Take(last - first).SelectMany(r => r).Max(i => Cell(i).Length);
				for (int r = first; r < last; r++)
				{
					string[] cells = Enumerable.Repeat("-".PadRight(width), columns.Count).ToArray();
					foreach (Item item in rows[r])
					{
						cells[columns.FindIndex(x => Math.Abs(x - item.X) <= RowTolerance)] = Cell(item).PadRight(width);
					}
					int used = cells.Length;
					while (used > 0 && cells[used - 1].Trim() == "-")
					{
						used--;
					}
					sb.Append(name).Append(": ").Append(string.Join("  ", cells.Take(used)).TrimEnd()).Append('\n');
				}
			}
			else if (name != null && rows[first].Count > 1)
			{
				last = first + 1;
				sb.Append(name).Append(": ").Append(string.Join("  ", rows[first].Select(Cell))).Append('\n');
			}
			else
			{
				last = first + 1;
				sb.Append(string.Join("   ", rows[first].Select(Show))).Append('\n');
			}
			first = last;
		}

		string openAlert = null;
		if (EtceteraAndroid.OpenAlert != null)
		{
			var alert = EtceteraAndroid.OpenAlert.Value;
			openAlert = (string.IsNullOrEmpty(alert.title) ? string.Empty : alert.title + ": ") + alert.message + string.Concat(alert.buttons.Select(b => " [" + b + "]"));
			sb.Append("ALERT ").Append(openAlert).Append('\n');
		}

		List<string> reports = EngineHost.TakeReports();
		string sounds = null;
		foreach (string report in reports)
		{
			if (openAlert != null && report == "(alert) " + openAlert)
			{
				continue;
			}
			if (report.StartsWith("(sound) "))
			{
				sounds = sounds == null ? report : sounds + ", " + report.Substring(8);
				continue;
			}
			if (sounds != null)
			{
				sb.Append("  ").Append(sounds).Append('\n');
				sounds = null;
			}
			sb.Append("  ").Append(report.Replace("\n", " ")).Append('\n');
		}
		if (sounds != null)
		{
			sb.Append("  ").Append(sounds).Append('\n');
		}
		return sb.ToString().TrimEnd('\n');
	}

	static string OneName(List<Item> row)
	{
		return row.All(i => i.Name == row[0].Name) ? row[0].Name : null;
	}

	// the x of each column of a block of rows (x within RowTolerance is one column), left to right
	static List<float> Columns(IEnumerable<List<Item>> rows)
	{
		List<float> columns = new List<float>();
		foreach (float x in rows.SelectMany(r => r).Select(i => i.X).OrderBy(x => x))
		{
			if (columns.Count == 0 || x - columns[columns.Count - 1] > RowTolerance)
			{
				columns.Add(x);
			}
		}
		// columns closer than the things of a row are (rows that are not on one grid, as centred words) are no grid
		float step = float.MaxValue;
		foreach (List<Item> row in rows)
		{
			for (int k = 1; k < row.Count; k++)
			{
				step = Math.Min(step, row[k].X - row[k - 1].X);
			}
		}
		for (int k = 1; k < columns.Count; k++)
		{
			if (step < float.MaxValue && columns[k] - columns[k - 1] < 0.75f * step)
			{
				return null;
			}
		}
		// a row with two things in one column cannot be drawn as a grid
		foreach (List<Item> row in rows)
		{
			if (row.Select(i => columns.FindIndex(x => Math.Abs(x - i.X) <= RowTolerance)).Distinct().Count() < row.Count)
			{
				return null;
			}
		}
		return columns;
	}

	static string Cell(Item item)
	{
		return "[" + item.Id + "]" + (item.Text.Length > 0 ? " \"" + item.Text + "\"" : string.Empty);
	}

	static string Show(Item item)
	{
		bool sameAsName = Simple(item.Text) == Simple(item.Name);
		return "[" + item.Id + "] " + item.Name + (item.Text.Length > 0 && !sameAsName ? " \"" + item.Text + "\"" : string.Empty);
	}

	// Active objects, depth first (draw order); ui: those under a RectTransform (the canvas, in pixels).
	static void Walk(GameObject go, bool underUi, List<GameObject> order, HashSet<GameObject> ui)
	{
		if (!go.activeInHierarchy)
		{
			return;
		}
		bool isUi = underUi || go.transform is RectTransform;
		order.Add(go);
		if (isUi)
		{
			ui.Add(go);
		}
		foreach (Transform child in go.transform)
		{
			Walk(child.gameObject, isUi, order, ui);
		}
	}

	// Pixels from the screen's centre: the canvas is in pixels; the world in units of the camera (orthographic).
	static Vector2 ScreenPoint(GameObject go, bool ui)
	{
		Vector3 p = go.transform.position;
		if (ui)
		{
			return new Vector2(p.x, p.y);
		}
		float pixelsPerUnit = UnityEngine.Screen.height / (2f * Camera.main.orthographicSize);
		return new Vector2(p.x * pixelsPerUnit, p.y * pixelsPerUnit);
	}

	// An opaque image that fills the screen.
	static bool Covers(GameObject go)
	{
		RectTransform rect = go.transform as RectTransform;
		Image image = go.GetComponent<Image>();
		if (rect is null || image is null || !image.enabled || image.color.a < 0.99f)
		{
			return false;
		}
		Vector3 p = go.transform.position;
		Vector3 scale = go.transform.lossyScale;
		return Math.Abs(p.x) < 1f && Math.Abs(p.y) < 1f
			&& rect.sizeDelta.x * scale.x >= UnityEngine.Screen.width && rect.sizeDelta.y * scale.y >= UnityEngine.Screen.height;
	}

	static bool HasButton(GameObject go)
	{
		Button button = go.GetComponent<Button>();
		return !(button is null) && button.enabled;
	}

	// A tile: a script of the game (not of the engine) that draws a sprite, e.g. SLSpellGridTile, SLLinkPoolTile.
	static bool IsTile(GameObject go)
	{
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
		{
			Type type = mb.GetType();
			bool tile;
			if (!tileTypes.TryGetValue(type, out tile))
			{
				tile = type.Assembly != typeof(GameObject).Assembly
					&& type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
						.Any(f => f.FieldType == typeof(SpriteRenderer));
				tileTypes[type] = tile;
			}
			if (tile && mb.enabled)
			{
				return true;
			}
		}
		return false;
	}

	static bool HasHolderAbove(GameObject go)
	{
		for (Transform t = go.transform.parent; !(t is null); t = t.parent)
		{
			if (HasButton(t.gameObject) || IsTile(t.gameObject))
			{
				return true;
			}
		}
		return false;
	}

	static bool HasSprite(GameObject go)
	{
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
		return !(sprite is null) && sprite.enabled && sprite.color.a > 0.01f;
	}

	// The texts of an object and of its active children (not those of a button or tile of their own).
	static void CollectTexts(GameObject go, List<string> texts, bool top)
	{
		if (!go.activeInHierarchy || (!top && (HasButton(go) || IsTile(go))))
		{
			return;
		}
		string text = TextOf(go);
		if (text.Length > 0)
		{
			texts.Add(text);
		}
		foreach (Transform child in go.transform)
		{
			CollectTexts(child.gameObject, texts, false);
		}
	}

	static string TextOf(GameObject go)
	{
		List<string> parts = new List<string>();
		foreach (TMP_Text t in go.GetComponents<TMP_Text>())
		{
			if (t.enabled && !string.IsNullOrEmpty(t.text) && t.color.a > 0.01f)
			{
				parts.Add(t.text + ColorTag(t.color));
			}
		}
		foreach (Text t in go.GetComponents<Text>())
		{
			if (t.enabled && !string.IsNullOrEmpty(t.text) && t.color.a > 0.01f)
			{
				parts.Add(t.text + ColorTag(t.color));
			}
		}
		return string.Join(" ", parts).Replace("\r", string.Empty).Replace("\n", " ").Trim();
	}

	// Marks only the colours the scripts use as signals (green done or on, red off).
	static string ColorTag(Color c)
	{
		if (c.g > 0.5f && c.r < 0.3f && c.b < 0.3f)
		{
			return " (green)";
		}
		if (c.r > 0.5f && c.g < 0.3f && c.b < 0.3f)
		{
			return " (red)";
		}
		return string.Empty;
	}

	// Stable ids: an object keeps its number as long as it lives.
	static int IdOf(GameObject go)
	{
		int id;
		if (!ids.TryGetValue(go, out id))
		{
			id = nextId++;
			ids[go] = id;
		}
		return id;
	}
}
