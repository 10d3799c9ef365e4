/*
 * The hub of the menus and of the player's data: the profile, the textures the menus show, the lock
 * flags of the shop's items (true = unlocked), the shop's rules (CostDetails, Shop, ByCoin1 and the
 * store's answer in Receiver), pause, resume, retry and the classic pages' EventHandler.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuiEventManager : MonoBehaviour
{
	public static GuiEventManager instance;
	
	public Player player;
	
	public int life;
	public int gameStart;
	public int avatarIndex;
	public int ballindex;
	public int oppIndex;
	public int stadiumIndex;
	public int clickedLayer;
	
	// The sound choice, kept where the screens restore it at start ("Sound", 0 = on).
	public bool isvolume
	{
		get { return PlayerPrefs.GetInt("Sound") == 0; }
		set { PlayerPrefs.SetInt("Sound", value ? 0 : 1); }
	}
	public bool isLcdOn;
	public bool fedinFedOut;
	
	public List<string> Region = new List<string>();
	public List<GameObject> previousPage = new List<GameObject>();
	
	public Texture2D[] Menulevel;
	public Texture2D[] level;
	public Texture2D[] levelTrophy;
	public Texture2D[] Avatar;
	
	public bool[] lockBallTextureflag = new bool[3];
	public bool[] lockStadiumTextureflag = new bool[1];
	public bool[] lockWallTextureflag = new bool[6];
	public bool[] lockAvatarTextureflag = new bool[6];
	public bool[] lockOpponentTextureflag = new bool[3];
	public bool[] curentLockTextureFlag;
	
	// Prices in coins of the shop's items, and the coins each store pack gives.
	public int[] ballCost;
	public int[] opponentCost;
	public int[] avatarCost;
	public int[] moreCoinPack;
	public int[] costofItem;
	public string ButtonName;
	
	public static int cost;
	public static int costindex;
	public static GameObject oldBuyCoin;
	public GameObject oldCantBy;
	public GameObject oldItemDetails;
	public GameObject oldequiped;
	
	public GameObject ball;
	public GameObject oldPrefab;
	public GameObject crowdMusicPref;
	public GameObject crowdMusicClone;
	public GameObject bgMusicClone;
	public Camera cameragui;
	
	// The game scene starts at normal speed, whatever a pause left before it was loaded.
	void Awake()
	{
		instance = this;
		Time.timeScale = 1;
	}
	
	// Points the shop at a category: its prices, its lock flags and the cost of the item at costindex.
	public void CostDetails(string name)
	{
		ButtonName = name;
		if (name == "Ball")
		{
			costofItem = ballCost;
			curentLockTextureFlag = lockBallTextureflag;
		}
		else if (name == "Opponents")
		{
			costofItem = opponentCost;
			curentLockTextureFlag = lockOpponentTextureflag;
		}
		else if (name == "Avatar")
		{
			costofItem = avatarCost;
			curentLockTextureFlag = lockAvatarTextureflag;
		}
		else if (name == "MoreCoin")
		{
			// A coin pack has nothing to unlock: every pack counts as unlocked.
			costofItem = moreCoinPack;
			curentLockTextureFlag = new bool[moreCoinPack.Length];
			for (int i = 0; i < curentLockTextureFlag.Length; i++)
				curentLockTextureFlag[i] = true;
		}
		if (costindex < costofItem.Length)
			cost = costofItem[costindex];
	}
	
	// Buys the shown item with coins when the balance covers it, else keeps what is missing.
	public void Shop(int totalcoin, string cost)
	{
		int price = int.Parse(cost);
		if (totalcoin >= price)
		{
			GUIManager.instance.extraCoins -= price;
			GUIManager.instance.UpdateNumberOfcoins();
			player.playerCareerStatus.totalcoin = GUIManager.instance.NumberofCoins;
			scrollTouch.instance.UpdateLockTexture();
			DataHandler.instance.DataFromDevice(false);
		}
		else
		{
			player.playerCareerStatus.moreCoin = price - totalcoin;
		}
	}
	
	// Asks the store for the coin pack at costindex.
	public void ByCoin1()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, costindex.ToString(),
		                                              new ExternalInterfaceHandler.ReceivedCallBack(Receiver));
	}
	
	// The store's answer: paid coins are added, a paid remove-ads hides the ads for good.
	public void Receiver(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
		if (receivedStatus != "true")
			return;
		if (reqType == eEXTERNAL_REQ_TYPE.InAppConsumable)
		{
			GUIManager.instance.extraCoins += moreCoinPack[int.Parse(requestedId)];
			GUIManager.instance.UpdateNumberOfcoins();
			player.playerCareerStatus.totalcoin = GUIManager.instance.NumberofCoins;
		}
		else if (reqType == eEXTERNAL_REQ_TYPE.InAppNonConsumable)
		{
			PlayerPrefs.SetInt("isAddRemoved", 2);
			PlayerPrefs.SetInt("BBRemoveAdds", 1);
			if (MainMenuScreenHandler.instance != null)
				MainMenuScreenHandler.instance._RmoveAds.gameObject.SetActive(false);
		}
	}
	
	public void Pause()
	{
		Time.timeScale = 0;
	}
	
	public void Resume()
	{
		Time.timeScale = 1;
	}
	
	// The same mode starts over with full lives and no score, from the first ball's place, as 3_ContinueBtn does.
	public void Retry()
	{
		Time.timeScale = 1;
		Destroy(GameManager.instance.gameplayobj);
		CameraScript.instance.startflag = false;
		CameraScript.instance.CameraReset();
		GUIManager.instance.GameReset();
		GameManager.instance.homereturn = true;
		GameManager.instance.StartGame();
	}
	
	// The revive popup opens over the menu's turning view, which ReviveScript turns off again when it closes.
	public void Revive()
	{
		GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
		CameraRotation.instance.enabled = true;
	}
	
	// Leaves the match for the menus.
	public void ShopEvent()
	{
		Time.timeScale = 1;
		GameManager.instance._gameScreen = GameScreen.MainScreen;
		Destroy(GUIManager.instance.gameOverTuneClone);
	}
	
	// Opens the pages a classic button creates and closes the ones it deletes.
	public void EventHandler(GameObject[] create, GameObject[] delete, string name, int index)
	{
		ButtonName = name;
		clickedLayer = index;
		foreach (GameObject page in delete)
		{
			if (page == null)
				continue;
			GameObject shown = page.activeInHierarchy ? page : GameObject.Find(page.name + "(Clone)");
			if (shown != null)
				Destroy(shown);
			previousPage.Remove(page);
		}
		foreach (GameObject page in create)
		{
			if (page == null)
				continue;
			Instantiate(page);
			previousPage.Add(page);
		}
	}
}
