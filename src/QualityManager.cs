/*
 * Singleton that caps the frame rate at 60 when it starts. Instance creates a persistent
 * QualityManager object on first access if none exists. Awake makes any copy placed in a scene the
 * current instance.
 */
using UnityEngine;

public class QualityManager : MonoBehaviour {
	
	public static QualityManager instance;
	
	public static QualityManager Instance
	{
        get
        {
            if (instance == null) // Create an instance if it doesn't exist
            {
                GameObject gameObject = new GameObject();
                instance = gameObject.AddComponent<QualityManager>();
                gameObject.name = "QualityManager";
				DontDestroyOnLoad(gameObject);
            }
            return instance;
        }
    }
	void SetQuality(int index){
	}

		void Awake(){
		instance = this;
		this.enabled = true;
	
		}

void Start () {
		
	Application.targetFrameRate = 60;
}
}
