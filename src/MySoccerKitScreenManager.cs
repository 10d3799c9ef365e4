/*
 * Kit screen where the player steps through balls, avatars, stadiums and opponents, sees a lock
 * overlay on items not yet unlocked, and can jump to the matching shop. Each arrow press moves a
 * local counter, shows that counter's texture, then runs a lock check. The check toggles the
 * arrows and overlay from GuiEventManager's unlock flags and, for unlocked items, writes the
 * choice into GuiEventManager's shared indices. Ball and opponent choices are also pushed on to
 * FlickHandler and the Goalkeeper. Back and Play route by game mode to scene 1, the previous
 * screen, the free-kick screen or the loading screen.
 */
using UnityEngine;
using some;

public class MySoccerKitScreenManager : GUIItemsManager
{
    /// <summary>
    /// The four counters index the matching texture arrays. Arrow handlers keep them between 0 and
    /// array length minus 1.
    /// </summary>
    public int ballCount = 0;
    public int AvatarCount = 0;
    public int StadiumCount = 0;
    public int opponentCount = 0;

    public GUIText _TotalCoin;
    public Texture2D[] _ball, _Avatar, _Stadium, _opponent;
    public GUITexture _BallTexture, _AvatarTexture, _StadiumTexture, _OpponentTexture;
    /// <summary>
    /// Lock overlays drawn over each preview while the shown item is still locked.
    /// </summary>
    public GUITexture _BallTextureLock, _AvatarTextureLock, _StadiumTextureLock, _OpponentTextureLock;
    public GUITexture _PrevBallBtn, _NextBallBtn, _PrevAvatarBtn, _NaxtAvatarBtn, _PrevStadiumBtn, _NextStadiumBtn, _PrevOpponentBtn, _NextOpponentBtn;

