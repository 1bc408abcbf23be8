/*
 * Runs the in-app coin shop through GoogleIAB. Awake, which runs before Start, hooks
 * purchaseSucceeded so that completed purchases update PlayerPrefs. Start initializes billing with
 * the license key and queries the seven SKUs. Each button requests a purchase and then a consume
 * for one SKU. The button rects use 1024x768 coordinates, and Update rescales them through X and
 * Y.
 */
using UnityEngine;

public class Shop : MonoBehaviour {
private float Y;
private float X;

public GUIStyle Coins1000;
public GUIStyle Coins2500;
public GUIStyle Coins10000;
public GUIStyle Coins25000;
public GUIStyle Coins100000;
public GUIStyle Bonus4x;
public GUIStyle Bonus10x;
public GUIStyle MainMenu;
public 	Texture2D Frame;
public 	Texture2D Background;
	
	// Use this for initialization
	void Start () 
	{
	
	string myKey ="your public key from the Android developer portal here";
			myKey="YOUR_GOOGLE_PLAY_LICENSE_KEY";
			GoogleIAB.init (myKey);
			
	// These strings must match the SKUs the buttons request and the names purchaseSucceeded
	// parses.
	var skus = new string[] 
			{
			"1000coins",
			"10000coins",
			"100000coins",
			"2500coins",
			"4xbonus",
			"10xbonus",
			"25000coins"
			};
    GoogleIAB.queryInventory(skus);


	X=Screen.width/1024.0f;
	Y=Screen.height/768.0f;
	
	}
	
	
	
	void Awake () 
	{
     // Because this assigns with = rather than adding, it replaces any handler already stored in
     // purchaseSucceeded.
     GoogleIAB.purchaseSucceeded=purchaseSucceeded;
	}
	
	// A pack's coins go to the saved balance; a bonus pack arms its multiplier for the next net win.
	void purchaseSucceeded (string sku)
	{
		// Both bonus SKUs store 5 under their own key. Any other SKU counts as coins: "2500coins"
		// minus "coins" parses to 2500, which is added to Total. A remainder that is not a number
		// makes int.Parse throw.
		if (sku=="4xbonus")
			PlayerPrefs.SetInt("Bonus4x",5);
		else if (sku=="10xbonus")
			PlayerPrefs.SetInt("Bonus10x",5);
		else
			PlayerPrefs.SetInt("Total",PlayerPrefs.GetInt("Total")+int.Parse(sku.Replace("coins","")));
	}

	// Update is called once per frame
	void Update () 
	{
		X=Screen.width/1024.0f;
		Y=Screen.height/768.0f;
	}
	
	void OnGUI()
	{

      GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), Background);
      GUI.DrawTexture(new Rect(Screen.width*0.3f,Screen.height*0.03f, Screen.width*0.41f, Screen.height*0.83f), Frame);
			
   		// Sets a fixed landscape orientation before returning to Menu, whose Start turns
   		// auto-rotation back on.
   		if (GUI.Button(new Rect(X*350.2f,Y*685.0f,X*350.3f, Y*60.1f), string.Empty,MainMenu))
            {
             Sounds.BClick=true;
			Screen.orientation=ScreenOrientation.LandscapeLeft;
			 Application.LoadLevel("Menu");
            }
			
   		if (GUI.Button(new Rect(X*350.2f,Y*50.0f,X*350.3f, Y*80.1f), string.Empty,Coins1000))
            {
             Sounds.BClick=true;
			GoogleIAB.purchaseProduct("1000coins");
				GoogleIAB.consumeProduct("1000coins");
            }
			
			
   		if (GUI.Button(new Rect(X*350.2f,Y*135.0f,X*350.3f, Y*80.1f), string.Empty,Coins2500))
            {
             Sounds.BClick=true;
			GoogleIAB.purchaseProduct("2500coins");
				GoogleIAB.consumeProduct("2500coins");
            }
			
		
   		if (GUI.Button(new Rect(X*350.2f,Y*220.0f,X*350.3f, Y*80.1f), string.Empty,Coins10000))
            {
             Sounds.BClick=true;
					GoogleIAB.purchaseProduct("10000coins");
				GoogleIAB.consumeProduct("10000coins");
            }
		
		
	   if (GUI.Button(new Rect(X*350.2f,Y*390.0f,X*350.3f, Y*80.1f), string.Empty,Coins100000))
            {
             Sounds.BClick=true;
				GoogleIAB.purchaseProduct("100000coins");
				GoogleIAB.consumeProduct("100000coins");
            }
			
		
		if (GUI.Button(new Rect(X*350.2f,Y*472.0f,X*350.3f, Y*80.1f), string.Empty,Bonus4x))
            {
             Sounds.BClick=true;
				GoogleIAB.purchaseProduct("4xbonus");
				GoogleIAB.consumeProduct("4xbonus");
            }
		
		
		if (GUI.Button(new Rect(X*350.2f,Y*565.0f,X*350.3f, Y*80.1f), string.Empty,Bonus10x))
            {
			print ("PUSHED");
             Sounds.BClick=true;
				GoogleIAB.purchaseProduct("10xbonus");
				GoogleIAB.consumeProduct("10xbonus");
            }
			
					
		// The 25000 button sits at y 305, between the 10000 and 100000 buttons, although it is
		// checked last.
		if (GUI.Button(new Rect(X*350.2f,Y*305.0f,X*350.3f, Y*80.1f), string.Empty,Coins25000))
            {
              Sounds.BClick=true;
					GoogleIAB.purchaseProduct("25000coins");
				GoogleIAB.consumeProduct("25000coins");
            }

	}
}
