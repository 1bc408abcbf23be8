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
		System.Console.SetOut(printed);
		player = new Player();
		player.Wait(0.1f);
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
