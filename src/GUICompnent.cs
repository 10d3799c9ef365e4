/*
 * Scales a window rectangle by a ratio taken from ResizingViewport.instance and draws read-only
 * stat panels for GuiEventManager.instance.player. Start converts windowStart and then publishes
 * the component through the static instance. SetParam applies the same conversion again to
 * whatever values windowStart holds at that moment. Dowindow lists career status fields and
 * Dowindow1 lists misc status fields, each as a label and value row inside one scroll view. Both
 * window bodies read and write the same scrollPosition, and their int id parameter fits a GUI
 * window callback.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUICompnent : MonoBehaviour{

    /// <summary>
    /// Last component to finish Start; stays null until then, so reading it earlier gives nothing.
    /// </summary>
    public static GUICompnent instance;
	/// <summary>
	/// Shared by Dowindow and Dowindow1, so the scroll offset carries over when the drawn panel
	/// changes.
	/// </summary>
	public Vector2 scrollPosition;
    public GUISkin myskin;
    /// <summary>
    /// Holds inspector values until Start runs. After that, width, height and y are in ratio-scaled
    /// units, and x is a ratio-scaled fraction of the reference width.
    /// </summary>
    public Rect windowStart;
    public List<CustomTextField> customTextField = new List<CustomTextField>();
    public bool isCareerState;
    public bool isMiscState;
    public bool isPlayerDetails;
	void Start () {
        // x is first divided by tempRect.width and then scaled. With x 200, width 800 and ratio
        // 1.5, x becomes 1.5 × 0.25 = 0.375, while y 100 becomes 150. A zero width makes this
        // float division give infinity or NaN.
        windowStart.x = (ResizingViewport.instance.ratio * (windowStart.x / ResizingViewport.instance.tempRect.width));
        windowStart.y = (ResizingViewport.instance.ratio * windowStart.y);
        windowStart.width = (ResizingViewport.instance.ratio * windowStart.width);
        windowStart.height = (ResizingViewport.instance.ratio * windowStart.height);
        // Assigned only after the rectangle is converted, so other scripts that see instance also
        // see the scaled rect.
        instance = this;
	}

    /// <summary>
    /// Repeats Start's conversion on the already converted values, so the scaling compounds. A
    /// width of 400 at ratio 1.5 becomes 600 after Start and 900 after one SetParam call.
    /// </summary>
    public void SetParam()
    {
      
        print("test");
        windowStart.x = (ResizingViewport.instance.ratio * (windowStart.x / ResizingViewport.instance.tempRect.width));
        windowStart.y = (ResizingViewport.instance.ratio * windowStart.y);
        windowStart.width = (ResizingViewport.instance.ratio * windowStart.width);
        windowStart.height = (ResizingViewport.instance.ratio * windowStart.height);
        
    }

	// Update is called once per frame
	void Update () {
      
	}
    void Dowindow(int id)
    {

        // Both scrollbars are forced on, and each is given a freshly constructed default GUIStyle.
        // The Begin and End calls below must stay balanced, or IMGUI layout raises errors.
        scrollPosition = GUILayout.BeginScrollView(scrollPosition, true, true, new GUIStyle(), new GUIStyle());
        GUILayout.BeginHorizontal();

        // Indents every row 40 pixels. The Space(10) calls between rows set the vertical gap.
        GUILayout.Space(40);
        GUILayout.BeginVertical();
        GUILayout.BeginHorizontal();
        GUILayout.Label("CURRENT LEVEL:");
        // Values are read on every layout pass, so the panel shows live values. A null player or
        // status object would throw here.
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.currentLevel);
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("MATCHES PLAYED:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("GOALS SCORED:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.goalsScored.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("GOALS MISSED:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.goalsMissed.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("SCORING POTENTIAL:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.scoringPotential.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("COINS AVAILABLE:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.coinsAvailable.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("HIGHEST ACCURACY:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.highestAccuracy.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("LOWEST ACCURACY:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.lowestAccuracy.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("AVERAGE ACCURACY:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("MAXIMUM DISTANCE:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.maximumDistance.ToString());
        GUILayout.EndHorizontal();

        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("MINIMUM DISTANCE:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.minimumDistance.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("CURRENT XP:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("CAREER TIME:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.timeSpentInCareer.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("PRACTICE TIME:");
        GUILayout.Label(GuiEventManager.instance.player.playerCareerStatus.timeSpentInPracticing.ToString());
        GUILayout.EndHorizontal();
       
        GUILayout.EndVertical();
        GUILayout.EndHorizontal();
        GUILayout.EndScrollView();
    }

    void Dowindow1(int id)
    {


        // Uses the same scroll setup and 40-pixel indent as Dowindow, but lists playerMiscStatus
        // penalty and free-kick fields.
        scrollPosition = GUILayout.BeginScrollView(scrollPosition, true, true, new GUIStyle(), new GUIStyle());
        GUILayout.BeginHorizontal();

        GUILayout.Space(40);
        GUILayout.BeginVertical();
        GUILayout.BeginHorizontal();
        GUILayout.Label("PENALTYSCORE:");
        GUILayout.Label(GuiEventManager.instance.player.playerMiscStatus.TotalPenaltyGoal.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("PENALTYMISSED:");
        GUILayout.Label(GuiEventManager.instance.player.playerMiscStatus.penaltiesMissed.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("PENALTYSCORINGPOTENTIAL:");
        GUILayout.Label(GuiEventManager.instance.player.playerMiscStatus.penaltyScoringPotential.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("HIGHESTPENALTYSCORE:");
        GUILayout.Label(GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("FREEKICKSCORED:");
        GUILayout.Label(GuiEventManager.instance.player.playerMiscStatus.freeKickScored.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("FREEKICKMISSED:");
        GUILayout.Label(GuiEventManager.instance.player.playerMiscStatus.freeKickMissed.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("HIGHESTFREEKICKSCORE:");
        GUILayout.Label(GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore.ToString());
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Label("FREEKICKSCORINGPOTENTIAL:");
        GUILayout.Label(GuiEventManager.instance.player.playerMiscStatus.freeKickscoringpotential.ToString());
        GUILayout.EndHorizontal();


        GUILayout.EndVertical();
        GUILayout.EndHorizontal();
        GUILayout.EndScrollView();

    }

    /// <summary>
    /// Empty body, so a window given this callback shows no content.
    /// </summary>
    void Dowindow2(int id)
    {
    }
}
