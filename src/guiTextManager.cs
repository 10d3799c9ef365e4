/*
 * Each frame, copies player statistics from GuiEventManager.instance into GUIText slots;
 * inspector-set flags choose which screen layout applies. The meaning of each guiText index
 * depends on the flag, so the same index shows different values on different screens. Several
 * layouts also recolour their slots black, and the main menu picks a level texture from
 * xpPercentage. SetTextValue is a separate entry that copies CustomTextField strings into slots by
 * position. Player data is read without null checks, so the manager and its player must exist
 * first.
 */
using UnityEngine;
using System.Collections.Generic;


public class guiTextManager : MonoBehaviour 
{
	/// <summary>
	/// Set in Start rather than Awake, so scripts that read it before this Start runs see null or
	/// an earlier instance.
	/// </summary>
	public static guiTextManager instance;
	public GUIText coinneeded;
	public GUIText totalcoins;
    public GUIText[] guiText;
    public bool isArcadePenaltyGameOver;
    public bool isCareerPlayGameOver;
    public bool isFreeKickGameOver;
    public bool iscantBuy;
    public bool isitemDetail;
    public bool isStatics;
    public bool isMainmenu;
    public GUITexture level;
    public bool isPasue;
    public bool iscareerGamplay;
    public bool ispenaltyGamePlay;
    public bool isFreekickGamePlay;
    public bool isPractice;


	/// <summary>
	/// Adds the score slots 3 to 6 to the main menu layout.
	/// </summary>
	public bool isLcdInfo;
    /// <summary>
    /// Use this for initialization
    /// </summary>
	void Start()
	{
		instance=this;
    }


