/*
 * xUnit tests that play whole matches through Game: Kick swipes from the ball and reads Goal or
 * Miss from the popup, Skip taps it away, and WaitFor waits for a screen line. In these tests, a
 * kick 48 or 68 pixels to the side scores and a kick 400 pixels to the side misses. Three misses
 * from three lives lead to game over. MatchTests covers the flow of career, penalty, free kick and
 * practice matches. MatchRuleTests covers rules: ball unlocking, achievements, rating prompts,
 * rewards, saved statistics, physics timing and the SafeMode auto kicker. Results are read from
 * the screen, from singletons such as GUIManager.instance, and from platform requests logged as
 * "[platform] ..." lines (Game.Sent).
 */
using UnityEngine;
using Xunit;

public class MatchTests
{
	/// <summary>
	/// Chooses career, presses play and waits 30 frames, which brings the GamePlay screen with a
	/// ball ready.
	/// </summary>
	static Game Career() => new Game().Do("tap 1_CareerBtn", "tap PlayButton", "wait 30");

	[Fact]
	public void CareerGoalsAndMissesEndInASavedGameOver()
	{
		Game game = Career();
		Assert.Contains("screen MainScreen: GamePlay", game.Screen);
		// Kick(48) swipes 322 pixels up and 48 to the right of the ball; it is expected to score.
		Assert.Equal("Goal", game.Kick(48));
		Assert.Equal(1, GUIManager.instance.score);
		// A goal from this swipe is expected to earn at least 30 accuracy points.
		Assert.True(GUIManager.instance.accuracyPoint >= 30);
		game.Do("wait 30");
		// The goal counter on the GamePlay screen is read only after 30 more frames.
		Assert.Equal("1", game.Text("GamePlay/_GoalValue"));
		game.Skip();
		Assert.Equal("Miss", game.Kick(400));
		// One miss takes lives from 3 to 2.
		Assert.Equal(2, GuiEventManager.instance.life);
		game.Skip();
		// In career mode a straight kick (dx 0) is expected to miss, as are the wide ones.
		Assert.Equal("Miss", game.Kick(0));
		game.Skip();
		Assert.Equal("Miss", game.Kick(-400));
		game.Skip();
		// The third miss uses the last life, so the screen must switch to GameOver.
		Assert.True(game.WaitFor("screen MainScreen: GameOver"));
		int xp = GUIManager.instance.xpPoint, coins = GUIManager.instance.NumberofCoins;
		Assert.True(xp > 0);
		Assert.Equal("1", game.Text("GameOver/_GaolValue"));
		Assert.Equal(xp.ToString(), game.Text("GameOver/_XpGainedValue"));
		// Coins earned are xp / 200 with integer division; for example, 1250 xp gives 6 coins.
		Assert.Equal((xp / 200).ToString(), coins.ToString());
		Assert.Equal(coins.ToString(), game.Text("GameOver/_RecievedCoinsValue"));
		Assert.Equal(coins.ToString(), game.Text("GameOver/_TotalCoinsValue"));
		// The xp still needed is 30000 minus the total; for example, 1250 xp shows 28750.
		string required = (30000 - xp).ToString();
		Assert.Equal(required, game.Text("GameOver/_RequiredXpValue"));
		game.Do("tap 3_MenuBtn");
		Assert.Equal(xp.ToString(), game.Text("MainMenu/_TotalXp"));
		Assert.Equal(required, game.Text("MainMenu/_RequiredXpValue"));
		// A new Game on the same prefs file boots again and must show the saved xp, required xp
		// and coins.
		Game next = new Game(game.Prefs);
		Assert.Equal(xp.ToString(), next.Text("MainMenu/_TotalXp"));
		Assert.Equal(required, next.Text("MainMenu/_RequiredXpValue"));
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
		// After two goals the combo popup has not appeared; the third goal in a row brings it up.
		Assert.DoesNotContain("ComboPopUp", game.Screen);
		Assert.Equal("Goal", game.Kick(48));
		Assert.Contains("screen ComboScreenManger: ComboPopUp", game.Screen);
	}

