/*
 * Drives the menu scenes with scripted taps, key presses, swipes and waits on a Game, then checks
 * the screen description, the audio volume, static singleton state on GuiEventManager and
 * Goalkeeper, and engine flags for errors and quit requests. Several tests build a second Game
 * from the first one's Prefs to check what outlasts a restart. Some tests write shared static
 * state directly before acting. The build-type test puts its setting back in a finally block so
 * later tests start from Free.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SoundOffIsKeptAfterARestartAndSoundOnBringsItBack()
	{
		Game first = new Game().Do("tap Sound_Off");
		Assert.Equal(0f, AudioListener.volume);
		// The restarted game must show volume zero and isvolume false, so the sound choice comes
		// from the saved prefs, not from a default.
		Game next = new Game(first.Prefs);
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(GuiEventManager.instance.isvolume);
		next.Do("tap Settings", "tap Sound_On");
		Assert.Equal(1f, AudioListener.volume);
		// A third start from first.Prefs shows isvolume true, which holds only if Sound_On in the
		// second game was saved into the prefs it was given.
		new Game(first.Prefs);
		Assert.True(GuiEventManager.instance.isvolume);
	}

	[Fact]
	public void SoccerKitStepsThroughItemsWithTheirLocks()
	{
		Game game = new Game().Do("tap 1_CareerBtn");
		// The kit opens on the first item, so there is no Prev button and no lock.
		Assert.DoesNotContain("2_PrevBallBtn", game.Screen);
		Assert.DoesNotContain("2_BallLock", game.Screen);
		// Three Next taps reach ball3, which is locked and last, so the Next button is gone.
		game.Do("tap 2_NextBallBtn", "tap 2_NextBallBtn", "tap 2_NextBallBtn");
		Assert.Contains("MysoccerKit/_BallTexture [ball3]", game.Screen);
		Assert.Contains("2_BallLock", game.Screen);
		Assert.DoesNotContain("2_NextBallBtn", game.Screen);
		game.Do("tap 5_NextOpponentsBtn", "tap 5_NextOpponentsBtn", "tap 5_NextOpponentsBtn");
		Assert.Contains("MysoccerKit/_OpponentTexture [opponent3]", game.Screen);
		Assert.DoesNotContain("5_NextOpponentsBtn", game.Screen);
		// Three Prev taps return to the first opponent, whose goalkeeper country is germany.
		game.Do("tap 5_PrevOpponentsBtn", "tap 5_PrevOpponentsBtn", "tap 5_PrevOpponentsBtn");
		Assert.Equal(CountryGoalkeeper.germany, Goalkeeper.instance.countrygoalkeeper);
		game.Do("tap 3_NextAvatarsBtn");
		Assert.Contains("3_AvatarsLock", game.Screen);
		// Tapping a lock sends the player to the shop, opened on the Avatar subscreen.
		game.Do("tap 3_AvatarsLock");
		Assert.Contains("screen MainScreen: ShopScreen", game.Screen);
		Assert.Contains("screen SubScreen: Avatar", game.Screen);
	}

	[Fact]
	public void TheFreeWithAlphonsoBuildHidesTheMenusSoundButtons()
	{
		ExternalInterfaceHandler.Instance.BuildType = eEXTERNAL_Build_Type.FreeWithAlphonso;
		try { Assert.DoesNotContain("Sound_O", new Game().Screen); }
		finally { ExternalInterfaceHandler.Instance.BuildType = eEXTERNAL_Build_Type.Free; }
	}

	[Fact]
	public void TheLastAvatarCanBeChosenOnceBought()
	{
		Game game = new Game();
		// Marking flag 5 as bought lets six Next taps run from index 0 to 6, and Engine.Errors
		// must stay empty when the last avatar is reached.
		GuiEventManager.instance.lockAvatarTextureflag[5] = true;
		game.Do("tap 1_CareerBtn", "tap 3_NextAvatarsBtn", "tap 3_NextAvatarsBtn", "tap 3_NextAvatarsBtn", "tap 3_NextAvatarsBtn",
			"tap 3_NextAvatarsBtn", "tap 3_NextAvatarsBtn");
		Assert.Equal(6, GuiEventManager.instance.avatarIndex);
		Assert.Contains("Classic/ClassicAvatar [avatar6]", game.Screen);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AnUnlockedOpponentSetsTheGoalkeepersCountry()
	{
		Game game = new Game();
		// Setting flag 0 unlocks the opponent at oppIndex 1, so one Next tap shows no lock and
		// sets the goalkeeper to italy.
		GuiEventManager.instance.lockOpponentTextureflag[0] = true;
		game.Do("tap 1_CareerBtn", "tap 5_NextOpponentsBtn");
		Assert.DoesNotContain("5_OpponentsLock", game.Screen);
		Assert.Equal(1, GuiEventManager.instance.oppIndex);
		Assert.Equal(CountryGoalkeeper.italy, Goalkeeper.instance.countrygoalkeeper);
	}

	[Fact]
	public void SoccerKitBackReturnsToTheMenu()
	{
		// Both the escape key and the back button return to MainMenu, and neither asks the engine
		// to quit.
		Game game = new Game().Do("tap 1_CareerBtn", "key escape");
		Assert.Contains("screen MainScreen: MainMenu", game.Screen);
		game.Do("tap 1_CareerBtn", "tap 1_BackBtn");
		Assert.Contains("screen MainScreen: MainMenu", game.Screen);
		Assert.False(Engine.QuitRequested);
	}

	[Fact]
	public void StatsShowThePlayersRecord()
	{
		// Game.Saved takes key and value pairs in turn, and the stats screen echoes each saved
		// value.
		Game game = Game.Saved("MatchedPlayed", "4", "goalsScored", "11", "HighestfreekickScore", "900", "bonusHit", "2").Do("tap 7_StatsBtn");
		Assert.Equal("4", game.Text("Stats/_CmatchesPlayedValue"));
		Assert.Equal("11", game.Text("Stats/_CgoalsScoredValue"));
		Assert.Equal("900", game.Text("Stats/_AFreeKIckHighScoreValue"));
		Assert.Equal("2", game.Text("Stats/_ABonusHitValue"));
		Assert.Contains("Stats/_Avatar [avatar0]", game.Screen);
		game.Do("tap CoinShop");
		Assert.Contains("screen SubScreen: Coins", game.Screen);
		// After stats are reopened, a single escape returns straight to MainMenu.
		game.Do("key escape", "key escape", "tap 7_StatsBtn", "key escape");
		Assert.Contains("screen MainScreen: MainMenu", game.Screen);
	}

	[Fact]
	public void SettingsSetTheMicrophoneOptOutThroughThePlatform()
	{
		Game game = new Game().Do("tap Settings");
		Assert.Contains("Settings/OptOutOff", game.Screen);
		// The 30-frame wait lets the toggle finish before the MicStatus 0 message and the swap to
		// the On button are checked.
		game.Do("tap OptOutOff", "wait 30");
		Assert.True(game.Sent("MicStatus 0"));
		Assert.Contains("Settings/OptOutOn", game.Screen);
		Assert.DoesNotContain("Settings/OptOutOff", game.Screen);
		game.Do("tap OptOutOn", "wait 30", "tap PrivacyPolicy");
		Assert.Contains("Settings/OptOutOff", game.Screen);
		// The privacy link is checked through the log, not the screen.
		Assert.Contains("[url] http://melvinor.com/privacy-policy/", game.Log.ToString());
		game.Do("key escape");
		Assert.Contains("screen MainScreen: MainMenu", game.Screen);
	}

	[Fact]
	public void TheArcadePopupTakesTheBackKeyBeforeTheMenu()
	{
		// The Arcade popup takes the first escape and only empties the subscreen. The second
		// escape, on the bare menu, requests a quit.
		Game game = new Game().Do("tap 2_ArcadeBtn");
		Assert.Contains("screen SubScreen: Arcade", game.Screen);
		game.Do("key escape");
		Assert.Contains("screen SubScreen: Empty", game.Screen);
		Assert.False(Engine.QuitRequested);
		game.Do("key escape");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void ASwipePagesTheStadiumList()
	{
		Game game = new Game().Do("tap 1_CareerBtn");
		Assert.Contains("Stadiums/Stadium0", game.Screen);
		// A right-to-left swipe pages forward, and the wait lets paging settle. Two swipes back
		// from page 1 still end on Stadium0.
		game.Do("swipe 700 150 300 150 8", "wait 30");
		Assert.DoesNotContain("Stadiums/Stadium0", game.Screen);
		Assert.Contains("Stadiums/Stadium1", game.Screen);
		game.Do("swipe 300 150 700 150 8", "swipe 300 150 700 150 8", "wait 30");
		Assert.Contains("Stadiums/Stadium0", game.Screen);
	}

	[Fact]
	public void AButtonTakesOnlyAPressThatBeginsAndEndsOnItWhileEnabled()
	{
		Game game = new Game();
		// The press starts on the career button but ends far from it, so the kit must not open.
		Vector3 career = GameHost.Where("1_CareerBtn").Value;
		game.Do($"swipe {career.x} {career.y} 900 100 3");
		Assert.Contains("screen MainScreen: MainMenu", game.Screen);
		game.Do("tap 3_ShopBtn");
		// Tapping the tab that is already selected keeps the same Ball object, so the tab is not
		// rebuilt.
		GameObject balls = GameObject.Find("Ball");
		game.Do("tap 2_BallBtn");
		Assert.Same(balls, GameObject.Find("Ball"));
		game.Do("tap 2_OpponentsBtn");
		Assert.Contains("screen SubScreen: Opponent", game.Screen);
	}
}
