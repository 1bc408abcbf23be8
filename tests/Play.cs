using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts the player as a user does, with a prefs file of its own, and keeps what it prints.
public class Play
{
	public Player player;
	public string prefs;
	StringWriter printed = new StringWriter();

	public Play(string prefs = null)
	{
		this.prefs = PlayerPrefs.path = prefs ?? Path.GetTempFileName();
		GoogleIAB.paid = false;
		Input.deviceOrientation = DeviceOrientation.Unknown;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		System.Console.SetOut(printed);
		player = new Player();
		player.Wait(0.1f);
	}

	public Transform Wheel()
	{
		return player.behaviours.OfType<WheelRotate>().First().transform;
	}

	// From the wheel's angle, whichever 5, 6 or 7 s it turns: 326 stops it on the big red field, 146 on the black.
	// Takes the 5 chip onto the big red field, spins with the round button and waits out the round.
	public void Round(float wheelAngle)
	{
		Wheel().eulerAngles = new Vector3(0, 0, wheelAngle);
		player.Drag(416, 559, 573, 443);
		player.Tap(928, 675);
		player.Wait(12);
	}

	public bool Shows(string name)
	{
		return GUI.shown.Any(line => line.Contains("\"" + name + "\""));
	}

	// What was printed since the last call.
	public string Printed()
	{
		string text = printed.ToString();
		printed.GetStringBuilder().Clear();
		return text;
	}
}
