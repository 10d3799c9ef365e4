/*
 * Holds the reference screen size, 426 by 320, that ResizingViewport divides the real screen size
 * by to get its scale ratio. Instance creates a persistent holder with these defaults when none
 * exists. Awake makes a copy placed in a scene the instance, along with any values edited on it.
 */
using UnityEngine;

public class ResizingDefaultSizes : MonoBehaviour
{
	public float DefaultResolutionWidth = 426.0f;
	public float DefaultResolutionHeight = 320.0f;
	
	private static ResizingDefaultSizes instance = null; // Needed to avoid null object
    public static ResizingDefaultSizes Instance
    {
        get
        {
            if (instance == null) // Create an instance if it doesn't exist
            {
                GameObject gameObject = new GameObject();
                instance = gameObject.AddComponent<ResizingDefaultSizes>();
                gameObject.name = "ResizingDefaultSizes";
				DontDestroyOnLoad(gameObject);
            }
            return instance;
        }
    }
	
	void Awake()
	{
		instance = this;
	}
}
