/*
 * Horizontal swipe carousel of shop item textures. Start records each item's x and takes the gap
 * between the first two items as one swipe step. It hides the lock icon on items already flagged,
 * fills price labels from prefs, and enlarges the item at ScalPos.x, making it the selected
 * GuiEventManager.costindex. In Update, a press and release that start inside the main camera rect
 * with more than 100 pixels of horizontal travel shift every item by one step, unless that end is
 * already reached. The item arriving at ScalPos.x is then enlarged and selected, and the others
 * are shrunk.
 */
using UnityEngine;
using System.Text;
using System.Linq;

public class scrollTouch : MonoBehaviour {
	public GUITexture[] guiTexture;

	/// <summary>
	/// Needs at least as many entries as guiTexture. Each release refreshes it, so move targets are
	/// measured from the positions at that moment.
	/// </summary>
	public float[] elimentXpos;
	public Vector3 mouseStart;
	public Vector3 mouseend;
	/// <summary>
	/// Signed screen-pixel distance of the last drag. A positive value is a rightward drag.
	/// </summary>
	public float flicLenth;

	public float flicTime;
	public Vector3 velocity;
	public float speed;
	public bool isMove;
	public Vector3 ScalPos;
	public bool isScale;
	float  distcoveredInSwipe;
	public GUITexture touchArea;
	bool isbeginPressed;
	public GUITexture itemdesCription;
	public Texture2D[] descriptionImage;
	GameObject itemdetals;
	GameObject cantby;
	public static scrollTouch instance;
	public bool isCoin;
	void Awake()
	{
		instance = this;
		itemdesCription.gameObject.transform.localPosition = new Vector2 (.48f, 0.08f);

	}
	void Start() {

		ShopScreenManager.instance.ChkForBuyBtnActivation ();
		// Indexes in elimentXpos, curentLockTextureFlag and descriptionImage are assumed to match
		// guiTexture one to one.
		for(int i=0;i<guiTexture.Length;i++){
			elimentXpos[i] = guiTexture[i].transform.position.x;
		}
		
		// Needs at least two items. With items at 0.3 and 0.5, each swipe moves everything by 0.2.
		distcoveredInSwipe = Mathf.Abs (guiTexture[0].transform.position.x - guiTexture[1].transform.position.x);

		isScale = true;

		for(int i=0;i< guiTexture.Length;i++){

			if(GuiEventManager.instance.curentLockTextureFlag[i] == true){
				guiTexture [i].transform.GetChild (0).GetComponent<GUITexture>().enabled = false;
			}

		}
				CustomPrice();
				if (isScale) {
						for (int j=0; j< guiTexture.Length; j++) {
	
								// At startup the match is exact. Update instead accepts a window
								// of 0.005 either side.
								if (guiTexture [j].transform.position.x == ScalPos.x) {
										guiTexture [j].transform.localScale = new Vector3 (0.22f, 0.3f, 0.0f);
										guiTexture [j].transform.GetChild (0).localScale = new Vector3 (1f, 1f, 0.0f);
										itemdesCription.texture = descriptionImage [j];
										GuiEventManager.costindex = j;
										if(!isCoin)
										{
											
									ItemDetailsCreation();	
											
										}
										
										isScale = false;
										ShopScreenManager.instance.ChkForBuyBtnActivation();
								} else {
										guiTexture [j].transform.localScale = new Vector3 (0.11f, 0.15f, 0.0f);
								}
							}
						}

		}


	void CustomPrice() {
		
		

		// Fills labels PriceText0 to PriceText4 from prefs keys built by appending the index. For
		// example, i = 2 reads "Soccer10002". Labels that are not in the scene are skipped.
		for (int i=0; i <= 4; i++) {
						if(GameObject.Find("PriceText"+i) != null){
							GameObject.Find("PriceText"+i).GetComponent<GUIText>().text = PlayerPrefs.GetString("Soccer1000"+i);
						}
		}
		
	}


