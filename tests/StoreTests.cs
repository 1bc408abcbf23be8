/*
 * Tests purchases through the billing stub. While GoogleIAB.paid is false a purchase only prints a
 * refusal. Once a test sets it, the pack's coins or bonus is saved to the prefs.
 */
using UnityEngine;
using Xunit;

public class StoreTests
{
	[Fact]
	public void PaidCoinsPackIsCreditedOnceAndUnpaidNothing()
	{
		var play = new Play();
		play.player.Tap(200, 560);
		play.player.Tap(525, 715);
		play.player.Tap(200, 560);
		play.player.Tap(525, 90);
		Assert.Contains("billing purchase 1000coins refused", play.Printed());
		Assert.Equal(0, PlayerPrefs.GetInt("Total"));

		GoogleIAB.paid = true;
		play.player.Tap(525, 90);
		Assert.Contains("billing consume 1000coins", play.Printed());
		Assert.Equal(1000, PlayerPrefs.GetInt("Total"));
		play.player.Tap(525, 715);
		play.player.Tap(200, 350);
		// The 1000 bought plus the 100 a first game starts with.
		Assert.Equal(1100, WheelRotate.SumaUser);
	}

	[Fact]
	public void PaidBonusMultipliesTheNextNetWinOnce()
	{
		var play = new Play();
		play.player.Tap(200, 560);
		GoogleIAB.paid = true;
		play.player.Tap(525, 512);
		Assert.Equal(5, PlayerPrefs.GetInt("Bonus4x"));
		play.player.Tap(525, 715);
		play.player.Tap(200, 350);

		play.Round(326);
		// The bonus makes the net win four times larger: 20 here, then 5 in the next round.
		Assert.Equal(20, WheelRotate.castig);
		Assert.Equal(100 - 5 + 10 + 20, PlayerPrefs.GetInt("Total"));
		// One round uses up all 5 saved bonus rounds.
		Assert.Equal(0, PlayerPrefs.GetInt("Bonus4x"));
		play.Round(326);
		Assert.Equal(5, WheelRotate.castig);
	}
}