	[Fact]
	public void ContinueAfterGameOverPlaysOn()
	{
		Game game = Career();
		// Three wide misses empty all three lives.
		for (int i = 0; i < 3; i++) { game.Kick(400); game.Skip(); }
		Assert.True(game.WaitFor("screen MainScreen: GameOver"));
		game.Do("tap 3_ContinueBtn", "wait 30");
		Assert.Contains("screen MainScreen: GamePlay", game.Screen);
		// Continue starts play again with a full three lives, and a kick still scores afterwards.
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
		// Pausing sets timeScale to 0. The swipe and the 30 frames that follow must leave the ball
		// where it was.
		Assert.Equal(0f, Time.timeScale);
		Vector3 ball = GameObject.Find("Football").transform.position;
		game.Do("swipe 512 78 560 400 8", "wait 30");
		Assert.Equal(ball, GameObject.Find("Football").transform.position);
		// After resume the swipe made during the pause has no effect: there is no goal or miss
		// popup, the ball has not moved, and the score is still 1.
		game.Do("tap 1_ResumeBtn", "wait 60");
		Assert.Contains("screen MainScreen: GamePlay", game.Screen);
		Assert.DoesNotContain("GoalMissedPopUpSubScreen", game.Screen);
		Assert.Equal(ball, GameObject.Find("Football").transform.position);
		Assert.Equal(1, GUIManager.instance.score);
		// The escape key pauses just as the pause button does.
		game.Do("key escape");
		Assert.Contains("screen MainScreen: GamePause", game.Screen);
		game.Do("tap Sound_Off");
		Assert.Equal(0f, AudioListener.volume);
		// Sound_On restores volume 1. Retry restarts with score 0 and three lives.
		game.Do("tap Sound_On", "tap 1_RetryBtn", "wait 30");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Contains("screen MainScreen: GamePlay", game.Screen);
		Assert.Equal(0, GUIManager.instance.score);
		Assert.Equal(3, GuiEventManager.instance.life);
		Assert.Equal("Goal", game.Kick(48));
		// Leaving through pause and the menu, then starting career again, must give a playable
		// match.
		game.Skip().Do("tap 1_PauseBtn", "tap 1_MenuBtn");
		Assert.Contains("screen MainScreen: MainMenu", game.Screen);
		game.Do("tap 1_CareerBtn", "tap PlayButton", "wait 30");
		Assert.Equal("Goal", game.Kick(48));
	}

	[Fact]
	public void PenaltyBonusTargetMovesAndItsCentreGivesTwoHundredAndALife()
	{
		Game game = new Game().Do("tap 2_ArcadeBtn", "tap 1_PenaltyBtn", "tap PlayButton", "wait 30");
		Vector3 ball = GameObject.Find("Football").transform.position;
		// The penalty ball starts near x 0.15 to 0.3 and z -23.
		Assert.InRange(ball.x, 0.15f, 0.3f);
		Assert.InRange(ball.z, -23.1f, -22.9f);
		Assert.Contains("bonus target at ", game.Screen);
		GameObject target = ZoomingObject.instance.generatedObject;
		float x = target.transform.position.x;
		game.Do("wait 10");
		// The bonus target moves between frames; its x must change within 10 frames.
		Assert.NotEqual(x, target.transform.position.x);
		game.Do("swipe 512 78 560 400 8");
		// The target stands where the ball will be on the frame it reaches the goal line, as a lucky shot would find it.
		ZoomingObject.instance.enabled = false;
		// Trace of the flight to the goal line. k is the number of physics steps until z reaches
		// 0, rounded up. For example, z -23, vz 20 and dt 0.02 give 23 / 0.4 = 57.5, so k = 58.
		Rigidbody flight = GameObject.Find("Football").GetComponent<Rigidbody>();
		float dt = Time.fixedDeltaTime;
		int k = (int)System.MathF.Ceiling(-flight.position.z / (flight.velocity.z * dt));
		// Position after k steps when velocity is updated by gravity before position on each step,
		// with no drag: p + v·k·dt + g·dt²·k(k+1)/2.
		Vector3 at = flight.position + flight.velocity * (k * dt) + Physics.gravity * (dt * dt * k * (k + 1) / 2);
		// The target is set 0.2 beyond the predicted point in z. ZoomingObject was disabled above
		// so it stays there.
		target.transform.position = at + new Vector3(0, 0, 0.2f);
		Assert.True(game.WaitFor("screen ComboScreenManger: Bonushit"));
		// Hitting the target gives 200 bonus points, one bonus hit, and a fourth life.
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
		string score = game.Text("GameOver/_YourScoreText");
		Assert.True(int.Parse(score) > 0);
		// In penalty mode the score is sent with prefix 1_, and a first game over also sends a
		// live tile best score. Free kick below uses prefix 2_.
		Assert.True(game.Sent("Send_Score 1_" + score));
		Assert.True(game.Sent("sendLiveTileNotify Your Best Score In Penalty Mode Is : " + score));
		Assert.Contains("GameOver/_newHighScore", game.Screen);
		// The RewardMob reward line in the log reports 1 goal.
		Assert.Contains("[RewardMob] reward \"1 GOALS\" x 0", game.Log.ToString());
	}

