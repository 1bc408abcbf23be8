/*
 * Tests the gameplay table with taps, drags and waits at the points listed below. They read the
 * game's static balance, spin and win fields, the saved prefs and the frame's shown names; as the
 * fields are static, Play turns off parallel tests. AtTable opens a fresh Play and taps the menu's
 * play point. Passing an earlier Play's prefs path resumes from its saved total. Play.Round sets
 * the wheel's angle so that a round stops on a known field.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Points on the table: chips 5 (416 559), 10 (523 559), 25 (629 559), 100 (843 559); fields: big red (573 443),
// big black (717 443), green gem (467 138), off every field (150 400); round Spin (928 675), Spin (699 708),
// Clear (464 708); pause (100 120).
public class TableTests
{
	static Play AtTable(string prefs = null)
	{
		var play = new Play(prefs);
		play.player.Tap(200, 350);
		return play;
	}

	[Fact]
	public void BalanceIs100OnTheFirstGameAndTheSavedTotalLater()
	{
		var play = AtTable();
		Assert.True(play.Shows("100"));
		play.Round(326);
		// Red pays double: 100 - 5 + 10 = 105.
		Assert.Equal(105, PlayerPrefs.GetInt("Total"));

		// A second Play on the same prefs file starts from the saved 105, not 100.
		play = AtTable(play.prefs);
		Assert.Equal(105, WheelRotate.SumaUser);
		Assert.True(play.Shows("105"));
	}

	[Fact]
	public void ChipGoesOnAFieldOnlyWhenItFitsTheBalance()
	{
		var play = AtTable();
		play.player.Drag(523, 559, 573, 443);
		Assert.Equal(90, WheelRotate.SumaUser);
		Assert.True(play.Shows("10") && play.Shows("90"));
		Assert.Contains("play PutCoin", play.Printed());

		// The 100 chip doesn't fit the 90 left, and a chip dropped off every field goes nowhere,
		// so the balance stays at 90 and no coin sound plays.
		play.player.Drag(843, 559, 717, 443);
		play.player.Drag(416, 559, 150, 400);
		Assert.Equal(90, WheelRotate.SumaUser);
		Assert.DoesNotContain("PutCoin", play.Printed());
	}

	[Fact]
	public void RoundSpinTurnsTheWheelWithBetsAndAsksForBetsWithout()
	{
		var play = AtTable();
		// With no bet, the round Spin leaves the wheel still and shows the bet hint for less than
		// 2 s.
		play.player.Tap(928, 675);
		Assert.False(WheelRotate.Rotire);
		Assert.True(play.Shows("BetText"));
		play.player.Wait(2);
		Assert.False(play.Shows("BetText"));

		play.player.Drag(416, 559, 573, 443);
		play.player.Tap(928, 675);
		float start = Time.time;
		Assert.Contains("play INVARTITA", play.Printed());
		play.player.Wait(1);
		// behaviours[0] is InGame, added first on the camera object, so its camera is the scene's;
		// during the spin its field of view drops below 60.
		Assert.True(play.Wheel().eulerAngles.z != 0 && play.player.behaviours[0].camera.fieldOfView < 60);
		while (WheelRotate.Rotire)
			play.player.Frame();
		// The wheel turns 5, 6 or 7 s; the range allows a tenth of a second either side.
		Assert.InRange(Time.time - start, 4.9f, 7.1f);
	}

	[Fact]
	public void WheelPaysTheFieldsWhereItStopsAndTheBalanceIsSaved()
	{
		var play = AtTable();
		play.player.Drag(523, 559, 573, 443);
		play.player.Drag(416, 559, 467, 138);
		play.player.Tap(928, 675);
		while (WheelRotate.Rotire)
			play.player.Frame();
		play.player.Wait(2.5f);
		int stop = (int)play.Wheel().eulerAngles.z;
		// The payout follows from the stop angle: outside 106..276 red pays 20 for the 10 chip,
		// and 6, 26, 46, 66 or 86 pays 25 for the 5 chip on the gem; at 46, 20 + 25 = 45 and
		// castig is 30.
		int paid = (stop >= 106 && stop <= 276 ? 0 : 20) + (stop % 20 == 6 && stop <= 86 ? 25 : 0);
		Assert.Equal(paid - 15, WheelRotate.castig);
		Assert.True(play.Shows(paid > 15 ? "WinScreen" : "LoseScreen"));
		// The 15 staked is taken at once, leaving 85; the payout is added later.
		Assert.Equal(85, PlayerPrefs.GetInt("Total"));
		play.player.Wait(1.5f);
		Assert.Equal(85 + paid, PlayerPrefs.GetInt("Total"));

		play.player.Drag(523, 559, 573, 443);
		play.player.Drag(523, 559, 717, 443);
		// With 10 on red and 10 on black, one of them always pays 20, the same as the stake, so
		// the round is a draw.
		play.player.Tap(928, 675);
		play.player.Wait(7.5f);
		Assert.True(play.Shows("Draw!"));

		// A turn that ends between two fields pays the one the wheel settles on: 280 settles on 276, the black.
		play.player.Wait(3.5f);
		play.player.Drag(416, 559, 573, 443);
		play.player.Tap(928, 675);
		float turned;
		// Runs frames until the wheel turns 0.2 degrees or less in one frame; adding 360 before
		// the modulo measures a step across 0 correctly.
		do
		{
			float angle = play.Wheel().eulerAngles.z;
			play.player.Frame();
			turned = (play.Wheel().eulerAngles.z - angle + 360) % 360;
		} while (turned > 0.2f);
		play.Wheel().eulerAngles = new Vector3(0, 0, 280.5f);
		play.player.Wait(2.5f);
		Assert.Equal(276, (int)play.Wheel().eulerAngles.z);
		// The 5 on red is lost on black.
		Assert.Equal(-5, WheelRotate.castig);
	}

	[Fact]
	public void SpinRepeatsTheLastRoundButtonBetsAndClearReturnsTheChips()
	{
		var play = AtTable();
		// Before any round there are no bets to repeat.
		play.player.Tap(699, 708);
		Assert.False(WheelRotate.Rotire);
		Assert.True(play.Shows("BetText"));

		play.Round(326);
		Assert.Equal(105, WheelRotate.SumaUser);
		play.Wheel().eulerAngles = new Vector3(0, 0, 326);
		play.player.Drag(523, 559, 717, 443);
		play.player.Tap(699, 708);
		Assert.True(WheelRotate.Rotire);
		Assert.Equal(100, PlayerPrefs.GetInt("Total"));
		play.player.Wait(12);
		// 105, less the 10 on black and the repeated 5 on red, plus 20 from red at 326, gives 110.
		Assert.Equal(110, WheelRotate.SumaUser);

		play.player.Drag(523, 559, 573, 443);
		play.player.Drag(629, 559, 467, 138);
		Assert.Equal(75, WheelRotate.SumaUser);
		// 10 and 25 placed leave 75; Clear returns both chips, back to 110.
		play.player.Tap(464, 708);
		Assert.Equal(110, WheelRotate.SumaUser);
		Assert.False(play.Shows("25"));
	}

	[Fact]
	public void OutOfCoinsOffersTheVideoAndTheShop()
	{
		var play = AtTable();
		// 146 stops on black, so the 100 chip on red loses all of it.
		play.Wheel().eulerAngles = new Vector3(0, 0, 146);
		play.player.Drag(843, 559, 573, 443);
		play.player.Tap(928, 675);
		play.player.Wait(12);
		Assert.Equal(0, WheelRotate.SumaUser);
		play.Printed();
		play.player.Tap(533, 414);
		Assert.Equal(100, WheelRotate.SumaUser);
		Assert.Equal(100, PlayerPrefs.GetInt("Total"));
		Assert.Contains("applovin show interstitial", play.Printed());
		Assert.False(play.Shows("GoToShopButton"));

		play.Wheel().eulerAngles = new Vector3(0, 0, 146);
		play.player.Drag(843, 559, 573, 443);
		play.player.Tap(928, 675);
		play.player.Wait(12);
		// Out of coins again, the shop point opens the store in portrait with the total still 0.
		play.player.Tap(533, 618);
		Assert.Equal("Store", play.player.scene);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		Assert.Equal(0, PlayerPrefs.GetInt("Total"));
	}

	[Fact]
	public void BonusPopupAfterTheFifthRoundGivesAVideoWhoseCoinsStay()
	{
		var play = AtTable();
		for (int round = 0; round < 5; round++)
			play.Round(326);
		Assert.True(play.Shows("watchVideoBonus"));
		play.player.Tap(533, 438);
		Assert.Contains("applovin show interstitial", play.Printed());
		// Five rounds won at 5 each give 125, and the bonus video adds 100.
		Assert.Equal(225, WheelRotate.SumaUser);
		play.player.Tap(100, 120);
		// Pause, then its menu point, then play again: the 225 is kept.
		play.player.Tap(520, 350);
		play.player.Tap(200, 350);
		Assert.Equal(225, WheelRotate.SumaUser);

		for (int round = 0; round < 5; round++)
			play.Round(326);
		play.player.Tap(250, 30);
		Assert.Contains("chartboost show more apps", play.Printed());
		play.player.Tap(100, 120);
		// After the second popup, pausing shows no ResumeBonus and the game stays unpaused.
		Assert.False(play.Shows("ResumeBonus"));
		Assert.False(InGame.Pause);
	}

	[Fact]
	public void PauseStopsGameTimeAndItsButtonsDoTheirJobs()
	{
		var play = AtTable();
		play.player.Tap(100, 120);
		// Only the first pause shows the interstitial, as the check after the second pause shows.
		Assert.Contains("chartboost show interstitial splash-screen", play.Printed());
		float paused = Time.time;
		play.player.Wait(1);
		// With game time stopped, 60 frames add nothing to Time.time.
		Assert.Equal(paused, Time.time);
		play.player.Tap(520, 470);
		Assert.Contains("open https://play.google.com", play.Printed());
		play.player.Tap(520, 670);
		Assert.Contains("applovin show interstitial", play.Printed());
		// The remove-ads point saves NoADS as 10 and hides its button.
		Assert.Equal(10, PlayerPrefs.GetInt("NoADS"));
		Assert.False(play.Shows("RemoveAds"));
		play.player.Tap(100, 120);
		Assert.False(InGame.Pause);
		Assert.True(Time.time > paused);

		play.player.Tap(100, 120);
		Assert.DoesNotContain("chartboost show interstitial", play.Printed());
		// The pause points lead to Settings, to Menu and to Store.
		play.player.Tap(520, 110);
		Assert.Equal("Settings", play.player.scene);
		play.player.Tap(100, 150);
		play.player.Tap(200, 350);
		play.player.Tap(100, 120);
		play.player.Tap(520, 350);
		Assert.Equal("Menu", play.player.scene);
		play.player.Tap(200, 350);
		play.player.Tap(100, 120);
		play.player.Tap(520, 230);
		Assert.Equal("Store", play.player.scene);
		Assert.False(DeviceScreen.Autorottate);
	}

	[Fact]
	public void HintBlinksThreeTimesInTheFirstGameOfALaunch()
	{
		var play = AtTable();
		Assert.True(play.Shows("Flickflack"));
		play.player.Wait(0.6f);
		// The hint shows, hides after 0.6 s and returns, and after 2 s more it is gone; a second
		// game in the same launch doesn't show it.
		Assert.False(play.Shows("Flickflack"));
		play.player.Wait(0.6f);
		Assert.True(play.Shows("Flickflack"));
		play.player.Wait(2);
		Assert.False(play.Shows("Flickflack"));
		play.player.Tap(100, 120);
		play.player.Tap(520, 350);
		play.player.Tap(200, 350);
		Assert.False(play.Shows("Flickflack"));
	}

	[Fact]
	public void ScreenFollowsTheDeviceWhileAutoRotateIsOn()
	{
		var play = AtTable();
		play.player.Turn(DeviceOrientation.LandscapeRight);
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
		play.player.Turn(DeviceOrientation.LandscapeLeft);
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		play.player.Tap(100, 120);
		play.player.Tap(520, 230);
		// After the Store point auto-rotation is off, so turning the device leaves the screen in
		// landscape left.
		play.player.Turn(DeviceOrientation.LandscapeRight);
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
	}

	[Fact]
	public void WheelIsShiftedOnA4To3Screen()
	{
		var play = AtTable();
		// On the 1024 by 768 screen, a 4:3 ratio, the wheel's x is moved to 0.2.
		Assert.Equal(0.2f, play.player.behaviours.OfType<WheelPositionOnScreen>().First().transform.position.x);
	}

	[Fact]
	public void SoundsPlayForClickCoinSpinWinAndLose()
	{
		var play = AtTable();
		play.Round(326);
		play.Round(146);
		// Distinct keeps each sound's first line in order: click, coin, spin, then the win at 326
		// and the loss at 146.
		string[] sounds = play.Printed().Split('\n').Where(line => line.StartsWith("play")).Distinct().ToArray();
		Assert.Equal(new[] { "play button_click", "play PutCoin", "play INVARTITA", "play Win", "play Lose" }, sounds);
	}
}
