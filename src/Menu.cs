/*
 * Draws the main menu: a background, four buttons stacked on a 1024x768 layout (Play, Settings,
 * Store, Rate), a more-apps button and the logo. Start turns auto-rotation on, initializes
 * Chartboost, and resets timeScale to 1 and InGame.Pause to false.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
public 	Texture2D Logo;
public  GUIStyle FreeGame;
public GUIStyle PlayBUttonStyle;
public GUIStyle SettingsButtonStyle;
public GUIStyle StoreButtonStyle;
public GUIStyle RateButton;
public 	Texture2D Background;
public 	Texture2D MenuFrame;
public 	Texture2D PlayButton;
public 	Texture2D Settings;
public  Texture2D LoadingScreen;
public Texture2D Rate;
public 	Texture2D Woman;

private float Y;
private float X;
private bool ShowLoading;

	// Use this for initialization
	void Start () 
	{
		DeviceScreen.Autorottate=true;
		X=Screen.width/1024.0f;
	    Y=Screen.height/768.0f;
       ChartboostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE", true);
	   Time.timeScale=1.0f;
	   
	   InGame.Pause=false;
	}
	
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	void OnGUI()
	{
	
      GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), Background);
     
		
	    // Play sets ShowLoading, so the loading image is drawn last in OnGUI, covering the menu
	    // while GAMEPLAY loads.
	    if (GUI.Button(new Rect(X*40,Y*300, X*380.0f, Y*100.0f), string.Empty,PlayBUttonStyle))
	   {
		Sounds.BClick=true;
        ShowLoading=true;
		Application.LoadLevel("GAMEPLAY");
       }
		
 if (GUI.Button(new Rect(X*40,Y*405, X*380.0f, Y*100.0f), string.Empty,SettingsButtonStyle))
	   {
		Sounds.BClick=true;
         Application.LoadLevel("Settings");
       }
		
	 // Store is the one menu path that turns auto-rotation off. The shop's return button fixes
	 // LandscapeLeft, and this Start turns rotation back on.
	 if (GUI.Button(new Rect(X*40,Y*510, X*380.0f, Y*100.0f), string.Empty,StoreButtonStyle))
	   {
		DeviceScreen.Autorottate=false;
		Sounds.BClick=true;
         Application.LoadLevel("Store");
       }
	   
	    if (GUI.Button(new Rect(X*40,Y*615, X*380.0f, Y*100.0f), string.Empty,RateButton))
	   {
		Sounds.BClick=true;
		Application.OpenURL("https://play.google.com/store/apps/details?id=at.telsano.spinwin");
       }
		// The Rate texture is drawn after the buttons, so it appears over them.
		GUI.DrawTexture(new Rect(X*300,Y*550, X*430.0f, Y*110.0f), Rate);
		
		  GUI.depth=-2;
		 if (GUI.Button(new Rect(Screen.width*0.18f,Screen.height*0.0f,Screen.width*0.21f, Screen.height*0.1f), string.Empty,FreeGame))
	  {
      ChartboostAndroid.showMoreApps();
	  }
	  
	  
		    GUI.DrawTexture    (new Rect(0,0, Screen.width*0.21f, Screen.height*0.32f), Logo);
		
		if (ShowLoading)
		{
		  GUI.DrawTexture    (new Rect(0,0, Screen.width, Screen.height), LoadingScreen);
		}
	  
	}
	
	
}