    /// <summary>
    /// The four lock checks run once at start so the arrows, overlays and shared indices match the
    /// starting counters before any input arrives. ChkOppLock also applies a goalkeeper country at
    /// this point.
    /// </summary>
    void Start()
    {
        Init();
        ChkBallLock();
        chkAvatarLock();
        ChkOppLock();
        ChkStadiumLock();
        _TotalCoin.text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
    }
    /// <summary>
    /// Arcade penalty and arcade manual free-kick modes, or a stored origin of "MainMenu", reload
    /// scene 1. Otherwise the screen named in userdata1 is loaded. The "1_BackBtn" handler below
    /// repeats this same routing.
    /// </summary>
    public override void OnBackButton()
    {
        if (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadePenalty || (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadeFreeKickManual))
        {
            Application.LoadLevel(1);
        }
        else if (_screenManager.userdata1 == "MainMenu")
        {
            Application.LoadLevel(1);
        }
        else
        {
            _screenManager.LoadScreen(_screenManager.userdata1);
        }
    }
    public override void OnExitAnimationCompleted()
    {
    }
    /// <summary>
    /// Each branch compares against a different name, so at most one of these independent if blocks
    /// runs per event.
    /// </summary>
    public override void OnSelectedEvent(GUIItem item)
    {
        if (item.name == "1_BackBtn")
        {
            if (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadePenalty || (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadeFreeKickManual))
            {
                Application.LoadLevel(1);
            }
            else if (_screenManager.userdata1 == "MainMenu")
            {
                Application.LoadLevel(1);
            }
            else
            {
                _screenManager.LoadScreen(_screenManager.userdata1);
            }

        }
        // Manual free kick loads the "Freekick" screen on the main screen manager. Every other
        // mode goes through "LoadingScreen".
        if (item.name == "PlayButton")
        {
            if (GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadeFreeKickManual)
            {
                GameManager.instance._MainScreen.LoadScreen("Freekick");
            }
            else
            {
                _screenManager.LoadScreen("LoadingScreen");
            }
        }
        // The shop buttons record which shop to open and load ShopScreen with an "Empty" sub
        // screen. They then store "MysoccerKit" in userdata to mark where the shop was opened
        // from.
        if (item.name == "CoinShop")
        {
            GameManager.instance._shopItems = ShopItems.CoinShop;
            _screenManager.LoadScreen("ShopScreen");
            GameManager.instance._SubScreen.LoadScreen("Empty");
            _screenManager.userdata = "MysoccerKit";
        }

        // The counter stops at the last index but the texture is reassigned anyway. For example,
        // with 4 balls and ballCount 3, pressing Next keeps 3 and redraws _ball[3].
        if (item.name == "2_NextBallBtn")
        {
            if (ballCount < _ball.Length - 1)
            {
                ballCount++;
            }
            _BallTexture.texture = _ball[ballCount];
            ChkBallLock();
        }
        if (item.name == "2_PrevBallBtn")
        {
            if (ballCount > 0)
            {
                ballCount--;
            }
            _BallTexture.texture = _ball[ballCount];
            ChkBallLock();
        }

        if (item.name == "4_NextStadiumBtn")
        {
            if (StadiumCount < _Stadium.Length - 1)
            {
                StadiumCount++;
            }
            _StadiumTexture.texture = _Stadium[StadiumCount];
            ChkStadiumLock();
        }
        if (item.name == "4_PrevStadiumBtn")
        {
            if (StadiumCount > 0)
            {
                StadiumCount--;
            }
            _StadiumTexture.texture = _Stadium[StadiumCount];
            ChkStadiumLock();
        }

        if (item.name == "5_NextOpponentsBtn")
        {
            if (opponentCount < _opponent.Length - 1)
            {
                opponentCount++;
            }
            _OpponentTexture.texture = _opponent[opponentCount];
            ChkOppLock();
        }
        if (item.name == "5_PrevOpponentsBtn")
        {
            if (opponentCount > 0)
            {
                opponentCount--;
            }
            _OpponentTexture.texture = _opponent[opponentCount];
            ChkOppLock();
        }

        if (item.name == "3_NextAvatarsBtn")
        {
            if (AvatarCount < _Avatar.Length - 1)
            {
                AvatarCount++;
            }
            _AvatarTexture.texture = _Avatar[AvatarCount];
            chkAvatarLock();
        }
        if (item.name == "3_PrevAvatarsBtn")
        {
            if (AvatarCount > 0)
            {
                AvatarCount--;
            }
            _AvatarTexture.texture = _Avatar[AvatarCount];
            chkAvatarLock();
        }
        // Lock overlays act as buttons: tapping one opens the shop for that category, just as the
        // CoinShop button does for coins.
        if (item.name == "2_BallLock")
        {
            GameManager.instance._shopItems = ShopItems.BallShop;
            _screenManager.LoadScreen("ShopScreen");
            GameManager.instance._SubScreen.LoadScreen("Empty");
            _screenManager.userdata = "MysoccerKit";
        }

        if (item.name == "5_OpponentsLock")
        {
            GameManager.instance._shopItems = ShopItems.OpponentShop;
            _screenManager.LoadScreen("ShopScreen");
            GameManager.instance._SubScreen.LoadScreen("Empty");
            _screenManager.userdata = "MysoccerKit";
        }
        if (item.name == "3_AvatarsLock")
        {
            GameManager.instance._shopItems = ShopItems.AvatarShop;
            _screenManager.LoadScreen("ShopScreen");
            GameManager.instance._SubScreen.LoadScreen("Empty");
            _screenManager.userdata = "MysoccerKit";
        }
    }
    /// <summary>
    /// Updates the ball arrows and overlay for the current ballCount and publishes the chosen
    /// index.
    /// </summary>
    public void ChkBallLock()
    {
        if (ballCount > 0)
        {
            _PrevBallBtn.gameObject.SetActive(true);
            // Next is hidden when ballCount equals the flag array length. Flags are offset by one,
            // so this is the last lockable ball.
            if (ballCount == GuiEventManager.instance.lockBallTextureflag.Length)
            {
                _NextBallBtn.gameObject.SetActive(false);
            }
            else
            {
                _NextBallBtn.gameObject.SetActive(true);
            }

            // Flag ballCount-1 belongs to ball ballCount, because ball 0 has no flag and is always
            // usable. For example, ballCount 2 reads flag[1]. If it is true, the overlay hides and
            // ballindex becomes 2. If it is false, the overlay shows and ballindex keeps its
            // earlier value.
            if (GuiEventManager.instance.lockBallTextureflag[ballCount - 1])
            {
                _BallTextureLock.gameObject.SetActive(false);
                GuiEventManager.instance.ballindex = ballCount;
            }
            else
            {
                _BallTextureLock.gameObject.SetActive(true);
            }

        }
        else
        {
            // Ball 0 is always unlocked, so it resets the shared index to 0 and hides the Previous
            // arrow.
            _PrevBallBtn.gameObject.SetActive(false);
            _BallTextureLock.gameObject.SetActive(false);
            GuiEventManager.instance.ballindex = 0;
        }
        // FlickHandler receives the last unlocked choice, which is not necessarily the ball
        // currently displayed.
        FlickHandler.instance.ballIndex = GuiEventManager.instance.ballindex;
    }