	[Fact]
	public void FreeKicksComeFromThePickedRegionsAndGameOverSendsTheScore()
	{
		Game game = new Game().Do("tap 2_ArcadeBtn", "tap 1_FreeKickBtn", "tap PlayButton");
		// Region 04 is selected at the start. Tapping it and then tapping 278 384 must leave
		// region 11 selected.
		Assert.Contains("region 04 at 477 317 [regionSelected]", game.Screen);
		game.Do("tap 477 317", "tap 278 384");
		Assert.Contains("region 11 at 278 384 [regionSelected]", game.Screen);
		// The region line right after a selected one must not be region 05, which checks that 04
		// was deselected.
		Assert.DoesNotContain("[regionSelected]\nregion 05", game.Screen);
		game.Do("tap 1_PlayBtn", "wait 30");
		for (int i = 0; i < 4; i++)
		{
			Vector3 shot = GameObject.Find("Main Camera").transform.position;
			// Each free kick is taken with the camera inside the x and z ranges of the picked
			// regions.
			Assert.InRange(shot.x, -32f, -24f);
			Assert.InRange(shot.z, -38f, -36f);
			// Here the first, straight kick is expected to score and the next three, far left, to
			// miss.
			Assert.Equal(i == 0 ? "Goal" : "Miss", game.Kick(i == 0 ? 0 : -400));
			game.Skip();
		}
		Assert.True(game.WaitFor("screen MainScreen: GameOver"));
		string score = game.Text("GameOver/_YourScoreText");
		Assert.True(int.Parse(score) > 0);
		Assert.True(game.Sent("Send_Score 2_" + score));
	}

	[Fact]
	public void PracticeCountsShotsAndGoals()
	{
		Game game = new Game().Do("tap 1_CareerBtn");
		// The mode is set after choosing career but before play, so the ball gets a
		// FootballPractice component.
		GameManager.instance.selectedGame.gameMode = GameManager.SelectedGame.GameMode.CareerPracticeAuto;
		game.Do("tap PlayButton", "wait 30");
		Assert.NotNull(GameObject.Find("Football").GetComponent<FootballPractice>());
		Assert.Equal("Goal", game.Kick(48));
		// Practice counts every shot, and counts a goal only when one is scored.
		Assert.Equal(1, GUIManager.instance.practiceShot);
		Assert.Equal(1, GUIManager.instance.practiceGoal);
		game.Skip();
		Assert.Equal("Miss", game.Kick(400));
		Assert.Equal(2, GUIManager.instance.practiceShot);
		Assert.Equal(1, GUIManager.instance.practiceGoal);
	}
}

/// <summary>
/// Tests of match rules, using helpers that reach game over and read the drawn ball menu icons.
/// </summary>
public class MatchRuleTests
{
	/// <summary>
	/// Starts a career match on the given game, such as one from Game.Saved, or on a fresh one.
	/// </summary>
	static Game Career(Game started = null) => (started ?? new Game()).Do("tap 1_CareerBtn", "tap PlayButton", "wait 30");

	/// <summary>
	/// Three wide misses then a wait for GameOver; the test fails if it never appears.
	/// </summary>
	static Game ToGameOver(Game game)
	{
		for (int i = 0; i < 3; i++) { game.Kick(400); game.Skip(); }
		Assert.True(game.WaitFor("screen MainScreen: GameOver"));
		return game;
	}

	/// <summary>
	/// Reads the screen point of a drawn GUI texture from its line "drawn name at x y". If no such
	/// line is shown, line is null and the Substring call throws.
	/// </summary>
	static Vector3 Drawn(Game game, string name)
	{
		string line = System.Array.Find(game.Screen.Split('\n'), l => l.StartsWith("drawn " + name + " at "));
		string[] at = line.Substring(("drawn " + name + " at ").Length).Split(' ');
		return new Vector3(float.Parse(at[0]), float.Parse(at[1]), 0);
	}

