/*
 * Measures frame rate over intervals of updateInterval seconds of real time, unaffected by
 * timeScale, and requests a 60 fps target.
 */
using UnityEngine;

public class FPS : MonoBehaviour {
  public float updateInterval = 0.5f;

  private float lastInterval;
  private int frames = 0;
  public float fps;

  void Awake(){
      Application.targetFrameRate = 60;
  }
  void Start() {
    lastInterval = Time.realtimeSinceStartup;
    frames = 0;   
  }

  void Update() {
    ++frames;
    float timeNow = Time.realtimeSinceStartup;
    if (timeNow > lastInterval + updateInterval) {
      // Example: 31 frames over 0.52 s gives about 59.6. The counter and the interval start then
      // reset.
      fps = frames / (timeNow - lastInterval);
      frames = 0;
      lastInterval = timeNow;
    }
  }
}
