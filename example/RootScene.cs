// Does Unity's part for the console player: builds the scenes "Startup" and "Root" (what Unity would load from
// the scene files, which are not in this repository), every field of every component wired, every button wired
// to what it calls, and lays out the UI lists (what Unity's layout groups do).
//
// Coordinates: the game's world objects are in world units (the camera shows y -5..5); the UI lives under
// "Canvas" (RectTransforms, scale 1) in pixels of the 1080 x 1920 screen, centred on the screen. A hidden
// SLPanel sits at its anchorPosition, off the screen.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class RootScene
{
	// where hidden panels wait (their anchorPosition): one screen to the right
	public static readonly Vector2 Hidden = new Vector2(2160f, 0f);

	const float ScreenWidth = 1080f;
	const float ScreenHeight = 1920f;

	// "Startup": the one object with SLStartupController (it loads "Root" when it starts).
	public static void BuildStartup()
	{
		GameObject startup = Root("Startup", false);
		startup.AddComponent<SLStartupController>();
		startup.SetActive(true);
	}

	// "Root": the whole game.
	public static void BuildRoot()
	{
		GameObject game = Root("Game", false);
		game.tag = "Game";
		GameObject canvas = Root("Canvas", true);
		GameObject backButton = Root("BackButtonController", false);

		SLGameSMController gameSM = game.AddComponent<SLGameSMController>();
		SLGameLogicController logic = game.AddComponent<SLGameLogicController>();

		// ---------------------------------------------------------------- the game's world objects
		GameObject spellRoot = Node("Spell", game, 0f, 0f);
		logic.spellRoot = spellRoot;
		logic.spellAnswersRoot = Aligned(Node("SpellAnswers", spellRoot, 0f, 0f), 2.8f);
		logic.spellAnswerText = WorldText("SpellAnswerText", spellRoot, 0f, 1.35f, string.Empty);
		logic.spellGridRoot = Aligned(Node("SpellGrid", spellRoot, 0f, 0f), -1.6f);
		spellRoot.SetActive(false);

		GameObject linkRoot = Node("Link", game, 0f, 0f);
		logic.linkRoot = linkRoot;
		GameObject clues = Aligned(Node("Clues", linkRoot, 0f, 0f), 2.3f);
		logic.linkClueText = new TextMeshPro[10];
		for (int i = 0; i < 10; i++)
		{
			// the controller places them (two columns from six clues on)
			logic.linkClueText[i] = WorldText("Clue" + (i + 1), clues, 0f, 0f, string.Empty);
			logic.linkClueText[i].gameObject.SetActive(false);
		}
		logic.linkHintText = WorldText("LinkHint", linkRoot, 0f, 0.65f, string.Empty);
		logic.linkAnswerRoot = Aligned(Node("LinkAnswer", linkRoot, 0f, 0f), -0.35f);
		logic.linkPoolRoot = Aligned(Node("LinkPool", linkRoot, 0f, 0f), -2.2f);
		linkRoot.SetActive(false);

		GameObject gameOverRoot = Node("GameOver", game, 0f, 0f);
		logic.gameOverRoot = gameOverRoot;
		gameOverRoot.SetActive(false);

		// ---------------------------------------------------------------- the game's overlays (UI, drawn over the world)
		GameObject overlays = UI("Overlays", canvas, 0f, 0f, ScreenWidth, ScreenHeight);

		SLPanel spellOverlay = Panel("SpellOverlay", overlays, false);
		logic.spellOverlayPanel = spellOverlay;
		logic.spellLevelBG = UI("SpellLevel", spellOverlay.gameObject, 0f, 790f, 600f, 90f).AddComponent<Image>();
		logic.spellLevelText = Label("SpellLevelText", logic.spellLevelBG.gameObject, 0f, 0f, string.Empty);
		MakeButton("Hint", spellOverlay.gameObject, -390f, -870f, "Hint", gameSM.SpellHint);
		MakeButton("Rotate", spellOverlay.gameObject, -130f, -870f, "Rotate", gameSM.SpellRotate);
		MakeButton("Reset", spellOverlay.gameObject, 130f, -870f, "Reset", gameSM.SpellReset);
		MakeButton("Quit", spellOverlay.gameObject, 390f, -870f, "Quit", gameSM.Quit);

		SLPanel linkOverlay = Panel("LinkOverlay", overlays, false);
		logic.linkOverlayPanel = linkOverlay;
		logic.linkLevelBG = UI("LinkLevel", linkOverlay.gameObject, 0f, 790f, 600f, 90f).AddComponent<Image>();
		logic.linkLevelText = Label("LinkLevelText", logic.linkLevelBG.gameObject, 0f, 0f, string.Empty);
		MakeButton("Hint", linkOverlay.gameObject, -390f, -870f, "Hint", gameSM.LinkHint);
		MakeButton("Shuffle", linkOverlay.gameObject, -130f, -870f, "Shuffle", gameSM.LinkShuffle);
		MakeButton("Reset", linkOverlay.gameObject, 130f, -870f, "Reset", gameSM.LinkReset);
		MakeButton("Quit", linkOverlay.gameObject, 390f, -870f, "Quit", gameSM.Quit);

		SLPanel gameOverOverlay = Panel("GameOverOverlay", overlays, false);
		logic.gameOverOverlayPanel = gameOverOverlay;
		logic.gameOverText = Label("GameOverText", gameOverOverlay.gameObject, 0f, 350f, string.Empty);
		Juice(logic.gameOverText.gameObject);
		GameObject award = UI("Award", gameOverOverlay.gameObject, 0f, 150f, 600f, 100f);
		Label("AwardBrains", award, -150f, 0f, "+" + SLGameManager.LEVEL_BRAIN_AWARD + " Brains");
		Label("AwardHearts", award, 150f, 0f, "+" + SLGameManager.LEVEL_HEART_AWARD + " Hearts");
		Juice(award);
		logic.gameOverAward = award;
		MakeButton("Next", gameOverOverlay.gameObject, 0f, -650f, "Next", gameSM.Next);

		// ---------------------------------------------------------------- the menu (playRoot)
		// the options stay active while a puzzle is played: the reminders popup of a game over updates them
		SLPanel optionsPanel = Panel("OptionsPanel", canvas, true);
		GameObject playRoot = UI("PlayRoot", canvas, 0f, 0f, ScreenWidth, ScreenHeight);
		logic.playRoot = playRoot;

		SLPanel mainPanel = Panel("MainPanel", canvas, true);
		SLPanel levelsPanel = Panel("LevelsPanel", canvas, true);
		SLPanel dailyPanel = Panel("DailyPanel", canvas, true);
		// the menu shows "How to start" over itself: it is drawn after the main panel
		SLPanel playHelpPanel = Panel("PlayHelpPanel", canvas, true);
		SLPanel bonusPanel = Panel("BonusPanel", playRoot, true);
		SLPanel newsPanel = Panel("NewsPanel", playRoot, true);
		SLPanel help1Panel = Panel("Help1Panel", playRoot, true);
		SLPanel help2Panel = Panel("Help2Panel", playRoot, true);
		SLPanel help3Panel = Panel("Help3Panel", playRoot, true);
		SLPanel secretPanel = Panel("SecretPanel", playRoot, true);
		// the store, main, levels and daily panels are outside playRoot: the game opens them
		SLPanel storePanel = Panel("StorePanel", canvas, true);
		logic.mainPanel = mainPanel;
		logic.levelPanel = levelsPanel;
		logic.dailyPanel = dailyPanel;
		logic.storePanel = storePanel;

		// main panel: the word to spell, PLAY or DAILY
		GameObject main = mainPanel.gameObject;
		main.AddComponent<SLMainPanelController>();
		GameObject title = Label("Title", main, 0f, 600f, "Spell n Link").gameObject;
		Juice(title);
		GameObject letters = UI("PlayLetters", main, 0f, 150f, 1000f, 400f);
		SLPlayController play = letters.AddComponent<SLPlayController>();
		play.main = mainPanel;
		play.levels = levelsPanel;
		play.daily = dailyPanel;
		play.title = title;
		play.idiotPanel = playHelpPanel;
		string word = "PLAYDAILY";
		play.tiles = new SLPlayTile[word.Length];
		for (int i = 0; i < word.Length; i++)
		{
			// P L A Y on the first row, D A I L Y on the second
			float x = i < 4 ? -330f + 220f * i : -440f + 220f * (i - 4);
			float y = i < 4 ? 110f : -110f;
			play.tiles[i] = PlayTile(letters, x, y, word[i].ToString());
		}
		play.answer = Label("Answer", main, 0f, -150f, string.Empty);
		play.hint = Label("Hint", main, 0f, -260f, "Hint: swipe P-L-A-Y to play, D-A-I-L-Y for today's puzzle").gameObject;
		play.hint.SetActive(false);
		// the menu's buttons
		MakeButton("Levels", main, -390f, -600f, "Levels", () => Open(mainPanel, levelsPanel));
		MakeButton("Daily", main, -130f, -600f, "Daily", () => Open(mainPanel, dailyPanel));
		MakeButton("Store", main, 130f, -600f, "Store", storePanel.Show);
		GameObject news = MakeButton("News", main, 390f, -600f, "News", () => Open(mainPanel, newsPanel));
		NewsNotice notice = news.AddComponent<NewsNotice>();
		notice.notice = Label("New", news, 60f, 50f, "NEW").gameObject;
		news.GetComponent<Button>().onClick.AddListener(notice.ReadNews);
		MakeButton("Options", main, -260f, -760f, "Options", () => Open(mainPanel, optionsPanel));
		SLBonusDayController bonus = bonusPanel.gameObject.AddComponent<SLBonusDayController>();
		MakeButton("Bonus", main, 0f, -760f, "Bonus", () =>
		{
			Open(mainPanel, bonusPanel);
			bonus.UpdateGifts();
		});
		MakeButton("Help", main, 260f, -760f, "Help", () => Open(mainPanel, help1Panel));

		// the play help (after four wrong words)
		Label("PlayHelpTitle", playHelpPanel.gameObject, 0f, 600f, "How to start");
		Label("PlayHelpText", playHelpPanel.gameObject, 0f, 200f, "Swipe across the letters P, L, A, Y to play the levels, or D, A, I, L, Y for the daily puzzle.");
		MakeButton("GotIt", playHelpPanel.gameObject, 0f, -600f, "Got it", playHelpPanel.Hide);

		// levels: the list (SLLevelController adds a LevelItem per level), five a row
		GameObject levels = levelsPanel.gameObject;
		Label("LevelsTitle", levels, 0f, 820f, "Levels");
		GameObject levelList = UI("LevelList", levels, 0f, 600f, 1050f, 1300f);
		Grid grid = levelList.AddComponent<Grid>();
		grid.columns = 5;
		grid.cellWidth = 210f;
		grid.cellHeight = 210f;
		SLLevelController levelController = levels.AddComponent<SLLevelController>();
		levelController.root = levelList;
		levelController.store = storePanel;
		MakeButton("Back", levels, 0f, -820f, "Back", () => Open(levelsPanel, mainPanel));

		// daily
		GameObject daily = dailyPanel.gameObject;
		Label("DailyTitle", daily, 0f, 820f, "Daily Puzzle");
		TextMeshProUGUI date = Label("Date", daily, 0f, 700f, string.Empty);
		date.gameObject.AddComponent<SLJuiceDay>();
		SLDailyController dailyController = daily.AddComponent<SLDailyController>();
		dailyController.root = daily;
		dailyController.store = storePanel;
		dailyController.dailyLocked = UI("DailyLocked", daily, 0f, 200f, 900f, 300f);
		dailyController.dailyLockedText = Label("DailyLockedText", dailyController.dailyLocked, 0f, 0f, string.Empty);
		dailyController.dailyPlay = MakeButton("PlayDaily", daily, 0f, 200f, "Play today's puzzle", null);
		SLDailyPuzzlePlay dailyPlay = dailyController.dailyPlay.AddComponent<SLDailyPuzzlePlay>();
		dailyController.dailyPlay.GetComponent<Button>().onClick.AddListener(dailyPlay.Play);
		Juice(dailyController.dailyPlay);
		dailyController.dailyComplete = UI("DailyComplete", daily, 0f, 200f, 900f, 300f);
		Label("DailyCompleteText", dailyController.dailyComplete, 0f, 0f, "Today's puzzle is done. Come back tomorrow!");
		MakeButton("Back", daily, 0f, -820f, "Back", () => Open(dailyPanel, mainPanel));

		// options
		GameObject options = optionsPanel.gameObject;
		Label("OptionsTitle", options, 0f, 820f, "Options");
		GameObject reminders = MakeButton("Reminders", options, 0f, 500f, "Reminders: Off", null);
		ReminderToggle reminderToggle = reminders.AddComponent<ReminderToggle>();
		reminderToggle.remindersText = reminders.GetComponentInChildren<TextMeshProUGUI>(true);
		reminders.GetComponent<Button>().onClick.AddListener(reminderToggle.ToggleReminders);
		GameObject google = UI("GooglePlay", options, 0f, 340f, 900f, 120f);
		SLGoogleSignInOut signInOut = google.AddComponent<SLGoogleSignInOut>();
		signInOut.signInButton = MakeButton("SignIn", google, 0f, 0f, "Sign in to Google Play", signInOut.SignIn);
		signInOut.signOutButton = MakeButton("SignOut", google, 0f, 0f, "Sign out of Google Play", signInOut.SignOut);
		GameObject achievements = MakeButton("Achievements", options, 0f, 180f, "Achievements", null);
		OpenAchievements openAchievements = achievements.AddComponent<OpenAchievements>();
		achievements.GetComponent<Button>().onClick.AddListener(openAchievements.ShowAchievements);
		GameObject newsletter = MakeButton("Newsletter", options, 0f, 20f, "Newsletter", null);
		NewsletterButton newsletterButton = newsletter.AddComponent<NewsletterButton>();
		newsletterButton.heart = UI("Heart", newsletter, 300f, 0f, 120f, 80f);
		newsletterButton.award = Label("Award", newsletterButton.heart, 0f, 0f, string.Empty);
		newsletter.GetComponent<Button>().onClick.AddListener(newsletterButton.OpenNewsletter);
		GameObject facebook = MakeButton("Facebook", options, 0f, -140f, "Facebook", null);
		FacebookButton facebookButton = facebook.AddComponent<FacebookButton>();
		facebook.GetComponent<Button>().onClick.AddListener(facebookButton.OpenFacebook);
		GameObject moreGames = MakeButton("MoreGames", options, 0f, -300f, "More Games", null);
		MoreGames moreGamesButton = moreGames.AddComponent<MoreGames>();
		moreGames.GetComponent<Button>().onClick.AddListener(moreGamesButton.Show);
		// the version line opens the secret (support) panel
		MakeButton("Version", options, 0f, -600f, "Version " + SLVersion.version, secretPanel.Show);
		MakeButton("Back", options, 0f, -820f, "Back", () => Open(optionsPanel, mainPanel));
		foreach (Transform child in options.transform)
		{
			Juice(child.gameObject);
		}

		// secret panel
		GameObject secret = secretPanel.gameObject;
		SLSecretPanelController secretController = secret.AddComponent<SLSecretPanelController>();
		Label("SecretTitle", secret, 0f, 820f, "Support");
		MakeButton("Refresh", secret, 0f, 300f, "Refresh config", secretController.Refresh);
		MakeButton("Email", secret, 0f, 100f, "E-mail support", secretController.SendEmail);
		MakeButton("Close", secret, 0f, -820f, "Close", secretPanel.Hide);

		// bonus: ten days, today and tomorrow, four a row
		GameObject bonusObject = bonusPanel.gameObject;
		Label("BonusTitle", bonusObject, 0f, 820f, "Daily Bonus");
		bonus.streak = Label("Streak", bonusObject, 0f, 700f, string.Empty);
		bonus.days = new SLBonusDay[10];
		for (int i = 0; i < 12; i++)
		{
			float x = -390f + 260f * (i % 4);
			float y = 420f - 330f * (i / 4);
			string name = i < 10 ? "Day" + (i + 1) : (i == 10 ? "Today" : "Tomorrow");
			int gift = SLBonusManager.GiftForDay(i + 1);
			SLBonusDay day = BonusDay(bonusObject, name, x, y, gift);
			if (i < 10)
			{
				bonus.days[i] = day;
			}
			else if (i == 10)
			{
				bonus.today = day;
			}
			else
			{
				bonus.tomorrow = day;
			}
		}
		MakeButton("Back", bonusObject, 0f, -820f, "Back", () => Open(bonusPanel, mainPanel));

		// news: the articles (SLNewsController adds them), one under the other
		GameObject newsObject = newsPanel.gameObject;
		Label("NewsTitle", newsObject, 0f, 820f, "News");
		GameObject articles = UI("Articles", newsObject, 0f, 600f, 1000f, 1300f);
		Grid articleList = articles.AddComponent<Grid>();
		articleList.columns = 1;
		articleList.cellWidth = 1000f;
		articleList.cellHeight = 330f;
		SLNewsController newsController = newsObject.AddComponent<SLNewsController>();
		newsController.articleRoot = articles;
		MakeButton("Back", newsObject, 0f, -820f, "Back", () => Open(newsPanel, mainPanel));

		// help: three pages
		HelpPage(help1Panel, "How to play (1/3)", "Swipe across neighbouring letters to spell the clue words. Every letter is used once.", "Next", () => Open(help1Panel, help2Panel));
		HelpPage(help2Panel, "How to play (2/3)", "When all the words are spelled, find the word that links them and fill it in from the letters below.", "Next", () => Open(help2Panel, help3Panel));
		HelpPage(help3Panel, "How to play (3/3)", "Stuck? Rotate the grid, reset it, or use a hint for hearts. Solve puzzles to earn brains and unlock levels.", "Done", () => Open(help3Panel, mainPanel));

		// store: a button per heart pack, the video, restore, close
		GameObject store = storePanel.gameObject;
		Label("StoreTitle", store, 0f, 820f, "Store");
		SLIAPType[] packs = (SLIAPType[])Enum.GetValues(typeof(SLIAPType));
		for (int i = 0; i < packs.Length; i++)
		{
			SLIAPType pack = packs[i];
			GameObject packButton = MakeButton(pack.ToString(), store, 0f, 560f - 170f * i, pack.ToString().Replace("Hearts", "") + " Hearts",
				() => Singleton<SLStoreManager>.Instance.BuyProductID(pack));
			SLStoreButton storeButton = packButton.AddComponent<SLStoreButton>();
			GameObject check = UI("Check", packButton, 420f, 0f, 60f, 60f);
			storeButton.check = check.AddComponent<Image>();
			storeButton.isOn = i == 2;
			Juice(packButton);
		}
		GameObject video = MakeButton("WatchVideo", store, 0f, 560f - 170f * packs.Length, "Watch a video for free hearts", null);
		PlayVideo playVideo = video.AddComponent<PlayVideo>();
		video.GetComponent<Button>().onClick.AddListener(playVideo.Play);
		Juice(video);
		MakeButton("Restore", store, -260f, -820f, "Restore purchases", () => Singleton<SLStoreManager>.Instance.RestorePurchases());
		MakeButton("Close", store, 260f, -820f, "Close", storePanel.Hide);

		// ---------------------------------------------------------------- the header, over everything
		GameObject header = UI("Header", canvas, 0f, 0f, ScreenWidth, 120f);
		AlignUGUI headerAlign = header.AddComponent<AlignUGUI>();
		headerAlign.offset = 900f;
		GameObject hearts = MakeButton("Hearts", header, -300f, 0f, string.Empty, storePanel.Show);
		hearts.AddComponent<SLHeartText>().heartCount = hearts.GetComponentInChildren<TextMeshProUGUI>(true);
		GameObject brains = MakeButton("Brains", header, 300f, 0f, string.Empty, null);
		brains.AddComponent<SLBrainText>().brainCount = brains.GetComponentInChildren<TextMeshProUGUI>(true);
		SLBrainInfo brainInfo = brains.AddComponent<SLBrainInfo>();
		brains.GetComponent<Button>().onClick.AddListener(brainInfo.Popup_SolvePuzzles);

		// ---------------------------------------------------------------- the back button (Android's Escape key)
		SLBackButtonController back = backButton.AddComponent<SLBackButtonController>();
		back.mainPanel = mainPanel;
		back.optionsPanel = optionsPanel;
		back.bonusPanel = bonusPanel;
		back.dailyPanel = dailyPanel;
		back.help1Panel = help1Panel;
		back.help2Panel = help2Panel;
		back.help3Panel = help3Panel;
		back.storePanel = storePanel;
		back.levelsPanel = levelsPanel;
		back.newsPanel = newsPanel;

		// the scene is loaded: activate it
		game.SetActive(true);
		canvas.SetActive(true);
		backButton.SetActive(true);
	}

	// Unity's layout group, as the lists use it: active children in rows of `columns` cells, from the top.
	public class Grid : MonoBehaviour
	{
		public int columns = 1;
		public float cellWidth = 100f;
		public float cellHeight = 100f;

		void Update()
		{
			Layout();
		}

		public void Layout()
		{
			int index = 0;
			foreach (Transform child in transform)
			{
				if (!child.gameObject.activeSelf)
				{
					continue;
				}
				int column = index % columns;
				int row = index / columns;
				child.localPosition = new Vector3((column - (columns - 1) / 2f) * cellWidth, -row * cellHeight, 0f);
				index++;
			}
		}
	}

	// ---------------------------------------------------------------- builders

	static void Open(SLPanel from, SLPanel to)
	{
		from.Hide();
		to.Show();
	}

	// A scene root, inactive before anything is added to it (activated when the scene is complete).
	static GameObject Root(string name, bool ui)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		if (ui)
		{
			RectTransform rect = go.AddComponent<RectTransform>();
			rect.sizeDelta = new Vector2(ScreenWidth, ScreenHeight);
		}
		return go;
	}

	// A world object at a local position.
	static GameObject Node(string name, GameObject parent, float x, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}

	// A world root placed by AlignObject (its offset is the height on the screen).
	static GameObject Aligned(GameObject go, float y)
	{
		AlignObject align = go.AddComponent<AlignObject>();
		align.offset = y;
		go.transform.localPosition = new Vector3(go.transform.localPosition.x, y, 0f);
		return go;
	}

	static TextMeshPro WorldText(string name, GameObject parent, float x, float y, string text)
	{
		TextMeshPro t = Node(name, parent, x, y).AddComponent<TextMeshPro>();
		t.text = text;
		return t;
	}

	// A UI object (RectTransform) at a position in pixels.
	static GameObject UI(string name, GameObject parent, float x, float y, float width, float height)
	{
		GameObject go = new GameObject(name);
		RectTransform rect = go.AddComponent<RectTransform>();
		go.transform.SetParent(parent.transform, false);
		rect.anchoredPosition = new Vector2(x, y);
		rect.sizeDelta = new Vector2(width, height);
		return go;
	}

	static TextMeshProUGUI Label(string name, GameObject parent, float x, float y, string text)
	{
		TextMeshProUGUI t = UI(name, parent, x, y, 900f, 80f).AddComponent<TextMeshProUGUI>();
		t.text = text;
		return t;
	}

	// A button as Unity's UI makes it: an Image and a Button, its label a child "Text".
	static GameObject MakeButton(string name, GameObject parent, float x, float y, string label, UnityAction onClick)
	{
		GameObject go = UI(name, parent, x, y, 240f, 110f);
		go.AddComponent<Image>();
		Button button = go.AddComponent<Button>();
		Label("Text", go, 0f, 0f, label);
		if (onClick != null)
		{
			button.onClick.AddListener(onClick);
		}
		return go;
	}

	// A panel: shown at (0, 0), hidden at its anchorPosition; an opaque one fills the screen with its background.
	static SLPanel Panel(string name, GameObject parent, bool opaque)
	{
		GameObject go = UI(name, parent, Hidden.x, Hidden.y, ScreenWidth, ScreenHeight);
		if (opaque)
		{
			Image background = go.AddComponent<Image>();
			background.color = new Color(0.13f, 0.13f, 0.13f, 1f);
			SLJuiceColor juice = go.AddComponent<SLJuiceColor>();
			juice.sprite = UI("Accent", go, 0f, 930f, ScreenWidth, 60f).AddComponent<Image>();
		}
		SLPanel panel = go.AddComponent<SLPanel>();
		panel.anchorPosition = Hidden;
		return panel;
	}

	// The scale pop a panel plays on its items when it shows.
	static void Juice(GameObject go)
	{
		go.AddComponent<SLJuicePop>();
	}

	// A letter tile of the menu word: sprite and letter, as the spell grid's tiles.
	static SLPlayTile PlayTile(GameObject parent, float x, float y, string letter)
	{
		GameObject go = new GameObject("PlayTile");
		go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y, 0f);
		go.transform.localScale = new Vector3(200f, 200f, 1f);
		GameObject background = Node("Background", go, 0f, 0f);
		SpriteRenderer sprite = background.AddComponent<SpriteRenderer>();
		sprite.color = SLColorDataConst.data[(SLColorType)("PLAYDAILY".IndexOf(letter) % 8)];
		TextMeshPro text = WorldText("Letter", go, 0f, 0f, letter);
		text.transform.localPosition = new Vector3(0f, 0f, -0.01f);
		SLPlayTile tile = go.AddComponent<SLPlayTile>();
		tile.spriteRenderer = sprite;
		tile.letter = text;
		return tile;
	}

	static SLBonusDay BonusDay(GameObject parent, string name, float x, float y, int gift)
	{
		GameObject go = UI(name, parent, x, y, 240f, 300f);
		SLBonusDay day = go.AddComponent<SLBonusDay>();
		day.day = Label("Day", go, 0f, 100f, name);
		day.gift = UI("Gift", go, 0f, 0f, 200f, 160f);
		day.gift.AddComponent<Image>();
		day.heart = UI("Heart", go, 0f, -20f, 80f, 80f);
		day.heart.AddComponent<Image>();
		day.award = Label("Award", go, 0f, -90f, "+" + gift);
		day.check = Label("Check", go, 0f, -90f, "[x]").gameObject;
		return day;
	}

	static void HelpPage(SLPanel panel, string title, string text, string button, UnityAction next)
	{
		Label("HelpTitle", panel.gameObject, 0f, 600f, title);
		Label("HelpText", panel.gameObject, 0f, 200f, text);
		MakeButton(button, panel.gameObject, 0f, -600f, button, next);
	}
}
