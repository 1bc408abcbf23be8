/*
 * Runs the settings scene. Start sets soundON to true, timeScale to 1 and InGame.Pause to false.
 * OnGUI offers a more-apps button and a return to Menu, both sized as fractions of the screen.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	private float Y;
	private float X;
	
	public static bool soundON;
	public static bool soundOFF;
	
	public 	Texture2D soundOnTextureOn;
	public 	Texture2D soundOnTextureOff;
	public 	Texture2D soundOffTextureOn;
	public 	Texture2D soundOffTextureOff;
	public 	GUIStyle MenuButton;
	
	
	public  GUIStyle FreeGame;

	
	// Use this for initialization
	void Start ()
	{
		 X=Screen.width/1024.0f;
	    Y=Screen.height/768.0f;
		soundON=true;
		
		Time.timeScale=1.0f;
		InGame.Pause=false;
		
	}
	
	
	
	// Update is called once per frame
	void Update ()
 {
 
 }
	
	void OnGUI()
	{ 

      GUI.depth=-1;

	if (   GUI.Button(new Rect(Screen.width*0.18f,Screen.height*0.0f,Screen.width*0.21f, Screen.height*0.1f), string.Empty,FreeGame))
	  {
      ChartboostAndroid.showMoreApps();
	  }




	// The menu button covers the top-left 23% by 33.5% of the screen.
	if (GUI.Button(new Rect(0, 0, Screen.width*0.23f, Screen.height*0.335f), string.Empty,MenuButton))
  {
      Sounds.BClick=true;
      Application.LoadLevel("Menu");
  }

	}
	
		
}
