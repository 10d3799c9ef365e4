/*
 * Checks startup: the platform sign-in and Initialize messages, the frame delay before level 1
 * loads, the main menu's display of the saved profile, quitting on back, and the menu camera,
 * background and frame-rate settings.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void BootSignsInThenLoadsTheMainMenu()
	{
		Game game = new Game();
		Assert.True(game.Sent("SignIn 1"));
		Assert.True(game.Sent("Initialize"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("screen MainScreen: MainMenu", game.Screen);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SignInWaitsThreeSecondsBeforeTheGameLoads()
	{
		// This test starts from an empty temporary prefs file and steps frames by hand. Level 1 is
		// not loaded after 170 frames but is loaded by 190.
		PlayerPrefs.FilePath = System.IO.Path.GetTempFileName();
		GameHost.Start();
		Engine.Frames(170);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Frames(20);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuShowsThePlayersData()
	{
		Game game = new Game();
		Assert.Equal("0", game.Text("MainMenu/_TotalXp"));
		Assert.Equal("0", game.Text("MainMenu/_TotalCoin"));
		Assert.Contains("MainMenu/_Trophy [trophy0]", game.Screen);
		Assert.Contains("MainMenu/_TargetLevel [menuLevel1]", game.Screen);
		Assert.Contains("MainMenu/_Avatar [avatar0]", game.Screen);
	}

	[Fact]
	public void TheSavedProfileShowsOnTheNextStart()
	{
		Game first = new Game();
		// Values written between the two starts go into the prefs the second Game reuses, and
		// 40000 XP moves the trophy to trophy1 and the target to menuLevel2.
		PlayerPrefs.SetString("totalXp;", "40000");
		PlayerPrefs.SetString("NumberOfCoins", "750");
		PlayerPrefs.SetString("xpPercentage", "16");
		PlayerPrefs.SetInt("RequiredXpValue", 40000);
		PlayerPrefs.SetString("currentgoal", "7");
		Game next = new Game(first.Prefs);
		Assert.Equal("7", PlayerPrefs.GetString("currentgoal"));
		Assert.Equal("40000", next.Text("MainMenu/_TotalXp"));
		Assert.Equal("750", next.Text("MainMenu/_TotalCoin"));
		Assert.Equal("40000", next.Text("MainMenu/_RequiredXpValue"));
		Assert.Contains("MainMenu/_Trophy [trophy1]", next.Screen);
		Assert.Contains("MainMenu/_TargetLevel [menuLevel2]", next.Screen);
	}

	[Fact]
	public void BackOnTheMainMenuQuits()
	{
		Game game = new Game().Do("key escape");
		Assert.True(game.Sent("ApplicationQuit"));
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void TheMenuViewFitsTheScreenAndRunsAtSixtyFrames()
	{
		// Waiting 60 frames lets the FPS counter settle near the 60-frame target.
		Game game = new Game().Do("wait 60");
		Camera gui = GameObject.Find("GUI2/Main Camera").GetComponent<Camera>();
		Assert.Equal(426f * 768 / 320 / 1024, gui.rect.width, 4);
		Assert.Equal(0f, gui.rect.x);
		Assert.Equal(new Rect(0, 0, 1024, 768), GameObject.Find("GUI2/Background").GetComponent<GUITexture>().pixelInset);
		Assert.Contains("picture GUI2/Background", game.Screen);
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(60f, Game.Find<FPS>().fps, 0);
		// getRelX(512) returning 512 shows that no horizontal scaling is applied here.
		Assert.Equal(512f, Game.Find<ResolutionHelper>().getRelX(512));
	}
}
