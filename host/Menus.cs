// The menu screens of scene 1: soccer kit, stats, settings, the shop with its item carousels, and the stadium list.
using UnityEngine;
using static Build;

static partial class Scenes
{
	/// <summary>
	/// Transform.Find with a plain name looks only at direct children, which is where Buttons puts
	/// each screen button, each with its own GUITexture. A name with no such child makes Find
	/// return null, and the GetComponent call then throws.
	/// </summary>
	static GUITexture Child(GameObject screen, string name) { return screen.transform.Find(name).GetComponent<GUITexture>(); }

	static GameObject SoccerKit()
	{
		// Buttons lays these fifteen out in three rows of five, in the order given. For example,
		// "4_NextStadiumBtn" is index 8, so it sits at x = 0.1 + 0.2 × 3 = 0.7 and y = 0.9 − 0.1 ×
		// 1 = 0.8.
		MySoccerKitScreenManager kit = Screen<MySoccerKitScreenManager>("MysoccerKit", out GameObject prefab,
			"1_BackBtn", "PlayButton", "CoinShop", "2_PrevBallBtn", "2_NextBallBtn", "3_PrevAvatarsBtn", "3_NextAvatarsBtn",
			"4_PrevStadiumBtn", "4_NextStadiumBtn", "5_PrevOpponentsBtn", "5_NextOpponentsBtn", "2_BallLock", "3_AvatarsLock",
			"4_StadiumLock", "5_OpponentsLock");
		// These links are made before Fill, because Fill passes over any field that already holds
		// a live object. The fields keep the real buttons and are not given placeholder pictures.
		kit._PrevBallBtn = Child(prefab, "2_PrevBallBtn"); kit._NextBallBtn = Child(prefab, "2_NextBallBtn");
		kit._PrevAvatarBtn = Child(prefab, "3_PrevAvatarsBtn"); kit._NaxtAvatarBtn = Child(prefab, "3_NextAvatarsBtn");
		kit._PrevStadiumBtn = Child(prefab, "4_PrevStadiumBtn"); kit._NextStadiumBtn = Child(prefab, "4_NextStadiumBtn");
		kit._PrevOpponentBtn = Child(prefab, "5_PrevOpponentsBtn"); kit._NextOpponentBtn = Child(prefab, "5_NextOpponentsBtn");
		kit._BallTextureLock = Child(prefab, "2_BallLock"); kit._AvatarTextureLock = Child(prefab, "3_AvatarsLock");
		kit._StadiumTextureLock = Child(prefab, "4_StadiumLock"); kit._OpponentTextureLock = Child(prefab, "5_OpponentsLock");
		// The picture lists get their own counts here. Fill only gives a Texture2D[] field 12
		// blanks when its array is empty.
		kit._ball = Blanks("ball", 4);
		kit._Avatar = Blanks("avatar", 7);
		kit._Stadium = Blanks("stadium", 2);
		kit._opponent = Blanks("opponent", 4);
		// The stadium list's manager sits on a child object, so Fill(kit) below does not touch its
		// fields.
		StadiumList(prefab);
		Fill(kit);
		return prefab;
	}

	/// <summary>
	/// Nothing here is linked by hand, so the one-step Screen overload is used, and it fills the
	/// fields at once.
	/// </summary>
	static GameObject Stats() { return Screen<StatsScreenManager>("Stats", "1_BackBtn", "CoinShop"); }

	static GameObject Settings()
	{
		OptOutManager settings = Screen<OptOutManager>("Settings", out GameObject prefab,
			"OptOutOn", "OptOutOff", "PrivacyPolicy", "Sound_On", "Sound_Off", "CoinShop", "1_BackBtn");
		// The opt-out buttons are linked as whole GameObjects, not as their GUITextures.
		settings._OptOutOn = prefab.transform.Find("OptOutOn").gameObject;
		settings._OptOutoff = prefab.transform.Find("OptOutOff").gameObject;
		Fill(settings);
		return prefab;
	}

	static GameObject Shop()
	{
		ShopScreenManager shop = Screen<ShopScreenManager>("ShopScreen", out GameObject prefab, "1_BackBtn", "2_BallBtn",
			"2_OpponentsBtn", "2_AvatarsBtn", "3_MoreCoinsBtn", "4_SoccerkitBtn", "2_BuyBtn", "2_BuyCoins", "CoinShop", "FreeVideo");
		shop._BallBtn = Child(prefab, "2_BallBtn"); shop._OpponentsBtn = Child(prefab, "2_OpponentsBtn");
		shop._AvatarsBtn = Child(prefab, "2_AvatarsBtn"); shop._MoreCoinsBtn = Child(prefab, "3_MoreCoinsBtn");
		shop._BuyBtn = Child(prefab, "2_BuyBtn"); shop._BuyCoins = Child(prefab, "2_BuyCoins");
		// CoinShop and FreeVideo are also linked as objects, found among the prefab's direct
		// children.
		shop.CoinShop = prefab.transform.Find("CoinShop").gameObject;
		shop.FreeVide = prefab.transform.Find("FreeVideo").gameObject;
		Fill(shop);
		return prefab;
	}

	/// <summary>A shop category: a carousel of items, each with its lock overlay, the chosen one in the middle.</summary>
	static GameObject Carousel<T>(string name, int items, bool coins) where T : GUIItemsManager
	{
		// No button names are passed, so the carousel prefab gets no buttons from Buttons.
		T screen = Screen<T>(name, out GameObject prefab);
		scrollTouch scroll = Add<scrollTouch>(prefab);
		scroll.guiTexture = new GUITexture[items];
		for (int i = 0; i < items; i++)
		{
			// Items are spaced 0.2 apart to the right of centre. Item 0 is at x = 0.5, which
			// matches ScalPos, and item 3 would be at 1.1, off the screen. The Lock child has
			// local position 0,0 and scale 1, so it sits over its item at the same size.
			scroll.guiTexture[i] = Picture(name + "Item" + i, prefab, 0.5f + 0.2f * i, 0.45f, 0.11f, 0.15f);
			Picture("Lock", scroll.guiTexture[i].gameObject, 0, 0, 1, 1);
		}
		// The list of item positions is only sized to match the items; its values stay zero.
		scroll.elimentXpos = new float[items];
		scroll.ScalPos = new Vector3(0.5f, 0.45f, 0);
		scroll.descriptionImage = Blanks(name + "Description", items);
		scroll.isCoin = coins;
		Fill(scroll);
		Fill(screen);
		return prefab;
	}

	/// <summary>The stadium list of the soccer kit, paged by swipe (its Next and Prev buttons stay hidden).</summary>
	static void StadiumList(GameObject kit)
	{
		StadiumSelectionManger list = Add<StadiumSelectionManger>(Obj("StadiumList", kit));
		list._content = Obj("Stadiums", list.gameObject).transform;
		// The stadiums are one viewport width apart, at x = 0.5, 1.5 and 2.5, so only the first
		// starts out on the screen.
		for (int i = 0; i < 3; i++) Picture("Stadium" + i, list._content.gameObject, 0.5f + i, 0.2f, 0.3f, 0.15f);
	}
}
