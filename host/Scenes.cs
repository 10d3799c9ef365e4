// The two scenes, built in code as Unity would load them: scene 0 boots, scene 1 holds the game.
using System.Linq;
using UnityEngine;
using static Build;

static partial class Scenes
{
	/// <summary>
	/// Ties scene index 0 to Boot and scene index 1 to Game.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene(0, Boot);
		Engine.RegisterScene(1, Game);
	}

	static void Boot()
	{
		Add<LoadingScript>(Obj("Loading"));
	}

	static void Game()
	{
		// Cameras: the match camera (tagged MainCamera), the menu's turning view and the GUI camera, which looks
		// from the match camera's first place so that the free-kick regions are under the same taps in both.
		GameObject mainCamera = Obj("Main Camera", (Transform)null, "MainCamera", 0, 0.5f, -30);
		Add<Camera>(mainCamera);
		Add<camera>(mainCamera);
		GameObject playCamera = Obj("Camera", mainCamera, "Camera");
		Add<Camera>(playCamera);
		Add<CameraScript>(playCamera);
		// The name "CameraRotation" must stay: GuiEventManager.Revive finds this object by that
		// name to turn its camera back on.
		GameObject rotation = Obj("CameraRotation", (Transform)null, null, 0, 10, -40);
		Add<Camera>(rotation);
		Add<CameraRotation>(rotation);

		GameObject gui2 = Obj("GUI2");
		GameObject guiCamera = Obj("Main Camera", gui2, "MainCamera", 0, 0.5f, -30);
		// Kept so it can be handed to GuiEventManager.cameragui below.
		Camera cameragui = Add<Camera>(guiCamera);
		ResizingViewport viewport = Add<ResizingViewport>(guiCamera);
		viewport.isMenu = true;
		Add<FPS>(guiCamera);
		Add<FpsCounter>(guiCamera);
		Add<QualityManager>(guiCamera);
		Add<ResolutionHelper>(guiCamera);

		GuiEventManager events = Add<GuiEventManager>(Obj("GUI Manager", gui2));
		events.cameragui = cameragui;
		events.Menulevel = Blanks("menuLevel", 5);
		events.level = Blanks("level", 5);
		events.levelTrophy = Blanks("trophy", 5);
		events.Avatar = Blanks("avatar", 7);
		// Each price list lines up with a lock flag array of the same length: CostDetails("Ball")
		// pairs these three prices with lockBallTextureflag's three flags, and with costindex 1 it
		// sets cost to 1000; the six avatarCost prices likewise match the six flags of
		// lockAvatarTextureflag.
		events.ballCost = new[] { 500, 1000, 1500 };
		events.opponentCost = new[] { 800, 1600, 2400 };
		events.avatarCost = new[] { 300, 300, 600, 600, 900, 900 };
		// Receiver adds the entry at the bought costindex, so a paid pack 2 adds 10000 coins; an
		// index past 2 would throw.
		events.moreCoinPack = new[] { 1000, 5000, 10000 };
		events.crowdMusicPref = Engine.MakePrefab(Obj("CrowdMusic"));
		// FullScreenGui grows the picture to the screen's size from its place: the bottom left corner.
		Picture("Background", gui2, 0, 0, 0, 0).gameObject.AddComponent<FullScreenGui>();
		TextField name = Add<TextField>(Obj("FullName", gui2));
		name.isFullname = true;
		name.myskin = new GUISkin();
		Classic(gui2, events);

		// The game's controller with the managers the scripts find by name.
		GameObject prefabs = Obj("Prefabs");
		GameObject controller = Obj("GameController", prefabs);
		GameManager game = Add<GameManager>(controller);
		GUIManager gui = Add<GUIManager>(controller);
		Add<LevelManager>(controller);
		EventManager eventManager = Add<EventManager>(controller);
		Add<InputManager>(controller);
		// DataHandler gets direct links to the GUIManager made above and to the menus'
		// GuiEventManager.
		DataHandler data = Add<DataHandler>(controller);
		data.guiManager = gui;
		data.guiEventManager = events;
		// Five region flags, of which only the first two are set true.
		data.regionSelection.regionStatus = new[] { true, true, false, false, false };
		Add<AcheivementHandler>(controller);
		Add<Achievements>(controller);
		VideoAddsScript video = Add<VideoAddsScript>(controller);
		video.guiEventManager = events;
		Add<SoundManager>(controller);
		Add<RewardMobHandler>(controller);

		Match(prefabs, game, gui, eventManager, events);

		// The screen managers of GameManager, each with the screens it can show.
		GameObject screens = Obj("Screens");
		// Each first-screen name must equal the name of a prefab in its list: ScreenManager.Start
		// loads the first screen by name and only logs a warning when none matches. The main
		// screen's list holds the five menu screens followed by the match screens.
		game._MainScreen = Manager("MainScreen", screens, "MainMenu", MenuScreens().Concat(MatchScreens()).ToArray());
		game._SubScreen = Manager("SubScreen", screens, "Empty", Empty(), Arcade(), Carousel<BallSelectionManger>("Ball", 3, false),
			Carousel<OpponentSelectionManger>("Opponent", 3, false), Carousel<AvatarSelectionManger>("Avatar", 6, false),
			Carousel<MoreCoinsSelectionManger>("Coins", 3, true));
		// With a null first screen, ScreenManager.Start shows nothing, so these popup managers
		// stay empty until a LoadScreen call.
		game._TapToskipSubscreen = Manager("TapToskipSubscreen", screens, null, Screen<TapToSkip>("TapToskip"));
		game._GoalMissedPopUpSubScreen = Manager("GoalMissedPopUpSubScreen", screens, null, Screen<GoalPopup>("Goal"), Screen<MissPopup>("Miss"));
		game._ComboScreenManger = Manager("ComboScreenManger", screens, null, Screen<ComboGenrationPopUp>("ComboPopUp"), Screen<BonusHitScreenManger>("Bonushit"));
		game._LevelUpScreenManager = Manager("LevelUpScreenManager", screens, null, Screen<LevelUpScreenManager>("LevelUpPopUp"));
		game._ExtraBallGaenration = Manager("ExtraBallGaenration", screens, null, Screen<ExtraBallScreenManger>("Extraball"));
	}

	/// <summary>
	/// Builds a ScreenManager object under parent and gives it its screen prefabs; the first screen
	/// is only loaded later, in the manager's Start.
	/// </summary>
	static ScreenManager Manager(string name, GameObject parent, string first, params GameObject[] screens)
	{
		ScreenManager m = Add<ScreenManager>(Obj(name, parent));
		m._firstScreen = first;
		m._screens = screens;
		return m;
	}

	static GameObject[] MenuScreens()
	{
		return new[] { MainMenu(), SoccerKit(), Stats(), Settings(), Shop() };
	}

	static GameObject MainMenu()
	{
		// The Find calls below look up children by these same names; if one were missing, Find
		// would return null and the GetComponent call on it would throw.
		MainMenuScreenHandler menu = Screen<MainMenuScreenHandler>("MainMenu", out GameObject prefab,
			"1_CareerBtn", "2_ArcadeBtn", "3_ShopBtn", "4_SoccerkitBtn", "5_RemoveAds", "7_StatsBtn", "Settings",
			"CoinShop", "Achievement", "Leaderboard", "Sound_On", "Sound_Off");
		// Kept so GuiEventManager.Receiver can hide the remove-ads button once that purchase is
		// paid.
		menu._RmoveAds = prefab.transform.Find("5_RemoveAds").GetComponent<GUITexture>();
		menu._Shop = prefab.transform.Find("3_ShopBtn").GetComponent<GUITexture>();
		menu._SoccerkitBtn = prefab.transform.Find("4_SoccerkitBtn").GetComponent<GUITexture>();
		Obj("MainMenuReardMob", prefab);
		menu.SoundBtn = Obj("SoundBtn", prefab);
		// Both sound buttons move under SoundBtn; the false argument keeps their local position,
		// rotation and scale as they were under the prefab root.
		foreach (string sound in new[] { "Sound_On", "Sound_Off" }) prefab.transform.Find(sound).SetParent(menu.SoundBtn.transform, false);
		Fill(menu);
		return prefab;
	}

	/// <summary>
	/// Its name matches the "Empty" first screen given to SubScreen.
	/// </summary>
	static GameObject Empty() { return Screen<EmptyScreenPopUp>("Empty"); }

	static GameObject Arcade() { return Lower(Screen<ArcadeScreenPopUp>("Arcade", "1_PenaltyBtn", "1_FreeKickBtn")); }
}
