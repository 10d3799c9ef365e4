/*
 * Drives a goalkeeper's animation from the ball's approach. Each frame Update plays the warm-up or
 * ready clip until a shot is read; once the ball comes within 10 units, it projects the ball's
 * path onto the plane z = -3 and calls CheckStateChange. CheckStateChange picks a PlayerState from
 * where that path crosses the plane (x) and the ball's height. When the keeper's yaw lies outside
 * 125 to 240 degrees, it instead uses the angle between the ball's velocity and the direction to
 * the keeper, then plays that state's clip with per-country clip choices and speeds. The field x
 * carries the crossing point from Update to CheckStateChange, and constraint lets the read happen
 * only once until it is set again. changegoalKeeperTexure separately re-skins the keeper and two
 * defenders for the selected country.
 */
using UnityEngine;

public class Goalkeeper : MonoBehaviour
{
	/// <summary>
	/// The numeric order of these members matters: CheckStateChange casts Random.Range results to
	/// PlayerState, so 4 to 6 are the right far dives, 8 to 10 the left far dives and 11 to 12 the
	/// two bends; reordering or inserting members changes those picks.
	/// </summary>
	public enum PlayerState{
		Wormup,
		readypose,
		centerdown, 
		centertop, 
		RightSide, 
		 rightSidemidflip ,
		RightSidetopflip, 
		Rightconfuse,
		 LeftSideflip, 
		LeftSidemid, 
		LeftSidetop, 
		Rightbend, 
		Leftbend, 
		Leftconfuse,
		midleftmid,
		midleftTop,
		midrightmid,
		midrightTop}
	private float SpawnTime;
	public PlayerState CurrentState;
	public GameObject football;
	/// <summary>
	/// While false, Update replays the readypose clip every frame; CheckStateChange sets it true.
	/// </summary>
	public bool ReadyState=true;
	public Texture2D[] goalkeeperTexture;
	public Texture2D[] defenderTexture;
	public Transform goalpostmidPont;
	public bool control=true;
	public CountryGoalkeeper countrygoalkeeper;
	/// <summary>
	/// Cleared in Start so the wormup clip plays every frame until CheckStateChange sets it true.
	/// </summary>
	public bool WormState;
	/// <summary>
	/// Gates the shot read in Update: it is cleared after CheckStateChange runs, so no further dive
	/// is chosen until it is set true again.
	/// </summary>
	public bool constraint=true;
	public InputManager inputManager;
	private GameObject mygameObject;
	private float DistanceToGoalkeeper;
	public float dx ;
	public float dy ; 
	public float angleAlpha;
	private Vector3 coplaneVector;
	public bool topAnimation;
	public Vector3 goalkeeperInitialPosition ;
	public Vector3 goalkeeperInitialRotation;
	public GameObject goalKeeperPos;
	public Vector3 goalKeeperTempRotation;
	/// <summary>
	/// Set in Start to the last Goalkeeper that started; it is null before any Start runs.
	/// </summary>
	public static Goalkeeper instance;
	/// <summary>
	/// Its yaw (eulerAngles.y) decides which selection method CheckStateChange uses.
	/// </summary>
	public Transform GoalkeeperChar;
	public GameObject defender1;
	public GameObject defender2;
	/// <summary>
	/// Crossing point of the ball's projected path with the plane z = -3, written by Update just
	/// before CheckStateChange reads it.
	/// </summary>
	float x;
	/// <summary>
	/// Caches references and the starting pose; GameObject.Find needs an object named
	/// GameController and goalKeeperPos must be assigned, or these lines throw.
	/// </summary>
	void Start ()
	{
		instance = this;
		// The string form of GetComponent returns a Component, and the as cast yields null rather
		// than throwing if it is not an InputManager.
		inputManager = GameObject.Find ("GameController").GetComponent ("InputManager") as InputManager;
		goalkeeperInitialPosition = this.transform.position;
		goalkeeperInitialRotation = this.transform.eulerAngles;
		goalKeeperTempRotation = goalKeeperPos.transform.eulerAngles;
		WormState = false;
	}

