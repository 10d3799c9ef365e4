/*
 * Serializable statistics grouped by mode: penalties, five-shot challenges and free kicks, then
 * trophy textures and overall counters. No code here derives one field from another. Totals, last
 * scores, highest scores and averages therefore stay consistent only if whoever updates them sets
 * them together. Values start at the type defaults, zero or null, until something assigns them.
 */
using UnityEngine;
[System.Serializable]
public class PlayerMiscStatus {
	//penalty
	public int penaltiesScored;
    public int TotalPenaltyGoal;
	public int highestPenaltyScore;
	public int penaltyLastScore;
	
	public int penaltiesMissed;
	public float penaltyScoringPotential;
	public float accuracyAverage;
	public float penaltyDistance;
    public float penaltyGoal;
	//Challenge
	
	public int highestScorePer5Shots;
	public int lowestScoreper5Shots;
	public float averageScorePer5Shots;
		
	
	
	//Free Kick 
	public int freeKickScored;
    public int freeKickMissed;
    public int freekickGoal;
    public int freekickXp;
    public float freeKickscoringpotential;
    public float freeKickaccuracyAverage;
    public float freeKickDistance;
    public float freekickMaximumDistance;
    public float freeKickminimumDistance;
    public float freeKickAverageDistance;
    public int highestScorePerShot;
    public int lowestScorePerShot;
    public float averageScorePerShot;
    
    
    
    
    
	//Player Status
	
	 	public int challengeCompleted;
	 	public Texture2D bronzeTrophy;
	 	public Texture2D silverTrophy;
	 	public Texture2D goldtrophy;
	 	 public int HighestfreekickScore;
	 	 public int freKickLastScore;
	 	 public int matchesPlayed;
	 	
	  	
}
