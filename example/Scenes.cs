using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the two scenes the code loads by name, as the editor's scene files would: each script on
/// its object, and every public field still empty filled with one blank placeholder named
/// Script.field, as the inspector would fill it.
/// </summary>
public static class Scenes
{
	public const string Menu = "levelSelect";
	public const string Mission = "Jet Plane (2 Axis)";

	// Arrays get enough elements for every index the code uses; the level buttons cover every level
	// index that next_level reaches.
	static readonly Dictionary<string, int> arraySizes = new Dictionary<string, int>
	{
		{ "Selectmanage.ubtt", 20 },
		{ "GameLogicScript.selected_planes", 5 },
		{ "GameUI.selected_planes", 5 },
		{ "GameUI.ice_two_land_enemys", 7 },
		{ "GameUI.ice_island_Enemy_Base_Enemy", 7 },
		{ "MissileAlamScript.alam_sound", 1 },
	};

	// Placeholders that the code turns on start off; the main menu panel is the first one shown.
	static readonly HashSet<string> startOff = new HashSet<string>
	{
		"Selectmanage.panel2", "Selectmanage.panelExit", "Selectmanage.loading_Label", "Selectmanage.ngui_Obj",
		"GameLogicScript.selected_planes", "GameLogicScript.island_obj", "GameLogicScript.ice_obj",
		"GameLogicScript.snow_paticle", "GameLogicScript.rain", "GameLogicScript.snow", "GameLogicScript.raidar",
		"GameLogicScript.window_panel", "GameLogicScript.returnUI", "GameLogicScript.ussa_chang",
		"GameLogicScript.up_riruk_show_sprite", "GameLogicScript.level1_camera", "GameLogicScript.level2_camera",
		"GameLogicScript.level3_camera", "GameLogicScript.level4_camera", "GameLogicScript.level5_camera",
		"GameLogicScript.level5_drone_objs",
		"GameUI.selected_planes", "GameUI.dead_pannel", "GameUI.succes_pannel", "GameUI.succes_pannel_end",
		"GameUI.stop_pannel", "GameUI.window_pannel", "GameUI.ice_obj", "GameUI.ice_land_two", "GameUI.ice_base_island",
		"GameUI.ice_two_land_enemys", "GameUI.ice_island_Enemy_Base_Enemy", "GameUI.danger_red_sprite",
		"GameUI.danger_1", "GameUI.brifing_label", "GameUI.level1_hand_V_Obj_chang", "GameUI.radar",
		"GameUI.auto_bttn", "GameUI.bullet_bttn", "GameUI.rocket_bttn", "GameUI.bomb_bttn",
		"MissileAlamScript.Alam_Obj",
	};

	// Placeholders whose camera or light the code calls.
	static readonly Dictionary<string, Type> parts = new Dictionary<string, Type>
	{
		{ "GameUI.cockpit_camera", typeof(Camera) },
		{ "GameLogicScript.light_obj", typeof(Light) },
	};

	public static void Register()
	{
		Engine.RegisterScene(Menu, BuildMenu);
		Engine.RegisterScene(Mission, BuildMission);
	}

	static void BuildMenu()
	{
		Fill(new GameObject("Menu").AddComponent(typeof(Selectmanage)));
	}

	static void BuildMission()
	{
		GameObject runway = new GameObject("Runway");
		runway.tag = "Floor";
		BoxCollider deck = (BoxCollider)runway.AddComponent(typeof(BoxCollider));
		deck.center = new Vector3(0, -0.5f, 0);
		deck.size = new Vector3(40, 1, 400);

		// The player plane rests just above the runway on its three wheel points.
		GameObject plane = new GameObject("Player");
		plane.tag = "Player";
		plane.transform.position = new Vector3(0, 0.6f, 0);
		plane.AddComponent(typeof(Collider));
		plane.AddComponent(typeof(PlayerController));
		MakeskidMark wheels = (MakeskidMark)plane.AddComponent(typeof(MakeskidMark));
		wheels.leftSkidmarkPos = Child(plane, "MakeskidMark.leftSkidmarkPos", new Vector3(-2, -0.5f, 0));
		wheels.rightSkidmarkPos = Child(plane, "MakeskidMark.rightSkidmarkPos", new Vector3(2, -0.5f, 0));
		wheels.middle_mark = Child(plane, "MakeskidMark.middle_mark", new Vector3(0, -0.5f, 4));

		// One throttle for the HUD, the gauge and the chase camera.
		UISlider throttle = (UISlider)new GameObject("Throttle").AddComponent(typeof(UISlider));

		// The flight camera rides on the plane and stays off until the briefing hands over.
		GameObject flightCamera = new GameObject("FlightCamera");
		flightCamera.transform.parent = plane.transform;
		flightCamera.SetActive(false);
		flightCamera.AddComponent(typeof(Camera));
		GameUI hud = (GameUI)flightCamera.AddComponent(typeof(GameUI));
		hud.speedSlider = throttle;
		hud.player_plane_Obj = plane;
		CmeraSpeedZero chase = (CmeraSpeedZero)flightCamera.AddComponent(typeof(CmeraSpeedZero));
		chase.speedSlider = throttle;

		GameLogicScript logic = (GameLogicScript)new GameObject("Manager").AddComponent(typeof(GameLogicScript));
		logic.maincamera = flightCamera;

		SpeedMachine speed = (SpeedMachine)new GameObject("SpeedGauge").AddComponent(typeof(SpeedMachine));
		speed.speed_slider = throttle;

		GameObject alarm = new GameObject("MissileAlarm");
		alarm.AddComponent(typeof(AudioSource));
		MissileAlamScript alarmScript = (MissileAlamScript)alarm.AddComponent(typeof(MissileAlamScript));
		alarmScript.player = plane;

		Fill(wheels);
		Fill(hud);
		Fill(logic);
		Fill(speed);
		Fill(alarmScript);
		Fill(new GameObject("HeightGauge").AddComponent(typeof(FlightHeightScript)));
		new GameObject("InputCenter").AddComponent(typeof(fireInpCenterScript));
		new GameObject("InputW").AddComponent(typeof(fireInpWScript));
		new GameObject("TakeOffZone").AddComponent(typeof(RiRuckFlagScript));
		new GameObject("BriefingZone").AddComponent(typeof(changBrifingScript));
	}

	static Transform Child(GameObject parent, string name, Vector3 localPosition)
	{
		Transform child = new GameObject(name).transform;
		child.parent = parent.transform;
		child.localPosition = localPosition;
		return child;
	}

	static void Fill(Component script)
	{
		string owner = script.GetType().Name;
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.GetValue(script) != null)
			{
				continue;
			}
			string name = owner + "." + field.Name;
			if (field.FieldType.IsArray)
			{
				int size;
				arraySizes.TryGetValue(name, out size);
				Array items = Array.CreateInstance(field.FieldType.GetElementType(), size);
				for (int i = 0; i < size; i++)
				{
					items.SetValue(Placeholder(name + "[" + i + "]", field.FieldType.GetElementType(), name), i);
				}
				field.SetValue(script, items);
			}
			else
			{
				field.SetValue(script, Placeholder(name, field.FieldType, name));
			}
		}
	}

	static object Placeholder(string name, Type type, string field)
	{
		if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
		{
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}
		GameObject go = new GameObject(name);
		go.SetActive(!startOff.Contains(field));
		Type part;
		if (parts.TryGetValue(field, out part))
		{
			go.AddComponent(part);
		}
		if (type == typeof(GameObject))
		{
			return go;
		}
		return type == typeof(Transform) ? go.transform : go.AddComponent(type);
	}
}