	[Fact]
	public void TheBallMenuTakesAnUnlockedBallAndALockedOneAsksForVideosOrCoins()
	{
		Game game = Career();
		Vector3 first = Drawn(game, "ballIcon0"), second = Drawn(game, "ballIcon1");
		// Ball 0 is unlocked, so tapping its icon selects it at once.
		game.Do($"tap {first.x} {first.y}", "wait 20");
		Assert.Equal(0, FlickHandler.instance.ballIndex);
		// Ball 1 is locked, so its tap opens the GameRevive page with a price of 50 coins.
		game.Do("tap 1_SelectBallBtn", "wait 30", $"tap {second.x} {second.y}", "wait 30");
		Assert.Contains("GameRevive(Clone)/CoinsBtn", game.Screen);
		Assert.Equal("50", game.Text("GameRevive(Clone)/CoinText"));
		game.Do("tap CoinsBtn");
		// With too few coins the warning is shown, and it is gone 130 frames later.
		Assert.Equal("Not enough coins", game.Text("GameRevive(Clone)/NotEnoughCoins"));
		game.Do("wait 130");
		Assert.Null(game.Text("GameRevive(Clone)/NotEnoughCoins"));
		// The free video sends Show_Video_Ads 1. Ball 1 is then unlocked (lockBallTextureflag[0])
		// and selected.
		game.Do("tap FreeVideo", "wait 5");
		Assert.True(game.Sent("Show_Video_Ads 1"));
		Assert.DoesNotContain("GameRevive(Clone)", game.Screen);
		Assert.True(GuiEventManager.instance.lockBallTextureflag[0]);
		Assert.Equal(1, FlickHandler.instance.ballIndex);
	}

	[Fact]
	public void CoinsUnlockALockedBallAtFiftyAVideoOwedAndNoThanksCloses()
	{
		// The profile starts with 150 coins. Ball 2 is priced at 100, fifty for each video owed,
		// and the page shows the 150 available.
		Game game = Career(Game.Saved("totalcoinsinEachGame", "150", "NumberOfCoins", "150"));
		Vector3 third = Drawn(game, "ballIcon2");
		game.Do($"tap {third.x} {third.y}", "wait 30");
		Assert.Equal("100", game.Text("GameRevive(Clone)/CoinText"));
		Assert.Equal("150", game.Text("GameRevive(Clone)/_CoinsAvailable"));
		game.Do("tap NoThanks");
		Assert.DoesNotContain("GameRevive(Clone)", game.Screen);
		game.Do("tap 1_SelectBallBtn", "wait 30", $"tap {third.x} {third.y}", "wait 30", "tap CoinsBtn", "wait 5");
		Assert.True(GuiEventManager.instance.lockBallTextureflag[1]);
		// Paying leaves 150 - 100 = 50 coins, unlocks flag 1 and selects ball 2, which can still
		// score.
		Assert.Equal(50, GuiEventManager.instance.player.playerCareerStatus.totalcoin);
		Assert.Equal(2, FlickHandler.instance.ballIndex);
		Assert.Equal("Goal", game.Kick(48));
	}

	[Fact]
	public void GameOverSendsTheAchievementsItsTotalsReach()
	{
		// The saved totals are just under round numbers: 2990 xp and 49 goals. After one goal and
		// game over, achievements 1 and 6 must be sent but not 2.
		Game game = Career(Game.Saved("totalXp;", "2990", "goalsScored", "49"));
		Assert.Equal("Goal", game.Kick(48));
		game.Skip();
		ToGameOver(game);
		Assert.True(game.Sent("Send_Achievement 1"));
		Assert.True(game.Sent("Send_Achievement 6"));
		Assert.False(game.Sent("Send_Achievement 2"));
	}

	[Fact]
	public void PassingThirtyThousandXpShowsTheLevelUpPopupOnContinue()
	{
		// From 29900 xp, one goal and game over reach at least 30000, so Continue must show the
		// level up popup.
		Game game = Career(Game.Saved("totalXp;", "29900"));
		Assert.Equal("Goal", game.Kick(48));
		game.Skip();
		ToGameOver(game);
		Assert.True(GUIManager.instance.TotalXP >= 30000);
		game.Do("tap 3_ContinueBtn", "wait 5");
		Assert.Contains("screen LevelUpScreenManager: LevelUpPopUp", game.Screen);
		Assert.Contains("LevelUpPopUp/_GaolTextre [_Image0]", game.Screen);
	}

