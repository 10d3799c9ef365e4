/*
 * Exercises the shop: item costs across tabs and the carousel, spending coins, unlocks that
 * outlast a restart, and refusals when coins are short. Store purchases go through the phone
 * platform. Their messages are checked with game.Sent, and payment is simulated with
 * Phone.StorePaid. Each test that sets StorePaid clears it in finally so the next test sees an
 * unpaid store.
 */
using PhonePlatform;
using UnityEngine;
using Xunit;

public class ShopTests
{
	/// <summary>A saved profile with coins that matches games already played.</summary>
	static Game WithCoins(int coins)
	{
		// Both keys get the same amount, so WithCoins(400) saves 400 under each.
		return Game.Saved("totalcoinsinEachGame", coins.ToString(), "NumberOfCoins", coins.ToString());
	}

	[Fact]
	public void TabsAndTheCarouselShowEachItemsCost()
	{
		Game game = new Game().Do("tap 3_ShopBtn");
		Assert.Equal("500", game.Text("ShopScreen/_CoinsNeeded"));
		// One right-to-left swipe moves to the second ball, which costs 1000.
		game.Do("swipe 700 350 300 350 8", "wait 30");
		Assert.Equal("1000", game.Text("ShopScreen/_CoinsNeeded"));
		game.Do("tap 2_AvatarsBtn");
		Assert.Contains("screen SubScreen: Avatar", game.Screen);
		Assert.Equal("300", game.Text("ShopScreen/_CoinsNeeded"));
		game.Do("tap 2_OpponentsBtn");
		Assert.Equal("800", game.Text("ShopScreen/_CoinsNeeded"));
		// A new game starts with no coins, so there is no buy button for the 800-coin opponent.
		Assert.DoesNotContain("2_BuyBtn", game.Screen);
	}

	[Fact]
	public void BuyingAnItemSpendsItsCostAndUnlocksItForGood()
	{
		Game game = WithCoins(1200).Do("tap 3_ShopBtn", "swipe 700 350 300 350 8", "wait 30");
		Assert.Equal("1200", game.Text("ShopScreen/_CoinsAvailable"));
		// 1200 coins minus the 1000 cost leaves 200. The unlock flag and the missing lock carry
		// into a new Game from the same prefs.
		game.Do("tap 2_BuyBtn");
		Assert.Equal("200", game.Text("ShopScreen/_CoinsAvailable"));
		Assert.True(GuiEventManager.instance.lockBallTextureflag[1]);
		Assert.DoesNotContain("2_BuyBtn", game.Screen);
		Assert.DoesNotContain("BallItem1/Lock", game.Screen);
		Game next = new Game(game.Prefs);
		Assert.Equal("200", next.Text("MainMenu/_TotalCoin"));
		Assert.True(GuiEventManager.instance.lockBallTextureflag[1]);
	}

	[Fact]
	public void TheLastBallBoughtShowsNoLockWhenItsTabOpensAgain()
	{
		// Two swipes reach ball index 2, and 1500 coins are enough to buy it.
		Game game = WithCoins(1500).Do("tap 3_ShopBtn", "swipe 700 350 300 350 8", "wait 30", "swipe 700 350 300 350 8", "wait 30", "tap 2_BuyBtn");
		Assert.True(GuiEventManager.instance.lockBallTextureflag[2]);
		game.Do("tap 2_AvatarsBtn", "tap 2_BallBtn");
		Assert.Contains("Ball/BallItem2", game.Screen);
		Assert.DoesNotContain("BallItem2/Lock", game.Screen);
	}

	[Fact]
	public void TooFewCoinsBuyNothing()
	{
		Game game = WithCoins(400).Do("tap 3_ShopBtn");
		Assert.DoesNotContain("2_BuyBtn", game.Screen);
		// Calling Shop directly with 400 coins against a cost of "500" buys nothing and stores the
		// shortfall, 500 - 400 = 100, in moreCoin.
		GuiEventManager.instance.Shop(400, "500");
		Assert.Equal(100, GuiEventManager.instance.player.playerCareerStatus.moreCoin);
		Assert.Equal("400", game.Text("ShopScreen/_CoinsAvailable"));
		Assert.False(GuiEventManager.instance.lockBallTextureflag[0]);
	}

	[Fact]
	public void CoinsFromTheStoreComeOnlyWhenPaid()
	{
		// Tapping buy sends InAppConsumable 0, but an unpaid store adds no coins. Paying for the
		// second item adds 5000.
		Game game = new Game().Do("tap CoinShop", "tap 2_BuyCoins");
		Assert.Contains("Coins/CoinsItem0", game.Screen);
		Assert.DoesNotContain("/Lock", game.Screen);
		Assert.True(game.Sent("InAppConsumable 0"));
		Assert.Equal("0", game.Text("ShopScreen/_CoinsAvailable"));
		Phone.StorePaid = true;
		try { game.Do("swipe 700 350 300 350 8", "wait 30", "tap 2_BuyCoins"); }
		finally { Phone.StorePaid = false; }
		Assert.Equal("5000", game.Text("ShopScreen/_CoinsAvailable"));
	}

	[Fact]
	public void AFreeVideoFromTheMenusPaysFiftyCoins()
	{
		// Two FreeVideo taps give 100 coins, 50 each, and the total carries back to the main menu.
		Game game = new Game().Do("tap 3_ShopBtn", "tap CoinShop", "tap FreeVideo", "tap FreeVideo");
		Assert.True(game.Sent("Show_Video_Ads 1"));
		Assert.Equal("100", game.Text("ShopScreen/_CoinsAvailable"));
		game.Do("key escape");
		Assert.Contains("screen SubScreen: Ball", game.Screen);
		game.Do("key escape");
		Assert.Equal("100", game.Text("MainMenu/_TotalCoin"));
	}

	[Fact]
	public void RemoveAdsHidesTheButtonOnlyWhenPaid()
	{
		// While unpaid, the button stays. Once paid, it is hidden now and after a restart.
		Game game = new Game().Do("tap 5_RemoveAds");
		Assert.True(game.Sent("InAppNonConsumable 0"));
		Assert.Contains("MainMenu/5_RemoveAds", game.Screen);
		Phone.StorePaid = true;
		try { game.Do("tap 5_RemoveAds"); }
		finally { Phone.StorePaid = false; }
		Assert.DoesNotContain("MainMenu/5_RemoveAds", game.Screen);
		Assert.DoesNotContain("MainMenu/5_RemoveAds", new Game(game.Prefs).Screen);
	}

	[Fact]
	public void AchievementAndLeaderboardButtonsAskThePlatform()
	{
		Game game = new Game().Do("tap Achievement", "tap Leaderboard");
		Assert.True(game.Sent("Show_Achievement"));
		Assert.True(game.Sent("Show_Score"));
		Assert.Contains("reward button RewardMobButton", game.Screen);
	}
}
