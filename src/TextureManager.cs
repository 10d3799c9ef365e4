/*
 * Each frame, swaps textures on assigned GUITexture slots to match the player state read from
 * GuiEventManager.instance. Inspector-set flags choose which sections run, and several may run in
 * one frame. The ball section shows one texture per remaining life. The stas, menu and trophy
 * sections map the career xpPercentage onto one of five tiers; with isCareerInfo, the menu section
 * also marks five career stages as played, current or upcoming. GuiEventManager.instance and its
 * player are read without null checks, so both must exist before Update first runs.
 */
using UnityEngine;
public class TextureManager : MonoBehaviour 
{        
    /// <summary>
    /// Target slots. Ball mode uses indices 0 to noOfLife-1; menu mode uses 0 and 1, plus 2 to 11
    /// when isCareerInfo is set, so the array needs at least 12 entries there.
    /// </summary>
    public GUITexture[] texture;
    public Texture2D[] playedLevelTexture;
    public Texture2D[] currentlyPlayedTexure;
    public Texture2D[] notPlayedTexture; 
    public Texture2D[] isActiveTexture;
    public Texture2D[] texttoDisplay;
    public Texture2D replaceBall;
    public Texture2D orignalBall;
    
	/// <summary>
	/// Count of ball slots to draw. Slots from the current life count up to this value get
	/// replaceBall.
	/// </summary>
	public int noOfLife;
    public int lenth;
    
    public bool isball;
    public bool isstas;
    public bool isMenu;
    public bool istrophy;
	public bool isMysoccerKit;
	public bool isCareerInfo;
	public bool isGameover;
   
    
    public GUITexture level;
    public GUITexture trophy;

   
    void Start()
    {
		// Read once at start, so it does not follow later resizing of the texture array.
		lenth = texture.Length;
    }

