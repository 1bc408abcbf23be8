/*
 * Runs the wheel scene's camera and overlay GUI. When WheelRotate.ZoomEffect turns on, Update
 * narrows the field of view toward target, and once the wheel stops it keeps zooming and arms the
 * result message. OnGUI shows win, lose or draw art from WheelRotate.castig. After a 2 s hold it
 * saves WheelRotate.SumaUser to "Total" and calls ZoomOut, which restores the camera and wheel
 * poses captured in Start. It also draws the bet table, plus a pause menu that freezes
 * Time.timeScale and links to other scenes.
 */
using UnityEngine;

public class InGame : MonoBehaviour 
{
public GUIStyle FreeGame;


public Transform target;
public Transform SecondZoom;
public static bool startSpin;

public  Texture2D GameBar;
public  GameObject Wheel;

	private Vector3 RotatieWheelInit;
	private Vector3 PozitieInitiala;
	private Vector3 RotatieInitiala;
	public 	Texture2D betTable;
	public 	GUIStyle BackToMenuB;
	public 	GUIStyle MainMenu;
	public 	GUIStyle Resume;
	public 	GUIStyle Settings;
	public 	GUIStyle Spin;
	public 	GUIStyle FontGame;
	public 	GUIStyle FontGamePlaceBets;
	public 	GUIStyle FontGamePlaceBets2;
	public 	Texture2D PauseScreen;
	public 	Texture2D BetText;

	private float Y;
	private float X;
	
	public  static bool Pause;
	public  static bool ShowMessage;
	public static bool ResetBet;
	
	private float auxTime;
	
	public  static bool  ShowPopUpIfNeed;
	public  Texture2D  WinScreen;
		public  Texture2D LoseScreen;
		public  Texture2D BaraJos;
			public  Texture2D BanutiWin;
	public  static bool  ShowCastig;
	public  GUIStyle  HowToPlay;
	public GUIStyle RemoveAds;
	public GUIStyle Rate;
	public  Texture2D  ScrisRemove;
   	
	
	// Use this for initialization
	void Start () 
	{
	DeviceScreen.Autorottate=true;
		X=Screen.width/1024.0f;
	    Y=Screen.height/768.0f;
		
	// The starting camera and wheel poses are captured here so that ZoomOut can put them back
	// after every round.
	PozitieInitiala=camera.transform.position;
    RotatieInitiala=camera.transform.eulerAngles;
   	RotatieWheelInit=Wheel.transform.eulerAngles;
	WheelRotate.ZoomEffect=false;
	
	AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
	AppLovin.InitializeSdk();

InGame.Pause=false;	

	}
	
	
	
	
	
	
	// Update is called once per frame
	void Update () {
	
	// First zoom phase: the view drops 0.3 per frame down to 10.7. Pushing auxTime 100 s ahead
	// keeps the 0.5 s and 2 s result timers in OnGUI from firing yet.
	if (camera.fieldOfView>10.7f &&WheelRotate.ZoomEffect)
	{
	transform.LookAt(target);
	camera.fieldOfView-=0.3f;
	auxTime=Time.time+100.0f;
	}
	
	
	
	// Second phase, which runs only after the wheel stops (Rotire false): a slower zoom down to
	// 2.0 with a slight tilt. auxTime is reset every frame here, so the OnGUI delays count from
	// the frame this zoom ends.
	if (camera.fieldOfView>2.0f && WheelRotate.ZoomEffect&& WheelRotate.Rotire==false)	
	{
	 ShowMessage=true;
	 auxTime=Time.time;
	camera.fieldOfView-=0.1f;	
   	camera.transform.Rotate(Vector3.left, 0.024f);
	}
	}
	
