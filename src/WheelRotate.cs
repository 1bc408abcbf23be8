/*
 * Runs a betting wheel game, with the spin, the payout and the on-screen table all in one
 * component. The player picks a chip value and taps table areas to stake it on six colour fields
 * and seven gem fields, and each stake is taken from SumaUser as it is placed. A spin button
 * starts a random-length spin that Update slows down each frame. Once the spin time has passed,
 * OnGUI nudges the wheel to a whole-degree angle ending in 6 and pays the colour stakes first.
 * GemsOnWheels then pays the gem stakes. The balance is stored in PlayerPrefs under "Total", and
 * pop-ups offer coins when the balance and table are both empty.
 */
using UnityEngine;

public class WheelRotate : MonoBehaviour 
{
    /// <summary>
    /// True while a spin is running: Update turns the wheel only while it is set, and OnGUI clears
    /// it on every call once the spin time has passed.
    /// </summary>
    public static bool Rotire;

    /// <summary>
    /// Scale factors from a 960 by 640 reference layout to the current screen, set in Start; every
    /// GUI rect and font size below is multiplied by them.
    /// </summary>
    float X; float Y;
	/// <summary>
	/// Start time and length in seconds of the current spin. Both stay 0 until the first spin, so
	/// the settle block in OnGUI runs from the first frame, but with both payout flags false it
	/// only snaps the wheel.
	/// </summary>
	float TimpStartRotire;
	float TimpRotire;

    public GUIStyle FreeGame;

    /// <summary>
    /// The player's coin balance. Stakes are subtracted from it as they are placed, so during a
    /// round it excludes the coins on the table.
    /// </summary>
    public static int SumaUser;
    /// <summary>
    /// Value of the chip the player is holding (5, 10, 25, 50 or 100), or 0 when no chip is held.
    /// </summary>
    int InHand;

    public Texture2D PopUpBonus;
    public Texture2D PopUpFrameBonus;
    public GUIStyle watchVideoBonus;
    public GUIStyle ResumeBonus;

    /// <summary>
    /// Coins currently staked on each of the six colour fields; the seven gem fields follow. The
    /// thirteen are summed together wherever the code needs the total stake.
    /// </summary>
    int RosuMare;
    int NegruMare;
    int RosuMic;
    int VerdeMic;
    int AlbastruMic;
    int GalbenMic;
    int PurpleGem;
    int GreenGem;
    int BrownGem;
    int BlueGem;
    int WhiteGem;
    int RedGem;
    int YellowGem;

    /// <summary>
    /// Copy of the thirteen stakes saved by the round spin button and replayed by the Spin button.
    /// </summary>
    int RosuMareAgain;
    int NegruMareAgain;
    int RosuMicAgain;
    int VerdeMicAgain;
    int AlbastruMicAgain;
    int GalbenMicAgain;
    int PurpleGemAgain;
    int GreenGemAgain;
    int BrownGemAgain;
    int BlueGemAgain;
    int WhiteGemAgain;
    int RedGemAgain;
    int YellowGemAgain;

    /// <summary>
    /// Counts round-button spins; at 5 the bonus pop-up is drawn until one of its buttons sets it
    /// back to 0.
    /// </summary>
    int NumarBonus;

    public AudioSource WheelSource;

	bool ResetBet;
	/// <summary>
	/// Set each frame in Update; a tap places the held chip only while its value does not exceed
	/// the balance.
	/// </summary>
	bool CanBet;



	public GUIStyle FONT;
	public GUIStyle FONTMIC;
    public GUIStyle Spin;
    public GUIStyle SpinRotund;
	public GUIStyle ClearBeats;
	public GUIStyle GetMoreCoinsFont;
	public GUIStyle GoToShopButton;
    public GUIStyle WatchVideo;
    public GUIStyle FontAlbMare;
    public GUIStyle FontAlbMic;

	public Texture2D PlayButton;
	public Texture2D BackToMenu;
	public Texture2D Chip5;
	public Texture2D Chip10;
	public Texture2D Chip25;
	public Texture2D Chip50;
	public Texture2D Chip100;
	public Texture2D PopUpBackground;
	public Texture2D PopUpFrame;
	public Texture2D GoToShop;

	public static bool ZoomEffect;

	/// <summary>
	/// Net result of the last spin, shown as a label and used to choose the win or lose sound. It
	/// is float, and the bonus multipliers cast it to int before adding it to SumaUser.
	/// </summary>
	public static float castig;

	/// <summary>
	/// Set when a spin starts and cleared after the colour fields are paid, so the colour payout
	/// happens once per spin even though the settle block runs on every OnGUI call.
	/// </summary>
	bool RidicaBanii;


	public AudioSource INVARTEOPEMATA;
	public AudioClip INVARTITA;

	public AudioSource WinAndLose;
	public AudioClip Win;
	public AudioClip Lose;

	/// <summary>
	/// Set when a spin is refused for lack of stakes, together with the time in TimpPlaceBets.
	/// Nothing in this class reads either value.
	/// </summary>
	public static bool NePariat;
	public static float TimpPlaceBets;



