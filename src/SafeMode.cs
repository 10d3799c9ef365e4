/*
 * Repeatedly launches a ball at a random point above goalPost and then replaces it with a fresh
 * one from the GameManager. The loop begins one second after Start.
 */
using UnityEngine;
using System.Collections;

public class SafeMode : MonoBehaviour {
	public GameObject footballsafeMode;
	public float angleAlpha;

	public Transform goalPost;
	private GameManager gm;
	public camera cameraScript;
	public Goalkeeper goalkeeper;
	public GameObject goalKeeperPos;
	
	// Use this for initialization
	void Start () {
		goalkeeper=GameObject.FindGameObjectWithTag("goalkeeper").GetComponent("Goalkeeper") as Goalkeeper;
		cameraScript=GameObject.FindGameObjectWithTag("MainCamera").GetComponent("camera") as camera;
		gm=GameObject.Find("GameController").GetComponent("GameManager") as GameManager;
		StartCoroutine(Delay(1));
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// The aim and speed are computed before the wait, from the ball's position at entry. After the
	/// launch, the ball and gm.generatedNet are destroyed, gm.GenerateFootball runs, gm.soccer
	/// becomes the next ball, and the coroutine restarts itself with no exit.
	/// </summary>
	IEnumerator Delay(float time) {
		print (footballsafeMode.transform.position);
		// The 0.9 drop is relative to the goal post's position.
		Vector3 horizontalDir=(goalPost.position- Vector3.up*0.9f-footballsafeMode.transform.position).normalized;
		Vector3 aimPoint=goalPost.position+new Vector3(Random.Range(-4f,4f),Random.Range(4f,6f),0);
		Vector3 inclineDir=(aimPoint-footballsafeMode.transform.position).normalized;
		// This is the incline angle β between the near-level line to the goal and the line to the
		// raised aim point.
		float angleofInclination=Vector3.Angle(horizontalDir,inclineDir);
		float rangeValue=Vector3.Distance(aimPoint,footballsafeMode.transform.position);
		float NumeratorSpeed=rangeValue*Mathf.Abs(Physics.gravity.y)*Mathf.Cos(angleofInclination*Mathf.Deg2Rad)*Mathf.Cos(angleofInclination*Mathf.Deg2Rad);
		// The numerator and denominator give v² = R·g·cos²β / (sin(2θ−β) − sin β), with θ = β +
		// angleAlpha. When angleAlpha is 0 the denominator is zero, so angleAlpha must keep it
		// positive.
		float DenominatorSpeed=Mathf.Sin((2*(angleofInclination+angleAlpha)-angleofInclination)*Mathf.Deg2Rad)-Mathf.Sin((angleofInclination)*Mathf.Deg2Rad);
		float speedValue=Mathf.Sqrt(NumeratorSpeed/DenominatorSpeed);
		yield return new WaitForSeconds(time);
		footballsafeMode.GetComponent<Rigidbody>().useGravity=true;
		footballsafeMode.GetComponent<Rigidbody>().isKinematic=false;
		footballsafeMode.GetComponent<Rigidbody>().velocity=speedValue*inclineDir;
		yield return new WaitForSeconds(2);
		Destroy(footballsafeMode.gameObject);
		Destroy(gm.generatedNet);
		gm.GenerateFootball();
		footballsafeMode = gm.soccer;

		StartCoroutine(Delay(1));
		
	}

}