	/// <summary>
	/// The two ball blocks are mirror checks for the ball being on either side of the keeper in x,
	/// so a ball at exactly the keeper's x triggers neither.
	/// </summary>
	void Update ()
	{
		// Play stops other clips on the same layer by default, so when both flags are false the
		// later readypose call is the one left playing.
		if (!WormState) {
			GetComponent<Animation>().Play ("wormup");
		}
		if (!ReadyState) {
			GetComponent<Animation>().Play ("readypose");
		}

		if (EventManager.instance.footBall != null) {
			if (transform.position.x < EventManager.instance.footBall.transform.position.x) {
				if ((transform.position - EventManager.instance.footBall.transform.position).magnitude < 10f && constraint) {
					// p is a point 10 seconds ahead along the ball's current velocity, ignoring
					// gravity and drag; only its direction from q matters below.
					Vector3 p = EventManager.instance.footBall.transform.position + 
						EventManager.instance.footBall.transform.GetComponent<Rigidbody> ().velocity * 10f;
					Vector3 q = EventManager.instance.footBall.transform.position;
					// Solves the line through q and p for z = -3; since p - q is 10 × velocity, x
					// = q.x + (-3 - q.z) × vx / vz, e.g. q = (0, 0.3, 10) and velocity (1, 0, -10)
					// give x = 0 + (-13)(1)/(-10) = 1.3. A zero vz gives an infinity, or NaN when
					// vx is also zero.
					x = q.x + (-3f - q.z) * (p.x - q.x) / (p.z - q.z);

					// CheckStateChange must run after x is set, as it reads the field rather than
					// taking a parameter.
					CheckStateChange ();
					constraint = false;
				}
			}
		}
		if (EventManager.instance.footBall != null) {
			if (transform.position.x > EventManager.instance.footBall.transform.position.x) {
				if ((transform.position - EventManager.instance.footBall.transform.position).magnitude < 10f && constraint) {
					Vector3 p = EventManager.instance.footBall.transform.position + 
						EventManager.instance.footBall.transform.GetComponent<Rigidbody> ().velocity * 10f;
					Vector3 q = EventManager.instance.footBall.transform.position;
					x = q.x + (-3f - q.z) * (p.x - q.x) / (p.z - q.z);

					CheckStateChange ();
					constraint = false;
				}
			}
		}
	}

