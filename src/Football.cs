/*
 * Drives one kicked ball. Each frame it bends the ball's sideways velocity and casts rays to cue
 * goalkeeper dives, hit bonus targets, animate the net and place the shadow, while the physics
 * callbacks decide whether the shot became a goal or a miss. Outcomes are written into the shared
 * GUIManager counters (score, missed, life, combo, bonus and accuracy points) and the achievement
 * handlers. Private one-shot bools make each reward or penalty count at most once, and
 * goalkeeepercollision and isGoalHappened act as latches that shut off later triggers and keeper
 * deflections. Start must run first, because it caches the scene objects every other method uses.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Football : MonoBehaviour {
    /// <summary>
    /// While true, Update bends the ball by changing its x velocity. The hit and miss branches
    /// below clear it to end the curve.
    /// </summary>
    public bool velocityCotrol;
	GameObject mygameObject;
	/// <summary>
	/// Sideways spin. Only magnitudes above 3 affect flight, and the value is subtracted from x
	/// velocity, so a positive value pushes the ball toward -x.
	/// </summary>
	public float turnValue;
	public float reductionFactor;
	public Goalkeeper goalkeeper;
	Ray  ray;
	RaycastHit hit;
	public GUIManager guiManager;
	public GameObject ExplosionPrefab;
	public GameObject dustPrefab;
	GameObject dustObject;
	public GameObject PopupPrefab;
	GameObject Explosion;
	GameObject PopUp;
	public GameObject BonuspointPrefab;
	public GameObject BonuspointPrefab50;
	public GameObject BonuspointPrefab100;
	public GameObject pointprefab30;
	public GameObject pointprefab40;
	public GameObject pointprefab50;
	public GameObject pointprefab60;
	public GameObject pointprefab70;
	public GameObject pointprefab80;
	public GameObject pointprefab90;
	public GameObject pointprefab100;
	GameObject Point;
	/// <summary>
	/// One-shot guards: score lets goalFun count a goal once, missedscore lets only the first miss
	/// path charge a life, and Bonus lets only the first accuracy plane award points. Nothing in
	/// this class sets them back to true.
	/// </summary>
	bool score = true;
	bool missedscore =true;
	bool Bonus = true;
	/// <summary>
	/// Guards the bonus-target reward so that only the first target hit pays points.
	/// </summary>
	public	bool Bonus2 = true;
	public  ZoomingObject zoomingObject;
	/// <summary>
	/// Assigned in Start, so it refers to whichever ball started most recently.
	/// </summary>
	public static Football instance ;
	private GameObject footballNet; 
	public GameObject shadow;
	public bool practicemode = true;
	private EventManager eventmanager ; 
	public bool Italianunlock ; 
	public bool 	Germanyunlock ; 
	public bool Brazilunlock ; 
	public bool fumexball ; 
	public bool LQcrysProball ; 
	public bool Msgillball ; 
	private GameObject goal1popup ; 
	public GameObject goal1prefab ; 
	/// <summary>
	/// Latch meaning the shot is already decided. Once it is true, OnTriggerEnter returns at once
	/// and keeper deflection is skipped.
	/// </summary>
	bool  goalkeeepercollision = false ; 
	/// <summary>
	/// Set by goalFun so that a ball which has already scored cannot be deflected by the keeper
	/// afterward.
	/// </summary>
	bool isGoalHappened  = false; 
	public LayerMask ignoredLayers ; 
	Vector3  hitPoint ; 
	public GameObject bonoushitPref ; 
	GameObject bonoushitClone;
	public GameObject extraBallPref ; 
	public bool checkballPos; // this is for to check ball move less dan 1.7
	public GameObject bartexturePref ; //this is for bar texture instantiate
	public GameObject bartextureClone;

	void Start(){
		// These objects must exist under these names, because Find returns null otherwise and the
		// GetComponent call on it fails.
		instance = this;
		mygameObject = gameObject;
		velocityCotrol = false;
		goalkeeper = GameObject.Find("/Prefabs/Football character").GetComponent("Goalkeeper") as Goalkeeper;  
		guiManager = GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;
		zoomingObject = GameObject.Find("Aimer").GetComponent("ZoomingObject") as ZoomingObject;
		footballNet = GameObject.FindGameObjectWithTag ("footballNet");
		shadow = GameObject.Find ("football shadow");
		eventmanager = GameObject.Find ("GameController").GetComponent ("EventManager") as EventManager;

	}

	void Update(){
		// While this is set by a Pole hit, a new BallPos check starts every frame. Each check
		// inspects the position 0.2 seconds later.
		if (checkballPos) {
			StartCoroutine (BallPos ());
		}
		if (velocityCotrol) {
			if (turnValue > 0) {
			} else if (turnValue < 0) {

			} else {
				turnValue = 0;
			}
			// Curve: x velocity changes by turnValue times frame time. For example, turnValue 5 at
			// 0.02 s per frame lowers x velocity by 0.1 each frame. Values from -3 to 3 leave the
			// path straight.
			if (turnValue < -3f) {
				mygameObject.GetComponent<Rigidbody> ().velocity = new Vector3 (mygameObject.GetComponent<Rigidbody> ().velocity.x - turnValue * Time.deltaTime, GetComponent<Rigidbody> ().velocity.y, GetComponent<Rigidbody> ().velocity.z);
			} else if (turnValue > 3f) {
				mygameObject.GetComponent<Rigidbody> ().velocity = new Vector3 (mygameObject.GetComponent<Rigidbody> ().velocity.x - turnValue * Time.deltaTime, GetComponent<Rigidbody> ().velocity.y, GetComponent<Rigidbody> ().velocity.z);
			}
		}
		// Looks up to 5 units along the current velocity. If the ball is headed at one of the
		// three keeper zones, the keeper is marked ready and plays the matching dive.
		if (Physics.Raycast (transform.position, transform.GetComponent<Rigidbody>().velocity, out hit, 5f)) {
			if (hit.collider.tag == "leftcollider") {
				goalkeeper.ReadyState = true;
				goalkeeper.GetComponent<Animation> ().Play ("left side top far");
			}
			if (hit.collider.tag == "rightcollider") {
				goalkeeper.ReadyState = true;
				goalkeeper.GetComponent<Animation> ().Play ("right side top far");
			}
			if (hit.collider.tag == "middleCollider") {
				goalkeeper.ReadyState = true;
				goalkeeper.GetComponent<Animation> ().Play ("centerdown");
			}
		}
		// A short 0.3-unit forward probe for bonus target rings and the goal net.
		if (Physics.Raycast (transform.position, Vector3.forward, out hit, 0.3f)) {
			if (hit.collider.tag == "inner") {
				GameManager.instance._ComboScreenManger.LoadScreen ("Bonushit");
				// The struck target is destroyed and replaced by an explosion that is removed
				// after one second. The aimer is disabled and the shot is no longer flagged as a
				// miss.
				Explosion = Instantiate (ExplosionPrefab, hit.collider.transform.position, Quaternion.identity) as GameObject;
				Destroy (hit.collider.gameObject);
				zoomingObject.enabled = false;
				guiManager.miss = false;
				Destroy (Explosion, 1f);
				// The inner ring pays 100, the outer ring 50 and the center 200 bonus points, and
				// each also counts one bonus hit.
				if (Bonus2) {
					guiManager.Bonuspoint = guiManager.Bonuspoint + 100;
					guiManager.BonusHit = guiManager.BonusHit + 1;
					AcheivementHandler.instance.AcheivementsGamePlay ();
					Bonus2 = false;
				}
				// Drops the ball down and back along -z and stops the curve, so the flight ends
				// after the hit.
				GetComponent<Rigidbody> ().velocity = new Vector3 (0, -2f, -1f);
				velocityCotrol = false;
			} 
			if (hit.collider.tag == "outer") {
				GameManager.instance._ComboScreenManger.LoadScreen ("Bonushit");
				Explosion = Instantiate (ExplosionPrefab, hit.collider.transform.position, Quaternion.identity) as GameObject;
				Destroy (hit.collider.gameObject);
				zoomingObject.enabled = false;
				guiManager.miss = false;
				Destroy (Explosion, 1f);
				if (Bonus2) {
					guiManager.Bonuspoint = guiManager.Bonuspoint + 50;
					guiManager.BonusHit = guiManager.BonusHit + 1;
					AcheivementHandler.instance.AcheivementsGamePlay ();
					Bonus2 = false;
				}
				GetComponent<Rigidbody> ().velocity = new Vector3 (0, -2f, -1f);
				velocityCotrol = false;
			}
			if (hit.collider.tag == "center") {
				GameManager.instance._ComboScreenManger.LoadScreen ("Bonushit");
				Explosion = Instantiate (ExplosionPrefab, hit.collider.transform.position, Quaternion.identity) as GameObject;
				Destroy (hit.collider.gameObject);
				zoomingObject.enabled = false;
				guiManager.miss = false;
				Destroy (Explosion, 1f);
				if (Bonus2) {
					guiManager.Bonuspoint = guiManager.Bonuspoint + 200;
					guiManager.BonusHit++;
					AcheivementHandler.instance.AcheivementsGamePlay ();
					// Grants an extra life only when 1 to 4 lives remain, so life never goes above
					// 5 this way, and a player at 0 gets none.
					if (guiManager.life > 0 && guiManager.life < 5) {
						guiManager.life++;
						GameManager.instance._ExtraBallGaenration.LoadScreen ("Extraball");
						print ("extraLife");
					}
					Bonus2 = false;
				}
				GetComponent<Rigidbody> ().velocity = new Vector3 (0, -2f, -1f);
				velocityCotrol = false;
				// A center hit also cancels one recorded miss, but never takes the count below
				// zero.
				if (guiManager.missed > 0) {
					guiManager.missed--;
				}
			}
			if (hit.collider.tag == "GoalPost") {
				
				// Picks the net animation from the hit point: x beyond ±1 selects right or left,
				// otherwise centre, and y above 0.6 selects top. For example, a hit at x 1.5, y
				// 0.4 plays Right bottom.
				if (hit.point.x > 1) {
					if (hit.point.y > 0.6) {
						footballNet.GetComponent<Animation> ().Play ("Right top");
					} else {
						footballNet.GetComponent<Animation> ().Play ("Right bottom");
					}
				} else if (hit.point.x < -1) {
					if (hit.point.y > 0.6) {
						footballNet.GetComponent<Animation> ().Play ("Left top");
					} else {
						footballNet.GetComponent<Animation> ().Play ("Left bottom");
					}
				} else {
					if (hit.point.y > 0.6) {
						footballNet.GetComponent<Animation> ().Play ("Centre top");
					} else {
						footballNet.GetComponent<Animation> ().Play ("Centre bottom");
					}
				}
				GetComponent<Rigidbody> ().velocity = new Vector3 (0, -2f, -1f);
				velocityCotrol = false;
			}
		}
		// Casts a ray straight down. Over ground tagged base, the shadow follows the ball in x and
		// z while keeping its own height.
		if (Physics.Raycast (transform.position, -Vector3.up, out hit, Mathf.Infinity)) {
			if (hit.collider.tag == "base") {
				Vector3 vec = shadow.transform.position;
				vec.x = hit.point.x;
				vec.z = hit.point.z;
				shadow.transform.position = vec;
			}
		}
		// Keeper deflection is only allowed before a goal and before the shot is decided in
		// another way.
		if (!isGoalHappened && !goalkeeepercollision) {
			if (Physics.Raycast (transform.position, transform.GetComponent<Rigidbody> ().velocity, out hit, 0.3f)) {
				if (hit.collider.tag == "goaliCollider") {
					goalkeeepercollision = true;
					// Reflects the shared aim direction rotateddir with r − 2(r·n)n, where n is
					// the flattened direction from the hit point toward GenerationPoint. The ball
					// is then sent along that direction with z velocity fixed at -2, so it heads
					// back.
					Vector3 planedir = (GameObject.Find ("GenerationPoint").transform.position - hit.point).normalized;
					planedir.y = 0.0f;
					eventmanager.rotateddir = eventmanager.rotateddir - 2f * (Vector3.Dot (eventmanager.rotateddir, planedir)) * planedir;
					GetComponent<Rigidbody> ().velocity = Vector3.zero;
					GetComponent<Rigidbody> ().velocity = new Vector3 (eventmanager.rotateddir.x, eventmanager.rotateddir.y, -2f);
					if (missedscore) { //ball from be ing hit by goalkeeper
						SoundManager.instance.CrowdmissedCheer ();
						guiManager.missed++;
						guiManager.life--;
						guiManager.TotalCareerMissed++;
						// combohitFun must run before comboHit is zeroed so that the streak which
						// just ended is credited. The five combo flags are then re-armed.
						combohitFun ();
						guiManager.comboHit = 0;
						guiManager.thrhitcombo = true;
						guiManager.fivhitcombo = true;
						guiManager.sevhitcombo = true;
						guiManager.tnhitcombo = true;
						guiManager.twnhitcombo = true;
						guiManager.miss = true;
						velocityCotrol = false;
						missedscore = false;
					}
				}
			}
		}

	}
	/// <summary>
	/// Runs 0.2 seconds after it starts. A ball that has come back past z = -1.7 is counted as a
	/// miss once and latched as decided, so later triggers no longer score it.
	/// </summary>
	IEnumerator BallPos(){
		yield return new WaitForSeconds (0.2f);
		if (transform.position.z < -1.7f) {
			if (missedscore) {
				guiManager.missed++;
				guiManager.TotalCareerMissed++;
				guiManager.life--;
				combohitFun ();
				guiManager.comboHit = 0;
				guiManager.thrhitcombo = true;
				guiManager.fivhitcombo = true;
				guiManager.sevhitcombo = true;
				guiManager.tnhitcombo = true;
				guiManager.twnhitcombo = true;
				guiManager.miss = true;
				missedscore = false;
			}
			goalkeeepercollision = true;
		}
	}
	//goal fun method 
	void goalFun()
	{
		
		// Stops Update from starting further BallPos checks, so a scored ball is not treated as a
		// miss. It also marks the goal, which disables keeper deflection.
		checkballPos = false;
		SoundManager.instance.Crowdgoalcheers();
		isGoalHappened = true ; 
		guiManager.miss = false;
		guiManager.goal = true;
		// The score guard means each ball counts one goal even if several planes fire. The first
		// flag set, in the order Italianunlock, Germanyunlock, Brazilunlock, gets the goal. Only
		// when none is set do the general score and the career, penalty or free-kick achievements
		// advance.
		if (score) {
			if (Italianunlock) {
				guiManager.Italygoal++;
			}else if (Germanyunlock) {
				guiManager.Germanygoal++;
			}
			else if(Brazilunlock){
					guiManager.Brazilgoal ++ ; 
			}else{
					guiManager.score ++ ; 

					if (guiManager.career) {
						Achievements.instance.achievmntCareerGoal++;
					}
					if (guiManager.penalty) {
						Achievements.instance.achievmntpenltyGoal++;
						AcheivementHandler.instance.AchievmntPenltyGoal++;
						AcheivementHandler.instance.AcheivementsGamePlay ();
					}
					if (guiManager.freekick) {
						Achievements.instance.achievmntFrekikGoal++;
						AcheivementHandler.instance.AchievmntFrekikGoal++;
						AcheivementHandler.instance.AcheivementsGamePlay ();
					}
			}
			if (fumexball) {
			}
			if (LQcrysProball) {
			}
			if(Msgillball){
			}

			// In career play a goal extends the running combo, which combohitFun later sorts into
			// a bucket.
			if (guiManager.career) {
				guiManager.comboHit++;
				AcheivementHandler.instance.AcheivementsGamePlay ();
			}
			score = false;
		}
	}

	/// <summary>
	/// Credits the streak in comboHit to a bucket before the streak is reset: 3–4 three-hit, 5–6
	/// five-hit, 7–9 seven-hit, 10 and up ten-hit, plus twenty-hit from 20. For example, 25 raises
	/// both tenhitcombo and twentyhitcombo, and 2 or less raises none.
	/// </summary>
	void combohitFun(){
		if (guiManager.comboHit == 3 || guiManager.comboHit == 4 ) {
			guiManager.threehitcombo++;
		}
		if (guiManager.comboHit ==5|| guiManager.comboHit ==6) {
			guiManager.fivehitcombo++;
		}
		if (guiManager.comboHit == 7 || guiManager.comboHit == 8 || guiManager.comboHit == 9) {
			guiManager.sevenhitcombo++;
		}
		if (guiManager.comboHit >= 10) {
			guiManager.tenhitcombo++;
		}
		if (guiManager.comboHit >= 20) {
			guiManager.twentyhitcombo++;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		// A decided shot ignores all further trigger volumes, so only the first scoring plane
		// entered counts.
		if(goalkeeepercollision)
		{
			return ; 
		}
		// Trigger handling runs only while practicemode is true. Otherwise, entering these volumes
		// has no effect here.
		if(practicemode)
		{
			if(other.GetComponent<Collider>().tag == "MissedPlane")
			{
				if (missedscore) {
					SoundManager.instance.CrowdmissedCheer();
					guiManager.missed++;
					guiManager.TotalCareerMissed++;
					guiManager.life--;
					combohitFun ();
					guiManager.comboHit = 0;
					guiManager.thrhitcombo = true;
					guiManager.fivhitcombo = true;
					guiManager.sevhitcombo = true;
					guiManager.tnhitcombo = true;
					guiManager.twnhitcombo = true;
					guiManager.miss = true;
					missedscore = false;
				}
				goalkeeepercollision = true;
			}
			// Hitting the top pole trigger counts as a miss and also stops the curve.
			if(other.GetComponent<Collider>().tag == "TopPole")
			{
				if (missedscore) {
					SoundManager.instance.CrowdmissedCheer();
					guiManager.missed++;
					guiManager.life--;
					guiManager.TotalCareerMissed++;
					combohitFun ();
					guiManager.comboHit = 0;
					guiManager.thrhitcombo = true;
					guiManager.fivhitcombo = true;
					guiManager.sevhitcombo = true;
					guiManager.tnhitcombo = true;
					guiManager.twnhitcombo = true;
					guiManager.miss = true;
					missedscore = false;
				}
				velocityCotrol = false;
				goalkeeepercollision = true;
			}
			// Each scoring plane awards a goal and then pays its accuracy value once. The popup
			// shows for 2 seconds, and the value is added to accuracyPoint and appended to
			// GameManager.instance.saveAccPoint. For example, entering Plane70 adds 70.
			if (other.GetComponent<Collider> ().tag == "Plane30") {
				goalFun ();
				if (Bonus) {
					Point = Instantiate (pointprefab30, other.GetComponent<Collider> ().transform.position, Quaternion.identity) as GameObject;
					guiManager.accuracyPoint = guiManager.accuracyPoint + 30;
					GameManager.instance.saveAccPoint.Add (30);
					Destroy (Point, 2f);
					Bonus = false;
				}
				goalkeeepercollision = true;

			}
			if (other.GetComponent<Collider> ().tag == "Plane40") {
				goalFun ();
				if (Bonus) {
					Point = Instantiate (pointprefab40, other.GetComponent<Collider> ().transform.position, Quaternion.identity) as GameObject;
					guiManager.accuracyPoint = guiManager.accuracyPoint + 40;
					GameManager.instance.saveAccPoint.Add (40);
					Destroy (Point, 2f);
					Bonus = false;
				}
				goalkeeepercollision = true;
			}
			if (other.GetComponent<Collider> ().tag == "Plane50") {
				goalFun ();
				if (Bonus) {
					Point = Instantiate (pointprefab50, other.GetComponent<Collider> ().transform.position, Quaternion.identity) as GameObject;
					guiManager.accuracyPoint = guiManager.accuracyPoint + 50;
					GameManager.instance.saveAccPoint.Add (50);
					Destroy (Point, 2f);
					Bonus = false;
				}
				goalkeeepercollision = true;
			}
			if (other.GetComponent<Collider> ().tag == "Plane60") {
				goalFun ();
				if (Bonus) {
					Point = Instantiate (pointprefab60, other.GetComponent<Collider> ().transform.position, Quaternion.identity) as GameObject;
					guiManager.accuracyPoint = guiManager.accuracyPoint + 60;
					GameManager.instance.saveAccPoint.Add (60);
					Destroy (Point, 2f);
					Bonus = false;
				}
				goalkeeepercollision = true;
			}
			if (other.GetComponent<Collider> ().tag == "Plane70") {
				goalFun ();
				if (Bonus) {
					Point = Instantiate (pointprefab70, other.GetComponent<Collider> ().transform.position, Quaternion.identity) as GameObject;
					guiManager.accuracyPoint = guiManager.accuracyPoint + 70;
					GameManager.instance.saveAccPoint.Add (70);
					Destroy (Point, 2f);
					Bonus = false;
				}
				goalkeeepercollision = true;
			}
			if (other.GetComponent<Collider> ().tag == "Plane80") {
				goalFun ();
				if (Bonus) {
					Point = Instantiate (pointprefab80, other.GetComponent<Collider> ().transform.position, Quaternion.identity) as GameObject;
					guiManager.accuracyPoint = guiManager.accuracyPoint + 80;
					GameManager.instance.saveAccPoint.Add (80);
					Destroy (Point, 2f);
					Bonus = false;
				}
				goalkeeepercollision = true;
			}
			if (other.GetComponent<Collider> ().tag == "Plane90") {
				goalFun ();
				if (Bonus) {
					Point = Instantiate (pointprefab90, other.GetComponent<Collider> ().transform.position, Quaternion.identity) as GameObject;
					guiManager.accuracyPoint = guiManager.accuracyPoint + 90;
					GameManager.instance.saveAccPoint.Add (90);
					Destroy (Point, 2f);
					Bonus = false;
				}
				goalkeeepercollision = true;
			}
			if (other.GetComponent<Collider> ().tag == "Plane100") {
					goalFun ();
				if (Bonus) {
					Point = Instantiate (pointprefab100, other.GetComponent<Collider> ().transform.position, Quaternion.identity) as GameObject;
					guiManager.accuracyPoint = guiManager.accuracyPoint + 100;
					GameManager.instance.saveAccPoint.Add (100);
					Destroy (Point, 2f);
					Bonus = false;
				}
				goalkeeepercollision = true;
			}
		}
	}
	void OnCollisionEnter(Collision collision) {	
		// A pole hit does not decide the shot. It turns on the BallPos checks so that a rebound
		// back past z = -1.7 becomes a miss, and shows dust and a bar mark at the first contact
		// point for 2 and 1 seconds.
		if(collision.collider.tag == "Pole"){
			checkballPos = true;
			SoundManager.instance.Goalpostballdeflection();
			ContactPoint contact = collision.contacts[0];
			hitPoint = contact.point;
			dustObject = Instantiate(dustPrefab,hitPoint, Quaternion.identity) as GameObject;
			bartextureClone = Instantiate (bartexturePref,hitPoint,bartexturePref.transform.rotation) as GameObject;
			Destroy(dustObject,2f);
			Destroy (bartextureClone, 1f);
		}
		// Physical counterpart of the keeper raycast in Update, using the contact point instead.
		// Whichever fires first sets the latch, and the other is then skipped.
		if (!isGoalHappened && !goalkeeepercollision) {
		if (collision.collider.tag == "goaliCollider") {
			ContactPoint contact = collision.contacts[0];
			hitPoint = contact.point;
			goalkeeepercollision = true;
			Vector3 planedir = (GameObject.Find ("GenerationPoint").transform.position - hitPoint).normalized;
			planedir.y = 0.0f;
			eventmanager.rotateddir = eventmanager.rotateddir - 2f * (Vector3.Dot (eventmanager.rotateddir, planedir)) * planedir;
			GetComponent<Rigidbody> ().velocity = GetComponent<Rigidbody> ().velocity - 2f * (Vector3.Dot (GetComponent<Rigidbody> ().velocity, planedir)) * planedir;
			GetComponent<Rigidbody> ().velocity = Vector3.zero;
			GetComponent<Rigidbody> ().velocity = new Vector3 (eventmanager.rotateddir.x, eventmanager.rotateddir.y, -2f);
			if (missedscore) { //ball from be ing hit by goalkeeper
				SoundManager.instance.CrowdmissedCheer();
				guiManager.missed++;
				guiManager.life--;
				guiManager.TotalCareerMissed++;
				combohitFun ();
				guiManager.comboHit = 0;
				guiManager.thrhitcombo = true;
				guiManager.fivhitcombo = true;
				guiManager.sevhitcombo = true;
				guiManager.tnhitcombo = true;
				guiManager.twnhitcombo = true;
				guiManager.miss = true;
				velocityCotrol = false;
				missedscore = false;
			}
		}
		}
		// Contact with objects tagged AIS or AIF clears the camera's fwd flag, stops the ball dead
		// and counts a miss once. Unlike the other miss paths, the combo flags are not re-armed
		// here.
		if (collision.collider.tag == "AIS") {
			CameraScript.instance.fwd = false;
			Vector3 planedir = (GameObject.Find ("GenerationPoint").transform.position - hit.point).normalized;
			planedir.y = 0.0f;
			GetComponent<Rigidbody> ().velocity = Vector3.zero;
			if (missedscore) {
				SoundManager.instance.CrowdmissedCheer();
				guiManager.missed++;
				guiManager.life--;
				guiManager.TotalCareerMissed++;
				combohitFun ();
				guiManager.comboHit = 0;
				guiManager.miss = true;
				missedscore = false;
			}
			velocityCotrol = false;
		}
		if (collision.collider.tag == "AIF") {
			CameraScript.instance.fwd = false;
			Vector3 planedir = (GameObject.Find ("GenerationPoint").transform.position - hit.point).normalized;
			planedir.y = 0.0f;
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			if (missedscore) {
				SoundManager.instance.CrowdmissedCheer();
				guiManager.missed++;
				guiManager.life--;
				guiManager.TotalCareerMissed++;
				combohitFun ();
				guiManager.comboHit = 0;
				guiManager.miss = true;
				missedscore = false;
			}
			velocityCotrol = false;
		}
	}
}