	void ZoomOut()
	{
     // The restore only happens once the view has been narrowed below 22. Clearing ShowCastig and
     // ShowMessage hides the result art.
     if (camera.fieldOfView<22.0f)
		  {
		   ShowCastig=false;
		   ShowMessage=false;
		   camera.transform.position=   PozitieInitiala;
		   camera.transform.eulerAngles=RotatieInitiala;
		   camera.fieldOfView=22.0f;
		   Wheel.transform.eulerAngles=RotatieWheelInit;
	      }
	}
	
	

	
	void OnGUI()
	{
	
	
	if (ShowMessage)
	{


	// A net win (castig > 0) shows its art 0.5 s after the zoom finishes, and a loss below uses
	// the same delay.
	if ( WheelRotate.castig>0 &&Time.time-auxTime>0.5f)
	{
	ShowCastig=true;
	GUI.Label   (new Rect(X*0,Y*0,Screen.width, Screen.height), string.Empty);
    GUI.depth=-10000;
	GUI.DrawTexture   (new Rect(X*250,Y*0, Screen.width*0.5f, Screen.height*0.6f), WinScreen);
	GUI.DrawTexture   (new Rect(X*300,Y*460, Screen.width*0.4f, Screen.height*0.3f), BanutiWin);
	GUI.DrawTexture   (new Rect(0,Y*600, Screen.width, Screen.height*0.17f), BaraJos);
		
	}

	if ( WheelRotate.castig<0 &&Time.time-auxTime>0.5f)
	{
	ShowCastig=true;
    GUI.depth=-10000;
	GUI.DrawTexture   (new Rect(X*140,Y*-50, Screen.width*0.7f, Screen.height*0.7f), LoseScreen);
	GUI.DrawTexture   (new Rect(0,Y*600, Screen.width, Screen.height*0.17f), BaraJos);


	}


	// A draw shows at once, without the 0.5 s delay the win and loss branches wait for.
	if (WheelRotate.castig==0)
	{
				GUI.Label(new Rect(X*400,Y*50,X*100,Y*100),"Draw!", FontGame);
	}


	}



// This branch is gated on both the saved total and the in-memory balance being 0 with no zoom
// running. It refills both balances to 100 and sets ResetBet.
if (PlayerPrefs.GetInt("Total")==0 &&WheelRotate.SumaUser==0&&  !WheelRotate.ZoomEffect && GUI.Button(new Rect(0, 0, 0, 0), string.Empty))
  {
      PlayerPrefs.SetInt("Total",100);
	     WheelRotate.SumaUser=100;
		 print (WheelRotate.SumaUser);
		 ResetBet=true;
	
  }
	
	

	
	// Ends the round 2 s after the zoom stops. The balance is saved before ZoomOut, and clearing
	// ZoomEffect halts both zoom branches in Update and brings back the bet table below.
	if (WheelRotate.ZoomEffect&& WheelRotate.Rotire==false&&Time.time-auxTime>2.0f)
	{
	print ("Val totala"+WheelRotate.SumaUser);
	PlayerPrefs.SetInt("Total", WheelRotate.SumaUser);
	print ("Val totala"+WheelRotate.SumaUser);
	
	ZoomOut();
	WheelRotate.ZoomEffect=false;
	ShowPopUpIfNeed=true;
    }
	
	if (WheelRotate.ZoomEffect==false)
	{
	
	GUI.DrawTexture   (new Rect(X*300,Y*50, X*700.0f, Y*600.0f), betTable);
	GUI.DrawTexture   (new Rect(0,Y*655, Screen.width, Y*100), GameBar);
					
    }


		
	// The top buttons exist only while unpaused. BackToMenuB pauses rather than leaving, and it
	// shows an interstitial unless NoADS is 10.
	if (!Pause)
	{ 
	 if (GUI.Button(new Rect(Screen.width*0.16f,Screen.height*0f,Screen.width*0.21f, Screen.height*0.1f), string.Empty,FreeGame))
	  {
      ChartboostAndroid.showMoreApps();
	  }
 if (GUI.Button(new Rect(0, 0, Screen.width*0.21f, Screen.height*0.32f), string.Empty,BackToMenuB))
  {
      Sounds.BClick=true;
	if (PlayerPrefs.GetInt("NoADS")!= 10)
	  ChartBoss.ShowAds();
	  
	  Pause=true;

  }
	}
	
	
	if (Pause)
	{
	 PausedScreen();
	}
	
	
	
	// The place-bets prompt stays up for 2 s after WheelRotate.TimpPlaceBets while NePariat is
	// set.
	if (WheelRotate.NePariat && Time.time<WheelRotate.TimpPlaceBets+2.0f)
	{
	GUI.DrawTexture   (new Rect(X*200.0f,Y*250.0f ,X*700.0f, Y*100.0f), BetText);
	}
	GUI.depth=-99;
	}
	
	
	
	/// <summary>
	/// Runs on every OnGUI while Pause is true and holds timeScale at 0. Each button sets it back
	/// to 1 before resuming or loading a scene.
	/// </summary>
	void PausedScreen()
	{
	
	Time.timeScale=0.0f;
	GUI.DrawTexture   (new Rect(0,0,Screen.width, Screen.height), PauseScreen);
	
	if (GUI.Button(new Rect(X*320, Y*50, X*400.0f, Y*120.0f), string.Empty,HowToPlay))
    {
      Sounds.BClick=true;
		  Time.timeScale=1.0f;
		  Application.LoadLevel("Settings");
    }
	
	if (GUI.Button(new Rect(X*320, Y*290, X*400.0f, Y*120.0f), string.Empty,MainMenu))
    {
      Sounds.BClick=true;
		  Time.timeScale=1.0f;
		  Application.LoadLevel("Menu");
    }
	
	if (GUI.Button(new Rect(X*320, Y*410, X*400.0f, Y*120.0f), string.Empty,Rate))
    {
      Sounds.BClick=true;
		  Time.timeScale=1.0f;
		Application.OpenURL("https://play.google.com/store/apps/details?id=at.telsano.spinwin");
    }
	

	// The remove-ads offer appears only while NoADS is not 10. Pressing it shows one AppLovin
	// interstitial and then stores 10, which hides both this offer and the ad shown by
	// BackToMenuB.
	if (PlayerPrefs.GetInt("NoADS")!= 10)
      {
		GUI.DrawTexture   (new Rect(X*320, Y*570, X*400.0f, Y*30.0f), ScrisRemove);
	if (GUI.Button(new Rect(X*320, Y*610, X*400.0f, Y*120.0f), string.Empty,RemoveAds))
    {
      Sounds.BClick=true;
		  Time.timeScale=1.0f;
			AppLovin.ShowInterstitial();
			PlayerPrefs.SetInt("NoADS",10);
    }
	    }
	
	
	
	
	
	// Resume uses the same top-left rect as BackToMenuB, which OnGUI hides while paused.
	if (GUI.Button(new Rect(0, 0, Screen.width*0.21f, Screen.height*0.32f), string.Empty,Resume))
    {
      Sounds.BClick=true;
		  Pause=false;
		  Time.timeScale=1.0f;
    }
	
  	// The Settings style leads to the Store scene and turns auto-rotation off before loading it.
  	if (GUI.Button(new Rect(X*320, Y*170, X*400.0f, Y*120.0f), string.Empty,Settings))
    {
      Sounds.BClick=true;
		  Time.timeScale=1.0f;
		  DeviceScreen.Autorottate=false;
		  Application.LoadLevel("Store");
    }
	
	
	
	}
	
}
