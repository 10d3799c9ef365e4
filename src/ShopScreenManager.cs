/*
 * Drives the shop menu. Four category tabs (balls, opponents, avatars, coins) each load a
 * sub-screen through GameManager.instance._SubScreen and ask GuiEventManager for cost details,
 * while GameManager.instance._shopItems records which category is active. Start reads _shopItems
 * to pick the opening tab, and every frame the price and coin labels are refreshed. Selecting the
 * coin tab sets ShopActivate, so the next back press returns to the ball tab instead of leaving
 * the shop through scene index 1. Purchases go to GuiEventManager.Shop, after which the buy button
 * is shown or hidden according to the lock flags and the balance.
 */
using UnityEngine;

public class ShopScreenManager : GUIItemsManager {
	
	/// <summary>
	/// Assigned in Awake, so it holds the most recently awoken shop screen.
	/// </summary>
	public static ShopScreenManager instance;
	public GUITexture _BallBtn;
	public GUITexture _OpponentsBtn;
	public GUITexture _AvatarsBtn;
	public GUITexture _MoreCoinsBtn;
	public GUIText _CoinsNeeded;
	public GUIText _CoinsAvailable;
	public GUITexture _BuyBtn;
	public GUITexture _BuyCoins;
	/// <summary>
	/// CoinShop and FreeVide are always toggled opposite each other: the coin category shows
	/// FreeVide and hides CoinShop, and every other category does the reverse.
	/// </summary>
	public GameObject CoinShop;
	public GameObject FreeVide;
	/// <summary>
	/// Set true when the CoinShop item is chosen. While it is true, a back press reverts to the
	/// ball tab instead of loading level 1.
	/// </summary>
	public bool ShopActivate;
	/// <summary>
	/// True while the coin category is shown; ChkForBuyBtnActivation uses it to choose between the
	/// buy-coins button and the buy-item button.
	/// </summary>
	private bool isCoin;
	
	void Awake() {
		instance = this;
	}
	
