/*
 * Fills the career statistics screen once, in Start, from GuiEventManager.instance.player: career
 * and miscellaneous counters, the coin total, the selected avatar and a trophy chosen by
 * experience percentage. The labels are never refreshed afterwards. Back leaves through scene
 * index 1, and the coin button opens the shop directly on its coin category.
 */
using UnityEngine;

public class StatsScreenManager : GUIItemsManager {
	
	public GUIText _CmatchesPlayedValue;
	public GUIText _CgoalsScoredValue;
	public GUIText _CTotalXpValue;
	
	public GUIText _AMatchesPlayedValue;
	public GUIText _APenaltyHighScoreValue;
	public GUIText _AFreeKIckHighScoreValue;
	public GUIText _ABonusHitValue;
	
	public GUIText _TotalCoin;
	
	public GUITexture _Trophy;
	public GUITexture _Avatar;
	
	// Use this for initialization
	void Start () {
		Custom();
		Init();
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		// Banner ads are hidden for this screen using a request with an empty string.
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
		
		UpdateText();
		UpdateTrophyTexture();
		_TotalCoin.text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
	}
	
	public override void OnBackButton()
	{
		Application.LoadLevel(1);
	}
	
	public override void OnSelectedEvent(GUIItem item)
	{
		if(item.name == "1_BackBtn")
		{
			Application.LoadLevel(1);
		}
		
			// _shopItems is set before ShopScreen loads, so the shop's Start opens on the coin
			// tab; userdata records Stats.
			if(item.name == "CoinShop")
		{
			GameManager.instance._shopItems = ShopItems.CoinShop;
			_screenManager.LoadScreen("ShopScreen");
			GameManager.instance._SubScreen.LoadScreen("Empty");
			_screenManager.userdata = "Stats";
		}
	
	}
	
	public void UpdateText()
	{
		_CmatchesPlayedValue.text = GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed.ToString();
		_CgoalsScoredValue.text = GuiEventManager.instance.player.playerCareerStatus.goalsScored.ToString();
		_CTotalXpValue.text = GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
		
		_AMatchesPlayedValue.text = GuiEventManager.instance.player.playerMiscStatus.matchesPlayed.ToString();
		_APenaltyHighScoreValue.text = GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore.ToString();
		_AFreeKIckHighScoreValue.text = GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore.ToString();
		_ABonusHitValue.text = GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
	}
	
	/// <summary>
	/// Picks the levelTrophy entry by xpPercentage band: 80 and above gives index 4, 60 gives 3, 32
	/// gives 2, 12 gives 1 and 0 gives 0. For example, 45 gives index 2. A negative percentage
	/// matches no band and leaves the trophy texture as it was.
	/// </summary>
	public void UpdateTrophyTexture()
	{
		// Requires avatarIndex to be a valid index into the Avatar array.
		_Avatar.texture = GuiEventManager.instance.Avatar[GuiEventManager.instance.avatarIndex];
		if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 80.0f)
		{
			_Trophy.texture = GuiEventManager.instance.levelTrophy[4];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 60.0f)
		{
			_Trophy.texture = GuiEventManager.instance.levelTrophy[3];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 32.0f)
		{
			_Trophy.texture = GuiEventManager.instance.levelTrophy[2];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 12.0f)
		{
			_Trophy.texture = GuiEventManager.instance.levelTrophy[1];
		}
		else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 0.0f)
		{
			_Trophy.texture = GuiEventManager.instance.levelTrophy[0];
		}
	}

	/// <summary>
	/// Every build type takes an empty branch, so this changes nothing.
	/// </summary>
	private void Custom()
	{
		switch(ExternalInterfaceHandler.Instance.BuildType)
		{
			case eEXTERNAL_Build_Type.Free:
			break;
			
			case eEXTERNAL_Build_Type.Premium:
			break;
			
			case eEXTERNAL_Build_Type.Custom:
			break;
			
			case eEXTERNAL_Build_Type.CustomWithQuit:
			break;
			
		}
	}
}
