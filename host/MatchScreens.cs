// The screens of a match: loading, play, pause, game over, the ball revive popup and the free-kick regions.
using UnityEngine;
using static Build;

static partial class Scenes
{
	static GameObject[] MatchScreens()
	{
		return new[] { Loading(), GamePlay(), Screen<GamePauseScreenmanager>("GamePause", "1_ResumeBtn", "1_RetryBtn", "1_MenuBtn", "Sound_On", "Sound_Off"),
			GameOver(), Revive("GameRevive"), FreeKick() };
	}

	static GameObject Loading()
	{
		LoadingScreenManager loading = Screen<LoadingScreenManager>("LoadingScreen", out GameObject prefab, "1_TapToPlay");
		loading._TaptoPlay = Child(prefab, "1_TapToPlay");
		loading.loadingtunePref = Spawned("LoadingTune");
		Fill(loading);
		return prefab;
	}

	static GameObject GamePlay()
	{
		GamePlayScreenHandler play = Screen<GamePlayScreenHandler>("GamePlay", out GameObject prefab, "1_PauseBtn", "1_SelectBallBtn");
		play._Pause = Child(prefab, "1_PauseBtn");
		play._BallSelectionBtn = Child(prefab, "1_SelectBallBtn");
		play._BallIcon = new GUITexture[5];
		play._ballIcon = new GUITexture[5];
		for (int i = 0; i < 5; i++) play._BallIcon[i] = play._ballIcon[i] = Picture("Life" + i, prefab, 0.05f + 0.05f * i, 0.8f, 0.04f, 0.05f);
		play.noOfLife = 5;
		Fill(play);
		return prefab;
	}

	static GameObject GameOver()
	{
		GameOverScreenHandler over = Screen<GameOverScreenHandler>("GameOver", out GameObject prefab, "3_ContinueBtn", "3_MenuBtn", "3_SoccerKitBtn", "3_ShopBtn");
		over._Shop = Child(prefab, "3_ShopBtn");
		over._SoccerkitBtn = Child(prefab, "3_SoccerKitBtn");
		over._CareerStatus = Obj("_CareerStatus", prefab).transform;
		over._StatusBar = Obj("_StatusBar", prefab).transform;
		new GameObject("ButtonPosGameOver", typeof(RectTransform)).transform.SetParent(prefab.transform, false);
		Fill(over);
		over._newHighScore.gameObject.SetActive(false);
		return prefab;
	}

	/// <summary>The popup that a locked ball opens: unlock it with coins or videos, or say no thanks.</summary>
	static GameObject Revive(string name)
	{
		ReviveScript revive = Screen<ReviveScript>(name, out GameObject prefab, "CoinsBtn", "FreeVideo", "NoThanks");
		foreach (string field in new[] { "RemainingValue", "CoinText", "NotEnoughCoins" })
			typeof(ReviveScript).GetField(field).SetValue(revive, Text(field, prefab).gameObject);
		revive._CoinsAvailable = Text("_CoinsAvailable", prefab);
		Fill(revive);
		revive.NotEnoughCoins.GetComponent<GUIText>().text = "Not enough coins";
		// ReviveScript puts the popup's root at (-0.49, 0.87), so its content is laid out from there, in the lower half.
		foreach (Transform child in prefab.transform) child.localPosition += new Vector3(0.49f, -1.37f, 0);
		return prefab;
	}
}