	// Use this for initialization
	void Start () {
		// Custom runs first so the build-type visibility is applied before the category branches
		// below, which can re-enable _CoinsNeeded.
		Custom ();
		Init();
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		
		// These are the ball tab defaults. Its texture is set to selected and its GUIItemButton is
		// disabled, so the active tab cannot be pressed again; the branches below override this
		// when _shopItems names another category.
		_BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texSelectedState;
		_OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
		_AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
		_MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
		
		_BallBtn.GetComponent<GUIItemButton>().enabled = false;
		_OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
		_AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
		_MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
		GameManager.instance._SubScreen.LoadScreen("Ball");
		GuiEventManager.instance.CostDetails("Ball");
		
		if(GameManager.instance._shopItems == ShopItems.BallShop)
		{
			CoinShop.SetActive(true);
			FreeVide.SetActive(false);
			_CoinsNeeded.gameObject.SetActive(true);
			isCoin = false;
			
			_BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texSelectedState;
			_OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
			
			_BallBtn.GetComponent<GUIItemButton>().enabled = false;
			_OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
			_AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
			_MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
			
			GuiEventManager.instance.CostDetails("Ball");
			GameManager.instance._SubScreen.LoadScreen("Ball");
		}
		
		if(GameManager.instance._shopItems == ShopItems.AvatarShop)
		{
			CoinShop.SetActive(true);
			FreeVide.SetActive(false);
			_CoinsNeeded.gameObject.SetActive(true);
			isCoin = false;
			
			_BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texNormalState;
			_OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texSelectedState;
			_MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
			
			_BallBtn.GetComponent<GUIItemButton>().enabled = true;
			_OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
			_AvatarsBtn.GetComponent<GUIItemButton>().enabled = false;
			_MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
			
			GameManager.instance._SubScreen.LoadScreen("Avatar");
			GuiEventManager.instance.CostDetails("Avatar");
		}
		
		if(GameManager.instance._shopItems == ShopItems.OpponentShop)
		{
			CoinShop.SetActive(true);
			FreeVide.SetActive(false);
			_CoinsNeeded.gameObject.SetActive(true);
			isCoin = false;
			
			_BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texNormalState;
			_OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texSelectedState;
			_AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
			
			_BallBtn.GetComponent<GUIItemButton>().enabled = true;
			_OpponentsBtn.GetComponent<GUIItemButton>().enabled = false;
			_AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
			_MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
			
			GameManager.instance._SubScreen.LoadScreen("Opponent");
			GuiEventManager.instance.CostDetails("Opponents");
		}
		
		// In the coin category the price label is hidden, because only the coin balance matters
		// there.
		if(GameManager.instance._shopItems == ShopItems.CoinShop)
		{
			CoinShop.SetActive(false);
			FreeVide.SetActive(true);
			_CoinsNeeded.gameObject.SetActive(false);
			isCoin = true;
			
			_BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texNormalState;
			_OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texSelectedState;
			
			_BallBtn.GetComponent<GUIItemButton>().enabled = true;
			_OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
			_AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
			_MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = false;
			
			GameManager.instance._SubScreen.LoadScreen("Coins");
			GuiEventManager.instance.CostDetails("MoreCoin");
		}
		
		// Only one set of tabs is ever visible: the coin category hides the three item tabs, and
		// every other category hides the more-coins tab.
		if(GameManager.instance._shopItems == ShopItems.CoinShop)
		{
			_BallBtn.gameObject.SetActive(false);
			_OpponentsBtn.gameObject.SetActive(false);
			_AvatarsBtn.gameObject.SetActive(false);
		}
		else
		{
			_MoreCoinsBtn.gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		UpdateText();
		checkUserButtonInput();
		
		
	// This runs every frame, so while _shopItems is CoinShop the FreeVide object stays shown and
	// CoinShop stays hidden even if something else toggles them.
	if(GameManager.instance._shopItems == ShopItems.CoinShop)
	{
		CoinShop.SetActive(false);
		FreeVide.SetActive(true);
	}
	}
	
	/// <summary>
	/// The hardware back button mirrors the 1_BackBtn branch of OnSelectedEvent; keep both in step
	/// when changing either.
	/// </summary>
	public override void OnBackButton()
	{
		// Leaving the coin category restores the full ball-tab state: textures, enabled flags,
		// visible tabs and _shopItems. It then clears ShopActivate, so a second back press loads
		// level 1.
		if(ShopActivate)
		{
			CoinShop.SetActive(true);
			FreeVide.SetActive(false);
			_CoinsNeeded.gameObject.SetActive(true);
			isCoin = false;
			
			_BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texSelectedState;
			_OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
			
			_BallBtn.GetComponent<GUIItemButton>().enabled = false;
			_OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
			_AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
			_MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
			GuiEventManager.instance.CostDetails("Ball");
			GameManager.instance._SubScreen.LoadScreen("Ball");
			_BallBtn.gameObject.SetActive(true);
			_OpponentsBtn.gameObject.SetActive(true);
			_AvatarsBtn.gameObject.SetActive(true);
			_MoreCoinsBtn.gameObject.SetActive(false);
			GameManager.instance._shopItems = ShopItems.BallShop;
			ShopActivate = false;
		}
		else
		{
			// Outside the coin category, back leaves the shop by loading scene index 1.
			Application.LoadLevel(1);
		}
	}
	
	/// <summary>
	/// Dispatches on the GameObject name of the pressed item. The names must match the scene's
	/// objects exactly, or the press is ignored.
	/// </summary>
	public override void OnSelectedEvent(GUIItem item)
	{
		if(item.name == "2_BallBtn")
		{
			_CoinsNeeded.gameObject.SetActive(true);
			isCoin = false;
			SetBtnSelectedCondition(item);
			
			GuiEventManager.instance.CostDetails("Ball");
			GameManager.instance._SubScreen.LoadScreen("Ball");
			GameManager.instance._shopItems = ShopItems.BallShop;
		}
		
		if(item.name == "2_OpponentsBtn")
		{
			_CoinsNeeded.gameObject.SetActive(true);
			isCoin = false;
			SetBtnSelectedCondition(item);
			
			GameManager.instance._SubScreen.LoadScreen("Opponent");
			GuiEventManager.instance.CostDetails("Opponents");
			GameManager.instance._shopItems = ShopItems.OpponentShop;		
		}
		
		if(item.name == "2_AvatarsBtn")
		{
			_CoinsNeeded.gameObject.SetActive(true);
			isCoin = false;
			SetBtnSelectedCondition(item);
			
			GameManager.instance._SubScreen.LoadScreen("Avatar");
			GuiEventManager.instance.CostDetails("Avatar");
			GameManager.instance._shopItems = ShopItems.AvatarShop;
		}
		
		// The CoinShop item reduces the tab row to the more-coins tab alone and sets ShopActivate
		// for the back handling.
		if(item.name == "CoinShop")
		{
			_CoinsNeeded.gameObject.SetActive(false);
			isCoin = true;
			// SetBtnSelectedCondition reacts only to the four tab names, so for this item name it
			// leaves the tab textures unchanged.
			SetBtnSelectedCondition(item);
			
			GameManager.instance._SubScreen.LoadScreen("Coins");
			GuiEventManager.instance.CostDetails("MoreCoin");
			_BallBtn.gameObject.SetActive(false);
			_OpponentsBtn.gameObject.SetActive(false);
			_AvatarsBtn.gameObject.SetActive(false);
			_MoreCoinsBtn.gameObject.SetActive(true);
			GameManager.instance._shopItems = ShopItems.CoinShop;
			ShopActivate = true;
		}
		// Opens the MysoccerKit screen, records ShopScreen as userdata1 and loads the Empty
		// sub-screen.
		if(item.name == "4_SoccerkitBtn")
		{
			_screenManager.LoadScreen("MysoccerKit");
			_screenManager.userdata1 = "ShopScreen";
			GameManager.instance._SubScreen.LoadScreen("Empty");
		}
		
		if(item.name == "1_BackBtn")
		{
			if(ShopActivate)
			{
				CoinShop.SetActive(true);
				FreeVide.SetActive(false);
				_CoinsNeeded.gameObject.SetActive(true);
				isCoin = false;
				
				_BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texSelectedState;
				_OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
				_AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
				_MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
				
				_BallBtn.GetComponent<GUIItemButton>().enabled = false;
				_OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
				_AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
				_MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
				GuiEventManager.instance.CostDetails("Ball");
				GameManager.instance._SubScreen.LoadScreen("Ball");
				_BallBtn.gameObject.SetActive(true);
				_OpponentsBtn.gameObject.SetActive(true);
				_AvatarsBtn.gameObject.SetActive(true);
				_MoreCoinsBtn.gameObject.SetActive(false);
				GameManager.instance._shopItems = ShopItems.BallShop;
				ShopActivate = false;
			}
			else
			{
				Application.LoadLevel(1);
			}
		}
		
		if(item.name == "2_BuyBtn")
		{
			// Passes the current coin total and the cost as a string; the purchase itself happens
			// in GuiEventManager.Shop.
			GuiEventManager.instance.Shop(GuiEventManager.instance.player.playerCareerStatus.totalcoin, GuiEventManager.cost.ToString());
			// For the ball category only, ball indices 0, 1 and 2 write 0 to the PlayerPrefs keys
			// Secondball, Thirdball and forthBall respectively. Any other index writes nothing.
			if((GuiEventManager.instance.ballindex == 0) && (GameManager.instance._shopItems == ShopItems.BallShop))
			{
				PlayerPrefs.SetInt("Secondball",0);
			}
			if((GuiEventManager.instance.ballindex == 1) && (GameManager.instance._shopItems == ShopItems.BallShop))
			{
				PlayerPrefs.SetInt("Thirdball",0);
			}
			if((GuiEventManager.instance.ballindex == 2) && (GameManager.instance._shopItems == ShopItems.BallShop))
			{
				PlayerPrefs.SetInt("forthBall",0);
			}
			// Runs after the purchase so the buy button reflects the updated lock flags and
			// balance.
			ChkForBuyBtnActivation();
		}
		if(item.name == "2_BuyCoins")
		{
			GuiEventManager.instance.ByCoin1();
		}
		if(item.name == "FreeVideo")
		{
			VideoAddsScript.instance.ShowVideoAds();
		}
	}
	
	/// <summary>
	/// Marks the named tab as selected (selected texture, GUIItemButton disabled) and the other
	/// three as normal and enabled. Names other than the four tab names change nothing.
	/// </summary>
	public void SetBtnSelectedCondition(GUIItem item)
	{
		if(item.name == "2_BallBtn")
		{
			_BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texSelectedState;
			_OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
			
			_BallBtn.GetComponent<GUIItemButton>().enabled = false;
			_OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
			_AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
			_MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
		}
		
		if(item.name == "2_OpponentsBtn")
		{
			_BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texNormalState;
			_OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texSelectedState;
			_AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
			
			_BallBtn.GetComponent<GUIItemButton>().enabled = true;
			_OpponentsBtn.GetComponent<GUIItemButton>().enabled = false;
			_AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
			_MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
		}
		
		if(item.name == "2_AvatarsBtn")
		{
			_BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texNormalState;
			_OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texSelectedState;
			_MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texNormalState;
			
			_BallBtn.GetComponent<GUIItemButton>().enabled = true;
			_OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
			_AvatarsBtn.GetComponent<GUIItemButton>().enabled = false;
			_MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = true;
		}
		
		if(item.name == "3_MoreCoinsBtn")
		{
			_BallBtn.texture = _BallBtn.GetComponent<GUIItemButton>()._texNormalState;
			_OpponentsBtn.texture = _OpponentsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_AvatarsBtn.texture = _AvatarsBtn.GetComponent<GUIItemButton>()._texNormalState;
			_MoreCoinsBtn.texture = _MoreCoinsBtn.GetComponent<GUIItemButton>()._texSelectedState;
			
			_BallBtn.GetComponent<GUIItemButton>().enabled = true;
			_OpponentsBtn.GetComponent<GUIItemButton>().enabled = true;
			_AvatarsBtn.GetComponent<GUIItemButton>().enabled = true;
			_MoreCoinsBtn.GetComponent<GUIItemButton>().enabled = false;
		}
	}
	
	/// <summary>
	/// Called every frame from Update, so the labels follow GuiEventManager.cost and the coin total
	/// as soon as either changes.
	/// </summary>
	public void UpdateText()
	{
		_CoinsNeeded.text = GuiEventManager.cost.ToString();
		_CoinsAvailable.text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
	}
	
	/// <summary>
	/// In the coin category only the buy-coins button shows. Otherwise the buy button shows only
	/// when costindex is within curentLockTextureFlag, that flag is false and the balance covers
	/// the cost. For example, a cost of 500 with 300 coins hides it, and 500 with 500 shows it.
	/// </summary>
	public void ChkForBuyBtnActivation()
	{
		if(isCoin)
		{
			_BuyBtn.gameObject.SetActive(false);
			_BuyCoins.gameObject.SetActive(true);
		}
		else
		{
			_BuyCoins.gameObject.SetActive(false);
			// The bounds check runs first, so an index past the end hides the button instead of
			// reading beyond the array.
			if(GuiEventManager.costindex <= (GuiEventManager.instance.curentLockTextureFlag.Length - 1))
			{
				if(	GuiEventManager.instance.curentLockTextureFlag[GuiEventManager.costindex] || 
					GuiEventManager.instance.player.playerCareerStatus.totalcoin < GuiEventManager.cost)
				{
					_BuyBtn.gameObject.SetActive(false);
				}
				else
				{
					_BuyBtn.gameObject.SetActive(true);
				}
			}
			else
			{
				_BuyBtn.gameObject.SetActive(false);
				_BuyBtn.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Free and Premium builds show all the purchase widgets, while Custom and CustomWithQuit hide
	/// them. Build types not listed here change nothing.
	/// </summary>
	private void Custom()
	{
		switch(ExternalInterfaceHandler.Instance.BuildType)
		{
			case eEXTERNAL_Build_Type.Free:
				_MoreCoinsBtn.gameObject.SetActive(true);
				_CoinsNeeded.gameObject.SetActive(true);
				_CoinsAvailable.gameObject.SetActive(true);
				_BuyBtn.gameObject.SetActive(true);
				_BuyCoins.gameObject.SetActive(true);
			break;
			
			case eEXTERNAL_Build_Type.Premium:
				_MoreCoinsBtn.gameObject.SetActive(true);
				_CoinsNeeded.gameObject.SetActive(true);
				_CoinsAvailable.gameObject.SetActive(true);
				_BuyBtn.gameObject.SetActive(true);
				_BuyCoins.gameObject.SetActive(true);
			break;
			
			case eEXTERNAL_Build_Type.Custom:
				_MoreCoinsBtn.gameObject.SetActive(false);
				_CoinsNeeded.gameObject.SetActive(false);
				_CoinsAvailable.gameObject.SetActive(false);
				_BuyBtn.gameObject.SetActive(false);
				_BuyCoins.gameObject.SetActive(false);
			break;
			
			case eEXTERNAL_Build_Type.CustomWithQuit:
				_MoreCoinsBtn.gameObject.SetActive(false);
				_CoinsNeeded.gameObject.SetActive(false);
				_CoinsAvailable.gameObject.SetActive(false);
				_BuyBtn.gameObject.SetActive(false);
				_BuyCoins.gameObject.SetActive(false);
			break;
			
		}
	}
}