	void Start()
	{
        NumarBonus = 0;

        PurpleGem = 0;
        GreenGem = 0;
        BrownGem = 0;
        BlueGem = 0;
        WhiteGem = 0;
        RedGem = 0;
        YellowGem = 0;

		NegruMare = 0;
		RosuMare = 0;
		RosuMic = 0;
		VerdeMic = 0;
		AlbastruMic = 0;
		GalbenMic = 0;

		INVARTEOPEMATA.clip = INVARTITA;

		// The layout is based on 960 by 640, so on a 1920 by 1280 screen X and Y are both 2 and
		// every rect doubles.
		X = Screen.width/960f;
		Y = Screen.height/640f;
        // When the "TotalCoins" key is missing or below 9, 100 coins are added to the balance, so
        // coins bought before are kept. Setting the key to 10 afterwards means the seed happens
        // only on the first run.
        if (PlayerPrefs.GetInt("TotalCoins") < 9)
        {
            PlayerPrefs.SetInt("Total", PlayerPrefs.GetInt("Total") + 100);
        }
        SumaUser = PlayerPrefs.GetInt("Total");

        PlayerPrefs.SetInt("TotalCoins", 10);

		castig  = 0;
		
	}


	void Update()
	{
		


		// A reset asked for by InGame zeroes all thirteen stakes without crediting them back to
		// SumaUser, and then clears the flag so it happens once.
		if(InGame.ResetBet)
		{
            PurpleGem = 0;
            GreenGem = 0;
            BrownGem = 0;
            BlueGem = 0;
            WhiteGem = 0;
            RedGem = 0;
            YellowGem = 0;

			NegruMare = 0;
			RosuMare = 0;
			RosuMic = 0;
			VerdeMic = 0;
			AlbastruMic = 0;
			GalbenMic = 0;

			InGame.ResetBet = false;
		}

		if(Rotire)
		{
			// The turn speed is 500 times the remaining spin time in degrees per second, so it
			// falls linearly to zero. For a 6 second spin, after 2 seconds it turns 2000 degrees
			// per second, and the whole spin turns about 250 × 6² = 9000 degrees.
			transform.Rotate(Vector3.forward * Time.deltaTime * 500 * (TimpRotire - (Time.time - TimpStartRotire)));
		}



		// Zero counts as affordable, so with no chip held a tap on a field adds nothing.
		if(InHand <= SumaUser)
		{
			CanBet = true;
		}
		else
		{
			CanBet = false;
		}
	}


