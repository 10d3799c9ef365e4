/*
 * Places the main camera for a shot and then yaws it, the goalkeeper and the goalkeeper marker
 * toward that marker. The Boolean fields choose the placement. The random tiers and the penalty
 * flag are independent checks, so when several are true each block runs in turn and the last one
 * sets the final camera position. The manual mode instead takes a region and subregion from the
 * caller. Most blocks add the chosen z to GameManager.instance.saveDistance and set
 * currentDistance. The turn that follows uses whatever value cameraPos holds at that point.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	public camera cameraScript;
	public Vector3 cameraPos;
	public bool semiproRandom;
	public bool professionalRandom;
	public bool worldclsRandom;
	public bool legdryRandom;
	public bool manualballPos;
	public bool autoSemipro;
	public bool autoPro;
	public bool autoWorld;
	public bool autoLegdry;
	public bool amateurRandom=true;
	public Transform GoalKeeper;
	public Transform GoalkeeperParent;
	public GameObject goalKeeperPos;
	/// <summary>
	/// Not read anywhere in this class.
	/// </summary>
	public int Area;
	/// <summary>
	/// Running total of every tier's z. Because each z is negative, the total grows more negative
	/// with each shot; the penalty and manual branches leave it unchanged.
	/// </summary>
	public float Distance ;
	public bool penalty;
	/// <summary>
	/// Whole-number z of the latest placement; the penalty branch does not update it.
	/// </summary>
	public int currentDistance;

	/// <summary>
	/// The string lookup paired with 'as' gives null rather than throwing when the main camera has
	/// no component called camera.
	/// </summary>
	void Start(){	
		cameraScript=GameObject.FindGameObjectWithTag("MainCamera").GetComponent("camera") as camera;
		}
	/// <summary>
	/// Only the manualballPos branch reads region and subregion; every other mode ignores them.
	/// </summary>
	public void Position(int region,int subregion){
		if(amateurRandom){        
			{
			
			// Starting from the current position keeps the camera's height (y), because only x and
			// z are replaced.
			cameraPos=cameraScript.transform.position;
			// With int arguments, Random.Range gives whole numbers and excludes the max, so x runs
			// from -10 to 9. Later tiers widen the spread by 2 on each side.
			cameraPos.x=Random.Range(-10,10);//X
			// z is also a whole number drawn with the int overload, so the (int) casts below lose
			// nothing.
			cameraPos.z=Random.Range(-30,-35);//Z
			cameraScript.transform.position=cameraPos;
				Distance=Distance+cameraPos.z;
				currentDistance=(int)cameraPos.z;
				GameManager.instance.saveDistance.Add((int)cameraPos.z);
		}
			
		}
		// Each higher tier shares the amateur steps but widens x and pushes z further from the
		// origin.
		if(semiproRandom){
			
			{
			
			cameraPos=cameraScript.transform.position;
			cameraPos.x=Random.Range(-12,12);//X
			cameraPos.z=Random.Range(-35,-38);//Z
			cameraScript.transform.position=cameraPos;
				Distance=Distance+cameraPos.z;
				currentDistance=(int)cameraPos.z;
				GameManager.instance.saveDistance.Add((int)cameraPos.z);
		}
			
		}
		if(professionalRandom){
			
			{
				
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(-14,14);//X
				cameraPos.z=Random.Range(-38,-40);//Z
				cameraScript.transform.position=cameraPos;
				Distance=Distance+cameraPos.z;
				currentDistance=(int)cameraPos.z;
				GameManager.instance.saveDistance.Add((int)cameraPos.z);
			}
			
		}
		if(worldclsRandom){
			
			{
				
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(-16,16);//X
				cameraPos.z=Random.Range(-40,-42);//Z
				cameraScript.transform.position=cameraPos;
				Distance=Distance+cameraPos.z;
				currentDistance=(int)cameraPos.z;
				GameManager.instance.saveDistance.Add((int)cameraPos.z);
			}
			
		}
		if(legdryRandom){
			
			{
				
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(-18,18);//X
				cameraPos.z=Random.Range(-43,-45);//Z
				cameraScript.transform.position=cameraPos;
				Distance=Distance+cameraPos.z;
				currentDistance=(int)cameraPos.z;
				GameManager.instance.saveDistance.Add((int)cameraPos.z);
			}
			
		}
		// The auto tiers repeat the random tiers' ranges, except that autoSemipro's z band spans
		// both the amateur and semipro bands.
		if(autoSemipro){
			
			{
				
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(-12,12);//X
				cameraPos.z=Random.Range(-30,-38);//Z
				cameraScript.transform.position=cameraPos;
				Distance=Distance+cameraPos.z;
				currentDistance=(int)cameraPos.z;
				GameManager.instance.saveDistance.Add((int)cameraPos.z);
			}
			
		}
		if(autoPro){
			
			{
				
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(-14,14);//X
				cameraPos.z=Random.Range(-38,-40);//Z
				cameraScript.transform.position=cameraPos;
				Distance=Distance+cameraPos.z;
				currentDistance=(int)cameraPos.z;
				GameManager.instance.saveDistance.Add((int)cameraPos.z);
			}
			
		}
		if(autoWorld){
			
			{
				
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(-16,16);//X
				cameraPos.z=Random.Range(-40,-42);//Z
				cameraScript.transform.position=cameraPos;
				Distance=Distance+cameraPos.z;
				currentDistance=(int)cameraPos.z;
				GameManager.instance.saveDistance.Add((int)cameraPos.z);
			}
			
		}
		if(autoLegdry){
			
			{
				
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(-18,18);//X
				cameraPos.z=Random.Range(-43,-45);//Z
				cameraScript.transform.position=cameraPos;
				Distance=Distance+cameraPos.z;
				currentDistance=(int)cameraPos.z;
				GameManager.instance.saveDistance.Add((int)cameraPos.z);
			}
			
		}
		// The penalty spot is fixed at x 0.25 and z -26, and it is not added to Distance or
		// saveDistance.
		if(penalty){
			
			{
				
				cameraPos=cameraScript.transform.position;
				cameraPos.x=0.25f;//X
				cameraPos.z=-26f;//Z
				cameraScript.transform.position=cameraPos;				
			}
			
		}
		// With subregion 1 to 8, subregion picks an 8-unit-wide column of x and region picks a z
		// depth band. Subregion 9 uses fixed side pockets instead. Other combinations move
		// nothing, and the turn below then uses the previous cameraPos.
		if(manualballPos){
			if(subregion<=8){
				// Region 0 to 4 selects z bands that move further back: around -31 to -36, then
				// -36 to -38, and so on down to -42 to -45.
				if(region==0){
					cameraPos=cameraScript.transform.position;
					// The float overload is used here. For subregion 3, x falls between -32+16 =
					// -16 and -32+24 = -8. Subregion 1 gives -32 to -24 and subregion 8 gives 24
					// to 32. A subregion of 0 or less still goes through this formula and lands
					// further left.
					cameraPos.x=Random.Range(-32f+8f*(subregion-1),-32f+8f*subregion);//X
				cameraPos.z=Random.Range(-31,-36);//Z
					cameraScript.transform.position=cameraPos;	
					currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}else if(region==1){
					cameraPos=cameraScript.transform.position;
					cameraPos.x=Random.Range(-32f+8f*(subregion-1),-32f+8f*subregion);//X
				cameraPos.z=Random.Range(-36,-38);//Z
					cameraScript.transform.position=cameraPos;		
					currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}else if (region==2){
					cameraPos=cameraScript.transform.position;
					cameraPos.x=Random.Range(-32f+8f*(subregion-1),-32f+8f*subregion);//X
				cameraPos.z=Random.Range(-38,-40);//Z
					cameraScript.transform.position=cameraPos;		
					currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}else if (region==3){
					cameraPos=cameraScript.transform.position;
					cameraPos.x=Random.Range(-32f+8f*(subregion-1),-32f+8f*subregion);//X
				cameraPos.z=Random.Range(-40,-42);//Z
					cameraScript.transform.position=cameraPos;		
					currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}
				else if (region==4){
					cameraPos=cameraScript.transform.position;
					cameraPos.x=Random.Range(-32f+8f*(subregion-1),-32f+8f*subregion);//X
				cameraPos.z=Random.Range(-42,-45);//Z
					cameraScript.transform.position=cameraPos;		
					currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}
			}else if(subregion==9){

				// Regions 1 to 4 sit at negative x (about -25 to -30) and regions 5 to 8 mirror
				// them at positive x. All of them are closer to the goal than any column
				// placement, with z around -16 to -21.
				if(region==1){
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(-25,-27);//X
				cameraPos.z=Random.Range(-16,-18);//Z
				cameraScript.transform.position=cameraPos;		
					currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}
				if(region==2){
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(-25,-27);//X
				cameraPos.z=Random.Range(-18,-21);//Z
				cameraScript.transform.position=cameraPos;		
					currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}
				if(region==3){
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(-27,-30);//X
				cameraPos.z=Random.Range(-18,-21);//Z
				cameraScript.transform.position=cameraPos;		
					currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}
				if(region==4){
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(-27,-30);//X
				cameraPos.z=Random.Range(-16,-18);//Z
				cameraScript.transform.position=cameraPos;		
					currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}
				if(region==5){
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(25,27);//X
				cameraPos.z=Random.Range(-16,-18);//Z
				cameraScript.transform.position=cameraPos;		
					currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}
				if(region==6){
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(25,27);//X
				cameraPos.z=Random.Range(-18,-21);//Z
				cameraScript.transform.position=cameraPos;		
					currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}
				if(region==7){
				cameraPos=cameraScript.transform.position;
				cameraPos.x=Random.Range(27,30);//X
				cameraPos.z=Random.Range(-18,-21);//Z
				cameraScript.transform.position=cameraPos;		
					currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}
				if(region==8){
					cameraPos=cameraScript.transform.position;
					cameraPos.x=Random.Range(27,30);//X
					cameraPos.z=Random.Range(-16,-18);//Z
					cameraScript.transform.position=cameraPos;		
						currentDistance=(int)cameraPos.z;
					GameManager.instance.saveDistance.Add((int)cameraPos.z);
				}
			}

		}

		if(cameraScript==null){
			return;
		}
		// Vector3.Angle returns an unsigned angle measured on the full 3D vector, so any height
		// difference between the marker and cameraPos adds to the turn. For example, with the
		// camera at x 5, the marker at x 0 at the same height and 30 ahead in z, the angle is
		// about 9.5 degrees.
		float angle=Vector3.Angle(Vector3.forward,goalKeeperPos.transform.position-cameraPos);
		Vector3 cross =Vector3.Cross((goalKeeperPos.transform.position-cameraPos),Vector3.forward);
		// For a vector d, Cross(d, forward).y equals -d.x. A positive value means the marker lies
		// toward negative x of cameraPos, and a negative value means positive x. When the two x
		// values are exactly equal, nothing is rotated.
		if(cross.y >0) {
			
			
			if(cameraScript!=null)
			{
				// Rotate adds to the current orientation rather than setting it, so repeated calls
				// stack their turns. The camera, the goalkeeper and the marker each turn by the
				// same amount about their own pivots.
				cameraScript.transform.Rotate(-Vector3.up*(angle),Space.World);
				GoalKeeper.Rotate(-Vector3.up*(angle),Space.World);
				goalKeeperPos.transform.Rotate(-Vector3.up*(angle),Space.World);
				
			}
		}
		else if(cross.y <0)
		{
			
			
			if(cameraScript!=null)
			{
				cameraScript.transform.Rotate(Vector3.up*(angle),Space.World);
				goalKeeperPos.transform.Rotate(Vector3.up*(angle),Space.World);
				GoalKeeper.Rotate(Vector3.up*(angle),Space.World);
			}
			
		}
		if(EventManager.instance.footBall!=null){
			Vector3 v=Vector3.Cross((GameManager.instance.AIFirst.transform.position-EventManager.instance.footBall.transform.position),Vector3.forward);

			if(v.y >0) 
			{
			}
			else if(v.y <0)
			{
			}
		}
	}
}
