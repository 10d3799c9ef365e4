/*
 * Stores the player's profile, career and per-mode statistics, coin counts, level popup flags and
 * unlock flags in PlayerPrefs as strings, and reads them back. DataFromDevice(false) writes every
 * value through UpdateDataInDevice, and DataFromDevice(true) reads each key back, parsing numbers
 * with int.Parse and mapping "1"/"0" to booleans. Awake publishes the singleton, and on the first
 * run (when the FirstTime key is empty) it saves the current in-memory values and region statuses.
 * That first save puts every key the load path later parses into storage. The read and write
 * branches must list the same keys, in matching spelling, for values to round-trip.
 */
using UnityEngine;

public class DataHandler : MonoBehaviour {

	/// <summary>
	/// This is set in Awake, so other scripts can reach this component after it has woken.
	/// </summary>
	public static DataHandler instance = null;
	public GUIManager guiManager;
	/// <summary>
	/// This is assigned in the inspector; Awake copies it to GuiEventManager.instance before any
	/// load or save reads through that static.
	/// </summary>
	public GuiEventManager guiEventManager;

	/// <summary>
	/// The serialized region flags are written to storage only on the first run.
	/// </summary>
	public RegionSelection regionSelection;
	// Use this for initialization
	void Awake()
	{
		instance=this;
		// This must come before DataFromDevice, which reads every player field through
		// GuiEventManager.instance.
		GuiEventManager.instance = guiEventManager;
		// PlayerPrefs.GetString returns an empty string for a missing key, so an empty value marks
		// a device that has never run the game.
		if(PlayerPrefs.GetString("FirstTime")==string.Empty)
		{
			// The first run saves the in-memory defaults, so later loads find every key present;
			// int.Parse would throw a FormatException on the empty string returned for a missing
			// numeric key.
			DataFromDevice(false);
			PlayerPrefs.SetString("FirstTime","Done");
			// Each region is stored as "Region0", "Region1" and so on, with "1" for true and "0"
			// for false.
			for(int i=0;i<regionSelection.regionStatus.Length;i++)
			PlayerPrefs.SetString("Region"+i,regionSelection.regionStatus[i]?"1":"0");
		}
		else
		{
		}
		// This replaces any serialized reference with the GUIManager on the GameController object;
		// the first-run save above runs before this lookup.
		guiManager = GameObject.Find("GameController").GetComponent("GUIManager") as GUIManager;
	}
	/// <summary>
	/// When isFromDevice is true, it loads every stored value into GuiEventManager's player and
	/// into GUIManager. When false, it saves those same fields. It touches player profile strings,
	/// career numbers, per-mode statistics, coins, four level popup flags and five groups of unlock
	/// flags.
	/// </summary>
	public void DataFromDevice(bool isFromDevice)
	{
		if(isFromDevice)
		{
			// In read mode, the value argument is ignored, so the string built from the current
			// field has no effect; only the stored string is parsed.
			GuiEventManager.instance.gameStart=int.Parse(UpdateDataInDevice("gameStart",GuiEventManager.instance.gameStart+string.Empty,true));

			
			// Profile fields are stored and restored as plain strings, with no parsing.
			GuiEventManager.instance.player.FullName  			= UpdateDataInDevice("fullName",GuiEventManager.instance.player.FullName+string.Empty,true);
			GuiEventManager.instance.player.Age  				= UpdateDataInDevice("age",GuiEventManager.instance.player.Age+string.Empty,true);
			GuiEventManager.instance.player.level 				= UpdateDataInDevice("level",GuiEventManager.instance.player.level+string.Empty,true);
			GuiEventManager.instance.player.nationality 		= UpdateDataInDevice("nationality",GuiEventManager.instance.player.nationality+string.Empty,true);
			GuiEventManager.instance.player.sex 				= UpdateDataInDevice("sex",GuiEventManager.instance.player.sex+string.Empty,true);
			GuiEventManager.instance.player.footpreference		= UpdateDataInDevice("footpreference",GuiEventManager.instance.player.footpreference+string.Empty,true);
			
			GuiEventManager.instance.player.playerCareerStatus.currentLevel  		= UpdateDataInDevice("currentLevel",GuiEventManager.instance.player.playerCareerStatus.currentLevel+string.Empty,true);
			// Numeric career fields go through int.Parse, so a stored value such as "12" becomes
			// 12. A non-numeric or empty stored string throws.
			GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed 		= int.Parse(UpdateDataInDevice("MatchedPlayed",GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.currentgoal 			= int.Parse(UpdateDataInDevice("currentgoal",GuiEventManager.instance.player.playerCareerStatus.currentgoal+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.goalsScored 			= int.Parse(UpdateDataInDevice("goalsScored",GuiEventManager.instance.player.playerCareerStatus.goalsScored+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.goalsMissed 			= int.Parse(UpdateDataInDevice("goalsMissed",GuiEventManager.instance.player.playerCareerStatus.goalsMissed+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.scoringPotential 		= int.Parse(UpdateDataInDevice("scoringPotential",GuiEventManager.instance.player.playerCareerStatus.scoringPotential+string.Empty,true));
			
			GuiEventManager.instance.player.playerCareerStatus.currentXp 			= int.Parse(UpdateDataInDevice("currentXp",GuiEventManager.instance.player.playerCareerStatus.currentXp+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.xpRequired 			= int.Parse(UpdateDataInDevice("xpRequired",GuiEventManager.instance.player.playerCareerStatus.xpRequired+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.coinsAvailable 		= int.Parse(UpdateDataInDevice("coinsAvailable",GuiEventManager.instance.player.playerCareerStatus.coinsAvailable+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.highestAccuracy 	= int.Parse(UpdateDataInDevice("highestAccuracy",GuiEventManager.instance.player.playerCareerStatus.highestAccuracy+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.lowestAccuracy 		= int.Parse(UpdateDataInDevice("lowestAccuracy",GuiEventManager.instance.player.playerCareerStatus.lowestAccuracy+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.averageAccuracy 	= int.Parse(UpdateDataInDevice("averageAccuracy",GuiEventManager.instance.player.playerCareerStatus.averageAccuracy+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.minimumDistance 		= int.Parse(UpdateDataInDevice("minimumDistance",GuiEventManager.instance.player.playerCareerStatus.minimumDistance+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.averageDistance 		= int.Parse(UpdateDataInDevice("averageDistance",GuiEventManager.instance.player.playerCareerStatus.averageDistance+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.maximumDistance 		= int.Parse(UpdateDataInDevice("maximumDistance",GuiEventManager.instance.player.playerCareerStatus.maximumDistance+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.timeSpentInCareer 	= int.Parse(UpdateDataInDevice("timeSpentInCareer",GuiEventManager.instance.player.playerCareerStatus.timeSpentInCareer+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.timeSpentInPracticing 	= int.Parse(UpdateDataInDevice("timeSpentInPracticing",GuiEventManager.instance.player.playerCareerStatus.timeSpentInPracticing+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.bonusHit 				= int.Parse(UpdateDataInDevice("bonusHit",GuiEventManager.instance.player.playerCareerStatus.bonusHit+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.receivedCoin 			= int.Parse(UpdateDataInDevice("receivedCoin",GuiEventManager.instance.player.playerCareerStatus.receivedCoin+string.Empty,true));
			GuiEventManager.instance.player.playerCareerStatus.xpPercentage 			= int.Parse(UpdateDataInDevice("xpPercentage",GuiEventManager.instance.player.playerCareerStatus.xpPercentage+string.Empty,true));	
			// The coin count loads from its own key; the empty default value is unused because
			// reading ignores it.
			guiManager.NumberofCoins 			= int.Parse(UpdateDataInDevice("NumberOfCoins", string.Empty, true));
			// The career total coin count mirrors the loaded GUIManager coin count, so both start
			// equal.
			GuiEventManager.instance.player.playerCareerStatus.totalcoin = guiManager.NumberofCoins;
			guiManager.extraCoins 				= int.Parse(UpdateDataInDevice("ExtraCoins", string.Empty, true));
			// The per-game coin total is parsed like the other numbers and restored into
			// GUIManager.
			guiManager.totalcoinsinEachGame		= int.Parse(UpdateDataInDevice("totalcoinsinEachGame", guiManager.totalcoinsinEachGame+string.Empty, true));
			
			// The key is used exactly as written here and in the save branch, so the two match.
			GuiEventManager.instance.player.playerCareerStatus.totalXp 				= int.Parse(UpdateDataInDevice("totalXp;",GuiEventManager.instance.player.playerCareerStatus.totalXp+string.Empty,true));
			///Players status for each game
			GuiEventManager.instance.player.playerMiscStatus.penaltiesScored 			= int.Parse(UpdateDataInDevice("penaltiesScored",GuiEventManager.instance.player.playerMiscStatus.penaltiesScored+string.Empty,true));
			// Per-mode statistics for penalties and free kicks load the same way into
			// playerMiscStatus.
			GuiEventManager.instance.player.playerMiscStatus.penaltiesMissed 			= int.Parse(UpdateDataInDevice("penaltiesMissed",GuiEventManager.instance.player.playerMiscStatus.penaltiesMissed+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.penaltyScoringPotential 	= int.Parse(UpdateDataInDevice("penaltyScoringPotential",GuiEventManager.instance.player.playerMiscStatus.penaltyScoringPotential+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore 			= int.Parse(UpdateDataInDevice("penaltyLastScore",GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.freKickLastScore			= int.Parse(UpdateDataInDevice("freKickLastScore",GuiEventManager.instance.player.playerMiscStatus.freKickLastScore+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore 		= int.Parse(UpdateDataInDevice("highestPenaltyScore",GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore+string.Empty,true));
			// The highest penalty score is copied into GUIManager right after loading.
			guiManager.HighestScorPnalty = GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore;
			GuiEventManager.instance.player.playerMiscStatus.freeKickScored 			= int.Parse(UpdateDataInDevice("freeKickScored",GuiEventManager.instance.player.playerMiscStatus.freeKickScored+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.freeKickMissed 			= int.Parse(UpdateDataInDevice("freeKickMissed",GuiEventManager.instance.player.playerMiscStatus.freeKickMissed+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.freeKickscoringpotential 	= int.Parse(UpdateDataInDevice("freeKickscoringpotential",GuiEventManager.instance.player.playerMiscStatus.freeKickscoringpotential+string.Empty,true));
			GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore 	= int.Parse(UpdateDataInDevice("HighestfreekickScore",GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore+string.Empty,true));
			// The highest free-kick score is likewise copied into GUIManager.
			guiManager.HighestScorfreKick = GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore;
			GuiEventManager.instance.player.playerMiscStatus.matchesPlayed 			= int.Parse(UpdateDataInDevice("matchesPlayed",GuiEventManager.instance.player.playerMiscStatus.matchesPlayed+string.Empty,true));

			// "1" sets the popup flag and "0" clears it; any other stored string, including the
			// empty string for a missing key, leaves the flag unchanged.
			if (	UpdateDataInDevice("levelpopup1", string.Empty, true) == "1")
				guiManager.levelPop=true;
			else if (UpdateDataInDevice("levelpopup1", string.Empty, true) == "0")
				guiManager.levelPop=false;
			if (	UpdateDataInDevice("levelpopup2", string.Empty, true) == "1")
				guiManager.levelPop2=true;
			else if (UpdateDataInDevice("levelpopup2", string.Empty, true) == "0")
				guiManager.levelPop2=false;
			if (	UpdateDataInDevice("levelpopup3", string.Empty, true) == "1")
				guiManager.levelPop3=true;
			else if (UpdateDataInDevice("levelpopup3", string.Empty, true) == "0")
				guiManager.levelPop3=false;
			if (	UpdateDataInDevice("levelpopup4", string.Empty, true) == "1")
				guiManager.levelPop4=true;
			else if (UpdateDataInDevice("levelpopup4", string.Empty, true) == "0")
				guiManager.levelPop4=false;
		
			
			// The loop counts (3, 1, 6, 6, 3) must match the save loops and the array lengths. The
			// keys are the name plus the index, for example "lockBallTextureflag0" to
			// "lockBallTextureflag2".
			for(int i=0; i<3; i++)
			{
				if (UpdateDataInDevice("lockBallTextureflag"+i, string.Empty, true) == "1")
					guiEventManager.lockBallTextureflag[i]=true;
				else if (UpdateDataInDevice("lockBallTextureflag"+i, string.Empty, true) == "0")
					guiEventManager.lockBallTextureflag[i]=false;
			}		
			// A single stadium flag is stored, under "lockStadiumTextureflag0".
			for(int i=0; i<1; i++)
			{
				if (UpdateDataInDevice("lockStadiumTextureflag"+i, string.Empty, true) == "1")
					guiEventManager.lockStadiumTextureflag[i]=true;
				else if (UpdateDataInDevice("lockStadiumTextureflag"+i, string.Empty, true) == "0")
					guiEventManager.lockStadiumTextureflag[i]=false;
			}
			// Six wall flags are read, keyed 0 to 5; like the other flags, they are unchanged
			// unless the stored string is exactly "1" or "0".
			for(int i=0; i<6; i++)
			{
				if (UpdateDataInDevice("lockWallTextureflag"+i, string.Empty, true) == "1")
					guiEventManager.lockWallTextureflag[i]=true;
				else if (UpdateDataInDevice("lockWallTextureflag"+i, string.Empty, true) == "0")
					guiEventManager.lockWallTextureflag[i]=false;
			}
			// Six avatar flags are read with the same "1"/"0" rule.
			for(int i=0; i<6; i++)
			{
				if (UpdateDataInDevice("lockAvatarTextureflag"+i, string.Empty, true) == "1")
					guiEventManager.lockAvatarTextureflag[i]=true;
				else if (UpdateDataInDevice("lockAvatarTextureflag"+i, string.Empty, true) == "0")
					guiEventManager.lockAvatarTextureflag[i]=false;
			}
			// Three opponent flags are read with the same "1"/"0" rule.
			for(int i=0; i<3; i++)
			{
				if (UpdateDataInDevice("lockOpponentTextureflag"+i, string.Empty, true) == "1")
					guiEventManager.lockOpponentTextureflag[i]=true;
				else if (UpdateDataInDevice("lockOpponentTextureflag"+i, string.Empty, true) == "0")
					guiEventManager.lockOpponentTextureflag[i]=false;
			}
		}
		else
		{
			// Save branch: each value is turned into a string by concatenation, for example 12 +
			// string.Empty gives "12", and the return value of UpdateDataInDevice is ignored.
			UpdateDataInDevice("gameStart",GuiEventManager.instance.gameStart+string.Empty,false);
			
			// Profile strings are written exactly as they are held, so they load back unchanged.
			UpdateDataInDevice("fullName",GuiEventManager.instance.player.FullName+string.Empty,false);
			UpdateDataInDevice("age",GuiEventManager.instance.player.Age+string.Empty,false);
			UpdateDataInDevice("level",GuiEventManager.instance.player.level+string.Empty,false);
			UpdateDataInDevice("nationality",GuiEventManager.instance.player.nationality+string.Empty,false);
			UpdateDataInDevice("sex",GuiEventManager.instance.player.sex+string.Empty,false);
			UpdateDataInDevice("footpreference",GuiEventManager.instance.player.footpreference+string.Empty,false);
			
			// Career fields are written under the same keys the read branch parses.
			UpdateDataInDevice("currentLevel",GuiEventManager.instance.player.playerCareerStatus.currentLevel+string.Empty,false);
			UpdateDataInDevice("MatchedPlayed",GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed+string.Empty,false);
			UpdateDataInDevice("currentgoal",GuiEventManager.instance.player.playerCareerStatus.currentgoal+string.Empty,false);
			UpdateDataInDevice("goalsScored",GuiEventManager.instance.player.playerCareerStatus.goalsScored+string.Empty,false);
			UpdateDataInDevice("goalsMissed",GuiEventManager.instance.player.playerCareerStatus.goalsMissed+string.Empty,false);
			UpdateDataInDevice("scoringPotential",GuiEventManager.instance.player.playerCareerStatus.scoringPotential+string.Empty,false);
			
			UpdateDataInDevice("currentXp",GuiEventManager.instance.player.playerCareerStatus.currentXp+string.Empty,false);
			UpdateDataInDevice("xpRequired",GuiEventManager.instance.player.playerCareerStatus.xpRequired+string.Empty,false);
			UpdateDataInDevice("coinsAvailable",GuiEventManager.instance.player.playerCareerStatus.coinsAvailable+string.Empty,false);
			UpdateDataInDevice("highestAccuracy",GuiEventManager.instance.player.playerCareerStatus.highestAccuracy+string.Empty,false);
			UpdateDataInDevice("lowestAccuracy",GuiEventManager.instance.player.playerCareerStatus.lowestAccuracy+string.Empty,false);
			UpdateDataInDevice("averageAccuracy",GuiEventManager.instance.player.playerCareerStatus.averageAccuracy+string.Empty,false);
			UpdateDataInDevice("minimumDistance",GuiEventManager.instance.player.playerCareerStatus.minimumDistance+string.Empty,false);
			UpdateDataInDevice("averageDistance",GuiEventManager.instance.player.playerCareerStatus.averageDistance+string.Empty,false);
			UpdateDataInDevice("maximumDistance",GuiEventManager.instance.player.playerCareerStatus.maximumDistance+string.Empty,false);
			UpdateDataInDevice("timeSpentInCareer",GuiEventManager.instance.player.playerCareerStatus.timeSpentInCareer+string.Empty,false);
			UpdateDataInDevice("timeSpentInPracticing",GuiEventManager.instance.player.playerCareerStatus.timeSpentInPracticing+string.Empty,false);
			UpdateDataInDevice("bonusHit",GuiEventManager.instance.player.playerCareerStatus.bonusHit+string.Empty,false);
			UpdateDataInDevice("receivedCoin",GuiEventManager.instance.player.playerCareerStatus.receivedCoin+string.Empty,false);
			UpdateDataInDevice("xpPercentage",GuiEventManager.instance.player.playerCareerStatus.xpPercentage+string.Empty,false);		
			// The coin values are saved from GUIManager, not from the career total coin field.
			UpdateDataInDevice("NumberOfCoins",guiManager.NumberofCoins+string.Empty,false);
			UpdateDataInDevice("ExtraCoins",guiManager.extraCoins+string.Empty,false);

			// The key spelling matches the read branch exactly, so the value round-trips.
			UpdateDataInDevice("totalXp;",GuiEventManager.instance.player.playerCareerStatus.totalXp+string.Empty,false);
			///Players status for each game
			UpdateDataInDevice("penaltiesScored",GuiEventManager.instance.player.playerMiscStatus.penaltiesScored+string.Empty,false);
			UpdateDataInDevice("penaltiesMissed",GuiEventManager.instance.player.playerMiscStatus.penaltiesMissed+string.Empty,false);
			UpdateDataInDevice("penaltyScoringPotential",GuiEventManager.instance.player.playerMiscStatus.penaltyScoringPotential+string.Empty,false);
			UpdateDataInDevice("penaltyLastScore",GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore+string.Empty,false);
			UpdateDataInDevice("freKickLastScore",GuiEventManager.instance.player.playerMiscStatus.freKickLastScore+string.Empty,false);
			UpdateDataInDevice("highestPenaltyScore",GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore+string.Empty,false);
			UpdateDataInDevice("freeKickScored",GuiEventManager.instance.player.playerMiscStatus.freeKickScored+string.Empty,false);
			UpdateDataInDevice("freeKickMissed",GuiEventManager.instance.player.playerMiscStatus.freeKickMissed+string.Empty,false);
			UpdateDataInDevice("freeKickscoringpotential",GuiEventManager.instance.player.playerMiscStatus.freeKickscoringpotential+string.Empty,false);
			UpdateDataInDevice("HighestfreekickScore",GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore+string.Empty,false);
			UpdateDataInDevice("matchesPlayed",GuiEventManager.instance.player.playerMiscStatus.matchesPlayed+string.Empty,false);
			// The per-game coin total is saved after the statistics, under the key read back into
			// GUIManager.
			UpdateDataInDevice("totalcoinsinEachGame",guiManager.totalcoinsinEachGame+string.Empty,false);
			
				// Booleans are stored as "1" or "0", the only two strings the read branch maps
				// back to flags.
				if (guiManager.levelPop)
					UpdateDataInDevice("levelpopup1", 1+string.Empty, false);
				else UpdateDataInDevice("levelpopup1", 0+string.Empty, false);
				if (guiManager.levelPop2)
					UpdateDataInDevice("levelpopup2", 1+string.Empty, false);
				else UpdateDataInDevice("levelpopup2", 0+string.Empty, false);
				if (guiManager.levelPop3)
					UpdateDataInDevice("levelpopup3", 1+string.Empty, false);
				else UpdateDataInDevice("levelpopup3", 0+string.Empty, false);
				if (guiManager.levelPop4)
					UpdateDataInDevice("levelpopup4", 1+string.Empty, false);
				else UpdateDataInDevice("levelpopup4", 0+string.Empty, false);
			
			// The save loops use the same counts as the read loops, so each flag index maps to the
			// same key in both directions.
			for(int i=0; i<3; i++)
			{
				if (guiEventManager.lockBallTextureflag[i])
					UpdateDataInDevice("lockBallTextureflag"+i, 1+string.Empty, false);
				else UpdateDataInDevice("lockBallTextureflag"+i, 0+string.Empty, false);
			}		
			// The single stadium flag is saved at index 0.
			for(int i=0; i<1; i++)
			{
				if (guiEventManager.lockStadiumTextureflag[i])
					UpdateDataInDevice("lockStadiumTextureflag"+i, 1+string.Empty, false);
				else UpdateDataInDevice("lockStadiumTextureflag"+i, 0+string.Empty, false);
			}
			// Six wall flags are saved, keyed 0 to 5.
			for(int i=0; i<6; i++)
			{
				if (guiEventManager.lockWallTextureflag[i])
					UpdateDataInDevice("lockWallTextureflag"+i, 1+string.Empty, false);
				else UpdateDataInDevice("lockWallTextureflag"+i, 0+string.Empty, false);
			}
			// Six avatar flags are saved, keyed 0 to 5.
			for(int i=0; i<6; i++)
			{
				if (guiEventManager.lockAvatarTextureflag[i])
					UpdateDataInDevice("lockAvatarTextureflag"+i, 1+string.Empty, false);
				else UpdateDataInDevice("lockAvatarTextureflag"+i, 0+string.Empty, false);
			}
			// Three opponent flags are saved, keyed 0 to 2.
			for(int i=0; i<3; i++)
			{
				if (guiEventManager.lockOpponentTextureflag[i])
					UpdateDataInDevice("lockOpponentTextureflag"+i, 1+string.Empty, false);
				else UpdateDataInDevice("lockOpponentTextureflag"+i, 0+string.Empty, false);
			}
		}
	}
	/// <summary>
	/// This is a single entry point for both directions. In read mode, it returns the stored string
	/// for key, which is empty if the key is missing, and ignores value. In write mode, it stores
	/// value under key and returns an empty string.
	/// </summary>
	public string UpdateDataInDevice(string key,string value,bool isFromDevice)
	{
		if(isFromDevice	){
			return PlayerPrefs.GetString(key);
		}
		else{
			PlayerPrefs.SetString(key,value);
		}
		return string.Empty;
	}
	/// <summary>
	/// Marked serializable so the regionStatus array can be edited in the inspector on the
	/// DataHandler component.
	/// </summary>
	[System.Serializable]
	public class RegionSelection
	{
		public bool[] regionStatus;

	}
}
