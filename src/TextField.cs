/*
 * On Start, picks the skin's fonts by screen height, then fills textFieldValue from the stored
 * player profile according to isFullname, isAge or isNation. If several of these are set, the last
 * match wins.
 */
using UnityEngine;
using System.Text;

public class TextField : MonoBehaviour
{
    
    public  string textFieldValue = string.Empty;
    public GUISkin myskin;
    public bool numberOnly;
    public bool stringOnly;
    public bool numberorStringOnly;
    
    public StringBuilder textFieldTemp;
    
     public Rect Pos;
   
    public int maxLetter;
    public bool isFullname;
    public bool isName;
    public bool isAge;
    public bool isNation;
    
    public bool isStart;
    
    
    
    public static TextField instance;
    
     public Font ipadFont;   
     public Font ipodFont;
     public Font ipad3Font;
     
      public void Start(){
      	// Heights of exactly 320, or from 1001 to 1200, keep the skin's font. Any height outside
      	// the listed ranges, such as 400 or 1300, uses ipad3Font for both the field and the label.
      	if(Screen.height==320){
      				}
	   else
	  if((Screen.height>=480 && Screen.height <=600)){
	      		myskin.textField.font =  ipodFont;
	      				}
	    else
	   if(Screen.height>600 && Screen.height<=720){
	   		 myskin.textField.font =  ipodFont;
	  
	   				 }
	   else
	   	if(Screen.height>720 && Screen.height<=1000){
	   			myskin.textField.font =  ipadFont;
	   				}
	   else
	  	 if(Screen.height>1000 && Screen.height<=1200){
	   				}
	   else{
	   			myskin.textField.font =  ipad3Font;
	   			myskin.label.font = ipad3Font;
	   				}
      
      	
      	instance =this;
      	
      if(isFullname){
      
      	// DataFromDevice(true) is called before FullName is read, and only for the full-name
      	// field.
      	DataHandler.instance.DataFromDevice(true);
      	
     	 textFieldValue =GuiEventManager.instance.player.FullName;
     	
     	}
     	if(isAge){
     	
     	textFieldValue =  GuiEventManager.instance.player.Age;
     	
     	}
     	if(isNation){
     	
     	textFieldValue = GuiEventManager.instance.player.nationality;
     	
     	}
      
      
     }
    
}