	[Fact]
	public void AGoalLeftAloneStaysAGoal()
	{
		Game game = Career();
		// After a goal, 180 more frames must not turn it into a miss or cost a life.
		Assert.Equal("Goal", game.Kick(68));
		game.Do("wait 180");
		Assert.DoesNotContain("Miss", game.Screen);
		Assert.Equal(3, GuiEventManager.instance.life);
	}

	[Fact]
	public void ASavedPenaltyBestIsKeptAndALowerScoreIsNoNewBest()
	{
		// The saved best of 900 is above this match's score. There must be no live tile message
		// and no new high score mark, and the stats page must still show 900.
		Game game = Game.Saved("highestPenaltyScore", "900").Do("tap 2_ArcadeBtn", "tap 1_PenaltyBtn", "tap PlayButton", "wait 30");
		Assert.Equal("Goal", game.Kick(48));
		game.Skip();
		ToGameOver(game);
		Assert.DoesNotContain("sendLiveTileNotify", game.Log.ToString());
		Assert.DoesNotContain("GameOver/_newHighScore", game.Screen);
		game.Do("tap 3_MenuBtn", "tap 7_StatsBtn");
		Assert.Equal("900", game.Text("Stats/_APenaltyHighScoreValue"));
	}

	[Fact]
	public void ThePenaltyGoalThatReachesTwentyFiveSendsItsAchievement()
	{
		Game game = new Game().Do("tap 2_ArcadeBtn", "tap 1_PenaltyBtn", "tap PlayButton", "wait 30");
		// The penalty goal counter is set to 24, so the next goal makes 25 and must send
		// achievement 13.
		AcheivementHandler.instance.AchievmntPenltyGoal = 24;
		Assert.Equal("Goal", game.Kick(48));
		Assert.True(game.Sent("Send_Achievement 13"));
	}

	[Fact]
	public void EveryFifthGameOverAsksForARatingUntilItIsGiven()
	{
		Game first = new Game();
		// With the count at 3, the first game over raises it to 4 and asks nothing. The second
		// reaches 5, sends RateApplication and resets the count to 0.
		PlayerPrefs.SetInt("RattingCount", 3);
		Game game = ToGameOver(Career(new Game(first.Prefs)));
		Assert.False(game.Sent("RateApplication"));
		game.Do("tap 3_ContinueBtn", "wait 30");
		ToGameOver(game);
		Assert.True(game.Sent("RateApplication"));
		Assert.Equal(0, PlayerPrefs.GetInt("RattingCount"));
		// Once FlickRatting is 1, a count of 4 going to 5 must not ask again. The log is cleared
		// so the earlier request is not counted.
		PlayerPrefs.SetInt("FlickRatting", 1);
		PlayerPrefs.SetInt("RattingCount", 4);
		game.Do("tap 3_ContinueBtn", "wait 30");
		game.Log.Clear();
		ToGameOver(game);
		Assert.False(game.Sent("RateApplication"));
	}

	[Fact]
	public void TheRewardButtonHidesInPlayAndGameOverSendsTheGoalsReward()
	{
		Game game = Career();
		Assert.DoesNotContain("reward button", game.Screen);
		Assert.Equal("Goal", game.Kick(48));
		game.Skip();
		ToGameOver(game);
		Assert.Contains("reward button RewardMobButton", game.Screen);
		Assert.Contains("[RewardMob] reward \"1 GOALS\" x 0", game.Log.ToString());
	}

	[Fact]
	public void AKickIsSeenWhenThePhysicsStepIsLongerThanAFrame()
	{
		// The check runs at frame offsets 0 and 1. A physics step of 1/30 s is longer than a
		// frame, yet the swipe must still be captured as CapturingSwing.
		for (int offset = 0; offset < 2; offset++)
		{
			Game game = Career().Do("wait " + offset);
			Time.fixedDeltaTime = 1f / 30;
			game.Do("swipe 512 78 560 400 8");
			Assert.Equal(eFLICK_STATUS.CapturingSwing, FlickHandler.instance.meFlickStatus);
		}
	}

