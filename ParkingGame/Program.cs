/*
 * Runs the game in a console. Main calls Start, which registers the three scene builders as
 * Engine.scenes 0, 1 and 2 and loads scene 0, then hands each input line to Command until
 * Engine.quit is set or input ends. Builders only create GameObjects and wire script fields;
 * Engine.Load then sends Awake to all scripts and Start to the live ones. Each command that acts
 * on the game ends with one Engine.Frame, so Start, Update, due coroutines and any requested load
 * run before the next line. Engine.objects keeps creation order, which is the order Find, Click,
 * Show and Update follow.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine host's part. It builds the three scenes that the scripts load by
/// index from the real scripts, loads the first, and turns typed lines into frames, clicks, keys
/// and contacts, and into a listing of what the screen would show.
/// </summary>
public class Program
{
	static void Main ()
	{
		Start();
		string line;
		// Ends once a command sets Engine.quit, as Application.Quit does, or when ReadLine gives
		// null at end of input.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Command(line);
		}
	}

	public static void Start ()
	{
		// The array index is the scene number LoadLevel uses: 0 loading, 1 menu, 2 gameplay.
		// Calling Start again reloads scene 0, and Load first clears the old objects and
		// coroutines.
		Engine.scenes = new Action[] { Loading, Menu, Gameplay };
		Engine.Load(0);
	}

	public static void Command (string line)
	{
		// Runs of spaces count as one, so "frames  10" works; any other shape of line falls
		// through to the message at the end.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int count;
		KeyCode key;
		// "frames 0" runs none; a negative or non-numeric count is rejected.
		if (words.Length == 2 && words[0] == "frames" && int.TryParse(words[1], out count) && count >= 0)
		{
			for (int i = 0; i < count; i++)
			{
				Engine.Frame();
			}
		}
		else if (words.Length == 2 && words[0] == "click" && Click(words[1]))
		{
			// The extra frame lets the click take effect: a LoadLevel it makes is carried out at
			// the frame's end, before the command returns.
			Engine.Frame();
		}
		else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out key) && Enum.IsDefined(key))
		{
			// Enum.TryParse also accepts a number such as "5", which names no key, hence the
			// IsDefined check. Frame clears keysDown at its end, so the key counts for this frame
			// only.
			Engine.keysDown.Add(key);
			Engine.Frame();
		}
		else if (words.Length == 3 && words[0] == "touch" && Touch(Find(words[1]), Find(words[2])))
		{
			// Touch is false for an unknown or hidden name, so nothing is sent and the line is
			// reported.
			Engine.Frame();
		}
		else if (words.Length == 1 && words[0] == "show")
		{
			Show();
		}
		else
		{
			// Reached both by unknown commands and by valid ones whose button or object is not
			// found.
			Console.WriteLine("no such command or name: " + line);
		}
	}

	/// <summary>
	/// What a button does: the public method of the first active script that has it.
	/// </summary>
	static bool Click (string method)
	{
		// Scripts come in object creation order, so if two live scripts declare the method, the
		// earlier object's runs. Only public, parameterless instance methods of the script's own
		// class count; disabled scripts and scripts on hidden objects are skipped.
		foreach (MonoBehaviour script in Engine.Scripts())
		{
			if (Engine.Live(script) && script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) != null)
			{
				Engine.Send(script, method, null);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// A touches B: A's scripts get OnTriggerEnter with B's collider when it is a trigger, else
	/// OnCollisionEnter. Hidden objects touch nothing.
	/// </summary>
	static bool Touch (GameObject a, GameObject b)
	{
		if (a == null || b == null || !a.activeSelf || !b.activeSelf)
		{
			return false;
		}
		// Only B's own Collider decides. In scene 2 the markers have trigger colliders and the
		// cubes none, so markers give OnTriggerEnter and cubes OnCollisionEnter.
		Collider collider = b.GetComponent<Collider>();
		// Sends to every MonoBehaviour on A, enabled or not. ToArray copies the list first, so a
		// handler that adds a component to A cannot break the loop.
		foreach (Component component in a.components.ToArray())
		{
			if (component is MonoBehaviour && collider != null && collider.isTrigger)
			{
				Engine.Send((MonoBehaviour)component, "OnTriggerEnter", collider);
			}
			else if (component is MonoBehaviour)
			{
				Engine.Send((MonoBehaviour)component, "OnCollisionEnter", new Collision { gameObject = b });
			}
		}
		return true;
	}

	public static GameObject Find (string name)
	{
		// Engine.objects holds only the current scene, since Load clears it; the first object with
		// the name wins.
		foreach (GameObject gameObject in Engine.objects)
		{
			if (gameObject.name == name)
			{
				return gameObject;
			}
		}
		return null;
	}

	static void Show ()
	{
		Console.WriteLine("scene " + Application.loadedLevel + ", LevelSelected " + MainMenu.LevelSelected + ", timeScale " + Time.timeScale + ", audio " + (AudioListener.pause ? "paused" : "on"));
		foreach (GameObject gameObject in Engine.objects)
		{
			Slider bar = gameObject.GetComponent<Slider>();
			RCCCarControllerV2 car = gameObject.GetComponent<RCCCarControllerV2>();
			RCCCarCamera camera = gameObject.GetComponent<RCCCarCamera>();
			// Later checks overwrite state, so each line shows one thing: the followed car beats
			// the controller, which beats a rotation, which beats a slider value. Hidden objects
			// get a state too but are not printed.
			string state = "";
			if (bar != null)
			{
				// "0.#" keeps at most one decimal: 12.34 prints as 12.3 and 101 as 101.
				state = ": value " + bar.value.ToString("0.#");
			}
			if (gameObject.transform.eulerAngles.z != 0)
			{
				state = ": rotation about Z " + gameObject.transform.eulerAngles.z.ToString("0.#");
			}
			if (car != null)
			{
				state = ": controller " + (car.enabled ? "enabled" : "disabled");
			}
			if (camera != null)
			{
				state = ": follows " + camera.playerCar.gameObject.name;
			}
			if (gameObject.activeSelf)
			{
				Console.WriteLine("  " + gameObject.name + state);
			}
		}
	}

	static GameObject Hidden (string name)
	{
		// Starts inactive, so Touch ignores it and Show leaves it out until a script calls
		// SetActive(true); Find still returns it.
		GameObject hidden = new GameObject(name);
		hidden.SetActive(false);
		return hidden;
	}

	static GameObject Tagged (string name, string tag)
	{
		GameObject tagged = new GameObject(name);
		tagged.tag = tag;
		return tagged;
	}

	static void Loading ()
	{
		// Scene 0 is one script holding the LoadingScreen object; the tests expect it to move to
		// scene 1 after 900 frames.
		new GameObject("LoadingScript").AddComponent<LoadingScript>().LoadingScreen = new GameObject("LoadingScreen");
	}

	static void Menu ()
	{
		GameObject holder = new GameObject("MainMenu");
		holder.AddComponent<AudioSource>();
		MainMenu menu = holder.AddComponent<MainMenu>();
		menu.MainPanel = new GameObject("MainPanel");
		// Only MainPanel and SOundOn start shown.
		menu.LevelSelection = Hidden("LevelSelection");
		menu.Quitpanel = Hidden("Quitpanel");
		menu.Loading = Hidden("Loading");
		menu.SOundOn = new GameObject("SOundOn");
		menu.SOundOff = Hidden("SOundOff");
		menu.lockImages = new GameObject[12];
		for (int i = 0; i < menu.lockImages.Length; i++)
		{
			// lockImages[0] is Lock1, up to lockImages[11], which is Lock12.
			menu.lockImages[i] = new GameObject("Lock" + (i + 1));
		}
	}

	static void Gameplay ()
	{
		Gameply_Menu levels = new GameObject("Gameply_Menu").AddComponent<Gameply_Menu>();
		for (int i = 1; i <= 12; i++)
		{
			// Fills the public fields Lev_1 to Lev_12 by name. GetField gives null for a missing
			// field, and SetValue on that throws.
			typeof(Gameply_Menu).GetField("Lev_" + i).SetValue(levels, new GameObject("Lev_" + i));
		}
		new GameObject("CanvasControl").AddComponent<CanvasControl>().PausePanel = Hidden("PausePanel");
		GameObject bar = new GameObject("bar");
		// maxValue is set before MySlider is added. The Slider clamps every value to 0..300.
		bar.AddComponent<Slider>().maxValue = 300;
		MySlider slider = bar.AddComponent<MySlider>();
		slider.mySlider = bar.GetComponent<Slider>();
		RCCCarCamera camera = new GameObject("camera").AddComponent<RCCCarCamera>();
		RCCCarControllerV2[] cars = new RCCCarControllerV2[3];
		for (int i = 0; i < cars.Length; i++)
		{
			cars[i] = new GameObject("car" + (i + 1)).AddComponent<RCCCarControllerV2>();
		}
		// The camera starts on car1. All three controllers start enabled, because
		// Behaviour.enabled defaults to true.
		camera.playerCar = cars[0].transform;
		// Names and tags differ: cube0 has the tag cube, cube has cube1, and cub1 has Cube2.
		GameObject cube0 = Tagged("cube0", "cube");
		GameObject cube = Tagged("cube", "cube1");
		GameObject cub1 = Tagged("cub1", "Cube2");
		GameObject levelcomp = Hidden("Levelcomp");
		GameObject glassBreak = Hidden("GlassBreak");
		GameObject levelFail = Hidden("LevelFail");
		for (int i = 0; i < cars.Length; i++)
		{
			GameObject[] markers = new GameObject[3];
			for (int j = 0; j < markers.Length; j++)
			{
				// Each car gets its own markers carNMarker1 to carNMarker3. Their trigger
				// colliders make touches send OnTriggerEnter.
				markers[j] = Tagged("car" + (i + 1) + "Marker" + (j + 1), "GloCube");
				markers[j].AddComponent<Collider>().isTrigger = true;
			}
			// Every car's ParkingScrpt gets the same cars, camera, cubes, slider and result
			// panels, and only its own markers.
			ParkingScrpt parking = cars[i].gameObject.AddComponent<ParkingScrpt>();
			parking.GloCube = markers;
			parking.car1 = cars[0];
			parking.car2 = cars[1];
			parking.car3 = cars[2];
			parking.obj = camera;
			parking.cube0 = cube0;
			parking.cube = cube;
			parking.cub1 = cub1;
			parking.MySlider1 = slider;
			parking.Levelcomp = levelcomp;
			parking.GlassBreak = glassBreak;
			parking.LevelFail = levelFail;
		}
		// car2 and car3 also get a glow script that shares the marker array of their ParkingScrpt;
		// car1 gets none. The glow script is added after ParkingScrpt, so Touch reaches
		// ParkingScrpt first.
		cars[1].gameObject.AddComponent<GlowCubeCar2>().GloCube = cars[1].GetComponent<ParkingScrpt>().GloCube;
		cars[2].gameObject.AddComponent<GlowCubeCar3>().GloCube = cars[2].GetComponent<ParkingScrpt>().GloCube;
		new GameObject("AnimatioScript").AddComponent<AnimatioScript>();
		new GameObject("AnimatioScript22").AddComponent<AnimatioScript22>();
	}
}
