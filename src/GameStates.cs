/*
 * Each frame, logs the name of the selected game mode to the console. gameMode is a public field
 * settable from the inspector.
 */
using UnityEngine;

public class GameStates : MonoBehaviour {

    public enum GameMode
    {
        Play,
        PracticeAuto,
        PracticeManual,
        Penalty,
        FreeKickAuto,
        FreeKickManual,
    };

    public GameMode gameMode;
	
	// Update is called once per frame
	void Update () {
       
        // Each enum value has its own case printing its name, so a value outside these cases
        // prints nothing.
        switch (gameMode)
        {
            case GameMode.Play:
                print("Play");
                break;

            case GameMode.PracticeAuto:
                print("PracticeAuto");
                break;

            case GameMode.PracticeManual:
                print("PracticeManual");
                break;

            case GameMode.Penalty:
                print("Penalty");
                break;

            case GameMode.FreeKickAuto:
                print("FreeKickAuto");
                break;

            case GameMode.FreeKickManual:
                print("FreeKickManual");
                break;
        }
	}
}
