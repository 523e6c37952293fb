// Stand-in for the Unity 4 engine (UnityEngine): the player loop that the start and the tests drive,
// and the time, application, input and screen classes the scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's part of the engine: scenes by name, frames, key presses and trigger messages.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static string pendingLevel;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

		public static bool quitting { get; internal set; }

		public static string openedURL { get; internal set; }

		public static IList<GameObject> Objects
		{
			get { return objects.AsReadOnly(); }
		}

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>
		/// Replaces the scene at once with the one its builder makes.
		/// </summary>
		public static void LoadLevel(string name)
		{
			objects.Clear();
			Application.loadedLevelName = name;
			scenes[name]();
		}

		public static void PressKey(KeyCode key)
		{
			keysDown.Add(key);
		}

		/// <summary>
		/// One frame: Awake and Start where due, then FixedUpdate and Update on every script of an
		/// active object, then the frame's end.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> scripts = ActiveScripts();
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.awoken)
				{
					script.awoken = true;
					Send(script, "Awake");
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.started)
				{
					script.started = true;
					Send(script, "Start");
				}
			}
			// Fixed steps follow scaled time, so they stop while time is frozen.
			if (Time.timeScale > 0)
			{
				foreach (MonoBehaviour script in scripts)
				{
					if (script.gameObject.activeInHierarchy)
					{
						Send(script, "FixedUpdate");
					}
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (script.gameObject.activeInHierarchy)
				{
					Send(script, "Update");
				}
			}
			EndFrame();
		}

		/// <summary>
		/// Key presses last one frame; a level asked for during the frame replaces the scene here.
		/// </summary>
		public static void EndFrame()
		{
			keysDown.Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevel(level);
			}
		}

		/// <summary>
		/// Sends OnTriggerEnter or OnTriggerExit to each script of the zone.
		/// </summary>
		public static void SendTrigger(GameObject zone, string message, Collider other)
		{
			foreach (Component script in zone.GetComponents(typeof(MonoBehaviour)))
			{
				Send(script, message, other);
			}
		}

		static List<MonoBehaviour> ActiveScripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				foreach (Component script in go.GetComponents(typeof(MonoBehaviour)))
				{
					scripts.Add((MonoBehaviour)script);
				}
			}
			return scripts;
		}

		// Unity calls these methods by name, private or public.
		static void Send(Component target, string message, params object[] args)
		{
			string key = target.GetType().FullName + "." + message;
			MethodInfo method;
			if (!messages.TryGetValue(key, out method))
			{
				method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				messages[key] = method;
			}
			if (method != null)
			{
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// The frame's time times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		public static int targetFrameRate;

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The scene is replaced at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void Quit()
		{
			Engine.quitting = true;
		}

		/// <summary>
		/// Keeps the address; nothing is fetched.
		/// </summary>
		public static void OpenURL(string url)
		{
			Engine.openedURL = url;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public enum DeviceOrientation
	{
		Unknown,
		Portrait,
		LandscapeLeft,
		LandscapeRight
	}

	public enum ScreenOrientation
	{
		Unknown,
		LandscapeLeft,
		LandscapeRight
	}

	public static class Input
	{
		/// <summary>
		/// Set by the host, as the device reports it.
		/// </summary>
		public static DeviceOrientation deviceOrientation;

		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}
	}

	public static class Screen
	{
		public static ScreenOrientation orientation;
		public static bool lockCursor;
	}
}
