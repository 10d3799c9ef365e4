/*
 * Tracks the score state of one game (goals, shots, accuracy, combo counts, lives and XP) across
 * penalty, free-kick, career and practice play, and copies it every frame into GuiEventManager's
 * player profile. Update pushes the live values and unlocks the country achievements. OnGUI
 * derives per-mode stats, picks the career tier from TotalXP, handles a pending continue, and
 * raises the goal, miss and combo pop-ups through GameManager's screen managers. Gameover turns
 * the finished game's counters into XP and coins, switches to the rotation camera, writes the
 * active mode's results to the profile and saves through DataHandler. Other classes reach the live
 * component through the static instance, which Awake sets before Start looks up the cameras, ball
 * and LevelManager by scene name.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


/// <summary>
/// Only one copy is expected in the scene: each Awake and Start overwrites the static instance with
/// itself, so the last one to run wins.
/// </summary>
public class GUIManager: MonoBehaviour {
    public float reductionFactor = 55f;
    /// <summary>
    /// Shared GUIStyle whose font size and colour are set by OnGUI and Gameover; it is created once
    /// with the component.
    /// </summary>
    private GUIStyle style = new GUIStyle();
    public float height;
    /// <summary>
    /// Assigned in Awake, which Unity runs before any Start, so other components can use it from
    /// their own Start.
    /// </summary>
    public static GUIManager instance;
    [HideInInspector]
    private LevelManager levelManager; 
    private float Timer;
    public GUISkin myskin;
    public GameObject generatedfootball2;
    public bool goal;
    public bool miss;
    /// <summary>
    /// Goals in the current game. GameReset and a continue in OnGUI clear it, and Gameover reads it
    /// for XP and scoring potential.
    /// </summary>
    public int score;
    public int missed;
    public int accuracyPoint;
    /// <summary>
    /// Shots taken this game. Gameover divides accuracy, distance and scoring potential by it.
    /// </summary>
    public int numberofShots;
    public int Bonuspoint;
    /// <summary>
    /// OnGUI compares this run of hits with 3, 5, 7, 10 and 20 to raise combo pop-ups.
    /// </summary>
    public int comboHit;
    public float TotalDistance;
    /// <summary>
    /// Counts of each combo size reached this game. Only the career XP formula in Gameover weights
    /// them, at 50, 75, 100, 125 and 150 XP each.
    /// </summary>
    public int threehitcombo;
    public int fivehitcombo;
    public int sevenhitcombo;
    public int tenhitcombo;
    public int twentyhitcombo;
    public bool penalty;
    public bool freekick;
    public bool practice;
    public int xpPoint;
    public int extraCoins;
    public GameObject footBall;
    public Football footballScript;
    public GameObject FootballPrefabs2;
    public Transform generationPoint;
    public CameraScript cameraScript;
    /// <summary>
    /// One-shot guards for the combo pop-ups. Each is cleared when its pop-up loads and is set back
    /// to true only in Start, so this class shows each pop-up at most once per scene load.
    /// </summary>
    public bool thrhitcombo = true;
    public bool fivhitcombo = true;
    public bool sevhitcombo = true;
    public bool tnhitcombo = true;
    public bool twnhitcombo = true;
    public bool shots = true;
    public int missedvalue;
    public bool Match = true;
    /// <summary>
    /// Remaining lives. They are refilled to Maxlife on reset or continue, and Update copies them
    /// to the profile every frame.
    /// </summary>
    public int life;
    public int NumberofMatches;
    public int TotalCareerMissed;
    public int ScoringPotial;
    public int NumberofCoins;
    public int BonusHit;
    public int TotalAvAccracy;
    public int PenaltyScore;
    public int penaltyXP;
    public int freekickXP;
    public int freekickScore;
    public int PenaltyMissed;
    public int freekickMissed;
    public int totalmissed;
   
    public int PenaltyScoringPotial;
    public int freekickScoringPotial;
    public int HighestScorPnalty;
    public int HighestScorfreKick;
    public int TotalpenaltyMatch;
    public int Numberofpenalties;
    public int Numberoffreekiks;
    public int Italygoal;
    public int Germanygoal;
    public int Brazilgoal;
    public int Maxlife;
    public GameObject gameOvercareerPrefab;
    public GameObject gameOverPenaltyPrefb;
    public GameObject gameOverfreekikPrefb;
    /// <summary>
    /// Per-mode game-over markers. In this class they are set only by OnGUI's continue handling.
    /// Gameover runs a mode's result branch only while its marker is true, and clears the marker
    /// afterwards.
    /// </summary>
    public bool penalygameover;
    public bool freekikgmOver;
    public bool careergameOver;
    public GameObject gameplayclone;
    /// <summary>
    /// A request that OnGUI consumes. The matching tier branch resets the game counters and
    /// restarts the crowd music, then clears this flag so the work runs once even though OnGUI is
    /// called several times per frame.
    /// </summary>
    public bool isContinue;
    public float xpPercentage;
    public int xpRequired;
    public int currentxprequired;
    public int previousxp;
    public int currentCoin;
    public bool career;
    public string currentLevel;
    public int currentgamovrpoit;
    public int TotalXP;
    public int statcareerScore;
    public int stafreekikScore;
    public int statpenaltyScore;
    int penaltyCoin;
    int freekikCoin;
    public GameObject goalpref;
    public GameObject goalClone;
    public GameObject missedpref;

    public GameObject MainCamera;

    public GameObject levelUpPref;
    public GameObject levelUPClone;
    public Texture2D[] leveupTexture;
    public Texture2D[] hitPopUps;

    public GameObject levelupTropyPref;
    public GameObject levelupProtropyPref;
    public GameObject levelupWordtropyPref;
    public GameObject levelupLegdrytropyPref;
    public GameObject leveltroprClone;
    public GameObject hitPref;
    GameObject hitClone;
   float timer;
    /// <summary>
    /// One flag per tier above amateur. Each lets the level-up pop-up show once on a career
    /// continue and then stays false. Update starts counting timer once levelPop is false.
    /// </summary>
    public bool levelPop = true;
    public bool levelPop2 = true;
    public bool levelPop3 = true;
    public bool levelPop4 = true;
    public bool timerStop = true;
    public bool timerStop1 = true;
    public bool timerStop2 = true;
    public bool timerStop3 = true;
    public GameObject gameOverTuneClone;
    public GameObject gameovertunePref;
    public int lastpenaltyScore;
    public int lastfreekikScore;

    Camera cameraGameplay;
    /// <summary>
    /// Career tiers in XP order. OnGUI picks one from TotalXP using the thresholds 30000, 80000,
    /// 150000 and 250000.
    /// </summary>
    public enum Level { ameture, semipro, pro, worldClass, legendry }
    public Level level;

    /// <summary>
    /// Set by tapFun after the tap hint has been spawned.
    /// </summary>
    public bool Taptoskip;
    public GameObject tapprefab;
    public GameObject tapclone;

    public int practiceGoal;
    public int practiceShot;
    public GameObject highscorepref;
    public GameObject highscoreclone;
    public GameObject Gameplaycam;

    public Camera camera1;

    public int toatalFreekickmatches;
    public int careermatchesplayed;

    public int totalcoinsinEachGame;


    public int applicationRateIndex;

    /// <summary>
    /// Set by OnGUI when the 10-hit pop-up fires and when comboHit reaches 2. Nothing in this class
    /// clears them.
    /// </summary>
    public bool comboHit10;
    public bool comboHit22;
    void Awake() {
        instance = this;

    }
    /// <summary>
    /// Reads saved XP progress from the player profile and finds components by scene name or path.
    /// "/Main Camera/Camera" is a path anchored at the root that selects the child camera. footBall
    /// must be assigned in the Inspector before this runs. The combo guards are re-armed here, so
    /// their pop-ups can show again after a reload.
    /// </summary>
    void Start() {
        // Seeds xpPercentage and TotalXP from the stored profile, so OnGUI's tier selection starts
        // at the player's saved level.
        xpPercentage = GuiEventManager.instance.player.playerCareerStatus.xpPercentage;
        TotalXP = GuiEventManager.instance.player.playerCareerStatus.totalXp;
        camera1 = GameObject.Find("Main Camera").GetComponent("Camera") as Camera;
        cameraGameplay = GameObject.Find("/Main Camera/Camera").GetComponent("Camera") as Camera;
        footballScript = footBall.GetComponent("Football") as Football;
        instance = this;
        levelManager = GameObject.Find("GameController").GetComponent("LevelManager") as LevelManager;
        cameraScript = GameObject.Find("/Main Camera/Camera").GetComponent("CameraScript") as CameraScript;
        thrhitcombo = true;
        fivhitcombo = true;
        sevhitcombo = true;
        tnhitcombo = true;
        twnhitcombo = true;
    }
    /// <summary>
    /// Copies the live counters into the shared player profile every frame, so anything reading the
    /// profile sees this frame's values.
    /// </summary>
    void Update() {

        // timer counts only after the first tier's level-up pop-up has been shown. Timer counts
        // from the start of the scene.
        if (!levelPop) {
            timer += Time.deltaTime;
        }
        Timer += Time.deltaTime;
        GuiEventManager.instance.life = life;
        GuiEventManager.instance.player.playerCareerStatus.currentXp = xpPoint;
        GuiEventManager.instance.player.playerCareerStatus.currentgoal = score;
        // The level's current distance is stored negated. The same value is written to career
        // distance, free-kick distance and maximum distance every frame.
        GuiEventManager.instance.player.playerCareerStatus.distance = -levelManager.currentDistance;
        GuiEventManager.instance.player.playerMiscStatus.freeKickDistance = -levelManager.currentDistance;
        GuiEventManager.instance.player.playerCareerStatus.maximumDistance = -levelManager.currentDistance;
       
        GuiEventManager.instance.player.playerMiscStatus.penaltiesScored = penaltyXP;
        GuiEventManager.instance.player.playerMiscStatus.penaltyGoal = PenaltyScore;
        // Penalty distance is a fixed 18 rather than a value read from the level.
        GuiEventManager.instance.player.playerMiscStatus.penaltyDistance = 18f;

        GuiEventManager.instance.player.playerMiscStatus.freekickXp = freekickXP;
        GuiEventManager.instance.player.playerMiscStatus.freekickGoal = freekickScore;
        GuiEventManager.instance.player.playerMiscStatus.freekickMaximumDistance = -levelManager.currentDistance;
        GuiEventManager.instance.player.playerCareerStatus.practiceGoal = practiceGoal;
        GuiEventManager.instance.player.playerCareerStatus.noOfShots = practiceShot;
        GuiEventManager.instance.player.playerCareerStatus.receivedCoin = currentCoin;
        GuiEventManager.instance.player.playerCareerStatus.xpRequired = currentxprequired;
        GuiEventManager.instance.player.playerCareerStatus.xpPercentage = xpPercentage;
        GuiEventManager.instance.player.playerCareerStatus.life = life;

        // The combined achievement needs at least one goal against each of the three teams and at
        // least 50 in total. For example, 20 + 20 + 10 qualifies, but 48 + 1 + 0 does not. These
        // achievement flags are only ever set here, never cleared.
        if (Italygoal > 0 && Germanygoal > 0 && Brazilgoal > 0 && Italygoal + Germanygoal + Brazilgoal >= 50) {
            Achievements.instance.ITGEBRAAchievmnt = true;
        }
        if (Italygoal >= 10) {
            Achievements.instance.italian = true;
        }
        if (Germanygoal >= 10) {
            Achievements.instance.germany = true;
        }
        if (Brazilgoal >= 10) {
            Achievements.instance.brazil = true;
        }
    }
    /// <summary>
    /// Clears the per-game score counters and refills lives before a new game. It also re-enables
    /// the amateur random pool and empties the selected-region list. numberofShots, Distance and
    /// the combo guards are left as they are.
    /// </summary>
    public void GameReset() {
        xpPoint = 0;
        score = 0;
        Bonuspoint = 0;
        accuracyPoint = 0;
        threehitcombo = 0;
        fivehitcombo = 0;
        sevenhitcombo = 0;
        tenhitcombo = 0;
        twentyhitcombo = 0;
        missed = 0;
        life = Maxlife;
        levelManager.amateurRandom = true;
        GameManager.instance.selectedRegionDetailList.Clear();
    }

    /// <summary>
    /// Unity calls this once per GUI event (layout and repaint at least), so every branch that
    /// loads a screen clears its own trigger to avoid loading it twice. Steps run in this order:
    /// mode stats, goal and miss pop-ups, tier selection with continue handling, then combo
    /// pop-ups.
    /// </summary>
    void OnGUI() {

        if (penalty) {
            PenaltyScore = score;
            penaltyXP = xpPoint;
            PenaltyMissed = TotalCareerMissed;
            // Adding 1 to the shot count keeps the divisor non-zero before any shot is taken. With
            // 4 goals from 9 shots, integer arithmetic gives 400 / 10 = 40.
            PenaltyScoringPotial = PenaltyScore * 100 / (numberofShots + 1);
            Numberofpenalties = numberofShots;
        }
        if (freekick) {
            freekickScore = score;
            freekickXP = xpPoint;
            freekickMissed = TotalCareerMissed;
            // Same formula as the penalty one. For example, 3 goals from 5 shots gives 300 / 6 =
            // 50.
            freekickScoringPotial = freekickScore * 100 / (numberofShots + 1);
            Numberoffreekiks = numberofShots;
        }

        style.fontStyle = FontStyle.BoldAndItalic;
        style.normal.textColor = Color.red;

        // goal and miss are requests that last one call. Clearing them after loading means the
        // pop-up and the tap-to-skip screen load once per request.
        if (goal) {
            style.fontSize = 30;
            GameManager.instance._GoalMissedPopUpSubScreen.LoadScreen("Goal");
            GameManager.instance._TapToskipSubscreen.LoadScreen("TapToskip");
            goal = false;
        }
        if (miss) {
            style.fontSize = 30;
            GameManager.instance._GoalMissedPopUpSubScreen.LoadScreen("Miss");
            GameManager.instance._TapToskipSubscreen.LoadScreen("TapToskip");
            miss = false;
        }

        // Tiers are half-open ranges of TotalXP: 30000 up to 80000 is semipro, then pro below
        // 150000, world class below 250000, and legendary above that. Anything below 30000 falls
        // to the final else as amateur. Every branch repeats the same continue handling, then sets
        // the display name and the XP left to the next threshold.
        if (TotalXP >= 30000 && TotalXP < 80000) {
            level = Level.semipro;
            // AI flags are raised only for career and free-kick play, and this method never lowers
            // them.
            if (career || freekick) {
                GameManager.instance.SemiProAI = true;
            }
            // Continue handling destroys the game-over tune and respawns crowd music at the
            // gameplay camera. In career it shows this tier's level-up pop-up once. It then resets
            // the counters, marks the active mode's game-over flag for Gameover, and finally
            // clears isContinue.
            if (isContinue) {

                Destroy(gameOverTuneClone);
                GuiEventManager.instance.crowdMusicClone = Instantiate(GuiEventManager.instance.crowdMusicPref, cameraGameplay.transform.position, Quaternion.identity);
                if (levelPop && career ) {

                    SoundManager.instance.Popupsound();
                    GameManager.instance._LevelUpScreenManager.LoadScreen("LevelUpPopUp");
                    levelPop = false;
                }
                // Penalty mode also clears XP here. Score, bonus, accuracy and combo counts are
                // cleared again below for every mode.
                if (penalty) {
                    xpPoint = 0;
                    score = 0;
                    Bonuspoint = 0;
                    accuracyPoint = 0;
                    threehitcombo = 0;
                    fivehitcombo = 0;
                    sevenhitcombo = 0;
                    tenhitcombo = 0;
                    twentyhitcombo = 0;
                }
                missed = 0;
                life = Maxlife;
                if (penalty) {
                    penalygameover = true;
                }

                if (freekick) {
                    freekikgmOver = true;
                }
                if (career) {
                    careergameOver = true;
                }
                accuracyPoint = 0;

                numberofShots = 0;
                score = 0;
                // Distance is reset together with the shot count, because Gameover divides one by
                // the other.
                levelManager.Distance = 0f;
                Bonuspoint = 0;
                threehitcombo = 0;
                fivehitcombo = 0;
                sevenhitcombo = 0;
                tenhitcombo = 0;
                twentyhitcombo = 0;
                isContinue = false;
            }
            currentLevel = "SEMI PRO";
            // Example: 45000 total XP leaves 80000 - 45000 = 35000 XP to reach Professional.
            currentxprequired = (80000 - TotalXP);

        } else if (TotalXP >= 80000 && TotalXP < 150000) {
            level = Level.pro;
            if (career || freekick) {
                GameManager.instance.ProAI = true;
                GameManager.instance.SemiProAI = true;
            }
            if (isContinue) {
                Destroy(gameOverTuneClone);
                GuiEventManager.instance.crowdMusicClone = Instantiate(GuiEventManager.instance.crowdMusicPref, cameraGameplay.transform.position, Quaternion.identity);
                if (levelPop2 && career) {
                    SoundManager.instance.Popupsound();
                    GameManager.instance._LevelUpScreenManager.LoadScreen("LevelUpPopUp");
                    levelPop2 = false;
                }
                if (penalty) {
                    xpPoint = 0;
                    score = 0;
                    Bonuspoint = 0;
                    accuracyPoint = 0;
                    threehitcombo = 0;
                    fivehitcombo = 0;
                    sevenhitcombo = 0;
                    tenhitcombo = 0;
                    twentyhitcombo = 0;
                }
                missed = 0;
                life = Maxlife;
                if (penalty) {
                    penalygameover = true;
                }

                if (freekick) {
                    freekikgmOver = true;
                }
                if (career) {
                    careergameOver = true;
                }
                accuracyPoint = 0;

                numberofShots = 0;
                score = 0;
                levelManager.Distance = 0f;
                Bonuspoint = 0;
                threehitcombo = 0;
                fivehitcombo = 0;
                sevenhitcombo = 0;
                tenhitcombo = 0;
                twentyhitcombo = 0;
                isContinue = false;
            }
            currentLevel = "PROFESSIONAL";
            // Example: 95000 total XP leaves 150000 - 95000 = 55000 XP to reach World Class.
            currentxprequired = (150000 - TotalXP);
        } else if (TotalXP >= 150000 && TotalXP < 250000) {
            level = Level.worldClass;
            if (career || freekick) {
                GameManager.instance.ProAI = true;
                GameManager.instance.SemiProAI = true;
            }
            if (isContinue) {

                Destroy(gameOverTuneClone);
                GuiEventManager.instance.crowdMusicClone = Instantiate(GuiEventManager.instance.crowdMusicPref, cameraGameplay.transform.position, Quaternion.identity);
                if (levelPop3 && career) {
                    SoundManager.instance.Popupsound();
                    GameManager.instance._LevelUpScreenManager.LoadScreen("LevelUpPopUp");
                    levelPop3 = false;
                }
                if (penalty) {
                    xpPoint = 0;
                    score = 0;
                    Bonuspoint = 0;
                    accuracyPoint = 0;
                    threehitcombo = 0;
                    fivehitcombo = 0;
                    sevenhitcombo = 0;
                    tenhitcombo = 0;
                    twentyhitcombo = 0;
                }
                missed = 0;
                life = Maxlife;
                if (penalty) {
                    penalygameover = true;
                }

                if (freekick) {
                    freekikgmOver = true;
                }
                if (career) {
                    careergameOver = true;
                }
                accuracyPoint = 0;

                numberofShots = 0;
                score = 0;
                levelManager.Distance = 0f;
                Bonuspoint = 0;
                threehitcombo = 0;
                fivehitcombo = 0;
                sevenhitcombo = 0;
                tenhitcombo = 0;
                twentyhitcombo = 0;
                isContinue = false;
            }

              currentLevel = "WORLD CLASS";
              currentxprequired = (250000 - TotalXP);

        }

        else if (TotalXP >= 250000) {
            level = Level.legendry;
            if (career || freekick) {
                GameManager.instance.ProAI = true;
                GameManager.instance.SemiProAI = true;
            }
            if (isContinue) {
                Destroy(gameOverTuneClone);
                GuiEventManager.instance.crowdMusicClone = Instantiate(GuiEventManager.instance.crowdMusicPref, cameraGameplay.transform.position, Quaternion.identity);
                if (levelPop4 && career) {
                    SoundManager.instance.Popupsound();
                    GameManager.instance._LevelUpScreenManager.LoadScreen("LevelUpPopUp");
                    levelPop4 = false;
                }
                if (penalty) {
                    xpPoint = 0;
                    score = 0;
                    Bonuspoint = 0;
                    accuracyPoint = 0;
                    threehitcombo = 0;
                    fivehitcombo = 0;
                    sevenhitcombo = 0;
                    tenhitcombo = 0;
                    twentyhitcombo = 0;
                }
                missed = 0;
                life = Maxlife;
                if (penalty) {
                    penalygameover = true;
                }

                if (freekick) {
                    freekikgmOver = true;
                }
                if (career) {
                    careergameOver = true;
                }
                accuracyPoint = 0;

                numberofShots = 0;
                score = 0;
                levelManager.Distance = 0f;
                Bonuspoint = 0;
                threehitcombo = 0;
                fivehitcombo = 0;
                sevenhitcombo = 0;
                tenhitcombo = 0;
                twentyhitcombo = 0;
                isContinue = false;
            }
            currentLevel = "LEGENDARY";
            // The top tier has no next threshold, so the XP required is shown as zero.
            currentxprequired = (0);
        }

        else {
            // The amateur continue makes the same resets but has no level-up pop-up.
            if (isContinue) {
                Destroy(gameOverTuneClone);
                GuiEventManager.instance.crowdMusicClone = Instantiate(GuiEventManager.instance.crowdMusicPref, cameraGameplay.transform.position, Quaternion.identity);
                if (penalty) {
                    xpPoint = 0;
                    score = 0;
                    Bonuspoint = 0;
                    accuracyPoint = 0;
                    threehitcombo = 0;
                    fivehitcombo = 0;
                    sevenhitcombo = 0;
                    tenhitcombo = 0;
                    twentyhitcombo = 0;
                }
                missed = 0;
                life = Maxlife;
                if (penalty) {
                    penalygameover = true;
                }

                if (freekick) {
                    freekikgmOver = true;
                }
                if (career) {
                    careergameOver = true;
                }
                accuracyPoint = 0;

                numberofShots = 0;
                score = 0;
                levelManager.Distance = 0f;
                Bonuspoint = 0;
                threehitcombo = 0;
                fivehitcombo = 0;
                sevenhitcombo = 0;
                tenhitcombo = 0;
                twentyhitcombo = 0;
                isContinue = false;
            }
           currentLevel = "AMATEUR";
           // Example: 12000 total XP leaves 30000 - 12000 = 18000 XP to reach Semi Pro.
           currentxprequired = (30000 - TotalXP);
        }

        // Each combo check combines an equality test with its one-shot guard. It fires only when
        // comboHit equals that value during an OnGUI call, and at most once until Start re-arms
        // it.
        if (comboHit == 3 && thrhitcombo) {
            GameManager.instance._ComboScreenManger.LoadScreen("ComboPopUp");
            thrhitcombo = false;
        }
       

       if (comboHit == 5 && fivhitcombo) {
            GameManager.instance._ComboScreenManger.LoadScreen("ComboPopUp");
            fivhitcombo = false;
        }
        
        if (comboHit == 7 && sevhitcombo) {

            GameManager.instance._ComboScreenManger.LoadScreen("ComboPopUp");
            sevhitcombo = false;
        }

        if (comboHit == 10 && tnhitcombo) {
            comboHit10 = true;
            GameManager.instance._ComboScreenManger.LoadScreen("ComboPopUp");
            tnhitcombo = false;
           
        }
        if (comboHit == 20 && twnhitcombo) {
            GameManager.instance._ComboScreenManger.LoadScreen("ComboPopUp");
            twnhitcombo = false;
        }
   
      
        if (comboHit >= 2) {
            comboHit22 = true;
        }

    }
    /// <summary>
    /// Each DelayAchiemnt coroutine waits two seconds of scaled game time and then sets one XP
    /// achievement flag. It runs only when started with StartCoroutine.
    /// </summary>
    IEnumerator DelayAchiemnt() {
        yield return new WaitForSeconds(2f);
        Achievements.instance.xp3000 = true;
    } 
    IEnumerator DelayAchiemnt2() {
        yield return new WaitForSeconds(2f);
        Achievements.instance.xp100000 = true;
    }
    IEnumerator DelayAchiemnt3() {
        yield return new WaitForSeconds(2f);
        Achievements.instance.xp150000 = true;
    }
    IEnumerator DelayAchiemnt4() {
        yield return new WaitForSeconds(2f);
        Achievements.instance.xp200000 = true;
    }
    /// <summary>
    /// Replaces any visible tap hint. If an object named TapPref(Clone) is active, the current
    /// clone is destroyed. After 0.8 seconds a fresh hint spawns at the prefab's own position, its
    /// removal is scheduled 1.3 seconds later, and Taptoskip is set.
    /// </summary>
    IEnumerator tapFun() {
        if (GameObject.Find("TapPref(Clone)") != null) {
            Destroy(tapclone);
        }
        yield return new WaitForSeconds(0.8f);
        tapclone = Instantiate(tapprefab, tapprefab.transform.position, Quaternion.identity);
        Destroy(tapclone, 1.3f);
        Taptoskip = true;
    }

    /// <summary>
    /// Ends a game. It opens the GameOver screen, converts the counters into XP and coins, then
    /// runs the result branch for whichever mode marker is set. numberofShots must be above zero on
    /// entry, because ScoringPotial and TotalAvAccracy divide by it.
    /// </summary>
    public void Gameover() {

        GameManager.instance._MainScreen.LoadScreen("GameOver");
        applicationRateIndex++;
        Destroy(instance.tapclone);
        // Clearing goal and miss stops a pending pop-up from loading over the GameOver screen on
        // the next OnGUI call.
        goal = false;
        miss = false;

        //if goal is zero player should not get any xp
        if (score == 0) {
            xpPoint = 0;

        } else if (career) { xpPoint = (int)(accuracyPoint / numberofShots * 10 + 200 * score + -levelManager.Distance / numberofShots * 10 + Bonuspoint + threehitcombo * 50 + fivehitcombo * 75 + sevenhitcombo * 100 + tenhitcombo * 125 + twentyhitcombo * 150); } else {
            // Both formulas add accuracy per shot (integer division) times 10, 200 per goal, the
            // negated distance per shot times 10, and Bonuspoint. Career also adds the combo
            // bonuses. Example: accuracy 240, 8 shots, 5 goals, Distance -200, bonus 50 and one
            // three-hit combo give 300 + 1000 + 250 + 50 + 50 = 1650 in career, or 1600 otherwise.
            xpPoint = (int)(accuracyPoint / numberofShots * 10 + 200 * score + -levelManager.Distance / numberofShots * 10 + Bonuspoint);
        }


       

        // xpPoint / 200 is integer division before the floor, so 1650 XP gives 8 coins and the
        // remainder is dropped.
        currentCoin = Mathf.FloorToInt(xpPoint / 200);
        // Coins add up across the games played in this scene. UpdateNumberOfcoins then adds
        // extraCoins and saves.
        totalcoinsinEachGame += currentCoin;

        UpdateNumberOfcoins();
        // The gameplay camera script is reset and disabled before the result branches switch to
        // the rotation camera.
        cameraScript.CameraReset();
        cameraScript.enabled = false;

      
        // Unlike the OnGUI stats, this has no +1: 5 goals from 8 shots gives 500 / 8 = 62.
        ScoringPotial = score * 100 / numberofShots;
        
        xpRequired = currentxprequired;
        TotalAvAccracy = accuracyPoint / (numberofShots);
        style.fontSize = 40;

        // Penalty result: switches to the GUI and rotation cameras, destroys the crowd music and
        // gameplay object, starts the game-over tune, then records the penalty stats and saves.
        if (penalygameover) {
            GuiEventManager.instance.cameragui.enabled = true;
            camera1.enabled = false;
            GuiEventManager.instance.player.playerCareerStatus.averageAccuracy = TotalAvAccracy;
            
            // The match count is added to the profile and both counters are then zeroed, so a
            // penalty game adds one plus any free-kick games counted since the last zeroing.
            TotalpenaltyMatch++;
            GuiEventManager.instance.player.playerMiscStatus.matchesPlayed += TotalpenaltyMatch + toatalFreekickmatches;

            TotalpenaltyMatch = 0;
            toatalFreekickmatches = 0;
            GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
            GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
            Destroy(GuiEventManager.instance.crowdMusicClone);
            Destroy(GameManager.instance.gameplayobj);
            gameOverTuneClone = Instantiate(gameovertunePref, cameraGameplay.transform.position, Quaternion.identity);
            GuiEventManager.instance.previousPage.Add(gameOverPenaltyPrefb);
            statpenaltyScore = score;
            lastpenaltyScore = xpPoint;
            // The best penalty score is measured in XP, not goals. A new best is also sent as a
            // live-tile notification.
            if (xpPoint > HighestScorPnalty) {
                HighestScorPnalty = xpPoint;

                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.sendLiveTileNotify, "Your Best Score In Penalty Mode Is : " + HighestScorPnalty, null);
            }

            // Coin totals come from NumberofCoins, which UpdateNumberOfcoins refreshed earlier in
            // this method.
            GuiEventManager.instance.player.playerCareerStatus.coinsAvailable = NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.bonusHit += BonusHit;
            GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore = HighestScorPnalty;
            GuiEventManager.instance.player.playerMiscStatus.TotalPenaltyGoal += statpenaltyScore;
            GuiEventManager.instance.player.playerMiscStatus.penaltiesMissed = PenaltyMissed;
            GuiEventManager.instance.player.playerMiscStatus.penaltyScoringPotential = PenaltyScoringPotial;
            GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore = lastpenaltyScore;
            // Saves the profile, then clears the marker so this branch runs once per game over.
            DataHandler.instance.DataFromDevice(false);
            penalygameover = false;

        }

        // Free-kick result follows the penalty branch, using the free-kick counters, prefab and
        // best score.
        if (freekikgmOver) {
            GuiEventManager.instance.cameragui.enabled = true;
            camera1.enabled = false;
            toatalFreekickmatches++;
            GuiEventManager.instance.player.playerMiscStatus.matchesPlayed += TotalpenaltyMatch + toatalFreekickmatches;
            GuiEventManager.instance.player.playerCareerStatus.averageAccuracy = TotalAvAccracy;
            GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
            GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
            Destroy(GuiEventManager.instance.crowdMusicClone);
            Destroy(GameManager.instance.gameplayobj);
            gameOverTuneClone = Instantiate(gameovertunePref, cameraGameplay.transform.position, Quaternion.identity);
            GuiEventManager.instance.previousPage.Add(gameOverfreekikPrefb);
            stafreekikScore = score;
            lastfreekikScore = xpPoint;

            // As in penalty mode, the best free-kick score compares XP and sends a live-tile
            // notification when beaten.
            if (xpPoint > HighestScorfreKick) {
                HighestScorfreKick = xpPoint;
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.sendLiveTileNotify, "Your Best Score In Free Kick Mode Is : " + HighestScorfreKick, null);

            }
            GuiEventManager.instance.player.playerCareerStatus.coinsAvailable = NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = NumberofCoins;

            GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore = HighestScorfreKick;
            print(HighestScorfreKick);
            GuiEventManager.instance.player.playerMiscStatus.freeKickScored += stafreekikScore;
            GuiEventManager.instance.player.playerMiscStatus.freeKickMissed = freekickMissed;
            GuiEventManager.instance.player.playerMiscStatus.freeKickscoringpotential = freekickScoringPotial;
            GuiEventManager.instance.player.playerMiscStatus.freKickLastScore = lastfreekikScore;
            DataHandler.instance.DataFromDevice(false);
            freekikgmOver = false;
        }




        // Career result: adds this game's XP to TotalXP, recomputes progress, and unlocks the
        // random pools and AI flags for the new tier before writing the career stats and saving.
        if (careergameOver) {
            GuiEventManager.instance.cameragui.enabled = true;
            careermatchesplayed++;
            camera1.enabled = false;
            GameObject.Find("CameraRotation").GetComponent<Camera>().enabled = true;
            GameObject.Find("CameraRotation").GetComponent<CameraRotation>().enabled = true;
            Destroy(GuiEventManager.instance.crowdMusicClone);
            Destroy(GameManager.instance.gameplayobj);
            gameOverTuneClone = Instantiate(gameovertunePref, cameraGameplay.transform.position, Quaternion.identity);
            GuiEventManager.instance.previousPage.Add(gameOvercareerPrefab);
            NumberofMatches++;
            statcareerScore = score;
            TotalXP += xpPoint;
            // Integer progress toward the 250000 XP top threshold: 95000 XP gives 9500000 / 250000
            // = 38.
            xpPercentage = TotalXP * 100 / 250000;
            // Tiers build on each other. Reaching a tier turns off the lower random pools and
            // raises every AI flag up to it. careergameOver is set again inside these branches and
            // cleared at the end of the career block.
            if (TotalXP >= 30000 && TotalXP < 80000) {
                print("levelup");
                levelManager.amateurRandom = false;
                levelManager.semiproRandom = true;
                GameManager.instance.SemiProAI = true;
                careergameOver = true;

            } else if (TotalXP >= 80000 && TotalXP < 150000) {
               
                levelManager.amateurRandom = false;
                levelManager.semiproRandom = false;
                levelManager.professionalRandom = true;
                GameManager.instance.ProAI = true;
                GameManager.instance.SemiProAI = true;
                careergameOver = true;
            } else if (TotalXP >= 150000 && TotalXP < 250000) {
              
                levelManager.amateurRandom = false;
                levelManager.semiproRandom = false;
                levelManager.professionalRandom = false;
                levelManager.worldclsRandom = true;
                GameManager.instance.WorldAI = true;
                GameManager.instance.ProAI = true;
                GameManager.instance.SemiProAI = true;
                careergameOver = true;

            } else 
                if (TotalXP >= 250000) {
                levelManager.amateurRandom = false;
                levelManager.semiproRandom = false;
                levelManager.professionalRandom = false;
                levelManager.worldclsRandom = false;
                levelManager.legdryRandom = true;
                GameManager.instance.LegAI = true;
                GameManager.instance.WorldAI = true;
                GameManager.instance.ProAI = true;
                GameManager.instance.SemiProAI = true;
                careergameOver = true;
            }
             GuiEventManager.instance.player.playerCareerStatus.xpgained = xpPoint;
            // The count is added and then zeroed, so each career game adds one match.
            GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed += careermatchesplayed;

            careermatchesplayed = 0;
            // currentLevel holds the name OnGUI last chose, which may come from the TotalXP before
            // this game's XP was added.
            GuiEventManager.instance.player.playerCareerStatus.currentLevel = currentLevel;
            GuiEventManager.instance.player.playerCareerStatus.goalsScored += statcareerScore;
            GuiEventManager.instance.player.playerCareerStatus.goalsMissed = TotalCareerMissed;
            GuiEventManager.instance.player.playerCareerStatus.scoringPotential = ScoringPotial;
            GuiEventManager.instance.player.playerCareerStatus.currentXp = TotalXP;
            GuiEventManager.instance.player.playerCareerStatus.coinsAvailable = NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.totalXp = TotalXP;
            GuiEventManager.instance.player.playerCareerStatus.totalcoin = NumberofCoins;
            GuiEventManager.instance.player.playerCareerStatus.averageAccuracy = TotalAvAccracy;
            GuiEventManager.instance.player.playerCareerStatus.highestAccuracy = GameManager.instance.highestAccPoint;
            GuiEventManager.instance.player.playerCareerStatus.lowestAccuracy = GameManager.instance.smallestAccPoint;
            GuiEventManager.instance.player.playerCareerStatus.maximumDistance = GameManager.instance.MaxDistance;
            GuiEventManager.instance.player.playerCareerStatus.minimumDistance = GameManager.instance.MinDistance;
            GuiEventManager.instance.player.playerCareerStatus.timeSpentInCareer = GameManager.instance.TimeSpentcar;
            GuiEventManager.instance.player.playerCareerStatus.timeSpentInPracticing = GameManager.instance.TimeSpentprac;
            GuiEventManager.instance.player.playerCareerStatus.xpPercentage = xpPercentage;

           
            DataHandler.instance.DataFromDevice(false);
            careergameOver = false;
        }



        // Keeps this game's final XP after Gameover returns. It is zero when no goals were scored.
        currentgamovrpoit = xpPoint;
    }

    /// <summary>
    /// Recomputes the coin total as the coins earned in this scene plus extraCoins (for example 8 +
    /// 12 = 20), then saves through DataHandler.
    /// </summary>
    public void UpdateNumberOfcoins() {
        NumberofCoins = totalcoinsinEachGame + extraCoins;
        DataHandler.instance.DataFromDevice(false);
    }
}
