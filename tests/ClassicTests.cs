/*
 * xUnit tests that boot the game through Game, drive the classic menu pages with host commands
 * (tap, wait, swipe), and then check both the printed screen and the state of singletons such as
 * GuiEventManager.instance. Each test starts from a fresh Game, or from a Saved one whose profile
 * a first boot wrote, so xp, coins and names come from that prefs file. Screen lines are matched
 * by substrings such as "picture path [texture]", "drawn name" and "text path = value", the form
 * Game.Text reads.
 */
using UnityEngine;
using Xunit;

// The classic pages of the GUI2 tree (host/Classic.cs), used through the host's commands.
public class ClassicTests
{
	/// <summary>A run that starts on a profile saved by an earlier run.</summary>
	static Game Saved()
	{
		// Arguments alternate key and value. The key "totalXp;" keeps its semicolon as written.
		// xpPercentage 16 is what the XpBar width check below relies on.
		return Game.Saved("fullName", "Ana", "age", "12", "nationality", "Brazil", "totalXp;", "40000", "NumberOfCoins", "750",
			"xpPercentage", "16");
	}

	[Fact]
	public void AButtonOpensItsPageAndClosesAnotherOnceTheFadeHasEnded()
	{
		// After 30 frames the fade picture is still up and the profile page has not been created
		// yet.
		Game game = new Game().Do("tap ProfileBtn", "wait 30");
		Assert.Contains("picture GUI2/Classic/Fade", game.Screen);
		Assert.DoesNotContain("ProfilePage(Clone)", game.Screen);
		// By 100 frames in all the fade has finished. The checks that follow expect fedinFedOut
		// set and neither the fade nor a profile page on screen after the swipe.
		game.Do("wait 70", "swipe 102 268 600 450");
		Assert.True(GuiEventManager.instance.fedinFedOut);
		Assert.DoesNotContain("Classic/Fade", game.Screen);
		Assert.DoesNotContain("ProfilePage(Clone)", game.Screen);
		game.Do("tap ProfileBtn", "wait 30");
		// The second tap shows the button in its pressed texture and opens the page at once, with
		// no fade in between.
		Assert.Contains("picture GUI2/Classic/ProfileBtn [ProfileBtnPressed]", game.Screen);
		// A fresh profile has no xp, so the page prints 0.
		Assert.Equal("0", game.Text("ProfilePage(Clone)/TotalXp"));
		Assert.Equal(Vector3.zero, GameObject.Find("ProfilePage(Clone)").transform.position);
		game.Do("tap PlayBtn");
		Assert.Contains("picture LoadingPage(Clone)/LoadingBar", game.Screen);
		Assert.DoesNotContain("ProfilePage(Clone)", game.Screen);
		// ButtonName keeps the last button pressed, here the one that opened the loading page.
		Assert.Equal("PlayBtn", GuiEventManager.instance.ButtonName);
		// Outside a match ChangeBall does nothing; a second round leaves one play page.
		game.Do("wait 130", "tap TapToPlay", "tap ChangeBall", "tap ProfileBtn", "tap PlayBtn", "wait 130",
			"tap TapToPlay");
		// Exactly one TextureManager named PlayPage(Clone) may exist after the two rounds.
		Assert.Single(UnityEngine.Object.FindObjectsOfType<TextureManager>(), t => t.name == "PlayPage(Clone)");
		// Nothing may have been added to Engine.Errors over the whole run.
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TogglesSwitchTheSoundTheLcdAndTheBallMenuInAMatch()
	{
		Game game = new Game().Do("tap Volume");
		// One tap on Volume mutes the global listener and clears isvolume; the next tap below
		// restores volume 1.
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(GuiEventManager.instance.isvolume);
		Assert.Contains("Classic/Volume [VolumeOff]", game.Screen);
		game.Do("tap Volume", "tap Lcd");
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(GuiEventManager.instance.isvolume);
		// Lcd flips between camera content, with CameraRotation enabled, and a still picture, with
		// it disabled.
		Assert.True(CameraRotation.instance.enabled);
		Assert.Contains("Classic/LcdContent [LcdCamera]", game.Screen);
		game.Do("tap Lcd");
		Assert.False(CameraRotation.instance.enabled);
		Assert.Contains("Classic/LcdContent [LcdPicture]", game.Screen);

		// In a career match the play page shows three lives; ChangeBall opens the ball menu, which takes no press
		// until it has opened, so the same press does not close it again.
		game.Do("wait 100", "tap 1_CareerBtn", "tap PlayButton", "wait 20", "tap PlayBtn", "wait 130", "tap TapToPlay");
		// With all three lives left, the play page still shows a lost-ball texture on Ball3; these
		// are the textures the test expects.
		Assert.Contains("PlayPage(Clone)/Ball2 [BallLeft]", game.Screen);
		Assert.Contains("PlayPage(Clone)/Ball3 [BallLost]", game.Screen);
		BallSelection menu = GameObject.Find("Football").GetComponent<BallSelection>();
		Assert.DoesNotContain("drawn ballIcon0", game.Screen);
		// Four frames after ChangeBall the menu is enabled and drawing icons, but isButtonActive
		// is checked only 30 frames later.
		game.Do("tap ChangeBall", "wait 4");
		Assert.True(menu.enabled);
		Assert.Contains("drawn ballIcon0", game.Screen);
		game.Do("wait 30");
		Assert.True(menu.isButtonActive);
		Assert.Contains("drawn ballIcon0", game.Screen);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheArrowsStepTheAvatarFromZeroToThree()
	{
		// LeftClick at index 0 leaves the index at 0, so it does not wrap below zero.
		Game game = new Game().Do("tap LeftClick");
		Assert.Equal(0, GuiEventManager.instance.avatarIndex);
		// Four RightClick taps from 0 stop at 3, the upper end, instead of reaching 4.
		game.Do("tap RightClick", "tap RightClick", "tap RightClick", "tap RightClick");
		Assert.Equal(3, GuiEventManager.instance.avatarIndex);
		Assert.Contains("Classic/ClassicAvatar [avatar3]", game.Screen);
		game.Do("tap LeftClick");
		Assert.Equal(2, GuiEventManager.instance.avatarIndex);
		Assert.Contains("Classic/ClassicAvatar [avatar2]", game.Screen);
	}

	[Fact]
	public void TapToGoClosesItsPopup()
	{
		Game game = new Game();
		// A fresh boot shows the TapToGo popup; after the tap no object named Popup is found.
		Assert.Contains("picture Popup/TapToGo", game.Screen);
		game.Do("tap TapToGo");
		Assert.Null(GameObject.Find("Popup"));
		Assert.Contains("picture GUI2/Classic/PlayBtn", game.Screen);
	}

	[Fact]
	public void TheLoadingBarFillsThenTapToPlayFadesInAndTheXpBarFollowsTheXp()
	{
		Game game = Saved();
		// The XpBar width is 480 × 0.16 = 76.8 pixels, taken from the saved xpPercentage, checked
		// to two decimals.
		Assert.Equal(480 * 0.16f, GameObject.Find("XpBar").GetComponent<GUITexture>().pixelInset.width, 2);
		Assert.Contains("Classic/XpLevel [menuLevel1]", game.Screen);
		Assert.Contains("Classic/XpNext [menuLevel2]", game.Screen);
		// 56 frames after PlayBtn the loading bar is half full (240 of 480) and TapToPlay is not
		// shown yet.
		game.Do("wait 100", "tap PlayBtn", "wait 56");
		GUITexture bar = GameObject.Find("LoadingBar").GetComponent<GUITexture>();
		Assert.Equal(240, bar.pixelInset.width, 0);
		Assert.DoesNotContain("TapToPlay", game.Screen);
		game.Do("wait 66");
		// After 66 more frames the bar is almost full and TapToPlay has begun to fade in, since
		// its alpha is above zero.
		Assert.InRange(bar.pixelInset.width, 470, 480);
		Assert.Contains("picture LoadingPage(Clone)/TapToPlay", game.Screen);
		Assert.True(GameObject.Find("TapToPlay").GetComponent<GUITexture>().color.a > 0);
	}

	[Fact]
	public void TheProfileShowsTheSavedNameXpCoinsLevelAndTrophy()
	{
		Game game = Saved();
		Assert.Equal("Ana", game.Text("Classic/Name"));
		Assert.Equal("Ana", game.Text("Classic/PlayerName"));
		Assert.Equal("40000", game.Text("Classic/Xp"));
		Assert.Equal("750", game.Text("Classic/Coins"));
		// With 40000 saved xp the page expects level texture level0, badge menuLevel1 and trophy1.
		Assert.Contains("Classic/Level [level0]", game.Screen);
		Assert.Contains("Classic/LevelBadge [menuLevel1]", game.Screen);
		Assert.Contains("Classic/Trophy [trophy1]", game.Screen);
		// The trophy sits at a fixed viewport position.
		Assert.Equal(new Vector3(0.8f, 0.25f, 0), GameObject.Find("Classic/Trophy").transform.position);
		Assert.Equal("Big0", GameObject.Find("Classic/Name").GetComponent<GUIText>().font.name);
	}

	[Fact]
	public void TextFieldsHoldTheSavedNameAgeAndNationality()
	{
		Game game = Saved().Do("wait 100", "tap ProfileBtn", "wait 30");
		// FullName lives directly under GUI2, while Age and Nationality are children of the
		// profile page.
		Assert.Equal("Ana", GameObject.Find("GUI2/FullName").GetComponent<TextField>().textFieldValue);
		Assert.Equal("12", GameObject.Find("ProfilePage(Clone)/Age").GetComponent<TextField>().textFieldValue);
		Assert.Equal("Brazil", GameObject.Find("ProfilePage(Clone)/Nationality").GetComponent<TextField>().textFieldValue);
		Assert.Equal("Ana", game.Text("ProfilePage(Clone)/FullName"));
		Assert.Equal("12", game.Text("ProfilePage(Clone)/Age"));
		Assert.Equal("Brazil", game.Text("ProfilePage(Clone)/Nationality"));
	}
}