	[Fact]
	public void GameOverKeepsTheLowestAccuracyAndTheShortestDistanceOfAllShots()
	{
		Game game = Career();
		// The extra accuracy values 80, 30 and 90 make 30 the lowest the game over must keep.
		GameManager.instance.saveAccPoint.AddRange(new[] { 80, 30, 90 });
		int shortest = int.MaxValue;
		for (int i = 0; i < 3; i++)
		{
			// The distance is read before each kick, and the shortest one is kept to compare with
			// minimumDistance.
			shortest = System.Math.Min(shortest, int.Parse(game.Text("GamePlay/_DistanceValue")));
			game.Kick(400);
			game.Skip();
		}
		Assert.True(game.WaitFor("screen MainScreen: GameOver"));
		Assert.Equal(30f, GuiEventManager.instance.player.playerCareerStatus.lowestAccuracy);
		Assert.Equal(shortest, GuiEventManager.instance.player.playerCareerStatus.minimumDistance);
	}

	[Fact]
	public void TimeInCareerCountsFromTheMatchStartNotFromBoot()
	{
		// The 3700 frames spent in the menu before the match must not count; time in career is
		// expected to be exactly 0 after this match.
		ToGameOver(Career(new Game().Do("wait 3700")));
		Assert.Equal(0f, GuiEventManager.instance.player.playerCareerStatus.timeSpentInCareer);
	}

	[Fact]
	public void SafeModeAimsAtAPointAtItsGoalsDepthWithTheSpeedForThatPoint()
	{
		Career();
		GameObject ball = GameObject.Find("Football");
		// A goal placed at depth 20 and height 0.2, with angleAlpha 10, gives SafeMode a target
		// the test can check against.
		Transform goal = new GameObject("FarGoal").transform;
		goal.position = new Vector3(0, 0.2f, 20);
		SafeMode auto = new GameObject("SafeMode").AddComponent<SafeMode>();
		auto.footballsafeMode = ball;
		auto.goalPost = goal;
		auto.angleAlpha = 10;
		Vector3 from = ball.transform.position;
		Rigidbody body = ball.GetComponent<Rigidbody>();
		// Runs up to 90 frames, one at a time, until the ball moves forward at 1 or more along z.
		for (int i = 0; i < 90 && body.velocity.z < 1; i++) Engine.Frames(1);
		Vector3 v = body.velocity;
		// Follows the velocity line to the goal's depth. The aim must pass 4 to 6 above the goal.
		Vector3 aim = from + v * ((goal.position.z - from.z) / v.z);
		Assert.InRange(aim.y - goal.position.y, 4f, 6f);
		// The incline is the angle between the velocity and the direction from the ball to a point
		// 0.9 below the goal.
		float incline = Vector3.Angle((goal.position - Vector3.up * 0.9f - from).normalized, v.normalized);
		float cos = Mathf.Cos(incline * Mathf.Deg2Rad);
		// The expected speed is sqrt(d·9.81·cos²i / (sin(i+20°) − sin i)), where d is the distance
		// to the aim point; it must match the ball speed to two decimals.
		float speed = Mathf.Sqrt(Vector3.Distance(aim, from) * 9.81f * cos * cos / (Mathf.Sin((incline + 20) * Mathf.Deg2Rad) - Mathf.Sin(incline * Mathf.Deg2Rad)));
		Assert.Equal(speed, v.magnitude, 2);
	}

	[Fact]
	public void SafeModeKicksTheBallAtTheGoalAndPlacesANewOne()
	{
		Game game = Career();
		GameObject ball = GameObject.Find("Football");
		// Added by hand with the real GoalCentre, SafeMode must kick within 70 frames. 130 frames
		// later a new Football object replaces the old one, and that ball is kicked too.
		SafeMode auto = new GameObject("SafeMode").AddComponent<SafeMode>();
		auto.footballsafeMode = ball;
		auto.goalPost = GameObject.Find("GoalCentre").transform;
		auto.angleAlpha = 10;
		game.Do("wait 70");
		Assert.True(ball.GetComponent<Rigidbody>().velocity.z > 5);
		game.Do("wait 130");
		GameObject next = GameObject.Find("Football");
		Assert.NotSame(ball, next);
		game.Do("wait 70");
		Assert.True(next.GetComponent<Rigidbody>().velocity.z > 5);
		Assert.Empty(Engine.Errors);
	}
}
