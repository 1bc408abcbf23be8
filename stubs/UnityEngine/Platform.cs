// Stand-in for Unity's device, time, storage and sound: the player sets the touch, the orientation
// and the time; the rest does its work here and prints a line where a device would show or play it.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Input
	{
		// The touch's point, y from the bottom; it stays where the last touch was.
		public static Vector3 mousePosition;
		public static int touchCount;
		internal static Touch touch;
		public static DeviceOrientation deviceOrientation;

		public static Touch GetTouch(int index)
		{
			return touch;
		}
	}

	public struct Touch
	{
		public TouchPhase phase;
	}

	public enum TouchPhase { Began, Ended }

	public enum DeviceOrientation { Unknown, LandscapeLeft, LandscapeRight }

	public enum ScreenOrientation { LandscapeLeft, LandscapeRight, Portrait }

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static ScreenOrientation orientation;
	}

	public static class Time
	{
		// Game time: it stands still while timeScale is 0.
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	// Keeps the keys in a small file of key=value lines.
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			var keys = new Dictionary<string, int>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
					keys[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
			return keys;
		}

		public static int GetInt(string key)
		{
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			var keys = Read();
			keys[key] = value;
			var lines = new List<string>();
			foreach (var pair in keys)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(path, lines);
		}
	}

	public static class Application
	{
		// The scene that loads at the end of this frame.
		internal static string levelToLoad;

		public static void LoadLevel(string name)
		{
			System.Console.WriteLine("load " + name);
			levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			System.Console.WriteLine("open " + url);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Object
	{
		public AudioClip clip;

		public void Play()
		{
			System.Console.WriteLine("play " + (clip == null ? "nothing" : clip.name));
		}

		public void Stop()
		{
		}
	}

	public static class Resources
	{
		// Finds a file under the Resources folder by its path without extension; the game loads only sounds.
		public static Object Load(string path)
		{
			string folder = Path.Combine(System.AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length == 0)
				return null;
			return new AudioClip { name = Path.GetFileName(path) };
		}
	}
}
