/*
 * Runs a mission scene. Start clears shared flags and, from the chosen plane, stage and level,
 * turns on the plane model, scenery, sky, weather, briefing text and briefing camera. Update
 * drives the briefing as a chain: brifing_time runs out and sets radar_once_flag, the next frame
 * arms brifing_true_end_flag through change_maincamera_func, and after the grace time the flight
 * camera and window panel take over. Buttons calling typing_sound_func or skip_func shorten that
 * chain. Once chang_keyi_flag is set, a landing countdown repeats the chain, and stage 0 level 5
 * also runs a survival clock.
 */
using UnityEngine;

public class GameLogicScript : MonoBehaviour {

	public GameObject maincamera;

	public GameObject[] selected_planes;


	public GameObject ice_start_Obj;

	public GameObject island_obj;

	public GameObject ice_obj;
	public GameObject stone_obj;
	public GameObject stone_obj_start;
	public GameObject desert_land_obj;
	public GameObject desert_apart;
	public GameObject hangu_two;
	public GameObject land_mt2;
	//Ussaria_Object
	public GameObject ussa_area_obj;

	public GameObject hangu_Obj;
	public GameObject raidar;
	public GameObject island_ICE;
	public GameObject spawner_Obj;

	public GameObject snow_paticle;

	//desert
	public GameObject desert_start_Obj;

	public GameObject desert_enemy_base;

	public GameObject ussa_obj_ussa;
	public GameObject ussa_obj_start;

	public Material bright_sky;
	public Material cloud_sky;
	public Material night_sky;
	public Material begin_day_sky;

	/// <summary>
	/// False while the briefing shows. Update counts brifing_time down only while it is false, and
	/// every end path sets it true.
	/// </summary>
	bool brifing_flag = false;
	bool brifing_time_flag;

	public GameObject b_Obj;
	public GameObject brifing_Camera;
	public GameObject light_obj;

    public GameObject window_panel;
    
	public GameObject enemy_count_label;
	public UILabel timeUILabel;

	/// <summary>
	/// Set when a countdown ends and consumed by the following Update, so arming the end timer
	/// happens one frame later.
	/// </summary>
	bool radar_once_flag = false;

	public UILabel brifing_label;

	bool known_flag = false;
	/// <summary>
	/// Starts at 0, so in stage 0 level 0 the first time known_flag is set the intro objects hide
	/// on the next frame. Later settings wait the 5 seconds it is reset to.
	/// </summary>
	float known_show_time = 0;


	public GameObject known_fire0;
	public GameObject known_fire1;
	public GameObject known_fire2;
	public GameObject known_fire3;

	public GameObject black_sprite;

	public GameObject up_riruk_show_sprite;

	public GameObject green_left;
	public GameObject green_right;
	public UISprite bomb_bttn_sprite;
	public UISprite rocket_bttn_sprite;
    

	public GameObject[] hanguo_tank;
	public GameObject hanguo_start_ussa_Obj;
	public GameObject hanguo_base_Obj;

	public GameObject[] desert_base_1_enemy;

	public GameObject ussa_riruck;
	public GameObject ussa_chang;

	/// <summary>
	/// Makes the landing countdown start only once per scene, even though chang_keyi_flag stays
	/// true.
	/// </summary>
	bool once_bool_flag;
	bool land_flag;

	bool brifing_true_end_flag;
	/// <summary>
	/// Grace time in seconds between arming and the camera handoff. It is not reset after the
	/// handoff, so a later arming completes on the next frame; skip_func sets it to -1 for the same
	/// effect.
	/// </summary>
	float brifing_true_end_time = 2;

	public GoogleAnalyticsV3 googleAnalytics;

	public GameObject rain;
	public GameObject snow;

	public GameObject mountain_Obj;

	public AudioSource brifing_sound_source;

	public GameObject returnUI;

	public GameObject level1_camera;
	public GameObject level2_camera;
	public GameObject level3_camera;
	public GameObject level4_camera;
	public GameObject level5_camera;
	public GameObject level5_drone_objs;