	void OnGUI()
	{
		// Balances below 100 get the larger font size.
		if(SumaUser < 100)
		FONT.fontSize = (int)(X*35);
		else
		FONT.fontSize = (int)(X*30);

		FONTMIC.fontSize = (int)(X*30); 

        FontAlbMic.fontSize = (int)(X * 30);

        FontAlbMare.fontSize = (int)(X * 40); 

        if (!ZoomEffect && !InGame.Pause)
        {

            // Spin repeats the bet saved by the last round-button spin. The repeated stake must be
            // above 0 and strictly below the balance. Chips already on the table go back to the
            // balance, the stake is taken from SumaUser in one go, and the balance is then saved.
            if (GUI.Button(new Rect(X * 570, Y * 560, X * 170, Y * 60), string.Empty, Spin) && !Rotire)
            {

                if (NegruMareAgain + RosuMareAgain + GalbenMicAgain + RosuMicAgain + AlbastruMicAgain + VerdeMicAgain
                    + PurpleGemAgain + GreenGemAgain + BrownGemAgain + BlueGemAgain + WhiteGemAgain + RedGemAgain + YellowGemAgain > 0 && NegruMareAgain + RosuMareAgain + GalbenMicAgain + RosuMicAgain + AlbastruMicAgain + VerdeMicAgain +
                    PurpleGemAgain + GreenGemAgain + BrownGemAgain + BlueGemAgain + WhiteGemAgain + RedGemAgain + YellowGemAgain < SumaUser)
                {
                    // The stakes already on the table were deducted when they were placed, so they
                    // are added back before being replaced. Example: 20 on the table, a saved bet
                    // of 30 and a balance of 100 gives 120, then 90.
                    SumaUser += NegruMare + RosuMare + GalbenMic + RosuMic + AlbastruMic + VerdeMic
                    + PurpleGem + GreenGem + BrownGem + BlueGem + WhiteGem + RedGem + YellowGem;
                    NegruMare = NegruMareAgain;
                    RosuMare = RosuMareAgain;
                    GalbenMic = GalbenMicAgain;
                    RosuMic = RosuMicAgain;
                    AlbastruMic = AlbastruMicAgain;
                    VerdeMic = VerdeMicAgain;

                    PurpleGem = PurpleGemAgain;
                    GreenGem = GreenGemAgain;
                    BrownGem = BrownGemAgain;
                    BlueGem = BlueGemAgain;
                    WhiteGem = WhiteGemAgain;
                    RedGem = RedGemAgain;
                    YellowGem = YellowGemAgain;

                    SumaUser -= NegruMareAgain + RosuMareAgain + GalbenMicAgain + RosuMicAgain + AlbastruMicAgain + VerdeMicAgain
                    + PurpleGemAgain + GreenGemAgain + BrownGemAgain + BlueGemAgain + WhiteGemAgain + RedGemAgain + YellowGemAgain;

                    INVARTEOPEMATA.Play();
                    Sounds.BClick = true;

                    ZoomEffect = true;

                    Rotire = true;

                    castig = 0;

                    TimpStartRotire = Time.time;
                    // With int arguments Random.Range excludes the upper bound, so a spin lasts 5,
                    // 6 or 7 seconds.
                    TimpRotire = Random.Range(5, 8);

                    RidicaBanii = true;

                    PlayerPrefs.SetInt("Total", SumaUser);
                    print(PlayerPrefs.GetInt("Total"));

                    ridicaBaniGems = true;

                }
                else
                {
                    NePariat = true;
                    TimpPlaceBets = Time.time;
                }
            }

            // The round button spins with the stakes now on the table and records them for the
            // Spin button to replay.
            if (GUI.Button(new Rect(X * 820, Y * 518, X * 100, X * 100), string.Empty, SpinRotund) && !Rotire)
            {

                // At least one coin must be on the table, or the spin is refused and NePariat is
                // raised instead.
                if (NegruMare + RosuMare + GalbenMic + RosuMic + AlbastruMic + VerdeMic 
                    
                    + PurpleGem + GreenGem + BrownGem + BlueGem + WhiteGem + RedGem + YellowGem> 0)
                {

                    // The stakes were already taken from SumaUser when placed, so this path only
                    // copies them and changes no balance.
                    NegruMareAgain = NegruMare;
                    RosuMareAgain = RosuMare;
                    GalbenMicAgain = GalbenMic;
                    RosuMicAgain = RosuMic;
                    AlbastruMicAgain = AlbastruMic;
                    VerdeMicAgain = VerdeMic;

                    PurpleGemAgain = PurpleGem;
                    GreenGemAgain = GreenGem;
                    BrownGemAgain = BrownGem;
                    BlueGemAgain = BlueGem;
                    WhiteGemAgain = WhiteGem;
                    RedGemAgain = RedGem;
                    YellowGemAgain = YellowGem;

                    INVARTEOPEMATA.Play();
                    Sounds.BClick = true;

                    ZoomEffect = true;

                    // Only spins started by this button count toward the bonus pop-up; the Spin
                    // button does not increment it.
                    NumarBonus++;

                    Rotire = true;

                    castig = 0;

                    TimpStartRotire = Time.time;
                    TimpRotire = Random.Range(5, 8);

                    RidicaBanii = true;

                    // Stores the balance after the stakes were deducted, before any payout.
                    PlayerPrefs.SetInt("Total", SumaUser);
                    print(PlayerPrefs.GetInt("Total"));

                    ridicaBaniGems = true;
                }
                else
                {
                    NePariat = true;
                    TimpPlaceBets = Time.time;
                }
            }

            // Zeroes every stake. SumaUser then takes the stored "Total", the value written at the
            // last save point.
            if (GUI.Button(new Rect(X * 350, Y * 560, X * 170, Y * 60), string.Empty, ClearBeats) && !Rotire)
            {
                Sounds.BClick = true;
                SumaUser += RosuMare + NegruMare + RosuMic + VerdeMic + AlbastruMic + GalbenMic
                + PurpleGem + GreenGem + BrownGem + BlueGem + WhiteGem + RedGem + YellowGem;
                NegruMare = 0;
                RosuMare = 0;
                RosuMic = 0;
                VerdeMic = 0;
                AlbastruMic = 0;
                GalbenMic = 0;
                PurpleGem = 0;
                GreenGem = 0;
                BrownGem = 0;
                BlueGem = 0;
                WhiteGem = 0;
                RedGem = 0;
                YellowGem = 0;

                SumaUser = PlayerPrefs.GetInt("Total");
            }
        }

        // Runs on every OnGUI call once the spin time has passed, including before any spin, and
        // sets Rotire to false at its end.
        if (Time.time - TimpStartRotire> TimpRotire)
        {
            INVARTEOPEMATA.Stop();

            // Moves the wheel by 0.1 degree per call toward an integer angle ending in 6. Example:
            // 123.4 truncates to 123, which is above 6, so the angle drops by 0.1 until it
            // truncates to 116. An angle of 3.2 rises instead until it reaches 6.
            if ((int)transform.eulerAngles.z % 10 != 6)
            {
                if ((int)transform.eulerAngles.z < 6)
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + .1f);
            }

            if ((int)transform.eulerAngles.z % 10 != 6)
            {
                if ((int)transform.eulerAngles.z > 6)
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z - .1f);
            }

