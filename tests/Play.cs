using System.Reflection;
using System.Text;
using UnityEngine;
using Xunit;

// The game's statics outlive scenes, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh as the start does and plays commands through it.
/// </summary>
static class Play
{
	static readonly FieldInfo[] globals = typeof(GlovalScripts).GetFields(BindingFlags.Public | BindingFlags.Static);
	static readonly object[] firstValues = System.Array.ConvertAll(globals, field => field.GetValue(null));

	public static Host Menu()
	{
		for (int i = 0; i < globals.Length; i++)
		{
			globals[i].SetValue(null, firstValues[i]);
		}
		Time.timeScale = 1;
		AudioListener.pause = false;
		Input.deviceOrientation = DeviceOrientation.Unknown;
		Screen.orientation = ScreenOrientation.Unknown;
		return new Host();
	}

	/// <summary>
	/// The mission of that stage and level, loaded from the menu.
	/// </summary>
	public static Host Mission(int level, int stage = 0)
	{
		Host host = Menu();
		Run(host, "set gv_stage_val " + stage, "set gv_level_Index " + level, "click Level_Start");
		return host;
	}

	/// <summary>
	/// The mission with its briefing skipped, so the flight camera and the HUD run.
	/// </summary>
	public static Host Flight(int level, int stage = 0)
	{
		Host host = Mission(level, stage);
		Run(host, "click skip_func", "wait 0.1");
		return host;
	}

	public static string Run(Host host, params string[] commands)
	{
		StringBuilder output = new StringBuilder();
		foreach (string command in commands)
		{
			output.Append(host.Run(command));
		}
		return output.ToString();
	}

	public static bool On(string name)
	{
		return Host.Find(name).activeInHierarchy;
	}

	public static Component Part(string name, System.Type type)
	{
		return Host.Find(name).GetComponent(type);
	}

	public static string Text(string name)
	{
		return ((UILabel)Part(name, typeof(UILabel))).text;
	}

	public static UISprite Sprite(string name)
	{
		return (UISprite)Part(name, typeof(UISprite));
	}
}