    /// <summary>
    /// Same scheme as ChkBallLock but for avatars, using lockAvatarTextureflag and avatarIndex. The
    /// result is not forwarded to any other component.
    /// </summary>
    public void chkAvatarLock()
    {
        if (AvatarCount > 0)
        {
            _PrevAvatarBtn.gameObject.SetActive(true);
            if (AvatarCount == GuiEventManager.instance.lockAvatarTextureflag.Length)
            {

                _NaxtAvatarBtn.gameObject.SetActive(false);

            }
            else
            {

                _NaxtAvatarBtn.gameObject.SetActive(true);
            }

            if (GuiEventManager.instance.lockAvatarTextureflag[AvatarCount - 1])
            {
                _AvatarTextureLock.gameObject.SetActive(false);
                GuiEventManager.instance.avatarIndex = AvatarCount;
            }
            else
            {
                _AvatarTextureLock.gameObject.SetActive(true);
            }

        }
        else
        {
            _PrevAvatarBtn.gameObject.SetActive(false);
            _AvatarTextureLock.gameObject.SetActive(false);
            GuiEventManager.instance.avatarIndex = 0;
        }


    }

    /// <summary>
    /// Same one-offset flag scheme for opponents. It ends by applying the resulting oppIndex to the
    /// goalkeeper.
    /// </summary>
    public void ChkOppLock()
    {
        if (opponentCount > 0)
        {
            _PrevOpponentBtn.gameObject.SetActive(true);
            if (opponentCount == GuiEventManager.instance.lockOpponentTextureflag.Length)
            {

                _NextOpponentBtn.gameObject.SetActive(false);

            }
            else
            {
                _NextOpponentBtn.gameObject.SetActive(true);
            }


            // A locked opponent leaves oppIndex at the previous unlocked value, so the goalkeeper
            // keeps its earlier country.
            if (GuiEventManager.instance.lockOpponentTextureflag[opponentCount - 1])
            {
                _OpponentTextureLock.gameObject.SetActive(false);
                GuiEventManager.instance.oppIndex = opponentCount;
            }
            else
            {
                _OpponentTextureLock.gameObject.SetActive(true);

            }

        }
        else
        {
            _PrevOpponentBtn.gameObject.SetActive(false);
            _OpponentTextureLock.gameObject.SetActive(false);
            GuiEventManager.instance.oppIndex = 0;
        }
        // Runs on every check, locked or not, so the goalkeeper always reflects the current
        // oppIndex.
        ChangeOpponent(GuiEventManager.instance.oppIndex);
    }

    /// <summary>
    /// Both stadium arrows are hidden on every call, unlike the other categories. The stored index
    /// is one lower than the counter: StadiumCount 2, when unlocked, gives stadiumIndex 1, and
    /// counter 0 also gives 0.
    /// </summary>
    public void ChkStadiumLock()
    {
        _NextStadiumBtn.gameObject.SetActive(false);
        _PrevStadiumBtn.gameObject.SetActive(false);
        if (StadiumCount > 0)
        {
            if (GuiEventManager.instance.lockStadiumTextureflag[StadiumCount-1])
            {
                _StadiumTextureLock.gameObject.SetActive(false);
                GuiEventManager.instance.stadiumIndex = StadiumCount-1;
            }
            else
            {
                _StadiumTextureLock.gameObject.SetActive(true);
            }
      
        }
        else
        {
            _StadiumTextureLock.gameObject.SetActive(false);
            GuiEventManager.instance.stadiumIndex = 0;
        }
    }
    /// <summary>
    /// Indices 0 to 3 select germany, italy, argentina and brazil. Any other index leaves the
    /// country unchanged, but the texture refresh still runs.
    /// </summary>
    public void ChangeOpponent(int itemIndex)
    {
        if (itemIndex == 0)
        {
            Goalkeeper.instance.countrygoalkeeper = CountryGoalkeeper.germany;
        }
        if (itemIndex == 1)
        {
            Goalkeeper.instance.countrygoalkeeper = CountryGoalkeeper.italy;
        }
        if (itemIndex == 2)
        {
            Goalkeeper.instance.countrygoalkeeper = CountryGoalkeeper.argentina;
        }
        if (itemIndex == 3)
        {
            Goalkeeper.instance.countrygoalkeeper = CountryGoalkeeper.brazil;
        }
        Goalkeeper.instance.changegoalKeeperTexure();
    }

}
