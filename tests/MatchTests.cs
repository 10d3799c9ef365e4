using UnityEngine;
using Xunit;

public class MatchTests
{
	static Game Career() => new Game().Do("tap 1_CareerBtn", "tap PlayButton", "wait 30");

	[Fact]
	public void CareerGoalsAndMissesEndInASavedGameOver()
	{
		Game game = Career();
		Assert.Contains("screen MainScreen: GamePlay", game.Screen);
		Assert.Equal("Goal", game.Kick(48));
		Assert.Equal(1, GUIManager.instance.score);
		Assert.True(GUIManager.instance.accuracyPoint >= 30);
		game.Do("wait 30");
		Assert.Equal("1", game.Text("GamePlay/_GoalValue"));
		game.Skip();
		Assert.Equal("Miss", game.Kick(400));
		Assert.Equal(2, GuiEventManager.instance.life);
		game.Skip();
		Assert.Equal("Miss", game.Kick(0));
		game.Skip();
		Assert.Equal("Miss", game.Kick(-400));
		game.Skip();
		Assert.True(game.WaitFor("screen MainScreen: GameOver"));
		int xp = GUIManager.instance.xpPoint, coins = GUIManager.instance.NumberofCoins;
		Assert.True(xp > 0);
		Assert.Equal("1", game.Text("GameOver/_GaolValue"));
		Assert.Equal(xp.ToString(), game.Text("GameOver/_XpGainedValue"));
		Assert.Equal((xp / 200).ToString(), coins.ToString());
		Assert.Equal(coins.ToString(), game.Text("GameOver/_TotalCoinsValue"));
		game.Do("tap 3_MenuBtn");
		Assert.Equal(xp.ToString(), game.Text("MainMenu/_TotalXp"));
		Game next = new Game(game.Prefs);
		Assert.Equal(xp.ToString(), next.Text("MainMenu/_TotalXp"));
		Assert.Equal(coins.ToString(), next.Text("MainMenu/_TotalCoin"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ThreeGoalsInARowShowTheComboPopup()
	{
		Game game = Career();
		Assert.Equal("Goal", game.Kick(48));
		game.Skip();
		Assert.Equal("Goal", game.Kick(48));
		game.Skip();
		Assert.DoesNotContain("ComboPopUp", game.Screen);
		Assert.Equal("Goal", game.Kick(48));
		Assert.Contains("screen ComboScreenManger: ComboPopUp", game.Screen);
	}

	[Fact]
	public void ContinueAfterGameOverPlaysOn()
	{
		Game game = Career();
		for (int i = 0; i < 3; i++) { game.Kick(400); game.Skip(); }
		Assert.True(game.WaitFor("screen MainScreen: GameOver"));
		game.Do("tap 3_ContinueBtn", "wait 30");
		Assert.Contains("screen MainScreen: GamePlay", game.Screen);
		Assert.Equal(3, GuiEventManager.instance.life);
		Assert.Equal("Goal", game.Kick(48));
	}

	[Fact]
	public void PauseStopsTheMatchUntilResumeAndRetryStartsItOver()
	{
		Game game = Career();
		Assert.Equal("Goal", game.Kick(48));
		game.Skip().Do("tap 1_PauseBtn");
		Assert.Contains("screen MainScreen: GamePause", game.Screen);
		Assert.Equal(0f, Time.timeScale);
		Vector3 ball = GameObject.Find("Football").transform.position;
		game.Do("swipe 512 78 560 400 8", "wait 30");
		Assert.Equal(ball, GameObject.Find("Football").transform.position);
		game.Do("tap 1_ResumeBtn");
		Assert.Contains("screen MainScreen: GamePlay", game.Screen);
		Assert.Equal(1, GUIManager.instance.score);
		game.Do("key escape");
		Assert.Contains("screen MainScreen: GamePause", game.Screen);
		game.Do("tap 1_RetryBtn", "wait 30");
		Assert.Contains("screen MainScreen: GamePlay", game.Screen);
		Assert.Equal(0, GUIManager.instance.score);
		Assert.Equal(3, GuiEventManager.instance.life);
		Assert.Equal("Goal", game.Kick(48));
		game.Skip().Do("tap 1_PauseBtn", "tap 1_MenuBtn");
		Assert.Contains("screen MainScreen: MainMenu", game.Screen);
	}

	[Fact]
	public void PenaltyBonusTargetMovesAndItsCentreGivesTwoHundredAndALife()
	{
		Game game = new Game().Do("tap 2_ArcadeBtn", "tap 1_PenaltyBtn", "tap PlayButton", "wait 30");
		Vector3 ball = GameObject.Find("Football").transform.position;
		Assert.InRange(ball.x, 0.15f, 0.3f);
		Assert.InRange(ball.z, -23.1f, -22.9f);
		GameObject target = ZoomingObject.instance.generatedObject;
		float x = target.transform.position.x;
		game.Do("wait 10");
		Assert.NotEqual(x, target.transform.position.x);
		game.Do("swipe 512 78 560 400 8");
		// The target stands where the ball will be on the frame it reaches the goal line, as a lucky shot would find it.
		ZoomingObject.instance.enabled = false;
		Rigidbody flight = GameObject.Find("Football").GetComponent<Rigidbody>();
		float dt = Time.fixedDeltaTime;
		int k = (int)System.MathF.Ceiling(-flight.position.z / (flight.velocity.z * dt));
		Vector3 at = flight.position + flight.velocity * (k * dt) + Physics.gravity * (dt * dt * k * (k + 1) / 2);
		target.transform.position = at + new Vector3(0, 0, 0.2f);
		Assert.True(game.WaitFor("screen ComboScreenManger: Bonushit"));
		Assert.Equal(200, GUIManager.instance.Bonuspoint);
		Assert.Equal(1, GUIManager.instance.BonusHit);
		Assert.Equal(4, GUIManager.instance.life);
		Assert.Contains("screen ExtraBallGaenration: Extraball", game.Screen);
	}

	[Fact]
	public void PenaltyGameOverSendsTheScoreAndANewBestToTheLiveTile()
	{
		Game game = new Game().Do("tap 2_ArcadeBtn", "tap 1_PenaltyBtn", "tap PlayButton", "wait 30");
		Assert.Equal("Goal", game.Kick(48));
		game.Skip();
		for (int i = 0; i < 3; i++) { game.Kick(400); game.Skip(); }
		Assert.True(game.WaitFor("screen MainScreen: GameOver"));
		Assert.Contains("[platform] Send_Score 1_", game.Log.ToString());
		Assert.Contains("sendLiveTileNotify Your Best Score In Penalty Mode Is : " + GUIManager.instance.HighestScorPnalty, game.Log.ToString());
		Assert.Contains("GameOver/_newHighScore", game.Screen);
		Assert.Contains("[RewardMob] reward \"1 GOALS\" x 0", game.Log.ToString());
	}

	[Fact]
	public void FreeKicksComeFromThePickedRegionsAndGameOverSendsTheScore()
	{
		Game game = new Game().Do("tap 2_ArcadeBtn", "tap 1_FreeKickBtn", "tap PlayButton");
		Assert.Contains("region 04 at 477 317 [regionSelected]", game.Screen);
		game.Do("tap 477 317", "tap 278 384");
		Assert.Contains("region 11 at 278 384 [regionSelected]", game.Screen);
		Assert.DoesNotContain("[regionSelected]\nregion 05", game.Screen);
		game.Do("tap 1_PlayBtn", "wait 30");
		for (int i = 0; i < 3; i++)
		{
			Vector3 shot = GameObject.Find("Main Camera").transform.position;
			Assert.InRange(shot.x, -32f, -24f);
			Assert.InRange(shot.z, -38f, -36f);
			game.Kick(-400);
			game.Skip();
		}
		Assert.True(game.WaitFor("screen MainScreen: GameOver"));
		Assert.Contains("[platform] Send_Score 2_", game.Log.ToString());
	}

	[Fact]
	public void PracticeCountsShotsAndGoals()
	{
		Game game = new Game().Do("tap 1_CareerBtn");
		GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.CareerPracticeAuto;
		game.Do("tap PlayButton", "wait 30");
		Assert.NotNull(GameObject.Find("Football").GetComponent<FootballPractice>());
		Assert.Equal("Goal", game.Kick(48));
		Assert.Equal(1, GUIManager.instance.practiceShot);
		Assert.Equal(1, GUIManager.instance.practiceGoal);
		game.Skip();
		Assert.Equal("Miss", game.Kick(400));
		Assert.Equal(2, GUIManager.instance.practiceShot);
		Assert.Equal(1, GUIManager.instance.practiceGoal);
	}
}