            // This runs once the snap has settled on an angle ending in 6, so the colour fields are
            // paid at the angle the wheel shows.
            if (RidicaBanii && (int)transform.eulerAngles.z % 10 == 6)
            {
                // The large fields split the circle: from 106 to 276 degrees the black field pays
                // 2 times its stake, and any other angle pays the red one. Example: 10 staked at
                // 56 degrees returns 20.
                if ((int)transform.eulerAngles.z >= 106 && (int)transform.eulerAngles.z <= 276)
                {

                    SumaUser += NegruMare * 2;
                    castig += NegruMare * 2;
                }
                else
                {

                    SumaUser += RosuMare * 2;
                    castig += RosuMare * 2;
                }

                // Each small colour field pays 4 times its stake over its own 80 degree range.
                // Boundary angles such as 16 and 106 fall in two ranges, and both fields pay
                // there.
                if ((int)transform.eulerAngles.z >= 16 && (int)transform.eulerAngles.z <= 96)
                {

                    SumaUser += GalbenMic * 4;
                    castig += GalbenMic * 4;
                }

                if (((int)transform.eulerAngles.z >= 106 && (int)transform.eulerAngles.z <= 186))
                {

                    SumaUser += RosuMic * 4;
                    castig += RosuMic * 4;
                }




                if ((int)transform.eulerAngles.z >= 196 && (int)transform.eulerAngles.z <= 276)
                {

                    SumaUser += AlbastruMic * 4;
                    castig += AlbastruMic * 4;
                }





                // The green range wraps past 0, so it uses OR: 286 to 359 and 0 to 16.
                if ((int)transform.eulerAngles.z >= 286 || (int)transform.eulerAngles.z <= 16)
                {

                    SumaUser += VerdeMic * 4;
                    castig += VerdeMic * 4;
                }
				
				// Taking away the whole stake turns castig into the net result. The gem stakes are
				// included here, but their winnings are added later in GemsOnWheels. Example: 10
				// on red at 56 degrees gives 20 − 10 = 10.
				castig -= NegruMare + RosuMare + GalbenMic + RosuMic + AlbastruMic + VerdeMic
                    + PurpleGem + GreenGem + BrownGem + BlueGem + WhiteGem + RedGem + YellowGem;
				
                // When the stored bonus counter equals 5 and the net result is positive, 4 times
                // the net result is added to the balance and the counter is cleared. Example: a
                // net 10 adds 40. If the 10x bonus also applies, it then works from 40 and adds
                // 400. Gem winnings are added after this step, so they are never multiplied.
                if (PlayerPrefs.GetInt("Bonus4x") == 5 && castig>0)
                {
                    SumaUser += (int)castig*4;
                    castig*=4;
                    PlayerPrefs.SetInt("Bonus4x", 0);
                }
                if (PlayerPrefs.GetInt("Bonus10x") == 5 && castig > 0)
                {
                    SumaUser += (int)castig*10;
                    castig*=10;
                    PlayerPrefs.SetInt("Bonus10x", 0);
                }

         
                // Only the colour stakes are cleared here. The gem stakes stay until GemsOnWheels
                // has paid them.
                NegruMare = 0;
                RosuMare = 0;
                RosuMic = 0;
                VerdeMic = 0;
                AlbastruMic = 0;
                GalbenMic = 0;
                RidicaBanii = false;
            }

            // Gems are paid only once the whole-degree angle ends in 6, and ridicaBaniGems makes
            // sure this happens once per spin. The win or lose sound then follows the whole result.
            if ((int)transform.eulerAngles.z % 10 == 6 && ridicaBaniGems)
            {
                // Runs after the colour payout in the same call, so castig holds the full spin
                // result by the time the sound is chosen. Zero counts as a win.
                GemsOnWheels();
                ridicaBaniGems = false;

				if(castig >=0)
					WinAndLose.clip = Win;
				else
					WinAndLose.clip = Lose;

                WinAndLose.Play();
            }