    // Update is called once per frame
    void Update()
    {
		if (isball)
        {
            // Example: life 2 and noOfLife 3 give slots 0 and 1 orignalBall and slot 2
            // replaceBall. life must not exceed the length of texture.
            for (int i = 0; i < GuiEventManager.instance.life; i++)
            {
                texture[i].texture = orignalBall;
            }
            for (int i = GuiEventManager.instance.life; i < noOfLife ; i++)
            {
                texture[i].texture = replaceBall;
            }
        }
		
		if(isstas)
		{
			// Tier thresholds are 100, 60, 32, 12 and 0, tested from the top so the first match
			// wins. Example: 45 fails 100 and 60, passes 32, and picks Menulevel[2]. A negative
			// value matches no branch and leaves the previous texture in place.
			if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=100)
			{
				level.texture=GuiEventManager.instance.Menulevel[4];
			}		
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=60)
			{
				level.texture=GuiEventManager.instance.Menulevel[3];
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=32)
			{
				level.texture=GuiEventManager.instance.Menulevel[2];
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=12)
			{
				level.texture=GuiEventManager.instance.Menulevel[1];
			}
			else if(GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=0)
			{
				level.texture=GuiEventManager.instance.Menulevel[0];
			}
		}
      
        
		if (isMenu)
        {
            // Uses the same thresholds as the stas section. One tier index selects both the level
            // image in slot 0 and the trophy in slot 1.
            if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=100)
            {
                texture[0].texture = GuiEventManager.instance.Menulevel[4];
                texture[1].texture = GuiEventManager.instance.levelTrophy[4];
				// Slots 2 to 6 show the five career stages and slots 7 to 11 show their markers.
				// Stages below the tier use playedLevelTexture and isActiveTexture[0]; stages
				// above it use notPlayedTexture and isActiveTexture[2].
				if (isCareerInfo)
                {					
					// At the top tier, stage 4 in slot 6 keeps notPlayedTexture[4], while its
					// marker in slot 11 gets isActiveTexture[1].
					texture[2].texture = playedLevelTexture[0];
                	texture[3].texture = playedLevelTexture[1];
                	texture[4].texture = playedLevelTexture[2];
                	texture[5].texture = playedLevelTexture[3];
                	texture[6].texture = notPlayedTexture[4];
                	texture[7].texture = isActiveTexture[0];
                	texture[8].texture = isActiveTexture[0];
                	texture[9].texture = isActiveTexture[0];
                	texture[10].texture = isActiveTexture[0];
                	texture[11].texture = isActiveTexture[1];
				}
				 
            }			
			else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 60)
            {
                texture[0].texture = GuiEventManager.instance.Menulevel[3];
                texture[1].texture = GuiEventManager.instance.levelTrophy[3];
				if (isCareerInfo)
                {					
					texture[2].texture = playedLevelTexture[0];
                	texture[3].texture = playedLevelTexture[1];
                	texture[4].texture = playedLevelTexture[2];
                	texture[5].texture = currentlyPlayedTexure[3];
                	texture[6].texture = notPlayedTexture[4];
                	texture[7].texture = isActiveTexture[0];
                	texture[8].texture = isActiveTexture[0];
                	texture[9].texture = isActiveTexture[0];
                	texture[10].texture = isActiveTexture[1];
                	texture[11].texture = isActiveTexture[2];
				}				
			}
            else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 32)
            {
                texture[0].texture = GuiEventManager.instance.Menulevel[2];
                texture[1].texture = GuiEventManager.instance.levelTrophy[2];
				if (isCareerInfo)
                {					
					texture[2].texture = playedLevelTexture[0];
                	texture[3].texture = playedLevelTexture[1];
                	texture[4].texture = currentlyPlayedTexure[2];
                	texture[5].texture = notPlayedTexture[3];
                	texture[6].texture = notPlayedTexture[4];
                	texture[7].texture = isActiveTexture[0];
                	texture[8].texture = isActiveTexture[0];
                	texture[9].texture = isActiveTexture[1];
                	texture[10].texture = isActiveTexture[2];
                	texture[11].texture = isActiveTexture[2];
				}				
				
			}
            else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 12)
            {
                texture[0].texture = GuiEventManager.instance.Menulevel[1];
                texture[1].texture = GuiEventManager.instance.levelTrophy[1];
				if (isCareerInfo)
                {					
					texture[2].texture = playedLevelTexture[0];
                	texture[3].texture = currentlyPlayedTexure[1];
                	texture[4].texture = notPlayedTexture[2];
                	texture[5].texture = notPlayedTexture[3];
                	texture[6].texture = notPlayedTexture[4];
                	texture[7].texture = isActiveTexture[0];
                	texture[8].texture = isActiveTexture[1];
                	texture[9].texture = isActiveTexture[2];
                	texture[10].texture = isActiveTexture[2];
                	texture[11].texture = isActiveTexture[2];
				}				
			}
            else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 0)
            {
                texture[0].texture = GuiEventManager.instance.Menulevel[0];
                texture[1].texture = GuiEventManager.instance.levelTrophy[0];
				if (isCareerInfo)
                {					
					texture[2].texture = currentlyPlayedTexure[0];
                	texture[3].texture = notPlayedTexture[1];
                	texture[4].texture = notPlayedTexture[2];
                	texture[5].texture = notPlayedTexture[3];
                	texture[6].texture = notPlayedTexture[4];
                	texture[7].texture = isActiveTexture[1];
                	texture[8].texture = isActiveTexture[2];
                	texture[9].texture = isActiveTexture[2];
                	texture[10].texture = isActiveTexture[2];
                	texture[11].texture = isActiveTexture[2];
				}				
			}
        }
		if (istrophy)
        {
            // The top trophy threshold here is 80, not 100 as in the other sections. Example: 85%
            // shows levelTrophy[4] in this section, but levelTrophy[3] in the menu section.
            if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >= 80)
            {
				trophy.texture = GuiEventManager.instance.levelTrophy[4];
            }
            else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=60)
            {
                trophy.texture = GuiEventManager.instance.levelTrophy[3];
            }
			else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=32)
            {
                trophy.texture = GuiEventManager.instance.levelTrophy[2];
            }			
			else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=12)
            {
                trophy.texture = GuiEventManager.instance.levelTrophy[1];
            }
			else if (GuiEventManager.instance.player.playerCareerStatus.xpPercentage >=0)
            {
                trophy.texture = GuiEventManager.instance.levelTrophy[0];
            }
        }
    }   
}				