	bool brifing_stop_flag = true;
	/// <summary>
	/// The first countdown is a 12-second briefing; the value is reused as 8 seconds for the
	/// landing countdown.
	/// </summary>
	float brifing_time = 12;
	/// <summary>
	/// Survival clock for stage 0 level 5: 600 seconds, shown as "10 : 00".
	/// </summary>
	float levelTime = 600;
	bool return_flag = true;
	/// <summary>
	/// Six-second window after chang_keyi_flag turns true. The return UI shows during its last 3
	/// seconds, then return_flag clears and the UI is hidden every frame after that.
	/// </summary>
	float return_time = 6;




	void Awake() {

		// Caps rendering at 60 frames per second; the setting is application-wide, so it stays in
		// effect after this scene.
		Application.targetFrameRate = 60;
	}

	// Use this for initialization
	void Start () {
		// Static flags survive scene loads, so each mission starts by clearing those a previous
		// run may have left set.
		GlovalScripts.start_plane_enjin_sound_falg = false;
		// Reports a screen view to analytics with the level index appended, so each level counts
		// as its own screen.
		googleAnalytics.LogScreen ("F15 Air Gunner: Mission Alaska_" + GlovalScripts.gv_level_Index.ToString ());

		GlovalScripts.time_dead_flag = false;
		GlovalScripts.start_brifing_flag = false;
		GlovalScripts.chang_keyi_flag = false;
		GlovalScripts.gv_dead_falg = false;
		GlovalScripts.succes_flag = false;



		// Only indices 0 to 4 activate a plane, and any other value leaves every entry of
		// selected_planes inactive. Index 4 needs the array to hold at least five entries.
		if(GlovalScripts.gv_plane_Index == 0)
		{
			selected_planes[0].gameObject.SetActive(true);
		}
		else if(GlovalScripts.gv_plane_Index == 1)
		{
			selected_planes[1].gameObject.SetActive(true);
		}
		else if(GlovalScripts.gv_plane_Index == 2)
		{
			selected_planes[2].gameObject.SetActive(true);
		}
		else if(GlovalScripts.gv_plane_Index == 3)
		{
			selected_planes[3].gameObject.SetActive(true);
		}
		else if(GlovalScripts.gv_plane_Index == 4)
		{
			selected_planes[4].gameObject.SetActive(true);
		}
		
		
		// Stage 0 uses the island scenery. Stage 1 adds snow particles and shows the ice scenery
		// only for level 0.
		if(GlovalScripts.gv_stage_val == 0)
		{
			island_obj.gameObject.SetActive(true);
		}
		else if(GlovalScripts.gv_stage_val == 1)
		{
			if(GlovalScripts.gv_level_Index == 0)
			{
				ice_obj.gameObject.SetActive(true);
			}

			snow_paticle.gameObject.SetActive(true);
		}
		
		// Sky, weather and fog are chosen only for stage 0; stage 1 keeps the scene's own render
		// settings.
		if(GlovalScripts.gv_stage_val == 0)
		{
			if(GlovalScripts.gv_level_Index == 0)
			{
				RenderSettings.skybox = bright_sky;
				snow.gameObject.SetActive(true);
			}
			else if(GlovalScripts.gv_level_Index == 1)
			{
				RenderSettings.skybox = cloud_sky;
				rain.gameObject.SetActive(true);
			}
			else if(GlovalScripts.gv_level_Index == 2)
			{
				mountain_Obj.gameObject.SetActive(false);
				RenderSettings.skybox = begin_day_sky;
                RenderSettings.fogColor = new Color(1.0f / 255.0f * 170.0f, 1.0f / 255.0f * 200.0f, 1.0f / 255.0f * 253.0f, 1.0f / 255.0f * 253.0f);
			}
			else if(GlovalScripts.gv_level_Index == 3)
			{
				RenderSettings.skybox = begin_day_sky;
				rain.gameObject.SetActive(true);
                RenderSettings.fogColor = new Color(1.0f / 255.0f * 170.0f, 1.0f / 255.0f * 200.0f, 1.0f / 255.0f * 253.0f, 1.0f / 255.0f * 253.0f);
			}
			else if(GlovalScripts.gv_level_Index == 4)
			{
				snow.gameObject.SetActive(true);
				RenderSettings.skybox = cloud_sky;
			}
			else if(GlovalScripts.gv_level_Index == 5)
			{
				RenderSettings.skybox = begin_day_sky;
                RenderSettings.fogColor = new Color(1.0f / 255.0f * 170.0f, 1.0f / 255.0f * 200.0f, 1.0f / 255.0f * 253.0f, 1.0f / 255.0f * 253.0f);
			}
			else
			{
				// Any other level index, including -1, picks one of three skies at random. Range
				// with int bounds excludes the upper bound, so sky_index is 0, 1 or 2.
				int sky_index=UnityEngine.Random.Range(0,3);
				if(sky_index ==0)
				{
					RenderSettings.skybox = cloud_sky;
				}
				else if(sky_index ==1)
				{
					RenderSettings.skybox = begin_day_sky;
                    RenderSettings.fogColor = new Color(1.0f / 255.0f * 170.0f, 1.0f / 255.0f * 200.0f, 1.0f / 255.0f * 253.0f, 1.0f / 255.0f * 253.0f);
				}
				else if(sky_index ==2)
				{
                    // The night sky also turns the light grey and darkens the fog.
                    RenderSettings.skybox = night_sky;
                    light_obj.light.color = new Color(1.0f / 255.0f * 133.0f, 1.0f / 255.0f * 133.0f, 1.0f / 255.0f * 133.0f, 1.0f / 255.0f * 254.0f);
					RenderSettings.fogColor = new Color( 1.0f / 255.0f * 45.0f, 1.0f / 255.0f * 45.0f, 1.0f / 255.0f * 45.0f,  1.0f/255.0f*0.0f);

				}
				
				
			}
			
		}

		// Level 0 starts with the window panel hidden. For other levels it is turned on here, but
		// the briefing loop in Update hides it every frame until the briefing ends.
		if(GlovalScripts.gv_level_Index != 0)
		{
			window_panel.gameObject.SetActive(true);
		}




		brifing_flag = false;

		// Briefing text is set only for stage 0 levels 0 to 10. The mission number shown is the
		// zero-based index plus one.
		if(GlovalScripts.gv_stage_val ==0)
		{
			if(GlovalScripts.gv_level_Index == 2)
			{
				brifing_label.text = "Mission "+(GlovalScripts.gv_level_Index+1)+"\n Take off right now and fly to the west.\n We have confirmedintel that the large \nmonster suddenly appeared there.\n Check and destroy it soon. (submarine)";

			}



			if(GlovalScripts.gv_level_Index == 0)
			{

				brifing_label.text = "Mission "+(GlovalScripts.gv_level_Index+1)+"\n Take off and patrol the beach. \nPeople said they found a small \nwhite object flying fast here.\n If you find something strange,\n then follow the military manual. \n(Player should shoot down the drone \nwhich has gun and missiles)";


			}
			else if(GlovalScripts.gv_level_Index == 1)
			{
				brifing_label.text = "Mission "+(GlovalScripts.gv_level_Index+1)+"\n Drone can’t be from over the sea.\n Something will be hidden nearby. Nobody knows \nwhat it is but I guess it can take off \non the ship any time. It’ll be hidden between islands\n and may have damaging weapons.\n (Player has to destroy a ship equipped with anti-aircraft guns \nand missiles with only bombs because \nit’s hidden between large rocks)";

			}
			else if(GlovalScripts.gv_level_Index == 3)
			{
				brifing_label.text = "Mission "+(GlovalScripts.gv_level_Index+1)+"\n 2 fellow ships hidden somewhere are running away.\n If they arrive at the open sea, \nthen you have to say “Bye!”.Hurry up!";

			}
			else if(GlovalScripts.gv_level_Index == 4)
			{
				brifing_label.text = "Mission "+(GlovalScripts.gv_level_Index+1)+"\n We found another ship. \nIt will not forgive you anymore.\n 5 drones are attacking you. \nShoot down all of them and destroy the final ship. ";

			}

			else if(GlovalScripts.gv_level_Index == 5)
			{
				brifing_label.text = "Mission "+(GlovalScripts.gv_level_Index+1)+"\n Ships have started to bomb our island. Destroy them before they destroy our base on the Island !";
				
			}
			else if(GlovalScripts.gv_level_Index == 6)
			{
				brifing_label.text = "Mission "+(GlovalScripts.gv_level_Index+1)+"\n Six fighter planes and three ships are approaching to attack the island. Before they approach destroy all of them !";
				
			}
			else if(GlovalScripts.gv_level_Index == 7)
			{
				brifing_label.text = "Mission "+(GlovalScripts.gv_level_Index+1)+"\n A big supply ship is sailing towards the terrorist base. A convoy of two battleships, two submarines and four fighter planes is with the ship. Take off and destroy them now !";
				
			}
			else if(GlovalScripts.gv_level_Index == 8)
			{
				brifing_label.text = "Mission "+(GlovalScripts.gv_level_Index+1)+"\n Few days ago, our oil tanker suddenly disappeared. A reconnaissance sent us the telegraphic message with its location. Terrorists are escorting it. Take off and rescue the oil tanker !";
				
			}
			else if(GlovalScripts.gv_level_Index == 9)
			{
				brifing_label.text = "Mission "+(GlovalScripts.gv_level_Index+1)+"\n The location of the terrorist base is found through the satellite. They are preparing to attack our bases in few days. Destroy all of them including the communication center !";
				
			}
			else if(GlovalScripts.gv_level_Index == 10)
			{
				brifing_label.text = "Mission "+(GlovalScripts.gv_level_Index+1)+"\n Endure 3 minutes !";
				
			}
		}


        // The briefing sound loops until typing_sound_func or skip_func stops it, or the handoff
        // deactivates its object.
        brifing_sound_source.Play();
        brifing_sound_source.loop = true;

		// Levels 0 to 4 each get their own briefing camera, and level 4 also enables its drone
		// group. Higher levels enable none.
		if(GlovalScripts.gv_level_Index ==0)
		{
			level1_camera.gameObject.SetActive(true);
		}
		else if(GlovalScripts.gv_level_Index ==1)
		{
				level2_camera.gameObject.SetActive(true);
		}
		else if(GlovalScripts.gv_level_Index ==2)
		{
			level3_camera.gameObject.SetActive(true);
		}
		else if(GlovalScripts.gv_level_Index ==3)
		{
			level4_camera.gameObject.SetActive(true);
		}
		else if(GlovalScripts.gv_level_Index ==4)
		{
			level5_camera.gameObject.SetActive(true);
			level5_drone_objs.SetActive(true);
		}

		// The screen follows the device's landscape side; portrait or face-up readings leave the
		// orientation unchanged. Update repeats this check every frame.
		DeviceOrientation device_orien = Input.deviceOrientation;

		if(device_orien == DeviceOrientation.LandscapeLeft)
		{
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
		else if(device_orien == DeviceOrientation.LandscapeRight)
		{
			Screen.orientation = ScreenOrientation.LandscapeRight;
		}

	}

    
	
	// Update is called once per frame
	void Update () {

		
		if(return_flag)
		{
			// The return countdown runs only after chang_keyi_flag is set, the same flag that
			// starts the landing countdown further down.
			if(GlovalScripts.chang_keyi_flag)
			{
				return_time -= Time.deltaTime;

				if(return_time <3)
				{
					returnUI.gameObject.SetActive(true);
				}

				if(return_time <0)
				{
					return_flag = false;
				}
			}


		}
		else
		{
			returnUI.gameObject.SetActive(false);
		}

		DeviceOrientation device_orien = Input.deviceOrientation;
		
		if(device_orien == DeviceOrientation.LandscapeLeft)
		{
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
		else if(device_orien == DeviceOrientation.LandscapeRight)
		{
			Screen.orientation = ScreenOrientation.LandscapeRight;
		}

		// Final handoff: once the 2-second grace time runs out and the mission has not been won,
		// briefing objects turn off and the flight camera turns on, once for each arming.
		if(brifing_true_end_flag)
		{
			if(!GlovalScripts.succes_flag)
			{
				brifing_true_end_time -= Time.deltaTime;
				if(brifing_true_end_time <0)
				{
					if(brifing_sound_source)
					{
						brifing_sound_source.gameObject.SetActive(false);
					}
					b_Obj.gameObject.SetActive(false);
					brifing_flag = true;
					maincamera.gameObject.SetActive(true);
                    window_panel.gameObject.SetActive(true);
					known_flag = true;
					GlovalScripts.start_brifing_flag = true;
					GlovalScripts.brifing_end_flag = true;
					brifing_true_end_flag = false;
                    window_panel.gameObject.SetActive(true);
				}
			}


		}

		// While chang_keyi_flag holds, the briefing label is overwritten every frame with the
		// return order.
		if(GlovalScripts.chang_keyi_flag)
		{
			brifing_label.text = " Now return to the Aircraft carrier!";
		}

		if(GlovalScripts.chang_keyi_flag)
		{
			if(!once_bool_flag)
			{
				
				land_flag = true;
				
				once_bool_flag = true;
				
				brifing_time = 8;
			}
			
		}

		// At most one instance flag is cleared per frame, bomb first. If both are set, the rocket
		// flag lasts one more frame.
		if(GlovalScripts.bomb_Instance_flag)
		{
			
			GlovalScripts.bomb_Instance_flag = false;
		}
		else if(GlovalScripts.rocket_Instance_flag)
		{
			
			GlovalScripts.rocket_Instance_flag = false;
		}
		// While chang_keyi_flag holds, ussa_riruck is hidden and ussa_chang shown every frame.
		if (GlovalScripts.chang_keyi_flag)
		{ 
			ussa_riruck.gameObject.SetActive(false);
			ussa_chang.gameObject.SetActive(true);
		}

		// This check runs after the handoff block, so the grace time starts counting on the frame
		// after arming. Example: a 12-second briefing plus one frame plus 2 seconds before the
		// flight camera appears.
		if(radar_once_flag)
		{
			change_maincamera_func();
			radar_once_flag = false;
			GlovalScripts.brifing_end_flag = true;
			
			
		}

		
		// Landing countdown. After the 8 seconds set when chang_keyi_flag first turned true, it
		// raises known_flag, start_brifing_flag and radar_once_flag, repeating the briefing-end
		// chain. The expired grace time then makes the handoff immediate.
		if(land_flag)
		{
			
			
			if(brifing_time < 5)
			{
				
			}
			
			
			brifing_time -= Time.deltaTime;
			
			if(brifing_time < 0)
			{
				
				land_flag = false ;
				known_flag = true;
				brifing_time = 5;
				GlovalScripts.start_brifing_flag = true;
                radar_once_flag = true;
			}
		}

		
		
		// While the briefing is active the window panel is hidden each frame and brifing_time
		// counts down; reaching zero starts the handoff to flight.
		if(!brifing_flag)
		{

            window_panel.gameObject.SetActive(false);
            raidar.gameObject.SetActive(true);

			brifing_time -= Time.deltaTime;
			
			if(brifing_time < 0)
			{
				
				brifing_flag = true;
                known_flag = true;
				// brifing_time is reset to 5 so a later countdown, such as the landing briefing,
				// does not start already expired.
				brifing_time = 5;
				
				GlovalScripts.start_brifing_flag = true;
				
				radar_once_flag = true;
			}
			
		}

		
		// Only stage 0 level 0 uses known_flag to retire the intro effects: the four fire objects
		// and the black overlay hide, and up_riruk_show_sprite appears.
		if(GlovalScripts.gv_stage_val == 0)
		{
			if(GlovalScripts.gv_level_Index == 0)
			{
				if(known_flag)
				{
					known_show_time -= Time.deltaTime;
					if(known_show_time <0)
					{
						
						known_fire0.gameObject.SetActive(false);
						known_fire1.gameObject.SetActive(false);
						known_fire2.gameObject.SetActive(false);
						known_fire3.gameObject.SetActive(false);
						
						black_sprite.gameObject.SetActive(false);
						
						known_flag = false;
						
						up_riruk_show_sprite.gameObject.SetActive(true);
						
						known_show_time = 5;


					}
					
					
				}
			}
		}

		if(GlovalScripts.gv_stage_val == 0)
		{
			if(GlovalScripts.gv_level_Index == 5)
			{
				// Level 5 succeeds when the level clock, counted down by ElapsedTime, runs out.
				ElapsedTime();
				if(levelTime < 0)
				{
					GlovalScripts.Chang_Level_Succese_flag = true;
					
				}
			}
		}
		else if(GlovalScripts.gv_stage_val ==1)
		{
			if(GlovalScripts.gv_level_Index == 0)
			{
			}
		}

	}

	/// <summary>
	/// Counts levelTime down by frame time and clamps it at 0 while raising the level success flag.
	/// It then refreshes the clock label through GetTimeString.
	/// </summary>
	private void ElapsedTime()
	{
		levelTime -= Time.deltaTime;
		if(levelTime < 0)
		{
			GlovalScripts.Chang_Level_Succese_flag = true;
			levelTime = 0;
		}
		
		GetTimeString(levelTime);
		
	}
	
	/// <summary>
	/// Formats whole seconds as two-digit minutes and seconds joined by " : ", writes the result to
	/// timeUILabel and returns it. For example, 75.5 gives intMin 1 and intSec 15, so "01 : 15",
	/// and 600 gives "10 : 00". Minutes above 99 print in full.
	/// </summary>
	private string GetTimeString(float sec){
		
		
		string m_text = "00:00:00";
		
		int intMin = ((int)sec) / 60;
		int intSec = ((int)sec) - intMin * 60;
		int intPerSec = (int)((sec - (int)sec) * 100);
		
		string strMin;
		string strSec;
		string strPerSec = intPerSec.ToString();
		
		if(intPerSec < 10) {
			strPerSec = "0" + intPerSec.ToString();
		}
		
		strSec = intSec.ToString();
		if(intSec < 10) {
			strSec = "0" + intSec.ToString();
		}
		
		strMin = intMin.ToString();
		if(intMin < 10) {
			strMin = "0" + intMin.ToString();
		}
		
		m_text = strMin + " : " + strSec;
		
		timeUILabel.text = m_text;
		
		return m_text;
	}

	/// <summary>
	/// Only arms the briefing end timer; the camera itself switches in Update after
	/// brifing_true_end_time expires.
	/// </summary>
	public void change_maincamera_func()
	{
		brifing_true_end_flag = true;
	}

	

	/// <summary>
	/// Ends the briefing early but keeps the grace time: it stops the countdown and the looping
	/// sound, raises the engine-sound flag and arms the end timer. The handoff happens when
	/// brifing_true_end_time runs out in Update.
	/// </summary>
	public void typing_sound_func()
	{
		

		brifing_stop_flag = false;

		brifing_flag = true;

     
		brifing_true_end_flag = true;

		brifing_sound_source.Stop();
		

		GlovalScripts.start_plane_enjin_sound_falg = true;

	}

	/// <summary>
	/// Same as typing_sound_func, except brifing_true_end_time is forced to -1. The handoff then
	/// runs on the next Update unless the mission has already succeeded.
	/// </summary>
	public void skip_func()
	{
		

		brifing_stop_flag = false;
		
		brifing_flag = true;
		
		brifing_sound_source.Stop();
		
		brifing_true_end_flag = true;
		
		brifing_true_end_time = -1;
		GlovalScripts.start_plane_enjin_sound_falg = true;
		
	}



}
