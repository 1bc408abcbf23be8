using UnityEngine;

public class SplashScreen : MonoBehaviour 
{
	public 	Texture2D Splash;	
	// Use this for initialization
	void Start () 
	{
	  // Every launch resets NoADS and FLICK, so ads and the flick hint come back each time the app
	  // starts.
	  PlayerPrefs.SetInt("NoADS",1);
	  PlayerPrefs.SetInt("FLICK",1);
	  Application.LoadLevel("Menu");
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnGUI()
	{
	GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), Splash);
	}
}
