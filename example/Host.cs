/*
 * Drives the game from text commands and reports what each one changed on screen. The constructor
 * registers the scenes and loads the menu. Run splits a line into words, Do acts on the first
 * word, and Changes compares a fresh Snapshot with the dictionary kept in shown. The parsing
 * helpers throw FormatException on a missing or bad word, and Run turns that into one error line
 * without taking a snapshot. shown holds the last reported state, so each report compares against
 * the previous successful command.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Does the host's part: loads the menu scene, runs frames at 60 a second, passes typed commands
/// in and tells what changed on screen since the last command.
/// </summary>
public class Host
{
	public const float FrameTime = 1f / 60;
	static readonly CultureInfo invariant = CultureInfo.InvariantCulture;
	/// <summary>
	/// These Snapshot keys belong to no scene object, so they survive a level change. A level load
	/// then reports them only if their values differ, while every object of the new scene is
	/// reported as new.
	/// </summary>
	static readonly string[] globals = { "level", "sky", "fog", "time scale", "audio paused", "orientation", "opened", "ad requests", "quit" };
	/// <summary>
	/// The snapshot taken by the last call to Changes.
	/// </summary>
	Dictionary<string, string> shown = new Dictionary<string, string>();

	public Host()
	{
		Scenes.Register();
		// The menu scene is built at once, but no frame has run yet. Awake and Start first run on
		// the first wait or key command.
		Engine.LoadLevel(Scenes.Menu);
	}

	public bool Ended
	{
		get { return Engine.quitting; }
	}

	/// <summary>
	/// The first object of that name in the scene, on or off.
	/// </summary>
	public static GameObject Find(string name)
	{
		// Engine.Objects also holds inactive objects, so an object that is off can still be found.
		// Names are matched in creation order.
		foreach (GameObject go in Engine.Objects)
		{
			if (go.name == name)
			{
				return go;
			}
		}
		return null;
	}

	/// <summary>
	/// Carries out one command line and tells what it changed; a line it can't read gets one line
	/// saying so.
	/// </summary>
	public string Run(string line)
	{
		string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			// An empty or whitespace-only line reports nothing and leaves shown as it was.
			return string.Empty;
		}
		try
		{
			Do(words);
		}
		catch (FormatException)
		{
			return "cannot read: " + line + Environment.NewLine;
		}
		return Changes();
	}

	void Do(string[] words)
	{
		switch (words[0])
		{
			case "wait":
				// Seconds become whole frames at 60 a second. For example, wait 0.5 runs 30
				// frames, and wait 0.01 rounds 0.6 up to 1 frame. A negative wait runs none.
				int frames = (int)Math.Round(Number(words, 1) * 60);
				for (int i = 0; i < frames; i++)
				{
					Engine.Frame(FrameTime);
				}
				break;
			case "click":
				// The button, if named, is looked up before any method runs. EndFrame then clears
				// keys and applies a level asked for by the click, without running Update.
				Click(Word(words, 1), words.Length > 2 ? (UIButton)Part(words[2], typeof(UIButton)) : null);
				Engine.EndFrame();
				break;
			case "drag":
				UISlider slider = (UISlider)Part(Word(words, 1), typeof(UISlider));
				// Only the value is written; scripts see it on the next frame they run.
				slider.value = Number(words, 2);
				break;
			case "key":
				Engine.PressKey(Named<KeyCode>(words, 1));
				// The key counts as down for exactly this frame's Update; EndFrame clears it.
				Engine.Frame(FrameTime);
				break;
			case "orient":
				Input.deviceOrientation = Named<DeviceOrientation>(words, 1);
				break;
			case "enter":
			case "exit":
				GameObject zone = Existing(Word(words, 1));
				// The zone must exist, but the other object is created with a Collider if it is
				// missing.
				Engine.SendTrigger(zone, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Other(Word(words, 2)));
				break;
			case "add":
				Type script = typeof(GameUI).Assembly.GetType(Word(words, 1));
				if (script == null || !typeof(MonoBehaviour).IsAssignableFrom(script))
				{
					throw new FormatException();
				}
				// The coordinates are parsed before the object is created, so a bad number leaves
				// no stray object.
				Vector3 at = new Vector3(Number(words, 2), Number(words, 3), Number(words, 4));
				// The object takes the type name as its name. Its script gets Awake and Start on
				// the next frame.
				GameObject added = new GameObject(words[1]);
				added.transform.position = at;
				added.AddComponent(script);
				break;
			case "set":
				// The field must be static, since its value is set with a null target. Value reads
				// bool, int or float from the third word; for any other type it reads three
				// numbers as a Vector3.
				FieldInfo field = typeof(GlovalScripts).GetField(Word(words, 1));
				if (field == null)
				{
					throw new FormatException();
				}
				field.SetValue(null, Value(field.FieldType, words));
				break;
			default:
				throw new FormatException();
		}
	}

	/// <summary>
	/// Calls the public method on each active script that has it, as an NGUI button does.
	/// </summary>
	static void Click(string method, UIButton button)
	{
		// Methods match only by exact parameters. Without a button, only parameterless overloads
		// run; with a button, only those taking one UIButton run.
		Type[] parameters = button == null ? Type.EmptyTypes : new Type[] { typeof(UIButton) };
		object[] args = button == null ? new object[0] : new object[] { button };
		// The list is copied because Engine.Objects wraps the live list, and a clicked method that
		// creates objects would otherwise break the loop.
		foreach (GameObject go in new List<GameObject>(Engine.Objects))
		{
			if (!go.activeInHierarchy)
			{
				continue;
			}
			foreach (Component script in go.GetComponents(typeof(MonoBehaviour)))
			{
				MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, null, parameters, null);
				if (found != null)
				{
					found.Invoke(script, args);
				}
			}
		}
	}

	// The other object of a trigger: the named object in the scene, or a new one of that name.
	static Collider Other(string name)
	{
		GameObject go = Find(name) ?? new GameObject(name);
		// GetComponent matches subclasses, so an existing BoxCollider is reused.
		return (Collider)(go.GetComponent(typeof(Collider)) ?? go.AddComponent(typeof(Collider)));
	}

	static GameObject Existing(string name)
	{
		GameObject go = Find(name);
		if (go == null)
		{
			throw new FormatException();
		}
		return go;
	}

	static Component Part(string name, Type type)
	{
		Component part = Existing(name).GetComponent(type);
		if (part == null)
		{
			throw new FormatException();
		}
		return part;
	}

	static string Word(string[] words, int index)
	{
		if (index >= words.Length)
		{
			throw new FormatException();
		}
		return words[index];
	}

	static float Number(string[] words, int index)
	{
		return float.Parse(Word(words, index), invariant);
	}

	static T Named<T>(string[] words, int index) where T : struct
	{
		T value;
		// Enum.TryParse is case-sensitive and also accepts numbers; for example, key 0 gives
		// Escape.
		if (!Enum.TryParse(Word(words, index), out value))
		{
			throw new FormatException();
		}
		return value;
	}

	static object Value(Type type, string[] words)
	{
		if (type == typeof(bool))
		{
			return bool.Parse(Word(words, 2));
		}
		if (type == typeof(int))
		{
			return int.Parse(Word(words, 2), invariant);
		}
		if (type == typeof(float))
		{
			return Number(words, 2);
		}
		return new Vector3(Number(words, 2), Number(words, 3), Number(words, 4));
	}

	/// <summary>
	/// What changed on screen since the last call: objects turned on or off, and the shown values
	/// of the objects that are on. A new level starts the objects afresh.
	/// </summary>
	public string Changes()
	{
		Dictionary<string, string> now = Snapshot();
		StringBuilder text = new StringBuilder();
		string level;
		// On a level change, only the global keys are kept. Objects of the old scene drop out
		// without off lines, and every object of the new scene is reported as new.
		if (shown.TryGetValue("level", out level) && level != now["level"])
		{
			Dictionary<string, string> kept = new Dictionary<string, string>();
			foreach (string key in globals)
			{
				if (shown.ContainsKey(key))
				{
					kept[key] = shown[key];
				}
			}
			shown = kept;
		}
		foreach (KeyValuePair<string, string> item in now)
		{
			string old;
			bool had = shown.TryGetValue(item.Key, out old);
			bool moved = item.Key.EndsWith(" position") || item.Key.EndsWith(" angles");
			// A key seen before is reported when its value differs. A new key is reported unless
			// it is a position or angles key. For example, a panel turning on prints its on line
			// and its text but not where it stands; a later move prints its position.
			if (had ? old != item.Value : !moved)
			{
				text.AppendLine(item.Value == "on" ? item.Key + " on" : item.Key + ": " + item.Value);
			}
		}
		foreach (KeyValuePair<string, string> item in shown)
		{
			// Only objects that were on produce off lines; other keys that vanish are not
			// reported.
			if (item.Value == "on" && !now.ContainsKey(item.Key))
			{
				text.AppendLine(item.Key + " off");
			}
		}
		shown = now;
		return text.ToString();
	}

	static Dictionary<string, string> Snapshot()
	{
		Dictionary<string, string> now = new Dictionary<string, string>();
		now["level"] = Application.loadedLevelName;
		now["sky"] = RenderSettings.skybox ? RenderSettings.skybox.name : "none";
		now["fog"] = Text(RenderSettings.fogColor);
		now["time scale"] = Text(Time.timeScale);
		now["audio paused"] = AudioListener.pause ? "yes" : "no";
		now["orientation"] = Screen.orientation.ToString();
		now["opened"] = Engine.openedURL ?? "nothing";
		now["ad requests"] = AdmobAd.Instance().interstitialRequests.ToString();
		if (Engine.quitting)
		{
			now["quit"] = "yes";
		}
		foreach (GameObject go in Engine.Objects)
		{
			if (!go.activeInHierarchy)
			{
				continue;
			}
			string name = go.name;
			// Two active objects with the same name share keys, and the later one in scene order
			// wins.
			now[name] = "on";
			now[name + " position"] = Text(go.transform.position);
			now[name + " angles"] = Text(go.transform.localEulerAngles);
			// Each component fills at most one branch; if an object has two labels, the later
			// one's text wins.
			foreach (Component part in go.GetComponents(typeof(Component)))
			{
				if (part is UILabel)
				{
					now[name + " text"] = ((UILabel)part).text;
				}
				else if (part is UISprite)
				{
					now[name + " sprite"] = ((UISprite)part).spriteName;
					now[name + " fill"] = Text(((UISprite)part).fillAmount);
				}
				else if (part is UISlider)
				{
					now[name + " value"] = Text(((UISlider)part).value);
				}
				else if (part is Camera)
				{
					now[name + " field of view"] = Text(((Camera)part).fieldOfView);
				}
				else if (part is Light)
				{
					now[name + " colour"] = Text(((Light)part).color);
				}
				else if (part is AudioSource)
				{
					now[name + " sound"] = ((AudioSource)part).isPlaying ? "playing" : "stopped";
				}
				else if (part is Skidmarks)
				{
					now[name + " marks"] = ((Skidmarks)part).marks.Count.ToString();
				}
				else if (part is GoogleAnalyticsV3)
				{
					now[name + " screen"] = ((GoogleAnalyticsV3)part).screenName ?? "none";
				}
			}
		}
		return now;
	}

	/// <summary>
	/// Rounds to at most two decimals; for example, 0.5 gives "0.5", 2 gives "2" and 1/3 gives
	/// "0.33".
	/// </summary>
	static string Text(float value)
	{
		// Adding zero turns -0 into 0.
		return (value + 0f).ToString("0.##", invariant);
	}

	static string Text(Vector3 v)
	{
		return "(" + Text(v.x) + ", " + Text(v.y) + ", " + Text(v.z) + ")";
	}

	static string Text(Color c)
	{
		return "(" + Text(c.r) + ", " + Text(c.g) + ", " + Text(c.b) + ", " + Text(c.a) + ")";
	}
}
