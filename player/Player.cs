// The start: a short player that does the engine's part for the game's scripts. It holds the scene
// table, loads a scene as Unity does (blank placeholders for the art, styles and sounds the scene
// would hold, its references wired, Awake and Start), runs the frames (1/60 s of game time each:
// Update, the coroutines, OnGUI), and turns the commands it reads into touches.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Player
{
	/// <summary>
	/// The loaded scene's name; Show prints it and the tests compare it after taps.
	/// </summary>
	public string scene;
	public List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
	/// <summary>
	/// Each behaviour's GUI.depth as its last OnGUI left it, read by Frame to order the next
	/// frame's OnGUI calls.
	/// </summary>
	Dictionary<MonoBehaviour, int> depths = new Dictionary<MonoBehaviour, int>();

	/// <summary>
	/// Splash has loaded and run one frame before any command; Main adds one more frame before the
	/// first Show.
	/// </summary>
	public Player()
	{
		Load("Splash");
		Frame();
	}

	public static void Main()
	{
		var player = new Player();
		player.Frame();
		player.Show();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// RemoveEmptyEntries tolerates extra spaces; an empty line gives an empty array, so
			// word[0] throws IndexOutOfRangeException and the usage line is printed.
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Parses argument i with the invariant culture, so 1.5 reads the same on any locale; a
			// bad number throws FormatException, a missing one IndexOutOfRangeException.
			Func<int, float> number = i => float.Parse(word[i], CultureInfo.InvariantCulture);
			try
			{
				// For turn, any second word other than left means right.
				if (word[0] == "tap")
					player.Tap(number(1), number(2));
				else if (word[0] == "drag")
					player.Drag(number(1), number(2), number(3), number(4));
				else if (word[0] == "wait")
					player.Wait(number(1));
				else if (word[0] == "turn")
					player.Turn(word[1] == "left" ? DeviceOrientation.LandscapeLeft : DeviceOrientation.LandscapeRight);
				else
					throw new FormatException();
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("commands: tap X Y | drag X1 Y1 X2 Y2 | wait S | turn left | turn right");
				// Nothing is shown after a bad command.
				continue;
			}
			player.Show();
		}
	}

	void Load(string name)
	{
		scene = name;
		// The previous scene's behaviours are dropped and get no more frames; a name not listed
		// below loads only Sounds and DeviceScreen.
		behaviours.Clear();
		depths.Clear();
		if (name == "Splash")
			Add<SplashScreen>(new GameObject());
		if (name == "Menu")
		{
			Add<Menu>(new GameObject());
			Add<ChangeAnimationStates>(new GameObject());
			Add<ChartBoss>(new GameObject());
		}
		if (name == "Settings")
		{
			Add<Settings>(new GameObject());
			Add<ImplementGuiImage>(new GameObject());
		}
		if (name == "Store")
			Add<Shop>(new GameObject());
		if (name == "GAMEPLAY")
		{
			var cameraObject = new GameObject();
			cameraObject.camera = new Camera { gameObject = cameraObject };
			// At z -10 the camera sits 10 units in front of the wheel at z 0, so
			// WorldToScreenPoint gets a depth of 10, not 0.
			cameraObject.transform.position = new Vector3(0, 0, -10);
			var wheel = new GameObject();
			var inGame = Add<InGame>(cameraObject);
			inGame.Wheel = wheel;
			inGame.target = inGame.SecondZoom = wheel.transform;
			Add<WheelRotate>(wheel);
			var wheelPosition = Add<WheelPositionOnScreen>(new GameObject());
			wheelPosition.camera = cameraObject.camera;
			wheelPosition.wheel = wheel.transform;
			Add<FlikFlak>(new GameObject());
		}
		// Sounds and DeviceScreen are added last, so they wake after the scene's own behaviours.
		if (name != "Splash")
		{
			Add<Sounds>(new GameObject());
			Add<DeviceScreen>(new GameObject());
		}
		// Every Awake finishes before any Start, so a Start can use what another behaviour's Awake
		// set.
		foreach (var behaviour in behaviours)
			Call(behaviour, "Awake");
		foreach (var behaviour in behaviours)
			Call(behaviour, "Start");
	}

	/// <summary>
	/// Each public instance field of a placeholder type gets a new object named after the field,
	/// replacing any initializer, so GUI lines show field names; a Texture2D[] field such as
	/// birdTextures gets birdTextures0, birdTextures1 and birdTextures2.
	/// </summary>
	T Add<T>(GameObject gameObject) where T : MonoBehaviour, new()
	{
		var behaviour = new T { gameObject = gameObject };
		foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.FieldType == typeof(Texture2D))
				field.SetValue(behaviour, new Texture2D { name = field.Name });
			if (field.FieldType == typeof(GUIStyle))
				field.SetValue(behaviour, new GUIStyle { name = field.Name });
			if (field.FieldType == typeof(AudioSource))
				field.SetValue(behaviour, new AudioSource { name = field.Name });
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(behaviour, new AudioClip { name = field.Name });
			if (field.FieldType == typeof(Texture2D[]))
				field.SetValue(behaviour, Enumerable.Range(0, 3).Select(i => new Texture2D { name = field.Name + i }).ToArray());
		}
		// ImageRect is sized after the fields are filled, so it matches the length of Image.
		var image = behaviour as ImplementGuiImage;
		if (image != null)
			image.ImageRect = new Rect[image.Image.Length];
		behaviours.Add(behaviour);
		// Depth 0 until its first OnGUI sets one.
		depths[behaviour] = 0;
		return behaviour;
	}

	/// <summary>
	/// Finds a public or non-public instance method by name and calls it with no arguments; a
	/// behaviour without that hook is skipped.
	/// </summary>
	static void Call(MonoBehaviour behaviour, string method)
	{
		MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (info != null)
			info.Invoke(behaviour, null);
	}

	// One frame; a tap is offered to the buttons front to back, as the behaviours last set GUI.depth.
	public void Frame()
	{
		// With timeScale 1 a frame adds 1/60 s; with 0 game time stands still, and no coroutine
		// comes due.
		Time.deltaTime = Time.timeScale / 60;
		Time.time += Time.deltaTime;
		foreach (var behaviour in behaviours)
			Call(behaviour, "Update");
		// Coroutines resume after every Update, by the new time.
		foreach (var behaviour in behaviours)
			behaviour.RunCoroutines();
		GUI.shown.Clear();
		// ToList fixes the order before depths change inside the loop; OrderBy is stable, so equal
		// depths keep the order they were added in.
		foreach (var behaviour in behaviours.OrderBy(b => depths[b]).ToList())
		{
			GUI.depth = depths[behaviour];
			Call(behaviour, "OnGUI");
			// What the behaviour left in GUI.depth orders the next frame.
			depths[behaviour] = GUI.depth;
		}
		// A tap no button took is dropped, so it can't fire a button in the next frame.
		GUI.tap = null;
		string level = Application.levelToLoad;
		Application.levelToLoad = null;
		// A scene change waits until every OnGUI of this frame has run; the new scene's Awake and
		// Start run now, its first Update next frame.
		if (level != null)
			Load(level);
	}

	// A touch of one frame at a point from the top left of the screen.
	void Touch(float x, float y, TouchPhase phase)
	{
		Input.touchCount = 1;
		Input.touch.phase = phase;
		// The input point has y from the bottom: a tap at 200 350 gives 200 418 on the 768-high
		// screen, while GUI.tap keeps 200 350.
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		// Only the Ended frame offers GUI a tap, so buttons fire on release at the end point.
		if (phase == TouchPhase.Ended)
			GUI.tap = new Vector2(x, y);
		Frame();
		Input.touchCount = 0;
	}

	/// <summary>
	/// Three frames: touch began at the start point, touch ended at the end point, then one with no
	/// touch.
	/// </summary>
	public void Drag(float x1, float y1, float x2, float y2)
	{
		Touch(x1, y1, TouchPhase.Began);
		Touch(x2, y2, TouchPhase.Ended);
		Frame();
	}

	public void Tap(float x, float y)
	{
		Drag(x, y, x, y);
	}

	public void Wait(float seconds)
	{
		// Rounds to whole frames: 1.2 s is 72 frames, 0.1 s is 6; zero or negative seconds run
		// none.
		for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
			Frame();
	}

	public void Turn(DeviceOrientation orientation)
	{
		Input.deviceOrientation = orientation;
		Frame();
	}

	public void Show()
	{
		Console.WriteLine("== " + scene + ", " + Screen.orientation + " ==");
		foreach (string line in GUI.shown)
			Console.WriteLine("  " + line);
	}
}
