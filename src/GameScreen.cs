/// <summary>
/// Which screen GameManager is on; ShopEvent sets MainScreen when leaving a match.
/// </summary>
public enum GameScreen
{
	GameScreen,
	MainScreen,
	mainMenu
}
