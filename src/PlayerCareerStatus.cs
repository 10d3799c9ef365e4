/*
 * Serializable career statistics for one player. LoadingScreen reads xpPercentage on a 0 to 100
 * scale: it divides by 100 to fill the experience bar and compares against 12, 32, 60 and 100 to
 * pick level badges. The other fields are plain stored values.
 */
using UnityEngine;

[System.Serializable]
public class PlayerCareerStatus
{
	public string currentLevel;
	public int MatchedPlayed;
	public int currentgoal;
	public int goalsScored;
	public int goalsMissed;
	public float scoringPotential;
	public int currentXp;
	public int xpRequired;
	public int coinsAvailable;
	public string playerGrowth;
	public float highestAccuracy;
	public float lowestAccuracy;
	public float averageAccuracy;
	public float distance;
	public float maximumDistance;
	public float minimumDistance;
	public float averageDistance;
	public float timeSpentInCareer;
	public float timeSpentInPracticing;
	public int bonusHit;
	public int receivedCoin;
	public float xpPercentage;
	public int totalcoin;
	public int moreCoin;
	public int life;
	public int totalXp;
	public int noOfShots;
	public int practiceGoal;
	public int xpgained;
	
}
