/*
 * Holds the achievement progress the match scripts record: the flags GUIManager sets for
 * goals against the goalkeeper countries and for XP reached, and the goal counts Football adds to.
 */
using UnityEngine;

public class Achievements : MonoBehaviour {

	public static Achievements instance;

	public bool ITGEBRAAchievmnt;
	public bool italian;
	public bool germany;
	public bool brazil;

	public bool xp3000;
	public bool xp100000;
	public bool xp150000;
	public bool xp200000;

	public int achievmntCareerGoal;
	public int achievmntpenltyGoal;
	public int achievmntFrekikGoal;

	void Awake () {
		instance = this;
	}
}
