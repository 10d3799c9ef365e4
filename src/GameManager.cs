/*
 * Sets up and runs rounds of a football kicking game. Awake registers the static instance and
 * looks up the event, level, GUI, camera, keeper and aimer components by tag or name, and Start
 * records where the two AI figures stand. StartGame, called once selectedGame holds a mode,
 * switches from the rotating camera to the main camera, writes that mode's flags into the GUI,
 * level and event managers, then calls GenerateFootball. GenerateFootball resets the keeper, picks
 * a ball position, updates the accuracy and distance extremes, spawns a ball, hands it to every
 * component that tracks it and places the AI defenders. Update turns the time since StartGame into
 * whole minutes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

/// <summary>
/// Scene-wide game state; most fields are public, and other scripts can reach this object through
/// the static instance.
/// </summary>
public class GameManager : MonoBehaviour
{

    public GameScreen _gameScreen;

    public ShopItems _shopItems;

    [System.Serializable]
    public class SelectedRegionDetail
    {
        /// <summary>
        /// Always length two, filled from the first and second characters of a region string, so
        /// "23" gives {2, 3}.
        /// </summary>
        public int[] selectedArray = new int[2];
    }

    [System.Serializable]
    public class SelectedGame
    {
        /// <summary>
        /// StartGame switches on this value. For none and ArcadeChallanges it still swaps cameras,
        /// but it sets no mode flags and spawns no ball.
        /// </summary>
        public enum GameMode
        {
            none,
            CareerAuto,
            CareerPracticeAuto,
            CareerPracticeManual,
            ArcadePenalty,
            ArcadeFreeKickAuto,
            ArcadeFreeKickManual,
            ArcadeChallanges
        }

        public GameMode gameMode;

        [System.Serializable]
        public class Items
        {
            public int selectedBallIndex;
            public int selectedJersyIndex;
        }

        public Items items;

        public int[] selectedChallageIndex;

    }

    /// <summary>
    /// Indexed by FlickHandler.instance.ballIndex on every spawn, so it needs an entry for each
    /// index that value can take.
    /// </summary>
    public Texture[] ballsTexture;

    public SelectedGame selectedGame;
    private EventManager eventmanager;
    private LevelManager levelManager;
    private GUIManager guiManager;

    /// <summary>
    /// Only index 0 is spawned here, and only while practicemode is true; FootballPrefabs2 is used
    /// otherwise.
    /// </summary>
    public GameObject[] FootballPrefabs = new GameObject[4];
    public camera camerascript;
    public GameObject FootballPrefabs2;
    public Transform generationPoint;
    private GameObject mygameObject;
    private Vector3 generationpos;
    public Vector3 cameraPos;
    public Transform goalpostmidPont;
    public Transform hiddenPlane;
    private Goalkeeper goalkeeper;
    public GameObject netPrefab;
    public Transform NetGenerationPoint;
    public GameObject generatedNet;
    public Football football;
    public ZoomingObject zoomingObject;
    public bool penaltyzoom;
    public static bool camPos = true;
    public static bool gameover = true;
    /// <summary>
    /// StartGame sets this true for career and arcade modes and false for both practice modes, and
    /// copies it into eventmanager.practicemode.
    /// </summary>
    public bool practicemode = true;
    /// <summary>
    /// Set true only by ArcadePenalty setup, after which each GenerateFootball replaces the aimer's
    /// generated object.
    /// </summary>
    private bool objectgeneration;
    /// <summary>
    /// When set, GenerateFootball moves AIFirst (SemiProAI) or AISecond (ProAI) toward the ball;
    /// ArcadePenalty clears all four flags.
    /// </summary>
    public bool SemiProAI;
    public bool ProAI;
    public bool WorldAI;
    public bool LegAI;
    public int missed;
    public GameObject soccer;
    public static GameManager instance;
    public GameObject AIFirst;
    public GameObject AISecond;
    public GameObject AIthird;
    /// <summary>
    /// Captured in Start. Every mode setup except CareerAuto and ArcadeChallanges moves the two
    /// figures back here before the ball is placed.
    /// </summary>
    public Vector3 AIFinitialPos;
    public Vector3 AISinitialPos;
    public Vector3 AIFialRotation;
    /// <summary>
    /// Careertime and Practicetime choose which minute counter Update refreshes. ArcadePenalty and
    /// ArcadeFreeKickAuto clear Careertime but leave Practicetime as it was.
    /// </summary>
    public bool Careertime;
    public bool Practicetime;
    public bool ballaffinity;
    private Vector3 transformPosAI;
    private Vector3 AiPos1;
    private Vector3 AiPos2;
    private Vector3 AiPos3;
    private Vector3 Pointpos1;
    /// <summary>
    /// Recomputed by each GenerateFootball from saveAccPoint. The highest value is never reset, so
    /// it keeps the largest value seen across calls.
    /// </summary>
    public int highestAccPoint;
    public int smallestAccPoint;
    /// <summary>
    /// Extremes of the negated saveDistance entries. MinDistance restarts from the first entry on
    /// each pass, while MaxDistance only rises from its prior value.
    /// </summary>
    public int MaxDistance;
    public int MinDistance;
    /// <summary>
    /// Whole minutes since StartGame last ran, written by Update.
    /// </summary>
    public float TimeSpentcar;
    public float TimeSpentprac;
    /// <summary>
    /// Time.time at the last StartGame, the base for both minute counters.
    /// </summary>
    private float modeStartTime;
    public List<int> saveAccPoint = new List<int>();
    public List<int> saveDistance = new List<int>();
    /// <summary>
    /// Rebuilt only in ArcadeFreeKickManual setup. GenerateFootball picks a random entry when the
    /// list is non-empty and uses (0, 0) otherwise. Other modes leave it as it is, so earlier
    /// regions stay in use.
    /// </summary>
    public List<SelectedRegionDetail> selectedRegionDetailList = new List<SelectedRegionDetail>();

    public GameObject gui;
    public GameObject careerGamePlaypref;
    public GameObject ArcadefreeGamePlaypref;
    public GameObject Arcadepenaltyprefab;
    public GameObject PracticeGamePlaypref;
    public GameObject gameplayobj;
    /// <summary>
    /// When set, the next GenerateFootball destroys the ball eventmanager holds, straightens the
    /// camera yaw and clears the flag.
    /// </summary>
    public bool homereturn;
    /// <summary>
    /// Does the same camera switch that StartGame performs inline.
    /// </summary>
    public void EnableMainCamera()
    {
        MainCamera.GetComponent<Camera>().enabled = true;
    }
    public GameObject MainCamera;
    /// <summary>
    /// Raised by one for each spawned ball.
    /// </summary>
    public int tutorialCounter;
    TextureScrpt textureScript;
    // Use this for initialization
    void Start()
    {
        // Cached because GenerateFootball re-enables this component on every ball.
        textureScript = GameObject.Find("Tutorial").GetComponent("TextureScrpt") as TextureScrpt;

        // Recorded before any mode moves the AI figures, so StartGame can put them back.
        AIFinitialPos = AIFirst.transform.position;
        AISinitialPos = AISecond.transform.position;
        // A stored value of 2 hides the RemoveAds object. Any other value, including the default 0
        // for a missing key, leaves it as it is.
        if (PlayerPrefs.GetInt("isAddRemoved") == 2)
        {

            // Find returns null when no active object has this name, so the check keeps SetActive
            // from being called on null.
            if (GameObject.Find("RemoveAds") != null)
            {

                GameObject.Find("RemoveAds").SetActive(false);

            }
        }

    }
    /// <summary>
    /// Runs before any Start, so instance and the looked-up components exist by the time Start and
    /// StartGame use them. The casts with "as" give null rather than throwing when a component is
    /// missing.
    /// </summary>
    void Awake()
    {
        // The last GameManager to wake becomes the one other scripts reach through
        // GameManager.instance.
        instance = this;
        mygameObject = this.gameObject;
        eventmanager = mygameObject.GetComponent("EventManager") as EventManager;
        // Replaces any value assigned to camerascript in the inspector.
        camerascript = GameObject.FindGameObjectWithTag("MainCamera").GetComponent("camera") as camera;
        goalkeeper = GameObject.FindGameObjectWithTag("goalkeeper").GetComponent("Goalkeeper") as Goalkeeper;
        levelManager = GameObject.Find("GameController").GetComponent("LevelManager") as LevelManager;
        guiManager = GameObject.Find("GameController").GetComponent("GUIManager") as GUIManager;
        zoomingObject = GameObject.Find("Aimer").GetComponent("ZoomingObject") as ZoomingObject;

    }


    public ScreenManager _MainScreen;
    public ScreenManager _SubScreen;
    public ScreenManager _TapToskipSubscreen;
    public ScreenManager _GoalMissedPopUpSubScreen;
    public ScreenManager _ComboScreenManger;
    public ScreenManager _LevelUpScreenManager;

    public ScreenManager _ExtraBallGaenration;

    public void StartGame()
    {
        // Both lookups need an active object named CameraRotation, or the GetComponent calls
        // throw.
        GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = false;
        GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = false;
        guiManager.enabled = true;
        MainCamera.GetComponent<Camera>().enabled = true;
        // Both minute counters in Update measure from this moment.
        modeStartTime = Time.time;

        switch (selectedGame.gameMode)
        {
            case SelectedGame.GameMode.CareerAuto:
                {
                    // Career play stops all four GUI timers and removes the aimer's object, with
                    // zoom and object generation off.
                    guiManager.timerStop = true;
                    guiManager.timerStop1 = true;
                    guiManager.timerStop2 = true;
                    guiManager.timerStop3 = true;
                    Destroy(zoomingObject.generatedObject);
                    penaltyzoom = false;
                    zoomingObject.enabled = false;
                    objectgeneration = false;
                    Careertime = true;
                    Practicetime = false;
                    // Three lives, which Maxlife copies below.
                    guiManager.life = 3;
                    guiManager.careergameOver = true;
                    guiManager.penalygameover = false;
                    guiManager.freekikgmOver = false;
                    guiManager.career = true;
                    guiManager.penalty = false;
                    guiManager.freekick = false;
                    guiManager.practice = false;
                    guiManager.Maxlife = guiManager.life;
                    practicemode = true;
                    // All auto difficulty flags and manual placement are cleared for career play.
                    levelManager.manualballPos = false;
                    levelManager.penalty = false;
                    levelManager.autoSemipro = false;
                    levelManager.autoPro = false;
                    levelManager.autoWorld = false;
                    levelManager.autoLegdry = false;
                    eventmanager.practicemode = true;
                    GenerateFootball();
                    break;
                }
            case SelectedGame.GameMode.CareerPracticeAuto:
                {
                  
                    // Puts both AI figures back at the positions recorded in Start.
                    AIFirst.transform.position = AIFinitialPos;
                    AISecond.transform.position = AISinitialPos;
                    Destroy(zoomingObject.generatedObject);
                    guiManager.practiceGoal = 0;
                    guiManager.practiceShot = 0;
                    Careertime = false;
                    missed = 0;
                    objectgeneration = false;
                    // Practice gets a single life and resets the goal and shot counts.
                    guiManager.life = 1;
                    Careertime = false;
                    Practicetime = true;
                    zoomingObject.enabled = false;
                    penaltyzoom = false;
                    guiManager.career = false;
                    guiManager.penalty = false;
                    guiManager.freekick = false;
                    guiManager.practice = true;
                    // Turns the first set random flag into its auto flag and clears it, checking
                    // semipro, professional, world class, then legendary. If none is set, the auto
                    // flags keep their old values.
                    if (levelManager.semiproRandom == true)
                    {
                        levelManager.autoSemipro = true;
                        levelManager.semiproRandom = false;
                    }
                    else if (levelManager.professionalRandom == true)
                    {
                        levelManager.autoPro = true;
                        levelManager.professionalRandom = false;
                    }
                    else if (levelManager.worldclsRandom == true)
                    {
                        levelManager.autoWorld = true;
                        levelManager.worldclsRandom = false;
                    }
                    else if (levelManager.legdryRandom == true)
                    {
                        levelManager.autoLegdry = true;
                        levelManager.legdryRandom = false;
                    }
                    practicemode = false;
                    levelManager.manualballPos = false;
                    levelManager.penalty = false;
                    eventmanager.practicemode = false;

                    // The new gameplay object is stored in gameplayobj; this setup does not
                    // destroy an earlier one.
                    gameplayobj = Instantiate(PracticeGamePlaypref, PracticeGamePlaypref.transform.position, Quaternion.identity);
                    GenerateFootball();
                    break;
                }
            case SelectedGame.GameMode.CareerPracticeManual:
                {
                    guiManager.practiceGoal = 0;
                    guiManager.practiceShot = 0;
                    Destroy(zoomingObject.generatedObject);
                    zoomingObject.enabled = false;
                    objectgeneration = false;
                    penaltyzoom = false;
                    AIFirst.transform.position = AIFinitialPos;
                    AISecond.transform.position = AISinitialPos;
                    guiManager.career = false;
                    guiManager.penalty = false;
                    guiManager.freekick = false;
                    guiManager.practice = true;
                    Practicetime = true;
                    Careertime = false;
                    guiManager.life = 1;
                    // Manual practice clears every random and auto flag and sets manualballPos
                    // instead.
                    levelManager.amateurRandom = false;
                    levelManager.manualballPos = true;
                    levelManager.penalty = false;
                    levelManager.autoSemipro = false;
                    levelManager.autoPro = false;
                    levelManager.autoWorld = false;
                    levelManager.autoLegdry = false;
                    levelManager.semiproRandom = false;
                    levelManager.professionalRandom = false;
                    levelManager.worldclsRandom = false;
                    levelManager.legdryRandom = false;
                    practicemode = false;
                    eventmanager.practicemode = false;
                    gameplayobj = Instantiate(PracticeGamePlaypref, PracticeGamePlaypref.transform.position, Quaternion.identity);
                    GenerateFootball();
                    break;
                }
            case SelectedGame.GameMode.ArcadePenalty:
                {
                    AIFirst.transform.position = AIFinitialPos;
                    AISecond.transform.position = AISinitialPos;
                    Careertime = false;
                    SemiProAI = false;
                    ProAI = false;
                    WorldAI = false;
                    LegAI = false;
                    guiManager.careergameOver = false;
                    guiManager.freekikgmOver = false;
                    guiManager.freekick = false;
                    guiManager.career = false;
                    guiManager.practice = false;
                    // Among the game-over flags, only the penalty one is set; career and free-kick
                    // are cleared.
                    guiManager.penalygameover = true;
                    objectgeneration = true;
                    guiManager.life = 3;
                    guiManager.Maxlife = guiManager.life;
                    guiManager.penalty = true;
                    zoomingObject.enabled = true;
                    penaltyzoom = true;
                    practicemode = true;
                    eventmanager.practicemode = true;
                    levelManager.penalty = true;
                    levelManager.autoSemipro = false;
                    levelManager.autoPro = false;
                    levelManager.autoWorld = false;
                    levelManager.autoLegdry = false;
                    levelManager.manualballPos = false;
                    levelManager.amateurRandom = false;
                    levelManager.semiproRandom = false;
                    levelManager.professionalRandom = false;
                    levelManager.worldclsRandom = false;
                    levelManager.legdryRandom = false;
                    GenerateFootball();
                    break;
                }
            case SelectedGame.GameMode.ArcadeFreeKickAuto:
                {

                    AIFirst.transform.position = AIFinitialPos;
                    AISecond.transform.position = AISinitialPos;
                    Destroy(zoomingObject.generatedObject);
                    Careertime = false;
                    guiManager.careergameOver = false;
                    guiManager.penalygameover = false;
                    guiManager.freekikgmOver = true;
                    guiManager.penalty = false;
                    guiManager.freekick = true;
                    guiManager.career = false;
                    guiManager.practice = false;
                    zoomingObject.enabled = false;
                    objectgeneration = false;
                    guiManager.freekikgmOver = true;
                    guiManager.missedvalue = 4;
                    guiManager.life = 3;
                    practicemode = true;
                    eventmanager.practicemode = true;
                    guiManager.Maxlife = guiManager.life;
                    guiManager.freekick = true;
                    penaltyzoom = false;
                    levelManager.manualballPos = false;
                    levelManager.penalty = false;
                    // Same random-to-auto conversion as in CareerPracticeAuto.
                    if (levelManager.semiproRandom == true)
                    {
                        levelManager.autoSemipro = true;
                        levelManager.semiproRandom = false;
                    }
                    else if (levelManager.professionalRandom == true)
                    {
                        levelManager.autoPro = true;
                        levelManager.professionalRandom = false;
                    }
                    else if (levelManager.worldclsRandom == true)
                    {
                        levelManager.autoWorld = true;
                        levelManager.worldclsRandom = false;
                    }
                    else if (levelManager.legdryRandom == true)
                    {
                        levelManager.autoLegdry = true;
                        levelManager.legdryRandom = false;
                    }
                    // Free-kick play spawns its own gameplay object before the first ball.
                    gameplayobj = Instantiate(ArcadefreeGamePlaypref, ArcadefreeGamePlaypref.transform.position, Quaternion.identity);
                    GenerateFootball();
                    break;
                }
            case SelectedGame.GameMode.ArcadeFreeKickManual:
                {
                    // Each region string must start with two digit characters. For example, "31"
                    // gives {3, 1}. A string with fewer than two characters makes Substring throw,
                    // and a non-digit makes int.Parse throw.
                    instance.selectedRegionDetailList.Clear();
                    //region 01 formate
                    for (int i = 0; i < GuiEventManager.instance.Region.Count; i++)
                    {
                        GameManager.SelectedRegionDetail selectedRegionDetail = new GameManager.SelectedRegionDetail();
                        selectedRegionDetail.selectedArray[0] = int.Parse(GuiEventManager.instance.Region[i].Substring(0, 1));
                        selectedRegionDetail.selectedArray[1] = int.Parse(GuiEventManager.instance.Region[i].Substring(1, 1));

                        selectedRegionDetailList.Add(selectedRegionDetail);
                    }
                    AIFirst.transform.position = AIFinitialPos;
                    AISecond.transform.position = AISinitialPos;
                    // Removes any aimer object a penalty round left behind.
                    Destroy(zoomingObject.generatedObject);
                    Careertime = false;
                    guiManager.careergameOver = false;
                    guiManager.penalygameover = false;
                    guiManager.freekikgmOver = true;
                    guiManager.penalty = false;
                    guiManager.freekick = true;
                    guiManager.career = false;
                    guiManager.practice = false;
                    Practicetime = true;
                    practicemode = true;
                    eventmanager.practicemode = true;
                    zoomingObject.enabled = false;
                    penaltyzoom = false;
                    objectgeneration = false;
                    guiManager.freekikgmOver = true;
                    guiManager.life = 3;
                    guiManager.Maxlife = guiManager.life;
                    levelManager.amateurRandom = false;
                    // Manual placement with every auto and random difficulty flag cleared, as in
                    // manual practice.
                    levelManager.manualballPos = true;
                    levelManager.penalty = false;
                    levelManager.autoSemipro = false;
                    levelManager.autoPro = false;
                    levelManager.autoWorld = false;
                    levelManager.autoLegdry = false;
                    levelManager.semiproRandom = false;
                    levelManager.professionalRandom = false;
                    levelManager.worldclsRandom = false;
                    levelManager.legdryRandom = false;
                    GenerateFootball();
                    break;
                }
            // Challenges set nothing and spawn no ball.
            case SelectedGame.GameMode.ArcadeChallanges:
                {
                    break;
                }
        }




    }

    /// <summary>
    /// Called at the end of each mode setup. Each call spawns a new ball and counts one more shot;
    /// the previous ball is destroyed here only when homereturn is set.
    /// </summary>
    public void GenerateFootball()
    {
        // Advances the tutorial counter and turns the tutorial texture back on for every shot.
        tutorialCounter++;
        textureScript.enabled = true;
        // Puts the keeper back at its stored start position and rotation before the new shot.
        goalkeeper.transform.position = goalkeeper.goalkeeperInitialPosition;
        goalkeeper.transform.eulerAngles = goalkeeper.goalkeeperInitialRotation;
        // Clears the tap-to-skip clone and flag and the goal and miss results left from the last
        // shot.
        Destroy(guiManager.tapclone);
        guiManager.Taptoskip = false;
        // Puts the flick handler back to idle before a new ball appears.
        camerascript.gameObject.GetComponent<FlickHandler>().setStatus(eFLICK_STATUS.Ildle);
        guiManager.goal = false;
        guiManager.miss = false;
        guiManager.numberofShots += 1;
        if (homereturn)
        {
            Destroy(eventmanager.footBall.gameObject);
            // Only the yaw is zeroed; pitch and roll keep their values.
            Vector3 euler = MainCamera.transform.eulerAngles;
            euler.y = 0;
            MainCamera.transform.eulerAngles = euler;
            homereturn = false;

        }
        if (selectedRegionDetailList.Count > 0)
        {
            // Integer Range excludes its upper bound, so with 3 regions the index is 0, 1 or 2.
            int regionIndex = UnityEngine.Random.Range(0, selectedRegionDetailList.Count);
            levelManager.Position(selectedRegionDetailList[regionIndex].selectedArray[0], selectedRegionDetailList[regionIndex].selectedArray[1]);
        }
        else
        {
            levelManager.Position(0, 0);
        }

        // For saveAccPoint {5, 2, 9} with highestAccPoint at 4: i=0 sets smallest to 5 and highest
        // to 5, i=1 lowers smallest to 2, and i=2 raises highest to 9. An empty list changes
        // neither value.
        for (int i = 0; i <= saveAccPoint.Count - 1; i++)
        {
            if (i == 0) smallestAccPoint = saveAccPoint[0];
            if (saveAccPoint[i] > highestAccPoint)
            {
                highestAccPoint = saveAccPoint[i];
            }
            if (saveAccPoint[i] < smallestAccPoint)
            {
                smallestAccPoint = saveAccPoint[i];
            }
        }
        // Only ArcadePenalty sets this flag; the old aimer object is destroyed before a new one is
        // made.
        if (objectgeneration)
        {
            Destroy(zoomingObject.generatedObject);
            zoomingObject.Objectgeneration();
        }
        if (penaltyzoom)
        {
            zoomingObject.enabled = true;
        }
        // Turns on the keeper's constraint and starts the flick handler for the new shot.
        goalkeeper.constraint = true;
        FlickHandler.instance.gamestart = true;
        // Distances are negated before they are compared. With {3, 7}, MinDistance goes from -3 to
        // -7, and MaxDistance changes only if some negated value is above its current value.
        for (int i = 0; i <= saveDistance.Count - 1; i++)
        {
            if (i == 0) MinDistance = -saveDistance[0];
            if (-saveDistance[i] > MaxDistance)
            {
                MaxDistance = -saveDistance[i];
            }
            if (-saveDistance[i] < MinDistance)
            {
                MinDistance = -saveDistance[i];
            }
        }
        // Takes the keeper out of its ready state and into its warm-up state, and resets both AI
        // figures to their idle animation.
        goalkeeper.ReadyState = false;
        goalkeeper.WormState = true;
        AIFirst.transform.GetComponent<Animation>().Play("idle");
        AISecond.transform.GetComponent<Animation>().Play("idle");

        // practicemode chooses the prefab. Both branches apply the same ball texture.
        if (practicemode)
        {
            soccer = Instantiate(FootballPrefabs[0], generationPoint.position, Quaternion.identity);
            soccer.GetComponent<Renderer>().material.SetTexture("_MainTex", ballsTexture[FlickHandler.instance.ballIndex]);
        }
        else
        {
            soccer = Instantiate(FootballPrefabs2, generationPoint.position, Quaternion.identity);
            soccer.GetComponent<Renderer>().material.SetTexture("_MainTex", ballsTexture[FlickHandler.instance.ballIndex]);
        }

        // Every component that tracks the ball gets the same new object. If any of them were
        // skipped, it would still point at the previous ball.
        soccer.name = "Football";
        eventmanager.footBall = soccer;
        goalkeeper.football = soccer;
        guiManager.generatedfootball2 = soccer;
        guiManager.footBall = soccer;
        FlickHandler.instance._flickItemGO = soccer;
        // Places AIFirst on the line from the keeper toward the ball, at a random distance along
        // that direction. It is then shifted one unit in x, +1 when the ball is at x <= 0 and -1
        // otherwise, and turned to face the ball.
        if (SemiProAI == true)
        {

            Vector3 newDir = (soccer.transform.position - goalkeeper.transform.position).normalized;
            // The range runs from -(keeper z - 2) to -(ball z + 8). With keeper z 10 and ball z
            // -20, that is -8 to 12.
            Pointpos1 = goalkeeper.transform.position
                    + newDir * UnityEngine.Random.Range(-(goalkeeper.transform.position.z - 2), -(soccer.transform.position.z + 8));
            AiPos1 = AIFirst.transform.position;
            if (soccer.transform.position.x <= 0)
            {
                AiPos1 = Pointpos1 + new Vector3(1, 0, 0);

            }
            if (soccer.transform.position.x > 0)
            {
                AiPos1 = Pointpos1 + new Vector3(-1, 0, 0);
            }
            AIFirst.transform.position = AiPos1;
            AIFirst.transform.LookAt(soccer.transform);

        }
        if (ProAI == true)
        {
            // Same placement for AISecond, with the x shift reversed. The local Pointpos1 here is
            // separate from the field of the same name.
            Vector3 newDir1 = (soccer.transform.position - goalkeeper.transform.position).normalized;
            // Bounds are -(keeper z - 5) and -(ball z + 5). With keeper z 10 and ball z -20, that
            // is -5 to 15.
            Vector3 Pointpos1 = goalkeeper.transform.position
                    + newDir1 * UnityEngine.Random.Range(-(goalkeeper.transform.position.z - 5), -(soccer.transform.position.z + 5));


            AiPos2 = AISecond.transform.position;
            if (soccer.transform.position.x <= 0)
            {
                AiPos2 = Pointpos1 + new Vector3(-1, 0, 0);

            }
            if (soccer.transform.position.x > 0)
            {
                AiPos2 = Pointpos1 + new Vector3(1, 0, 0);
            }

            AISecond.transform.position = AiPos2;
            AISecond.transform.LookAt(soccer.transform);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Floors the elapsed minutes, so 150 seconds after StartGame gives floor(2.5) = 2.
        if (Careertime)
        {
            TimeSpentcar = Mathf.Floor((Time.time - modeStartTime) / 60);
        }
        if (Practicetime)
        {
            TimeSpentprac = Mathf.Floor((Time.time - modeStartTime) / 60);
        }

    }
}
