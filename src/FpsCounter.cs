/*
 * Measures frames per second over windows of at least updateInterval real seconds.
 */
using UnityEngine;

public class FpsCounter : MonoBehaviour {
	
 	 public float updateInterval = 0.5f;
	 float lastInterval;
	 int frames = 0;
	 float fps;
	 
	void Start()
	{
	 	lastInterval = Time.realtimeSinceStartup;
		 frames = 0;
	 }
	 
	void Update()
	{
		 ++frames;
		 float timeNow = Time.realtimeSinceStartup;
		 if (timeNow > lastInterval + updateInterval)
		 {
			// For example, 31 frames over 0.52 seconds gives about 59.6.
			fps = frames / (timeNow - lastInterval);
			frames = 0;
			lastInterval = timeNow;
		 }
	}
}