    /// <summary>
    /// Element i of the list goes to guiText[i]. The list must not be longer than guiText, and a
    /// null list throws.
    /// </summary>
    public void SetTextValue(List<CustomTextField> customtextfield)
    {
        for (int i = 0; i < customtextfield.Count; i++)
        {
            guiText[i].text = customtextfield[i].stringToEdit;
        }
    }

   
    void Update()
    {
		if(isitemDetail)
		{
		
			totalcoins.GetComponent<GUIText>().text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
			// cost is read from a static field on GuiEventManager, not from the player.
			coinneeded.GetComponent<GUIText>().text = GuiEventManager.cost.ToString();	
		}        
        if (isArcadePenaltyGameOver)
        {
            // Only slots 0 to 4 turn black; slot 5 keeps its colour. The layout is: goals, bonus
            // hits, accuracy, coins received, coins available, penalties scored. It needs at least
            // 6 slots.
            for (int i = 0; i <= 4; i++)
            {
                guiText[i].material.color = Color.black;
            }
            guiText[0].text = GuiEventManager.instance.player.playerMiscStatus.penaltyGoal.ToString();
            guiText[1].text = GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
            guiText[2].text = GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
            guiText[3].text = GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
            guiText[4].text = GuiEventManager.instance.player.playerCareerStatus.coinsAvailable.ToString();
            guiText[5].text = GuiEventManager.instance.player.playerMiscStatus.penaltiesScored.ToString();
        }
        if (isFreeKickGameOver)
        {
            // Same colouring and slots 1 to 4 as the penalty layout; slots 0 and 5 hold free-kick
            // goals and free-kick XP.
            for (int i = 0; i <= 4; i++)
            {
                guiText[i].material.color = Color.black;
            }
            guiText[0].text = GuiEventManager.instance.player.playerMiscStatus.freekickGoal.ToString();
            guiText[1].text = GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
            guiText[2].text = GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
            guiText[3].text = GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
            guiText[4].text = GuiEventManager.instance.player.playerCareerStatus.coinsAvailable.ToString();
            guiText[5].text = GuiEventManager.instance.player.playerMiscStatus.freekickXp.ToString();
        }
        if (isCareerPlayGameOver)
        {
            // Needs 8 slots. Slots 0 to 5 turn black, while 6 and 7 (total XP and XP required)
            // keep their colour.
            for (int i = 0; i <= 5; i++)
            {
                guiText[i].material.color = Color.black;
            }
            guiText[0].text = GuiEventManager.instance.player.playerCareerStatus.currentgoal.ToString();
            guiText[1].text = GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
            guiText[2].text = GuiEventManager.instance.player.playerCareerStatus.averageAccuracy.ToString();
            guiText[3].text = GuiEventManager.instance.player.playerCareerStatus.xpgained.ToString();
            guiText[4].text = GuiEventManager.instance.player.playerCareerStatus.receivedCoin.ToString();
            guiText[5].text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();  
            guiText[6].text = GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
            guiText[7].text = GuiEventManager.instance.player.playerCareerStatus.xpRequired.ToString();
        }
        if (iscantBuy)
        {
            // Two slots: coins still needed and current coin total.
            guiText[0].text = GuiEventManager.instance.player.playerCareerStatus.moreCoin.ToString();
            guiText[1].text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();
        }
        if (isStatics)
        {
            // Slots 0 and 1 both show the full name. The layout needs 13 slots, and all of them, 0
            // to 12, are recoloured after the text is set.
            guiText[0].text = GuiEventManager.instance.player.FullName;
			guiText[1].text = GuiEventManager.instance.player.FullName;
			guiText[2].text = GuiEventManager.instance.player.sex;
			guiText[3].text = GuiEventManager.instance.player.Age;
			guiText[4].text = GuiEventManager.instance.player.nationality;
			guiText[5].text = GuiEventManager.instance.player.footpreference;
            guiText[6].text = GuiEventManager.instance.player.playerCareerStatus.MatchedPlayed.ToString();
			guiText[7].text = GuiEventManager.instance.player.playerCareerStatus.goalsScored.ToString();
            guiText[8].text = GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
            guiText[9].text = GuiEventManager.instance.player.playerMiscStatus.matchesPlayed.ToString();
            guiText[10].text = GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore.ToString();
            guiText[11].text = GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore.ToString();
			guiText[12].text = GuiEventManager.instance.player.playerCareerStatus.bonusHit.ToString();
			
			for (int i = 0; i <= 12; i++)
			{
                guiText[i].material.color = Color.black;
			}

		}
        if (isMainmenu)
        {			
            guiText[0].text = GuiEventManager.instance.player.FullName;
            guiText[0].material.color = Color.black;			
            guiText[1].text = GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
            guiText[2].text = GuiEventManager.instance.player.playerCareerStatus.totalcoin.ToString();

            if (isLcdInfo)
            {
                // Slot order is 3 last penalty score, 4 best free kick, 5 last free kick, and 6
                // best penalty.
                guiText[6].text = GuiEventManager.instance.player.playerMiscStatus.highestPenaltyScore.ToString();
                guiText[3].text = GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore.ToString();
                guiText[4].text = GuiEventManager.instance.player.playerMiscStatus.HighestfreekickScore.ToString();
                guiText[5].text = GuiEventManager.instance.player.playerMiscStatus.freKickLastScore.ToString();
            }
            // Strict thresholds of 80, 60, 40, 20 and 0, reading the level array rather than
            // TextureManager's Menulevel. Example: 50 picks level[2], and exactly 80 picks
            // level[3]. Exactly 0 matches none and leaves the texture unchanged.
            if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage > 80)
            {
                level.texture = GuiEventManager.instance.level[4];
            }
            else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >60)
            {
                 level.texture = GuiEventManager.instance.level[3];
            }
            else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >40)
            {
                  level.texture = GuiEventManager.instance.level[2];
            }
            else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >20)
            {
                  level.texture = GuiEventManager.instance.level[1];
            }
            else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >0)
            {
                  level.texture = GuiEventManager.instance.level[0];
            }
        }
        if (iscareerGamplay)
        {
           // Three slots: total XP, current goals and distance.
           guiText[0].text = GuiEventManager.instance.player.playerCareerStatus.totalXp.ToString();
           guiText[1].text = GuiEventManager.instance.player.playerCareerStatus.currentgoal.ToString();
           guiText[2].text = GuiEventManager.instance.player.playerCareerStatus.distance.ToString();
           
        }
        if (ispenaltyGamePlay)
        {
            // Three slots: last penalty score, penalty goals and penalty distance.
            guiText[0].text = GuiEventManager.instance.player.playerMiscStatus.penaltyLastScore.ToString();
            guiText[1].text = GuiEventManager.instance.player.playerMiscStatus.penaltyGoal.ToString();
            guiText[2].text = GuiEventManager.instance.player.playerMiscStatus.penaltyDistance.ToString();
            
        }
        if (isFreekickGamePlay)
        {
            // Three slots: last free-kick score, free-kick goals and free-kick distance.
            guiText[0].text = GuiEventManager.instance.player.playerMiscStatus.freKickLastScore.ToString();
            guiText[1].text = GuiEventManager.instance.player.playerMiscStatus.freekickGoal.ToString();
            guiText[2].text = GuiEventManager.instance.player.playerMiscStatus.freeKickDistance.ToString();
            
        }

        if (isPractice)
        {
            // Three slots: shots taken, practice goals and maximum distance, all from career
            // status.
            guiText[0].text = GuiEventManager.instance.player.playerCareerStatus.noOfShots.ToString();
            guiText[1].text = GuiEventManager.instance.player.playerCareerStatus.practiceGoal.ToString();
            guiText[2].text = GuiEventManager.instance.player.playerCareerStatus.maximumDistance.ToString();

        }
    }
}
