/*
 * Slides a GUI element in from off screen after a delay, then hands the slide on to its first
 * child. Start records the current position as the target, moves the element to a start point
 * chosen by animationType and starts TriggerAnimation. After ActivationDelay, that hands off to
 * StartAnimation, which moves the element one step per frame by restarting itself.
 */
using System.Collections;
using UnityEngine; 


public class GUIButtonAnimation : MonoBehaviour {
	
	
	
	
	GUIButton guiButton;
	public static GUIButtonAnimation instance;
	
	public enum RunAnimation
	{
		incoming = 0,
		outgoing = 1
	}
	public enum AnimationType
	{
		none,
		left,
		right,
		up,
		down,
		scaling
	}
	
	public enum AnimationSpeed
	{
		linear = 0,
		increasing = 1,
		decreasing = 2
	}
	
	
	
	public bool isAnimation = true;
	
	public float gap;
	
	
	public RunAnimation runningAnimation ;
	public AnimationType animationType ;
	public AnimationSpeed animationSpeed ;
	
	public float ActivationDelay = 0.0f;
	
	
	public Vector3 requiredPosition;
	public Vector3 defaultPosition;
	public Vector3 targetPosition;
	
	public float speedofAnimation;
	
	public bool isParent;
	
	public GameObject refParent;
	
	void Start () 
	{
		instance = this;
		guiButton = gameObject.GetComponent<GUIButton>();
		requiredPosition = transform.position;
		
		switch (animationType)
		{
		// GUITexture positions are in viewport units, so -1 and 1 start the element past the
		// screen edge; scaling has no case and keeps whatever defaultPosition holds.
		case (AnimationType.none): defaultPosition = requiredPosition;break;
		case (AnimationType.left): defaultPosition = new Vector3(-1f,requiredPosition.y,0f);break;
		case (AnimationType.right): defaultPosition = new Vector3(1f, requiredPosition.y, 0f);break;
		case (AnimationType.up): defaultPosition = new Vector3(requiredPosition.x,1f,0f);break;
		case (AnimationType.down): defaultPosition = new Vector3(requiredPosition.x,-1f,0f);break;		
		}
		
		
		
		
		isAnimation = true;
		
		
		
		targetPosition = transform.position;
		transform.position = defaultPosition;
		
		
		StartCoroutine (TriggerAnimation(runningAnimation));
	
	}
	
	void Update ()
	{
		// While outgoing, the target follows the current position, so a running slide ends on its
		// next step.
		if (runningAnimation == RunAnimation.outgoing) 
		{
			targetPosition = transform.position;
		}
	}
	
	public IEnumerator TriggerAnimation (RunAnimation runAnimation)
	{
		
		
		yield return new WaitForSeconds (ActivationDelay);
		
		StartCoroutine(StartAnimation ());
	}
	
	public IEnumerator StartAnimation()
	{
		yield return new WaitForEndOfFrame();
		
		switch (animationSpeed)
		{
		case AnimationSpeed.linear:
			transform.position = Vector3.MoveTowards(transform.position,targetPosition,speedofAnimation);
			break;
		case AnimationSpeed.increasing:
			// This step comes on top of the fixed step added below. With speed 0.05 and distance
			// 0.5, increasing gives 0.1 and grows as the gap closes; decreasing gives 0.025 and
			// shrinks.
			transform.position = Vector3.MoveTowards (transform.position,targetPosition,speedofAnimation/ Vector3.Distance (transform.position,targetPosition) *1);
			break;
		case AnimationSpeed.decreasing:
			transform.position = Vector3.MoveTowards (transform.position,targetPosition, speedofAnimation * Vector3.Distance ( transform.position,targetPosition));
			break;
		}
		
		transform.position = Vector3.MoveTowards (transform.position, targetPosition, speedofAnimation);
		// Within 0.01 the element snaps to the target, which ends the loop.
		if (Vector3.Distance(transform.position,targetPosition) < 0.01f)
		{
			transform.position = targetPosition;
			if (targetPosition == transform.position)
			{
				isAnimation = false;
				if (transform.childCount > 0)
				{
					
					
					Transform child = transform.GetChild (0);
					// The first child must carry a GUIButtonAnimation. After a frame it is moved
					// up to this element's parent and set to slide from here to gap units below at
					// speed 0.01.
					GUIButtonAnimation anim = child.GetComponent<GUIButtonAnimation>();
					
					anim.enabled = true;
					yield return new WaitForEndOfFrame ();
					child.parent = child.parent.parent;
					
						child.transform.position = transform.position - gap * Vector3.up;
						anim.targetPosition = child.transform.position;
						child.transform.position = transform.position ;
						anim.defaultPosition = child.transform.position;
						anim.speedofAnimation = 0.01f;

				}
			}
			
		}
		else
		{
			StartCoroutine (StartAnimation());
		}
	
	}
	
	
}