            // Cleared even while the snap is still moving the wheel, so the buttons guarded by
            // !Rotire work again at once.
            Rotire = false;

        }
		



		// Chip selection is hidden while the zoom effect or pause is active.
		if(!ZoomEffect && !InGame.Pause)
		{
            Rect im5 = new Rect(X * 295, Y * 430, X * 90, X * 90);
            Rect im10 = new Rect(X * 395, Y * 430, X * 90, X * 90);
            Rect im25 = new Rect(X * 495, Y * 430, X * 90, X * 90);
            Rect im50 = new Rect(X * 595, Y * 430, X * 90, X * 90);
            Rect im100 = new Rect(X* 695, Y* 430, X * 90, X * 90);
			
			// A chip is picked by a click or by the pointer hovering over a slightly larger area.
			// The GUI y axis runs downward, so the mouse y is flipped with Screen.height, and the
			// x is shifted by X*30.
			if(GUI.Button(new Rect(X*355, Y*435, X*70, X*70),Chip5,GUIStyle.none)||
				im5.Contains(new Vector2(Input.mousePosition.x - X*30,Screen.height -Input.mousePosition.y)))
			{
				InHand = 5;
			}
		
		
			if(GUI.Button(new Rect(X*455, Y*435, X*70, X*70),Chip10,GUIStyle.none)||
				im10.Contains(new Vector2(Input.mousePosition.x - X*30,Screen.height -Input.mousePosition.y)))
			{
				InHand = 10;
			}
		
		
			if(GUI.Button(new Rect(X*555, Y*435, X*70, X*70),Chip25,GUIStyle.none)||
				im25.Contains(new Vector2(Input.mousePosition.x - X*30,Screen.height -Input.mousePosition.y)))
			{
				InHand = 25;
			}
		
		
			if(GUI.Button(new Rect(X*655, Y*435, X*70, X*70),Chip50,GUIStyle.none)||
				im50.Contains(new Vector2(Input.mousePosition.x - X*30,Screen.height -Input.mousePosition.y)))
			{
				InHand = 50;
			}
		
		
			if(GUI.Button(new Rect(X*755, Y*435, X*70, X*70),Chip100,GUIStyle.none)||
				im100.Contains(new Vector2(Input.mousePosition.x - X*30,Screen.height -Input.mousePosition.y)))
			{
				InHand = 100;
			}
		}



		// The held chip is drawn under the pointer, offset up and left so it sits over the touch
		// point.
		if(InHand == 5)
			GUI.DrawTexture(new Rect(Input.mousePosition.x - X*50,Screen.height -Input.mousePosition.y -Y*50,X*90,X*90),Chip5);
		if(InHand == 10)
			GUI.DrawTexture(new Rect(Input.mousePosition.x - X*50,Screen.height -Input.mousePosition.y -Y*50,X*90,X*90),Chip10);
		if(InHand == 25)
			GUI.DrawTexture(new Rect(Input.mousePosition.x - X*50,Screen.height -Input.mousePosition.y -Y*50,X*90,X*90),Chip25);
		if(InHand == 50)
			GUI.DrawTexture(new Rect(Input.mousePosition.x - X*50,Screen.height -Input.mousePosition.y -Y*50,X*90,X*90),Chip50);
		if(InHand == 100)
			GUI.DrawTexture(new Rect(Input.mousePosition.x - X*50,Screen.height -Input.mousePosition.y -Y*50,X*90,X*90),Chip100);




		// Bets are placed when the first touch ends. The pointer position is read from
		// Input.mousePosition, flipped to GUI coordinates.
		if(Input.touchCount >0)	
		{
			bool betPlaced = false;


			Rect BetBarza =new Rect(X*480,Y*330,X*115,Y*78);

			Rect BetCaine =new Rect(X*615,Y*330,X*115,Y*78);

			Rect BetRosuMic =new Rect(X*370,Y*245,X*90,Y*70);

            Rect BetVerdeMic = new Rect(X * 500, Y * 245, X * 90, Y * 70);

            Rect BetAlbastruMic = new Rect(X * 625, Y * 245, X * 90, Y * 70);

            Rect BetGalbenMic = new Rect(X * 745, Y * 245, X * 90, Y * 70);

            Rect BetPurpleGem = new Rect(X * 320, Y * 75, X * 70, Y * 80);

            Rect BetGreenGem = new Rect(X * 403, Y * 75, X * 70, Y * 80);

            Rect BetBrownGem = new Rect(X * 485, Y * 75, X * 70, Y * 80);

            Rect BetBlueGem = new Rect(X * 570, Y * 75, X * 70, Y * 80);

            Rect BetWhiteGem = new Rect(X * 655, Y * 75, X * 70, Y * 80);

            Rect BetRedGem = new Rect(X * 738, Y * 75, X * 70, Y * 80);

            Rect BetYellowGem = new Rect(X * 823, Y * 75, X * 70, Y * 80);



			// The fields are checked in order. betPlaced lets at most one field take the chip per
			// touch, and each hit moves InHand from the balance to that field and empties the
			// hand.
			if(!betPlaced && Input.GetTouch (0).phase == TouchPhase.Ended)
			{

				if(BetBarza.Contains(new Vector2(Input.mousePosition.x,Screen.height- Input.mousePosition.y)) && CanBet)
				{
					RosuMare += InHand;
					SumaUser -= InHand;
					InHand = 0;
					Sounds.PCoin = true;
					betPlaced = true;
				}
			}

			if(!betPlaced && Input.GetTouch (0).phase == TouchPhase.Ended)
			{

				if(BetCaine.Contains(new Vector2(Input.mousePosition.x,Screen.height - Input.mousePosition.y)) && CanBet)
				{
					NegruMare += InHand;
					SumaUser -= InHand;
					InHand = 0;
					Sounds.PCoin = true;
					betPlaced = true;
				}
			}

			if(!betPlaced && Input.GetTouch (0).phase == TouchPhase.Ended)
			{

				if(BetRosuMic.Contains(new Vector2(Input.mousePosition.x,Screen.height - Input.mousePosition.y)) && CanBet)
				{
					RosuMic += InHand;
					SumaUser -= InHand;
					InHand = 0;
					Sounds.PCoin = true;
					betPlaced = true;
				}
			}


            if (!betPlaced && Input.GetTouch(0).phase == TouchPhase.Ended)
			{

                if (BetVerdeMic.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) && CanBet)
				{
                    VerdeMic += InHand;
					SumaUser -= InHand;
					InHand = 0;
					Sounds.PCoin = true;
					betPlaced = true;
				}
			}

            if (!betPlaced && Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                if (BetAlbastruMic.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) && CanBet)
                {
                    AlbastruMic += InHand;
                    SumaUser -= InHand;
                    InHand = 0;
                    Sounds.PCoin = true;
                    betPlaced = true;
                }
            }

            if (!betPlaced && Input.GetTouch(0).phase == TouchPhase.Ended)
			{

                if (BetGalbenMic.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) && CanBet)
				{
                    GalbenMic += InHand;
					SumaUser -= InHand;
					InHand = 0;
					Sounds.PCoin = true;
					betPlaced = true;
				}
			}

            if (!betPlaced && Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                if (BetPurpleGem.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) && CanBet)
                {
                    PurpleGem += InHand;
                    SumaUser -= InHand;
                    InHand = 0;
                    Sounds.PCoin = true;
                    betPlaced = true;
                }
            }

            if (!betPlaced && Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                if (BetGreenGem.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) && CanBet)
                {
                    GreenGem += InHand;
                    SumaUser -= InHand;
                    InHand = 0;
                    Sounds.PCoin = true;
                    betPlaced = true;
                }
            }

            if (!betPlaced && Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                if (BetBrownGem.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) && CanBet)
                {
                    BrownGem += InHand;
                    SumaUser -= InHand;
                    InHand = 0;
                    Sounds.PCoin = true;
                    betPlaced = true;
                }
            }

            if (!betPlaced && Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                if (BetBlueGem.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) && CanBet)
                {
                    BlueGem += InHand;
                    SumaUser -= InHand;
                    InHand = 0;
                    Sounds.PCoin = true;
                    betPlaced = true;
                }
            }

            if (!betPlaced && Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                if (BetWhiteGem.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) && CanBet)
                {
                    WhiteGem += InHand;
                    SumaUser -= InHand;
                    InHand = 0;
                    Sounds.PCoin = true;
                    betPlaced = true;
                }
            }

            if (!betPlaced && Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                if (BetRedGem.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) && CanBet)
                {
                    RedGem += InHand;
                    SumaUser -= InHand;
                    InHand = 0;
                    Sounds.PCoin = true;
                    betPlaced = true;
                }
            }

            if (!betPlaced && Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                if (BetYellowGem.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) && CanBet)
                {
                    YellowGem += InHand;
                    SumaUser -= InHand;
                    InHand = 0;
                    Sounds.PCoin = true;
                    betPlaced = true;
                }
            }


			// A touch that ends outside every field, or on one the chip cannot be afforded for,
			// drops the held chip.
			if(!betPlaced && Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				
				InHand = 0;
			}

		}








		if(!ZoomEffect && !InGame.Pause)
		{


            // Each non-zero stake is written over its own table area: large fonts for the two
            // large fields, small ones for the other colour fields and the gems.
            if (RosuMare > 0)
            {
                GUI.Label(new Rect(X*489, Y*343, X*100, Y*55), "" + RosuMare,FontAlbMare);

            }


            if (NegruMare > 0)
            {
                GUI.Label(new Rect(X * 625, Y * 343, X * 100, Y * 55), "" + NegruMare, FontAlbMare);

            }



            if (RosuMic > 0)
            {
                GUI.Label(new Rect(X * 372, Y * 250, X * 80, Y * 55), "" + RosuMic,FontAlbMic);

            }


            if (VerdeMic > 0)
            {
                GUI.Label(new Rect(X * 501, Y * 250, X * 80, Y * 55), "" + VerdeMic, FontAlbMic);

            }


            if (AlbastruMic > 0)
            {
                GUI.Label(new Rect(X * 538, Y * 250, X * 260, Y * 55), "" + AlbastruMic, FontAlbMic);

            }


            if (GalbenMic > 0)
            {
                GUI.Label(new Rect(X * 750, Y * 250, X * 80, Y * 55), "" + GalbenMic, FontAlbMic );

            }

            if (PurpleGem > 0)
            {
                GUI.Label(new Rect(X * 335, Y * 160, X * 50, Y * 58), "" + PurpleGem, FONTMIC);

            }


            if (GreenGem > 0)
            {
                GUI.Label(new Rect(X * 418, Y * 160, X * 50, Y * 58), "" + GreenGem, FONTMIC);

            }


            if (BrownGem > 0)
            {
                GUI.Label(new Rect(X * 501, Y * 160, X * 50, Y * 58), "" + BrownGem, FONTMIC);

            }


            if (BlueGem > 0)
            {
                GUI.Label(new Rect(X * 585, Y * 160, X * 50, Y * 58), "" + BlueGem, FONTMIC);

            }


            if (WhiteGem > 0)
            {
                GUI.Label(new Rect(X * 671, Y * 160, X * 50, Y * 58), "" + WhiteGem, FONTMIC);

            }


            if (RedGem > 0)
            {
                GUI.Label(new Rect(X * 755, Y * 160, X * 50, Y * 58), "" + RedGem, FONTMIC);

            }


            if (YellowGem > 0)
            {
                GUI.Label(new Rect(X * 841, Y * 160, X * 50, Y * 58), "" + YellowGem, FONTMIC);

            }


            // The balance label sits at the bottom left and uses the size chosen at the top of
            // OnGUI.
            GUI.Label(new Rect(X * 75, Y * 510, X * 200, Y * 150), "" + SumaUser, FONT);


        }
		
		
		
		




		// A lower depth draws this script's GUI above scripts with a higher depth, which keeps the
		// pop-ups below on top.
		GUI.depth = -100;
		
		
		if(!InGame.Pause)
		{
			if(InGame.ShowMessage)
			{
				
				// The last spin's net result is shown only while InGame asks for both a message
				// and the winnings.
				if(InGame.ShowCastig)
				{
					GUI.Label(new Rect(X*380,Y*480,X*200,Y*150),""+castig,FONT);
				}
			}
		}

		
		// The out-of-coins pop-up appears only when the balance is 0 and nothing is left on the
		// table.
		if(SumaUser == 0 && NegruMare + RosuMare + GalbenMic +RosuMic + AlbastruMic + VerdeMic
            + PurpleGem + GreenGem + BrownGem + BlueGem + WhiteGem + RedGem + YellowGem==0)
		{
			GUI.DrawTexture(new Rect(X*0,0,Screen.width,Screen.height),PopUpBackground);
			
			GUI.DrawTexture(new Rect(X*250,Y*80,X*500,X*300),PopUpFrame);
			
			// Saves the balance, locks the screen in portrait and loads the "Store" scene.
			if(GUI.Button(new Rect(X*350,Y*480,X*300,X*80),"",GoToShopButton))
			{
				Sounds.BClick = true;
				PlayerPrefs.SetInt("Total",SumaUser);
				DeviceScreen.Autorottate = false;
				Screen.orientation = ScreenOrientation.Portrait;
				Application.LoadLevel("Store");
			}
            // Credits and saves 100 coins, then shows an interstitial ad. The balance is then
            // above 0, so the pop-up closes on the next call.
            if (GUI.Button(new Rect(X * 350, Y * 310, X * 300, X * 80), "", WatchVideo))
            {
                Sounds.BClick = true;
                SumaUser += 100;
                PlayerPrefs.SetInt("Total", SumaUser);
                AppLovin.ShowInterstitial();
            }
		}

        // Drawn only while no zoom effect is running, after every fifth round-button spin.
        if (NumarBonus == 5&&ZoomEffect==false)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), PopUpBonus);

            GUI.DrawTexture(new Rect(X * 145, Y * 20, X * 700, X * 500), PopUpFrameBonus);
            if (GUI.Button(new Rect(X * 350, Y * 330, X * 300, X * 80), "",watchVideoBonus ))
            {
                Sounds.BClick = true;
                AppLovin.ShowInterstitial();
                NumarBonus = 0;
                // The 100 coins are credited and saved, as the out-of-coins video does.
                SumaUser += 100;
                PlayerPrefs.SetInt("Total", SumaUser);
                

            }
            // Opens the ad network's more-apps page and leaves the counter unchanged, so the
            // pop-up stays open.
            if (GUI.Button(new Rect(Screen.width * 0.16f, Screen.height * 0.00f, Screen.width * 0.21f, Screen.height * 0.1f), "", FreeGame))
            {

                ChartboostAndroid.showMoreApps();

            }

            // Closes the pop-up without crediting coins.
            if (GUI.Button(new Rect(0, 0, Screen.width * 0.21f, Screen.height * 0.32f), "", ResumeBonus))
            {
                Sounds.BClick = true;
                NumarBonus = 0;
            }
        
        }

	}


    /// <summary>
    /// Set when a spin starts and cleared after GemsOnWheels runs, so gems are paid once per spin.
    /// </summary>
    bool ridicaBaniGems;

    /// <summary>
    /// Pays the gem stakes by matching the truncated wheel angle against a fixed list. The 36
    /// listed angles, 6 to 356 in steps of 10, each appear once, so every settled angle pays
    /// exactly one gem type. Green and brown pay 5 times, purple, blue and white 7 times, and red
    /// and yellow 4 times. Example: 10 on yellow at 126 degrees adds 40 to the balance and to
    /// castig.
    /// </summary>
    void GemsOnWheels()
   {
        if ((int)transform.eulerAngles.z == 6)
        {
            SumaUser += GreenGem*5;
            castig += GreenGem*5;
        }

        if ((int)transform.eulerAngles.z == 26)
        {
            SumaUser += GreenGem*5;
            castig += GreenGem*5;
        }

        if ((int)transform.eulerAngles.z == 46)
        {
            SumaUser += GreenGem*5;
            castig += GreenGem*5;
        }

        if ((int)transform.eulerAngles.z == 66)
        {
            SumaUser += GreenGem*5;
            castig += GreenGem*5;
        }

        if ((int)transform.eulerAngles.z == 86)
        {
            SumaUser += GreenGem*5;
            castig += GreenGem*5;
        }

        if ((int)transform.eulerAngles.z == 36)
        {
            SumaUser += PurpleGem*7;
            castig += PurpleGem*7;
        }

        if ((int)transform.eulerAngles.z == 56)
        {
            SumaUser += PurpleGem*7;
            castig += PurpleGem*7;
        }

        if ((int)transform.eulerAngles.z == 76)
        {
            SumaUser += PurpleGem*7;
            castig += PurpleGem*7;
        }

        if ((int)transform.eulerAngles.z == 96)
        {
            SumaUser += PurpleGem*7;
            castig += PurpleGem*7;
        }

        if ((int)transform.eulerAngles.z == 286)
        {
            SumaUser += BrownGem*5;
            castig += BrownGem*5;
        }

        if ((int)transform.eulerAngles.z == 306)
        {
            SumaUser += BrownGem*5;
            castig += BrownGem*5;
        }

        if ((int)transform.eulerAngles.z == 326)
        {
            SumaUser += BrownGem*5;
            castig += BrownGem*5;
        }

        if ((int)transform.eulerAngles.z == 346)
        {
            SumaUser += BrownGem*5;
            castig += BrownGem*5;
        }

        if ((int)transform.eulerAngles.z == 16)
        {
            SumaUser += BrownGem*5;
            castig += BrownGem*5;
        }

        if ((int)transform.eulerAngles.z == 296)
        {
            SumaUser += BlueGem*7;
            castig += BlueGem*7;
        }

        if ((int)transform.eulerAngles.z == 316)
        {
            SumaUser += BlueGem*7;
            castig += BlueGem*7;
        }

        if ((int)transform.eulerAngles.z == 336)
        {
            SumaUser += BlueGem*7;
            castig += BlueGem*7;
        }

        if ((int)transform.eulerAngles.z == 356)
        {
            SumaUser += BlueGem*7;
            castig += BlueGem*7;
        }

        /////////////////////////WHITE
        if ((int)transform.eulerAngles.z == 136)
        {
            SumaUser += WhiteGem*7;
            castig += WhiteGem * 7;
        }

        if ((int)transform.eulerAngles.z == 176)
        {
            SumaUser += WhiteGem*7;
            castig += WhiteGem * 7;
        }

        if ((int)transform.eulerAngles.z == 206)
        {
            SumaUser += WhiteGem*7;
            castig += WhiteGem * 7;
        }

        if ((int)transform.eulerAngles.z == 266)
        {
            SumaUser += WhiteGem*7;
            castig += WhiteGem*7;
        }

        if ((int)transform.eulerAngles.z == 276)
        {
            SumaUser += RedGem*4;
            castig += RedGem*4;
        }

        if ((int)transform.eulerAngles.z == 256)
        {
            SumaUser += RedGem*4;
            castig += RedGem*4;
        }

        if ((int)transform.eulerAngles.z == 236)
        {
            SumaUser += RedGem*4;
            castig += RedGem*4;
        }

        if ((int)transform.eulerAngles.z == 216)
        {
            SumaUser += RedGem*4;
            castig += RedGem*4;
        }

        if ((int)transform.eulerAngles.z == 166)
        {
            SumaUser += RedGem*4;
            castig += RedGem*4;
        }

        if ((int)transform.eulerAngles.z == 146)
        {
            SumaUser += RedGem*4;
            castig += RedGem*4;
        }

        if ((int)transform.eulerAngles.z == 106)
        {
            SumaUser += RedGem*4;
            castig += RedGem*4;
        }

        if ((int)transform.eulerAngles.z == 116)
        {
            SumaUser += YellowGem*4;
            castig += YellowGem*4;
        }

        if ((int)transform.eulerAngles.z == 126)
        {
            SumaUser += YellowGem*4;
            castig += YellowGem * 4;
        }

        if ((int)transform.eulerAngles.z == 156)
        {
            SumaUser += YellowGem*4;
            castig += YellowGem*4;
        }
        if ((int)transform.eulerAngles.z == 186)
        {
            SumaUser += YellowGem*4;
            castig += YellowGem*4;
        }

        if ((int)transform.eulerAngles.z == 196)
        {
            SumaUser += YellowGem*4;
            castig += YellowGem*4;
        }

        if ((int)transform.eulerAngles.z == 226)
        {
            SumaUser += YellowGem*4;
            castig += YellowGem*4;
        }

        if ((int)transform.eulerAngles.z == 246)
        {
            SumaUser += YellowGem*4;
            castig += YellowGem*4;
        }

        // All gem stakes are cleared whether or not they won. Losing stakes were already deducted
        // when placed and counted in castig before this call.
        PurpleGem = 0;
        GreenGem = 0;
        BrownGem = 0;
        BlueGem = 0;
        WhiteGem = 0;
        RedGem = 0;
        YellowGem = 0;

    
       
    }
}
