/*
 * A Unity component for a practice ball. Each frame it keeps a shadow object under the ball, and
 * while velocityCotrol is set it decays turnValue toward zero and applies it to the ball's
 * sideways velocity. Collisions with goalkeeper, AIS or AIF colliders report a miss to the
 * GUIManager. Entering tagged trigger planes either reports a miss or counts a goal and spawns a
 * short-lived point marker. The flags stopMessage, missedscorePrac and Bonus start true and are
 * only ever cleared, so each branch they guard runs at most once per instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class FootballPractice : MonoBehaviour {

	public GameObject pointprefab30,pointprefab40,pointprefab50,pointprefab60,pointprefab70,pointprefab80,pointprefab90,pointprefab100;
	GameObject Point;
	public bool velocityCotrol;
	GameObject mygameObject;
	public float turnValue;
	public float reductionFactor;
	/// <summary>
	/// Cleared by the first goalkeeper hit or by any tagged trigger; once false, OnTriggerEnter
	/// returns at once and the goalkeeper branch is skipped.
	/// </summary>
	bool stopMessage=true;
	public Goalkeeper goalkeeper;
	/// <summary>
	/// Keeps the spawned point markers to one per instance, even if several Plane triggers are
	/// entered.
	/// </summary>
	bool Bonus=true;
	bool missedscorePrac=true;
	Ray ray;
	RaycastHit hit;
	public GUIManager guiManager;
	public GameObject shadow;
	

	void Start () {

		mygameObject = gameObject;
		velocityCotrol = false;
		goalkeeper = GameObject.Find ("/Prefabs/Football character").GetComponent ("Goalkeeper") as Goalkeeper;
		guiManager = GameObject.Find ("/Prefabs/GameController").GetComponent ("GUIManager") as GUIManager;
		shadow = GameObject.Find ("football shadow");
		
		
	}
	void Update()
	{
		// Casts straight down from the ball. Only a collider tagged "base" moves the shadow, which
		// takes the hit's x and z but keeps its own height. hit is a field, so this last result is
		// also what OnCollisionEnter reads.
		if (Physics.Raycast (transform.position, -Vector3.up, out hit, Mathf.Infinity)) {
						
						if (hit.collider.tag == "base") {
								Vector3 temp = shadow.transform.position;
								temp.x = hit.point.x;
								temp.z = hit.point.z;
								
								shadow.transform.position = temp;
						}
				}
	
		if (velocityCotrol) {
			// Moves turnValue toward zero by reductionFactor per second, clamped so it never
			// crosses zero. For example, turnValue 5, reductionFactor 10 and deltaTime 0.02 give 5
			// - 0.2 = 4.8.
			if (turnValue > 0) {
				turnValue = Mathf.Max(0, turnValue - reductionFactor * Time.deltaTime);
			} else if (turnValue < 0) {
				turnValue = Mathf.Min(0, turnValue + reductionFactor * Time.deltaTime);
			} else {
				turnValue = 0;
			}
			
			// Both branches subtract turnValue * deltaTime from the x velocity, so a negative
			// value raises x and a positive one lowers it. For example, 4.8 * 0.02 lowers x by
			// 0.096 this frame.
			if (turnValue < 0) {
				mygameObject.GetComponent<Rigidbody>().velocity = new Vector3 (
						mygameObject.GetComponent<Rigidbody>().velocity.x - turnValue * Time.deltaTime,
						GetComponent<Rigidbody>().velocity.y,
						GetComponent<Rigidbody>().velocity.z);
				
			} else if (turnValue > 0) {
				mygameObject.GetComponent<Rigidbody>().velocity = new Vector3 (
						mygameObject.GetComponent<Rigidbody>().velocity.x - turnValue * Time.deltaTime,
						GetComponent<Rigidbody>().velocity.y,
						GetComponent<Rigidbody>().velocity.z);
				
			}
		}
	}

	
	void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.tag == "goaliCollider" && stopMessage) {
						
						guiManager.miss = true;
						
						// Reflects rotateddir as d - 2(d·n)n, where n points from the last
						// downward raycast hit toward GenerationPoint, with y zeroed so only the
						// horizontal direction is used.
						Vector3 temp = (GameObject.Find ("GenerationPoint").transform.position - hit.point);
			temp = temp.normalized;
			temp.y = 0;
			EventManager.instance.rotateddir =
				EventManager.instance.rotateddir - 2 * Vector3.Dot (EventManager.instance.rotateddir, temp) * temp;
			GetComponent<Rigidbody>().velocity = Vector3.zero;;
						// The new velocity keeps the reflected x and y and sets z to a fixed -2.
						GetComponent<Rigidbody>().velocity = new Vector3 (EventManager.instance.rotateddir.x, EventManager.instance.rotateddir.y, -2);
			stopMessage=false;
		}
		// AIS and AIF hits stop the ball and clear CameraScript's fwd flag every time, but the
		// miss sound and miss flag fire only on the first such hit.
		if(collision.collider.tag=="AIS")
		{
			GetComponent<Rigidbody>().velocity=Vector3.zero;
			CameraScript.instance.fwd=false;
			if(missedscorePrac)
			{
				SoundManager.instance.CrowdmissedCheer();
				guiManager.miss=true;
				missedscorePrac=false;
			}

		}
		if(collision.collider.tag=="AIF")
		{
			CameraScript.instance.fwd=false;
			GetComponent<Rigidbody>().velocity=Vector3.zero;
			if(missedscorePrac)
			{
				SoundManager.instance.CrowdmissedCheer();
				guiManager.miss=true;
				missedscorePrac=false;
			}
			
		}

	}

	/// <summary>
	/// Plays the goal cheer, adds one to practiceGoal, and sets goal true and miss false,
	/// overriding any miss set earlier.
	/// </summary>
	void goalFun()
	{
		SoundManager.instance.Crowdgoalcheers();
		guiManager.practiceGoal += 1;
		guiManager.miss = false;
		guiManager.goal = true;
			}
	void OnTriggerEnter(Collider other)
	{
		
		if (!stopMessage) {
			return;	}
		if (other.GetComponent<Collider>().tag == "MissedPlane") {
						SoundManager.instance.CrowdmissedCheer ();
						guiManager.miss = true;
						stopMessage = false;
				}
		if (other.GetComponent<Collider>().tag == "TopPole") {
						SoundManager.instance.CrowdmissedCheer ();
						guiManager.miss = true;
						stopMessage = false;
				}
		// Each Plane tag chooses its matching prefab, spawned at the trigger's position and
		// destroyed after two seconds.
		if (other.GetComponent<Collider>().tag == "Plane30") {
						goalFun();
						if (Bonus) {
								Point = Instantiate (pointprefab30, other.GetComponent<Collider>().transform.position, Quaternion.identity) as GameObject;
								Destroy (Point, 2.0f);
								Bonus = false;
						}
						stopMessage = false;
				}
		if (other.GetComponent<Collider>().tag == "Plane40") {
						goalFun();
						if (Bonus) {
								Point = Instantiate (pointprefab40, other.GetComponent<Collider>().transform.position, Quaternion.identity) as GameObject;
								Destroy (Point, 2.0f);
								Bonus = false;
						}
						stopMessage = false;
				}
		if (other.GetComponent<Collider>().tag == "Plane50") {
						goalFun();
					if (Bonus) {
								Point = Instantiate (pointprefab50, other.GetComponent<Collider>().transform.position, Quaternion.identity) as GameObject;
								Destroy (Point, 2.0f);
								Bonus = false;
						}
						stopMessage = false;
				}
		if (other.GetComponent<Collider>().tag == "Plane60") {
						goalFun();
					if (Bonus) {
								Point = Instantiate (pointprefab60, other.GetComponent<Collider>().transform.position, Quaternion.identity) as GameObject;
								Destroy (Point, 2.0f);
								Bonus = false;
						}
						stopMessage = false;
				}
		if (other.GetComponent<Collider>().tag == "Plane70") {
			goalFun();
			if (Bonus) {
				Point = Instantiate (pointprefab70, other.GetComponent<Collider>().transform.position, Quaternion.identity) as GameObject;
				Destroy (Point, 2.0f);
				Bonus = false;
			}
			stopMessage = false;
		}
		if (other.GetComponent<Collider>().tag == "Plane80") {
			goalFun();
			if (Bonus) {
				Point = Instantiate (pointprefab80, other.GetComponent<Collider>().transform.position, Quaternion.identity) as GameObject;
				Destroy (Point, 2.0f);
				Bonus = false;
			}
			stopMessage = false;
		}
		if (other.GetComponent<Collider>().tag == "Plane90") {
			goalFun();
			if (Bonus) {
				Point = Instantiate (pointprefab90, other.GetComponent<Collider>().transform.position, Quaternion.identity) as GameObject;
				Destroy (Point, 2.0f);
				Bonus = false;
			}
			stopMessage = false;
		}
		if (other.GetComponent<Collider>().tag == "Plane100") {
			goalFun();
			if (Bonus) {
				Point = Instantiate (pointprefab100, other.GetComponent<Collider>().transform.position, Quaternion.identity) as GameObject;
				Destroy (Point, 2.0f);
				Bonus = false;
			}
			stopMessage = false;
		}
	}
}
