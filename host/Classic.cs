// The classic pages of the GUI2 tree: a page with its opening fade, GUIButtons that open and close page prefabs through
// GuiEventManager.EventHandler, the Volume and Lcd toggles, the avatar arrows, the profile (name, XP, coins, level,
// trophy, XP bar); its prefabs: the profile page (stats and the saved name, age and nationality), the loading page (the
// loading bar and the tap-to-play button) and the play page (lives and the ChangeBall toggle); and a tap-to-go popup.
// All of it sits in the lower part of the screen, under the main menu's rows of buttons.
using UnityEngine;
using static Build;

static partial class Scenes
{
	static void Classic(GameObject gui2, GuiEventManager events)
	{
		GameObject page = Obj("Classic", gui2);
		// The opening fade takes 100 frames; the GUIButtons read no input until it has ended.
		Add<FedInFedOut>(Picture("Fade", page, 0.5f, 0.5f, 1, 1).gameObject).speed = 0.005f;

		GUIButtonManager buttons = Add<GUIButtonManager>(page);
		// Each page button closes the other pages.
		GameObject profile = ProfilePage(), play = PlayPage(), loading = LoadingPage(play, profile);
		buttons.buttons = new[] { PageButton("ProfileBtn", page, 0.1f, 0.35f, profile, loading, play),
			PageButton("PlayBtn", page, 0.3f, 0.35f, loading, profile, play) };

		ClassicToggle("Volume", page, 0.7f, 0.35f);
		Toggle lcd = ClassicToggle("Lcd", page, 0.9f, 0.35f);
		lcd.lcdContent = Picture("LcdContent", page, 0.9f, 0.25f);
		lcd.lcdTexture = Blank("LcdPicture");
		lcd.renderTexture = new RenderTexture { name = "LcdCamera" };

		// The avatar and its arrows: Tap hands the arrow's name to MySoccerKit; AvatarTexture shows the avatar and the name.
		GUITexture avatar = Picture("ClassicAvatar", page, 0.2f, 0.15f);
		MySoccerKit kit = Add<MySoccerKit>(avatar.gameObject);
		kit.avatar = avatar;
		kit.avatar1 = events.Avatar;
		Add<AvatarTexture>(avatar.gameObject).playerName = Text("PlayerName", page, 0.2f, 0.08f);
		Add<Tap>(Picture("LeftClick", page, 0.1f, 0.15f).gameObject);
		Add<Tap>(Picture("RightClick", page, 0.3f, 0.15f).gameObject);

		// The profile: name, XP and coins with a level badge; the level and the trophy, which slides in from the right;
		// the XP bar with this and the next level.
		guiTextManager texts = Add<guiTextManager>(Obj("Profile", page));
		texts.isMainmenu = true;
		texts.guiText = new[] { Text("Name", page, 0.6f, 0.3f), Text("Xp", page, 0.6f, 0.27f), Text("Coins", page, 0.6f, 0.24f) };
		texts.level = Picture("Level", page, 0.5f, 0.25f, 0.04f, 0.04f);
		FontManager fonts = Add<FontManager>(texts.gameObject);
		fonts.guitext = texts.guiText;
		fonts.bigFont = new[] { new Font { name = "Big0" }, new Font { name = "Big1" }, new Font { name = "Big2" } };
		TextureManager badges = Add<TextureManager>(texts.gameObject);
		badges.isMenu = true;
		badges.texture = new[] { Picture("LevelBadge", page, 0.75f, 0.25f, 0.04f, 0.04f), Picture("Trophy", page, 0.8f, 0.25f, 0.04f, 0.04f) };
		GUIButtonAnimation slide = Add<GUIButtonAnimation>(badges.texture[1].gameObject);
		slide.animationType = GUIButtonAnimation.AnimationType.right;
		slide.speedofAnimation = 0.05f;
		LoadingScreen xp = FillBar("XpBar", page, 0.5f, 0.05f);
		xp.isstatusbar = true;
		xp.level = Picture("XpLevel", page, 0.3f, 0.05f, 0.04f, 0.04f);
		xp.statustoreach = Picture("XpNext", page, 0.7f, 0.05f, 0.04f, 0.04f);
		xp.xpto = Picture("XpTo", page, 0.75f, 0.05f, 0.04f, 0.04f);
		xp.xptovalue = Text("XpToValue", page, 0.8f, 0.05f);

		// A popup over everything, a root of its own as touchtoGo closes its root.
		Add<touchtoGo>(Picture("TapToGo", Obj("Popup"), 0.7f, 0.15f).gameObject);
	}