	/// <summary>
	/// Writes _MainTex on the Renderer of the second child (index 1) of the keeper and both
	/// defenders; germany uses texture 0, italy 1, argentina 2, brazil 3, so both arrays need four
	/// entries, and any other country changes nothing.
	/// </summary>
	public void changegoalKeeperTexure ()
	{
		print ("checktexture");
		switch (countrygoalkeeper) {
		case CountryGoalkeeper.brazil:
			{
				transform.GetChild(1).GetComponent<Renderer>().material.SetTexture("_MainTex",goalkeeperTexture[3]);
				defender1.transform.GetChild(1).GetComponent<Renderer>().material.SetTexture("_MainTex",defenderTexture[3]);
				defender2.transform.GetChild(1).GetComponent<Renderer>().material.SetTexture("_MainTex",defenderTexture[3]);
			}
			break;
		case CountryGoalkeeper.argentina:
			{
				transform.GetChild(1).GetComponent<Renderer>().material.SetTexture("_MainTex",goalkeeperTexture[2]);
				defender1.transform.GetChild(1).GetComponent<Renderer>().material.SetTexture("_MainTex",defenderTexture[2]);
				defender2.transform.GetChild(1).GetComponent<Renderer>().material.SetTexture("_MainTex",defenderTexture[2]);
			}
			break;
		case CountryGoalkeeper.germany:
			{
				transform.GetChild(1).GetComponent<Renderer>().material.SetTexture("_MainTex",goalkeeperTexture[0]);
				defender1.transform.GetChild(1).GetComponent<Renderer>().material.SetTexture("_MainTex",defenderTexture[0]);
				defender2.transform.GetChild(1).GetComponent<Renderer>().material.SetTexture("_MainTex",defenderTexture[0]);
			}
			break;
		case CountryGoalkeeper.italy:
			{
				transform.GetChild(1).GetComponent<Renderer>().material.SetTexture("_MainTex",goalkeeperTexture[1]);
				defender1.transform.GetChild(1).GetComponent<Renderer>().material.SetTexture("_MainTex",defenderTexture[1]);
				defender2.transform.GetChild(1).GetComponent<Renderer>().material.SetTexture("_MainTex",defenderTexture[1]);
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Sets both idle flags true so Update stops replaying the idle clips, then chooses
	/// CurrentState and plays its clip; v is the ball's position at the moment of the read, so v.y
	/// is its current height, not its height at the goal.
	/// </summary>
	public void CheckStateChange()
	{
		ReadyState = true;
		WormState = true;
		Vector3 v = EventManager.instance.footBall.transform.position;
		// Yaw strictly between 125 and 240 degrees uses the x bands below; any other yaw uses the
		// angle test in the else branch.
		if (GoalkeeperChar.eulerAngles.y > 125f && GoalkeeperChar.eulerAngles.y < 240f)
		{
			// Right-side bands by x: 0 to 0.5 centre, 0.5 to 1 near, between 1 and 2 mid, above 2
			// far. An x of exactly 2 or -2, or NaN, matches no band in either chain and keeps the
			// previous CurrentState.
			if (x >= 0f && x <= 0.5f)
			{
				if (v.y > 0.8f)
				{
					CurrentState = PlayerState.centertop;
				}
				else
				{
					CurrentState = PlayerState.centerdown;
				}
			}
			else if (x >= 0.5f && x <= 1f)
			{
				if (countrygoalkeeper == CountryGoalkeeper.italy)
				{
					// Integer Random.Range excludes the upper bound, so this yields 11 or 12:
					// Rightbend or Leftbend at random.
					CurrentState = (PlayerState)Random.Range(11, 13);
				}
				else if (v.y < 0.5f)
				{
					// For other countries the height decides: below 0.5 Rightbend, 0.5 up to 0.8
					// midrightTop, higher centertop.
					CurrentState = PlayerState.Rightbend;
				}
				else if (v.y >= 0.5f && v.y < 0.8f)
				{
					CurrentState = PlayerState.midrightTop;
				}
				else
				{
					CurrentState = PlayerState.centertop;
				}
			}
			else if (x > 1f && x < 2f)
			{
				if (v.y < 0.5f)
				{
					CurrentState = PlayerState.midrightmid;
				}
				else
				{
					CurrentState = PlayerState.midrightTop;
				}
			}
			else if (x > 2f)
			{
				if (countrygoalkeeper == CountryGoalkeeper.germany)
				{
					// Yields 4, 5 or 6: RightSide, rightSidemidflip or RightSidetopflip at random.
					CurrentState = (PlayerState)Random.Range(4, 7);
				}
				else if (v.y < 0.5f)
				{
					CurrentState = PlayerState.RightSide;
				}
				else if (v.y >= 0.5f && v.y < 0.8f)
				{
					CurrentState = PlayerState.rightSidemidflip;
				}
				else
				{
					CurrentState = PlayerState.RightSidetopflip;
				}
			}
			// A separate if, not an else-if: this chain mirrors the right one for negative x, and
			// because the two ranges never overlap, at most one chain assigns CurrentState.
			if (x >= -0.5f && x < 0f)
			{
				if (v.y > 0.8f)
				{
					CurrentState = PlayerState.centertop;
				}
				else
				{
					CurrentState = PlayerState.centerdown;
				}
			}
			else if (x >= -1f && x < -0.5f)
			{
				if (countrygoalkeeper == CountryGoalkeeper.italy)
				{
					// Same 11-or-12 pick as on the right, so a near-left shot can still produce
					// Rightbend.
					CurrentState = (PlayerState)Random.Range(11, 13);
				}
				else if (v.y < 0.5f)
				{
					CurrentState = PlayerState.Leftbend;
				}
				else if (v.y >= 0.5f && v.y < 0.8f)
				{
					CurrentState = PlayerState.midleftTop;
				}
				else
				{
					CurrentState = PlayerState.centertop;
				}
			}
			else if (x < -1f && x > -2f)
			{
				if (v.y < 0.5f)
				{
					CurrentState = PlayerState.midleftmid;
				}
				else
				{
					CurrentState = PlayerState.midleftTop;
				}
			}
			else if (x < -2f)
			{
				if (countrygoalkeeper == CountryGoalkeeper.germany)
				{
					// Yields 8, 9 or 10: LeftSideflip, LeftSidemid or LeftSidetop.
					CurrentState = (PlayerState)Random.Range(8, 11);
				}
				else if (v.y < 0.5f)
				{
					CurrentState = PlayerState.LeftSideflip;
				}
				else if (v.y >= 0.5f && v.y < 0.8f)
				{
					CurrentState = PlayerState.LeftSidemid;
				}
				else
				{
					CurrentState = PlayerState.LeftSidetop;
				}
			}
		}
		else
		{
			// s points from the ball to the keeper, and the sign of w.y tells which side of him
			// the ball's horizontal heading passes; e.g. s = (0,0,1) and velocity (2,0,10) give
			// w.y = 2 and an angle of about 11.3 degrees, hence Rightbend.
			Vector3 s = (transform.position - EventManager.instance.footBall.transform.position).normalized;
			Vector3 w = Vector3.Cross(s, EventManager.instance.footBall.transform.GetComponent<Rigidbody>().velocity);
			print(w.y);
			float angle = Vector3.Angle(s, EventManager.instance.footBall.transform.GetComponent<Rigidbody>().velocity);
			print(angle);
			// Only shots within 25 degrees of the keeper's direction get a save, and wider ones
			// leave readypose; inside that cone a w.y from -1 to 1 counts as straight, and a
			// height above 0.6 then picks centertop.
			if (angle < 25f)
			{
				if (w.y > 1f)
				{
					CurrentState = PlayerState.Rightbend;
				}
				else if (w.y < -1f)
				{
					CurrentState = PlayerState.Leftbend;
				}
				else if (v.y > 0.6f)
				{
					CurrentState = PlayerState.centertop;
				}
				else
				{
					CurrentState = PlayerState.centerdown;
				}
			}
			else
			{
				CurrentState = PlayerState.readypose;
			}
		}
		// Plays the clip for CurrentState from a per-country table, so clip names must match clips
		// on the Animation component; a country outside these four cases plays nothing here.
		switch (countrygoalkeeper)
		{
		case CountryGoalkeeper.brazil:
		{
			switch (CurrentState)
			{
			case PlayerState.Wormup:
			{
				GetComponent<Animation>().Play("wormup");
				break;
			}
			case PlayerState.readypose:
			{
				GetComponent<Animation>().Play("readypose");
				break;
			}
			case PlayerState.centerdown:
			{
				GetComponent<Animation>().Play("centerdown");
				break;
			}
			case PlayerState.centertop:
			{
				GetComponent<Animation>().Play("centertop");
				break;
			}
			case PlayerState.RightSide:
			{
				GetComponent<Animation>().Play("right side down far");
				GetComponent<Animation>().CrossFade("right side down far");
				break;
			}
			case PlayerState.LeftSideflip:
			{
				GetComponent<Animation>().Play("left side down far");
				break;
			}
			case PlayerState.LeftSidemid:
			{
				GetComponent<Animation>().Play("left side far mid");
				break;
			}
			case PlayerState.rightSidemidflip:
			{
				GetComponent<Animation>().Play("right side far mid");
				// Speeds written to an AnimationState stay with that state, so they also apply the
				// next time the clip plays, including from branches that set no speed.
				GetComponent<Animation>()["right side far mid"].speed = 1.3f;
				break;
			}
			case PlayerState.LeftSidetop:
			{
				GetComponent<Animation>().Play("left side top far");
				break;
			}
			case PlayerState.RightSidetopflip:
			{
				GetComponent<Animation>().Play("right side top far");
				break;
			}
			case PlayerState.Leftbend:
			{
				GetComponent<Animation>().Play("left bend");
				GetComponent<Animation>()["left bend"].speed = 2f;
				break;
			}
			case PlayerState.Rightbend:
			{
				GetComponent<Animation>().Play("right bend");
				GetComponent<Animation>()["right bend"].speed = 2f;
				break;
			}
			case PlayerState.Leftconfuse:
			{
				GetComponent<Animation>().Play("left confuse");
				break;
			}
			case PlayerState.Rightconfuse:
			{
				GetComponent<Animation>().Play("right confuse");
				break;
			}
			case PlayerState.midleftmid:
			{
				GetComponent<Animation>().Play("mid left mid");
				break;
			}
			case PlayerState.midleftTop:
			{
				GetComponent<Animation>().Play("mid left top");
				break;
			}
			case PlayerState.midrightmid:
			{
				GetComponent<Animation>().Play("mid right mid");
				break;
			}
			case PlayerState.midrightTop:
			{
				GetComponent<Animation>().Play("mid right top");
				break;
			}
			default:
			{
				GetComponent<Animation>().Play("readypose");
				break;
			}
			}
			break;
		}
		case CountryGoalkeeper.germany:
		{
			switch (CurrentState)
			{
			case PlayerState.Wormup:
			{
				GetComponent<Animation>().Play("wormup");
				break;
			}
			case PlayerState.readypose:
			{
				GetComponent<Animation>().Play("readypose");
				// Germany runs readypose and all six far dives at 0.75 speed.
				GetComponent<Animation>()["readypose"].speed = 0.75f;
				break;
			}
			case PlayerState.centerdown:
			{
				GetComponent<Animation>().Play("centerdown");
				break;
			}
			case PlayerState.centertop:
			{
				GetComponent<Animation>().Play("centertop");
				break;
			}
			case PlayerState.RightSide:
			{
				GetComponent<Animation>().Play("right side down far");
				GetComponent<Animation>().CrossFade("right side down far");
				GetComponent<Animation>()["right side down far"].speed = 0.75f;
				break;
			}
			case PlayerState.LeftSideflip:
			{
				GetComponent<Animation>().Play("left side down far");
				GetComponent<Animation>()["left side down far"].speed = 0.75f;
				break;
			}
			case PlayerState.LeftSidemid:
			{
				GetComponent<Animation>().Play("left side far mid");
				GetComponent<Animation>()["left side far mid"].speed = 0.75f;
				break;
			}
			case PlayerState.rightSidemidflip:
			{
				GetComponent<Animation>().Play("right side far mid");
				GetComponent<Animation>()["right side far mid"].speed = 1.3f;
				// The later assignment wins, so this clip runs at 0.75 for Germany.
				GetComponent<Animation>()["right side far mid"].speed = 0.75f;
				break;
			}
			case PlayerState.LeftSidetop:
			{
				GetComponent<Animation>().Play("left side top far");
				GetComponent<Animation>()["left side top far"].speed = 0.75f;
				break;
			}
			case PlayerState.RightSidetopflip:
			{
				GetComponent<Animation>().Play("right side top far");
				GetComponent<Animation>()["right side top far"].speed = 0.75f;
				break;
			}
			case PlayerState.Leftbend:
			{
				GetComponent<Animation>().Play("left bend");
				GetComponent<Animation>()["left bend"].speed = 2f;
				break;
			}
			case PlayerState.Rightbend:
			{
				GetComponent<Animation>().Play("right bend");
				break;
			}
			case PlayerState.Leftconfuse:
			{
				GetComponent<Animation>().Play("left confuse");
				break;
			}
			case PlayerState.Rightconfuse:
			{
				GetComponent<Animation>().Play("right confuse");
				break;
			}
			case PlayerState.midleftmid:
			{
				GetComponent<Animation>().Play("mid left mid");
				break;
			}
			case PlayerState.midleftTop:
			{
				GetComponent<Animation>().Play("mid left top");
				break;
			}
			case PlayerState.midrightmid:
			{
				GetComponent<Animation>().Play("mid right mid");
				break;
			}
			case PlayerState.midrightTop:
			{
				GetComponent<Animation>().Play("mid right top");
				break;
			}
			default:
			{
				GetComponent<Animation>().Play("readypose");
				break;
			}
			}
			break;
		}
		case CountryGoalkeeper.argentina:
		{
			switch (CurrentState)
			{
			case PlayerState.Wormup:
			{
				GetComponent<Animation>().Play("wormup");
				break;
			}
			case PlayerState.readypose:
			{
				GetComponent<Animation>().Play("readypose");
				break;
			}
			case PlayerState.centerdown:
			{
				GetComponent<Animation>().Play("centerdown");
				break;
			}
			case PlayerState.centertop:
			{
				GetComponent<Animation>().Play("centertop");
				break;
			}
			case PlayerState.RightSide:
			{
				GetComponent<Animation>().Play("right side down far");
				GetComponent<Animation>().CrossFade("right side down far");
				break;
			}
			case PlayerState.LeftSideflip:
			{
				GetComponent<Animation>().Play("left side down far");
				break;
			}
			case PlayerState.LeftSidemid:
			{
				GetComponent<Animation>().Play("left side far mid");
				break;
			}
			case PlayerState.rightSidemidflip:
			{
				GetComponent<Animation>().Play("right side far mid");
				GetComponent<Animation>()["right side far mid"].speed = 1.3f;
				break;
			}
			case PlayerState.LeftSidetop:
			{
				GetComponent<Animation>().Play("left side top far");
				break;
			}
			case PlayerState.RightSidetopflip:
			{
				GetComponent<Animation>().Play("right side top far");
				break;
			}
			case PlayerState.Leftbend:
			{
				GetComponent<Animation>().Play("left bend");
				GetComponent<Animation>()["left bend"].speed = 2f;
				break;
			}
			case PlayerState.Rightbend:
			{
				GetComponent<Animation>().Play("right bend");
				GetComponent<Animation>()["right bend"].speed = 2f;
				break;
			}
			case PlayerState.Leftconfuse:
			{
				GetComponent<Animation>().Play("left confuse");
				break;
			}
			case PlayerState.Rightconfuse:
			{
				GetComponent<Animation>().Play("right confuse");
				break;
			}
			case PlayerState.midleftmid:
			{
				GetComponent<Animation>().Play("mid left mid");
				break;
			}
			case PlayerState.midleftTop:
			{
				GetComponent<Animation>().Play("mid left top");
				break;
			}
			case PlayerState.midrightmid:
			{
				GetComponent<Animation>().Play("mid right mid");
				break;
			}
			case PlayerState.midrightTop:
			{
				GetComponent<Animation>().Play("mid right top");
				break;
			}
			default:
			{
				GetComponent<Animation>().Play("readypose");
				break;
			}
			}
			break;
		}
		case CountryGoalkeeper.italy:
		{
			// Italy reuses the far-mid clips for the top far dives: LeftSidetop plays "left side
			// far mid" and RightSidetopflip plays "right side far mid" at 1.3 speed.
			switch (CurrentState)
			{
			case PlayerState.Wormup:
			{
				GetComponent<Animation>().Play("wormup");
				break;
			}
			case PlayerState.readypose:
			{
				GetComponent<Animation>().Play("readypose");
				break;
			}
			case PlayerState.centerdown:
			{
				GetComponent<Animation>().Play("centerdown");
				break;
			}
			case PlayerState.centertop:
			{
				GetComponent<Animation>().Play("centertop");
				break;
			}
			case PlayerState.RightSide:
			{
				GetComponent<Animation>().Play("right side down far");
				GetComponent<Animation>().CrossFade("right side down far");
				break;
			}
			case PlayerState.LeftSideflip:
			{
				GetComponent<Animation>().Play("left side down far");
				break;
			}
			case PlayerState.LeftSidemid:
			{
				GetComponent<Animation>().Play("left side far mid");
				break;
			}
			case PlayerState.rightSidemidflip:
			{
				GetComponent<Animation>().Play("right side far mid");
				GetComponent<Animation>()["right side far mid"].speed = 1.3f;
				break;
			}
			case PlayerState.LeftSidetop:
			{
				GetComponent<Animation>().Play("left side far mid");
				break;
			}
			case PlayerState.RightSidetopflip:
			{
				GetComponent<Animation>().Play("right side far mid");
				GetComponent<Animation>()["right side far mid"].speed = 1.3f;
				break;
			}
			case PlayerState.Leftbend:
			{
				GetComponent<Animation>().Play("left bend");
				GetComponent<Animation>()["left bend"].speed = 2f;
				break;
			}
			case PlayerState.Rightbend:
			{
				GetComponent<Animation>().Play("right bend");
				GetComponent<Animation>()["right bend"].speed = 2f;
				break;
			}
			case PlayerState.Leftconfuse:
			{
				GetComponent<Animation>().Play("left confuse");
				break;
			}
			case PlayerState.Rightconfuse:
			{
				GetComponent<Animation>().Play("right confuse");
				break;
			}
			case PlayerState.midleftmid:
			{
				GetComponent<Animation>().Play("mid left mid");
				break;
			}
			case PlayerState.midleftTop:
			{
				GetComponent<Animation>().Play("mid left top");
				break;
			}
			case PlayerState.midrightmid:
			{
				GetComponent<Animation>().Play("mid right mid");
				break;
			}
			case PlayerState.midrightTop:
			{
				GetComponent<Animation>().Play("mid right top");
				break;
			}
			}
			break;
		}
		}
	}
}
