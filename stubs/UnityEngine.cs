// Stand-in for the Unity engine, which cannot run here: only the members that the scripts in src/
// call, and Engine, which does the engine's own work (scene loads, Awake, Start and Update,
// coroutines, the frame clock). Nothing is drawn, played or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 eulerAngles;

		public void Rotate (Vector3 angles)
		{
			eulerAngles = new Vector3(eulerAngles.x + angles.x, eulerAngles.y + angles.y, eulerAngles.z + angles.z);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Step(new Coroutine { routine = routine });
		}
	}

	public class Coroutine
	{
		public IEnumerator routine;
		public double wakeTime;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	/// <summary>
	/// There is no sound device: playing is a no-op, AudioListener.pause is only kept.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public void Play ()
		{
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine("error: " + message);
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel (int index)
		{
			Engine.pendingLevel = index;
		}

		/// <summary>
		/// There is no browser: the address is printed.
		/// </summary>
		public static void OpenURL (string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}
	}

	/// <summary>
	/// Saved progress, kept as key=value lines in a file so that it lasts from one run to the next.
	/// </summary>
	public static class PlayerPrefs
	{
		public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ParkingGame", "PlayerPrefs.txt");

		static Dictionary<string, int> Read ()
		{
			Dictionary<string, int> values = new Dictionary<string, int>();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					int split = line.LastIndexOf('=');
					values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
				}
			}
			return values;
		}

		public static int GetInt (string key)
		{
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllLines(path, lines);
		}
	}

	/// <summary>
	/// The engine's own work: the host hands in the scenes by index, loads the first and runs frames.
	/// A frame is 1/60 s of game time times Time.timeScale.
	/// </summary>
	public static class Engine
	{
		public static Action[] scenes;
		public static List<GameObject> objects = new List<GameObject>();
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static int pendingLevel = -1;
		public static bool quit;
		static double time;
		static List<Coroutine> coroutines = new List<Coroutine>();

		public static void Load (int level)
		{
			objects.Clear();
			coroutines.Clear();
			pendingLevel = -1;
			Application.loadedLevel = level;
			scenes[level]();
			foreach (MonoBehaviour script in Scripts())
			{
				Send(script, "Awake", null);
			}
			RunStarts();
		}

		public static void Frame ()
		{
			RunStarts();
			foreach (MonoBehaviour script in Scripts())
			{
				if (Live(script))
				{
					Send(script, "Update", null);
				}
			}
			time += Time.timeScale / 60.0;
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				// The margin keeps the sum of many 1/60 s steps from ending a wait a frame late.
				if (coroutine.wakeTime <= time + 1e-9)
				{
					Step(coroutine);
				}
			}
			keysDown.Clear();
			if (pendingLevel >= 0)
			{
				Load(pendingLevel);
			}
		}

		public static List<MonoBehaviour> Scripts ()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects)
			{
				foreach (Component component in gameObject.components)
				{
					if (component is MonoBehaviour)
					{
						scripts.Add((MonoBehaviour)component);
					}
				}
			}
			return scripts;
		}

		public static bool Live (MonoBehaviour script)
		{
			return script.enabled && script.gameObject.activeSelf;
		}

		/// <summary>
		/// Calls the script's method of that name, if it has one; what it throws is written out.
		/// </summary>
		public static void Send (MonoBehaviour script, string message, object argument)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
			{
				return;
			}
			try
			{
				method.Invoke(script, argument == null ? null : new object[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		public static void Step (Coroutine coroutine)
		{
			coroutines.Remove(coroutine);
			try
			{
				if (coroutine.routine.MoveNext())
				{
					WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
					coroutine.wakeTime = time + (wait == null ? 0 : wait.seconds);
					coroutines.Add(coroutine);
				}
			}
			catch (Exception e)
			{
				Report(e);
			}
		}

		static void RunStarts ()
		{
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started && Live(script))
				{
					script.started = true;
					Send(script, "Start", null);
				}
			}
		}

		static void Report (Exception e)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : Component
	{
		public float minValue;
		public float maxValue = 1;
		float current;

		public float value
		{
			get { return current; }
			set { current = Math.Clamp(value, minValue, maxValue); }
		}
	}
}