	static GUIButton PageButton(string name, GameObject parent, float x, float y, GameObject create, params GameObject[] delete)
	{
		GUIButton button = Add<GUIButton>(Picture(name, parent, x, y).gameObject);
		button.name = name;
		button.normalTexture = Blank(name);
		button.pressedTexture = Blank(name + "Pressed");
		button.prefabCreate = new[] { create };
		button.prefabDelete = delete;
		return button;
	}

	static Toggle ClassicToggle(string name, GameObject parent, float x, float y)
	{
		Toggle toggle = Add<Toggle>(Picture(name, parent, x, y).gameObject);
		toggle.name = name;
		toggle.normalTexture = Blank(name + "On");
		toggle.pressedTexture = Blank(name + "Off");
		toggle.GetComponent<GUITexture>().texture = toggle.normalTexture;
		return toggle;
	}

	/// <summary>A bar that LoadingScreen widens: only its pixelInset, 200 by 12 at a 320 pixel high design.</summary>
	static LoadingScreen FillBar(string name, GameObject parent, float x, float y)
	{
		GUITexture bar = Picture(name, parent, x, y, 0, 0);
		bar.pixelInset = new Rect(-100, -6, 200, 12);
		return Add<LoadingScreen>(bar.gameObject);
	}

	/// <summary>The profile page slides in from the left: the stats and the saved name, age and nationality.</summary>
	static GameObject ProfilePage()
	{
		GameObject page = Engine.MakePrefab(Obj("ProfilePage"));
		PageAnimation slide = Add<PageAnimation>(page);
		slide.StartPosition = new Vector3(-1, 0, 0);
		slide.speedofAnimation = 0.05f;
		guiTextManager stats = Add<guiTextManager>(page);
		stats.isStatics = true;
		string[] names = { "FullName", "Name", "Sex", "Age", "Nationality", "Foot", "CareerMatches", "Goals", "TotalXp",
			"ArcadeMatches", "PenaltyBest", "FreeKickBest", "BonusHits" };
		stats.guiText = new GUIText[names.Length];
		for (int i = 0; i < names.Length; i++) stats.guiText[i] = Text(names[i], page, 0.4f, 0.6f - 0.03f * i);
		foreach (int i in new[] { 3, 4 })
		{
			TextField field = Add<TextField>(stats.guiText[i].gameObject);
			field.myskin = new GUISkin();
			field.isAge = i == 3;
			field.isNation = i == 4;
		}
		return page;
	}

	/// <summary>The loading page: the bar fills over two seconds, then TapToPlay fades in and opens the play page.</summary>
	static GameObject LoadingPage(GameObject play, GameObject profile)
	{
		GameObject page = Engine.MakePrefab(Obj("LoadingPage"));
		LoadingScreen bar = FillBar("LoadingBar", page, 0.5f, 0.3f);
		bar.isLodingBar = true;
		GUIButton tap = PageButton("TapToPlay", page, 0.9f, 0.15f, play, page, profile);
		bar.taptoPlay = tap.GetComponent<GUITexture>();
		bar.displayTexture = Picture("Display", page, 0.4f, 0.6f, 0.2f, 0.2f);
		bar.displayTexture1 = Picture("Display1", page, 0.6f, 0.6f, 0.2f, 0.2f);
		bar.displayimage = Blanks("display", 11);
		bar.displayimage1 = Blanks("displayB", 11);
		bar.loadingtunePref = Spawned("LoadingTune");
		Add<GUIButtonManager>(page).buttons = new[] { tap };
		return page;
	}

	/// <summary>The play page: the lives left and the ChangeBall toggle that opens and closes the ball menu.</summary>
	static GameObject PlayPage()
	{
		GameObject page = Engine.MakePrefab(Obj("PlayPage"));
		TextureManager lives = Add<TextureManager>(page);
		lives.isball = true;
		lives.noOfLife = 5;
		lives.texture = new GUITexture[5];
		for (int i = 0; i < 5; i++) lives.texture[i] = Picture("Ball" + i, page, 0.05f + 0.05f * i, 0.45f, 0.04f, 0.04f);
		lives.orignalBall = Blank("BallLeft");
		lives.replaceBall = Blank("BallLost");
		ClassicToggle("ChangeBall", page, 0.5f, 0.35f);
		return page;
	}
}
