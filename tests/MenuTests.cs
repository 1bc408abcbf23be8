/*
 * Tests the splash and menu scenes by tapping screen points from a fresh prefs file. They check
 * the scene name, the saved prefs, the printed ad, link and sound lines, and the names in the last
 * frame's GUI output.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashReachesTheMenu()
	{
		var play = new Play();
		// Play's 0.1 s wait is enough for Splash to have loaded Menu.
		Assert.Equal("Menu", play.player.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("NoADS"));
		Assert.Equal(1, PlayerPrefs.GetInt("FLICK"));
		Assert.Contains("chartboost show interstitial", play.Printed());
		Assert.True(play.Shows("Background") && play.Shows("Logo") && play.Shows("birdTextures0"));
		// 72 frames move the bird art to its next placeholder, birdTextures1.
		play.player.Wait(1.2f);
		Assert.True(play.Shows("birdTextures1"));
	}

	[Fact]
	public void MenuButtonsDoTheirJobs()
	{
		var play = new Play();
		play.player.Tap(200, 665);
		Assert.Contains("open https://play.google.com/store/apps/details?id=at.telsano.spinwin", play.Printed());
		play.player.Tap(290, 30);
		Assert.Contains("chartboost show more apps", play.Printed());
		play.player.Tap(200, 350);
		Assert.Equal("GAMEPLAY", play.player.scene);
		// The table opens with the starting balance of 100.
		Assert.True(play.Shows("betTable") && play.Shows("Chip5") && play.Shows("100"));
		Assert.Contains("play button_click", play.Printed());
	}

	[Fact]
	public void SettingsAndStoreGoBackToTheMenu()
	{
		var play = new Play();
		play.player.Tap(200, 455);
		Assert.Equal("Settings", play.player.scene);
		Assert.True(play.Shows("BackGround") && play.Shows("Image0"));
		play.player.Tap(290, 30);
		Assert.Contains("chartboost show more apps", play.Printed());
		play.player.Tap(100, 150);
		Assert.Equal("Menu", play.player.scene);

		play.player.Tap(200, 560);
		Assert.Equal("Store", play.player.scene);
		// The store turns auto-rotation off; leaving it brings the screen back to landscape left.
		Assert.False(DeviceScreen.Autorottate);
		Assert.Contains("billing query", play.Printed());
		play.player.Tap(525, 715);
		Assert.Equal("Menu", play.player.scene);
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
	}
}