	void Update () {
		
		
				if (Input.GetMouseButtonDown (0)) { 
						mouseStart = Input.mousePosition;

						flicTime = 0;
						
			// Only a press inside the main camera's rect counts as the start of a swipe.
			if (Camera.main.rect.Contains(Camera.main.ScreenToViewportPoint(mouseStart)))
			{ 
				
				isbeginPressed = true;
			}
				} 
		


				if (Input.GetMouseButtonUp (0)) {
			
					if (Camera.main.rect.Contains (Camera.main.ScreenToViewportPoint (mouseStart))) { 
							mouseend = Input.mousePosition;
							flicLenth = (mouseend.x - mouseStart.x);
							// Clearing the start point means the next release is measured from a
							// fresh press.
							mouseend = new Vector3 (0, 0, 0);
							mouseStart = new Vector3 (0, 0, 0);
			
							 for(int i=0;i<guiTexture.Length;i++){
				                      elimentXpos[i] = guiTexture[i].transform.position.x;
			                             }
							
							
							
			                         // A rightward drag moves the items only while the first
			                         // item's x is below 0.54. Otherwise both flags are cleared,
			                         // so nothing moves or is reselected.
			                         if(flicLenth > 100){
				                             // left
				                     if(guiTexture[0].transform.position.x < 0.54f){
					                            isScale = true;
					                            isMove = true;
					                          }
				                        else{
					                             isMove = false;
					                             isScale = false;
					                        }
			                          }
							
			                          // A leftward drag is allowed only while the last item's x is
			                          // above 0.56.
			                          if(flicLenth <-100){
				
				                // right side
					                       if (guiTexture [guiTexture.Length - 1].transform.position.x >0.56f) {
						                            isScale = true;
						                            isMove = true;
						                      } else {
							                         isMove = false;
							                         isScale = false;
						                     }
			                         }
							getVelocity ();
							isbeginPressed = false;
				 }
	        }
			

	// The target stays fixed at the refreshed position plus or minus one step, and each frame
	// moves 0.05 units toward it. A 0.2 step takes four frames. isMove is not cleared, so items
	// simply rest once they reach the target.
	if (isMove) {
		
		if(flicLenth > 100){
			
			for(int i=0;i<guiTexture.Length;i++){
				guiTexture[i].transform.position = Vector3.MoveTowards (new Vector3 (guiTexture [i].transform.position.x,guiTexture [i].transform.position.y, guiTexture [i].transform.position.z), new Vector3 ((elimentXpos [i] + distcoveredInSwipe),guiTexture [i].transform.position.y, guiTexture [i].transform.position.z), 0.05f);
			}
		}
		
		
		if(flicLenth < -100){

			for(int i=0;i<guiTexture.Length;i++){
				guiTexture[i].transform.position = Vector3.MoveTowards (new Vector3 (guiTexture [i].transform.position.x,guiTexture [i].transform.position.y, guiTexture [i].transform.position.z), new Vector3 ((elimentXpos [i] - distcoveredInSwipe),guiTexture [i].transform.position.y, guiTexture [i].transform.position.z), 0.05f);
			}
		}
		
		
			 
		 if(isScale){
				for(int i=0;i<guiTexture.Length;i++)
				{
						if ((guiTexture [i].transform.position.x > (ScalPos.x -.005f))&&(guiTexture [i].transform.position.x < (ScalPos.x + 0.005f))) {
					 
									guiTexture [i].transform.localScale = new Vector3 (0.22f, 0.3f, 0.0f);
									guiTexture [i].transform.GetChild (0).localScale = new Vector3 (1f, 1f, 0.0f);
									itemdesCription.texture = descriptionImage [i];
									GuiEventManager.costindex = i;
									if(!isCoin)
									{
									
										ItemDetailsCreation();	
									
									}

									// Clearing isScale stops reselection on later frames. The
									// current loop still finishes and shrinks the remaining items.
									isScale = false;
									ShopScreenManager.instance.ChkForBuyBtnActivation();
								} else {
									guiTexture [i].transform.localScale = new Vector3 (0.11f, 0.15f, 0.0f);
								}
		
						
				}
			}
		} 
}

	void getVelocity() {
		speed = Mathf.Abs (flicLenth / flicTime);
		velocity = new Vector3 (speed, 0.0f, 0.0f);
		
	}

	/// <summary>
	/// Destroys the previous buy-coin object first. For an index inside costofItem it copies that
	/// item's cost into GuiEventManager.cost. Otherwise, for example index 4 with three costs, it
	/// destroys the leftover can't-buy, details and equipped objects.
	/// </summary>
	void ItemDetailsCreation(){
		
		if(GuiEventManager.oldBuyCoin != null)
		{

			Destroy (GuiEventManager.oldBuyCoin);
			
		}

		if (
			
			GuiEventManager.costindex <=GuiEventManager.instance.costofItem.Length-1
			) {
			GuiEventManager.cost= GuiEventManager.instance.costofItem[GuiEventManager.costindex];

			if (
				guiTexture [GuiEventManager.costindex].transform.GetChild (0).GetComponent<GUITexture>().enabled == false
				) {
				if(GuiEventManager.instance.ButtonName == "Wall"){
				}


			}
			else {

			

			if (GuiEventManager.cost > GuiEventManager.instance.player.playerCareerStatus.totalcoin) {
				
			} 

			
			}
		}
		


		else {


			if(GuiEventManager.instance.oldCantBy != null)
			{

				Destroy (GuiEventManager.instance.oldCantBy);
				
			}
			
			if(GuiEventManager.instance.oldItemDetails != null)
			{

				Destroy (GuiEventManager.instance.oldItemDetails);
			
			}
			
			if(GuiEventManager.instance.oldequiped != null)
			{
			
				Destroy (GuiEventManager.instance.oldequiped);
		
			}


		}


	
	}


	/// <summary>
	/// Hides the lock icon on the selected item and sets its flag. Start reads that flag, so the
	/// icon stays hidden the next time the carousel opens.
	/// </summary>
	public void UpdateLockTexture(){

		guiTexture[GuiEventManager.costindex].transform.GetChild (0).GetComponent<GUITexture>().enabled = false;
		GuiEventManager.instance.curentLockTextureFlag [GuiEventManager.costindex] = true;

	}

  
	
	
}
