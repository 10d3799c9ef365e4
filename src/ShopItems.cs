/// <summary>
/// Four shop categories: balls, opponents, avatars and coin packs, valued 0 to 3.
/// </summary>
public enum ShopItems
{
	BallShop,
	OpponentShop,
	AvatarShop,
	CoinShop
}
