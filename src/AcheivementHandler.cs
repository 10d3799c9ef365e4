/*
 * Checks player progress against fixed thresholds and sends each threshold reached to the external
 * interface as a numbered achievement request, some of them with an achievement sound.
 * AcheivementsGameOver reads career totals (XP and goals) in CareerAuto mode. AcheivementsGamePlay
 * reads counters that depend on the mode: the free-kick and penalty goal fields on this component,
 * and the bonus and combo hits held by the GUIManager that Start looks up. Neither method
 * remembers what it already sent, so every call sends again every achievement whose threshold is
 * still met. Start sets the static instance and caches guiManager, so it must run before
 * AcheivementsGamePlay is called.
 */
using UnityEngine;


public class AcheivementHandler : MonoBehaviour {

	public static AcheivementHandler instance ;

	/// <summary>
	/// Goal counters for the ArcadePenalty and ArcadeFreeKickManual modes; this class only reads
	/// them, each against a goal of 25.
	/// </summary>
	public int AchievmntPenltyGoal ;
	public int AchievmntFrekikGoal;

	GUIManager guiManager ;

	// Use this for initialization
	void Start () {
		instance = this ;

		// Found by scene path; if the object or component is absent, guiManager stays null and the
		// bonus and combo checks would throw.
		guiManager =  GameObject.Find("/Prefabs/GameController").GetComponent("GUIManager") as GUIManager;
	

	}
	
	public void AcheivementsGameOver()
	{

		if(GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.CareerAuto ) {

           	// The XP thresholds add up rather than exclude each other: with 160000 XP the checks
           	// send "1", "2" and "3" in that order and skip "4" and "5".
           	if(GuiEventManager.instance.player.playerCareerStatus.totalXp >= 3000)
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"1");

			if(GuiEventManager.instance.player.playerCareerStatus.totalXp >= 100000)
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"2");

			if(GuiEventManager.instance.player.playerCareerStatus.totalXp >= 150000)
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"3" );

			if(GuiEventManager.instance.player.playerCareerStatus.totalXp >= 200000)
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"4" );

			if(GuiEventManager.instance.player.playerCareerStatus.totalXp >= 250000)
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"5");


            
            // Each goal milestone that is met plays the sound and sends its own request, so 80
            // goals plays the sound twice, once for "6" and once for "7".
            if(GuiEventManager.instance.player.playerCareerStatus.goalsScored >= 50)
			{   
				SoundManager.instance.achievmntSound() ;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"6");
			}
			
			if(GuiEventManager.instance.player.playerCareerStatus.goalsScored >= 75)
			{   
				SoundManager.instance.achievmntSound() ;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"7");
			}
			
			if(GuiEventManager.instance.player.playerCareerStatus.goalsScored >= 100)
			{   
				SoundManager.instance.achievmntSound() ;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"8");
			}
		}

	}

	public void 	AcheivementsGamePlay()
	{


		// Each mode block is tested on its own, and only the block that matches the current game
		// mode acts.
		if(GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadeFreeKickManual) {
			if(AchievmntFrekikGoal >= 25)
			{
				SoundManager.instance.achievmntSound() ;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"14");

			}
		}
		if(GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.ArcadePenalty) {
			if(AchievmntPenltyGoal >= 25)
			{

				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"13");

			}
			// Bonus thresholds overlap like the XP ones: 50 or more hits sends both "11" and "12".
			if(guiManager.BonusHit >= 20)
			{
				SoundManager.instance.achievmntSound() ;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"11");
				
			}
			if(guiManager.BonusHit >= 50)
			{
				SoundManager.instance.achievmntSound() ;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"12");
				
			}
			
		}
		if( GameManager.instance.selectedGame.gameMode == GameManager.SelectedGame.GameMode.CareerAuto) {
			if(guiManager.comboHit>= 10) 
			{
				SoundManager.instance.achievmntSound() ;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"9");
			}
			if(guiManager.comboHit>= 22) 
			{
				SoundManager.instance.achievmntSound() ;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"10");
			}

		}
		


	}
}
