/*
 * Runs the in-flight HUD and level flow of the gameplay scene, talking to the rest of the game
 * mostly through static flags on GlovalScripts. Start reads the stage, level and plane indices to
 * place the player plane, set the initial speed and flags, switch on the terrain and enemy objects
 * for that level, and reset per-run globals. Update then acts as a state machine on Mode (0 play,
 * 1 game over, 2 paused, 3 after success) and refreshes the weapon buttons, ammo refill sprites,
 * warnings, briefing text, health bar and camera zoom. The public methods pause, resume, replay,
 * advance or leave the level. Those that load a scene set timeScale back to 1 first.
 */
using UnityEngine;

public class GameUI : MonoBehaviour
{
	public GUISkin skin;
	public Texture2D Logo;
	/// <summary>
	/// Selects the Update branch: 0 normal play, 1 game over, 2 paused, 3 after level success.
	/// Update sets it to 1 from time_dead_flag, to 2 on Escape and to 3 on success. pause_func sets
	/// it to 2 and resume_func sets it back to 0.
	/// </summary>
	public int Mode;
	public UISprite player_damage_Sprite;
	public UISprite missile_Sprite_fillamount;
	public UISlider speedSlider;
	/// <summary>
	/// Indexed by GlovalScripts.gv_plane_Index in Start. Only the entry matching 0 to 4 is
	/// activated, and any other index activates none, so the array needs five entries when index 4
	/// can occur.
	/// </summary>
	public GameObject[] selected_planes;
	public GameObject dead_pannel;
	public GameObject succes_pannel;
	public GameObject succes_pannel_end;
	public GameObject stop_pannel;
	public GameObject window_pannel;
	public GameObject perfect_sprite_Obj;
	public GameObject stone_mt_2;
	public GameObject island_obj;
	public GameObject ice_obj;
	public GameObject stone_obj;
	public GameObject cockpit_camera;
	public GameObject danger_red_sprite;
	public GameObject danger_1;
	public GameObject ice_land_two;
	private bool zoom_flag=false;
	/// <summary>
	/// Set true in Start and cleared once the level-0 briefing label has been shown for its full
	/// time, so the label shows at most once per scene load.
	/// </summary>
	private bool brifing_flag=false;
	public UISprite zoom_sprite;
	public UILabel brifing_label;
	public GameObject hand_obj;
	
	
	public GameObject black_obj;
	
	public GameObject auto_bttn;
	public GameObject bullet_bttn;
	public GameObject rocket_bttn;
	public GameObject bomb_bttn;
	public GameObject level1_hand_V_Obj;
	public GameObject level1_hand_V_Obj_chang;
	public GameObject Start_Obj;
	public GameObject player_plane_Obj;
	private GameManager game;
	/// <summary>
	/// Found once in Start. Update toggles its Active flag by Mode and tests it with if(play), so a
	/// scene without a PlayerController just skips those lines.
	/// </summary>
	private PlayerController play;
	
	/// <summary>
	/// Recomputed every frame from GlovalScripts.player_HP and copied into the health fill sprite.
	/// </summary>
	private float hp_val=1.0f;
	/// <summary>
	/// Three-second countdown that drives the slide-in and slide-out of perfect_sprite_Obj. It is
	/// reset to 3 when the sprite leaves.
	/// </summary>
	private float perfect_time=3.0f;
	private float black_time=3.0f;
	
	
	/// <summary>
	/// Seconds the level-0 briefing label stays visible, reset to 5 after it hides.
	/// </summary>
	private float brifing_show_time=5.0f;
	/// <summary>
	/// Counts down once gv_dead_falg is set and freezes time when it drops below zero. It is not
	/// reset here, and reloading the scene restores the initial 5.
	/// </summary>
	private float dead_stop_time=5.0f;
	/// <summary>
	/// Counts down only while Mode is 3 and freezes time once below zero.
	/// </summary>
	private float mode3_time=5.0f;
	public GameObject radar;
	
	
	public UILabel missile_Count;
	
	public UILabel bomb_Count;
	
	public UISprite rocket_fillamount_sprite;
	public UISprite bomb_fillamount_sprite;
	
	public UISprite auto_mode_sprite;
	private float rocket_fill_time=3.0f;
	private float bomb_fill_time=3.0f;
	/// <summary>
	/// Two-second blink cycle for the auto-mode sprite. Above 1 it shows "yoke_1", otherwise
	/// "yoke_0", and it wraps to 2 once below 0. For example, 1.5 shows yoke_1 and 0.7 shows
	/// yoke_0.
	/// </summary>
	private float auto_mode_time=2.0f;
	
	/// <summary>
	/// Set after the rocket sprite has drained below 0.01 with no rockets left. While set, the
	/// sprite refills, and the count goes back to 2 once the fill passes 0.95.
	/// </summary>
	private bool rocket_fill_flag=false;
	/// <summary>
	/// Same refill cycle as rocket_fill_flag, for bombs, restoring the bomb count to 1.
	/// </summary>
	private bool bomb_fill_flag=false;
	
	/// <summary>
	/// Makes show_Ad_func run only once per scene instance on success, even though the success
	/// block runs every frame while its flag holds.
	/// </summary>
	private bool succese_ad_flag=false;
	/// <summary>
	/// Makes show_Ad_func run only once when Mode 1 (game over) is processed each frame.
	/// </summary>
	private bool dead_ad_flag=false;

	public GameObject weel_Obj;
	
	/// <summary>
	/// Start switches on a leading run of this array whose length grows with the stage-1 level: 1,
	/// 2, 3, 5 or 7 entries. Level 11 needs at least seven elements.
	/// </summary>
	public GameObject[] ice_two_land_enemys;
	/// <summary>
	/// Stage-1 levels 13 and 16 activate the first 5 and first 7 entries respectively.
	/// </summary>
	public GameObject[] ice_island_Enemy_Base_Enemy;
	
	public GameObject ice_base_island;
	
	public GameObject ice_island_base;
	
	public GameObject up_hand_sprite_Obj;
	
	// Use this for initialization
	void Start ()
	{
		// GlovalScripts fields are static, so they keep their values across Application.LoadLevel.
		// Every per-run flag is therefore reset here before the level is built.
		GlovalScripts.succes_flag=false;
		
		game=(GameManager)FindObjectOfType(typeof(GameManager));
		
		play=(PlayerController)FindObjectOfType(typeof(PlayerController));
		
		
		// Starts with two rockets, the same count the rocket refill in Update restores.
		GlovalScripts.gv_rocket_Count=2;
		
		GlovalScripts.pause_flag=false;
		
		// Cleared so the radar can show again. The success block in Update sets it to true.
		GlovalScripts.radarDontShowFlag=false;
		
		
		
		//初始化关卡
		
		if(GlovalScripts.gv_stage_val==1)
		{
			// Each stage-1 level starts airborne at the same spot: speed slider and gv_speed_val
			// at 1, riRuck_falg true (which makes Update show the auto and weapon buttons),
			// fly_Up_state_flag true, and the wheel object hidden. The levels differ only in the
			// scenery and enemies they switch on. Levels 0, 2, 4, 5, 7, 10, 12, 15 and 19 use
			// ice_obj. Levels 1, 3, 6, 8, 9 and 11 use ice_land_two with more enemies. Levels 13
			// to 18, except 15, use ice_base_island.
			if(GlovalScripts.gv_level_Index==0)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				ice_obj.gameObject.SetActive(true);
				
			}
			else if(GlovalScripts.gv_level_Index==1)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				ice_land_two.gameObject.SetActive(true);
			
				// Level 1 is the first ice_land_two layout, with only the first enemy active.
				ice_two_land_enemys[0].gameObject.SetActive(true);
				
			}
			else if(GlovalScripts.gv_level_Index==2)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
			
				ice_obj.gameObject.SetActive(true);
				
				
			}
			else if(GlovalScripts.gv_level_Index==3)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				ice_land_two.gameObject.SetActive(true);
				
				ice_two_land_enemys[0].gameObject.SetActive(true);
				
				ice_two_land_enemys[1].gameObject.SetActive(true);
				
			}
			else if(GlovalScripts.gv_level_Index==4)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
			
				ice_obj.gameObject.SetActive(true);
				
				
			}
			else if(GlovalScripts.gv_level_Index==5)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
			
				ice_obj.gameObject.SetActive(true);
				
				
			}
			else if(GlovalScripts.gv_level_Index==6)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				ice_land_two.gameObject.SetActive(true);
				
				ice_two_land_enemys[0].gameObject.SetActive(true);
				
				ice_two_land_enemys[1].gameObject.SetActive(true);
				
				ice_two_land_enemys[2].gameObject.SetActive(true);
				
			}
			else if(GlovalScripts.gv_level_Index==7)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
			
				ice_obj.gameObject.SetActive(true);
				
				
			}
			else if(GlovalScripts.gv_level_Index==8)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				ice_land_two.gameObject.SetActive(true);
				
				ice_two_land_enemys[0].gameObject.SetActive(true);
				
				ice_two_land_enemys[1].gameObject.SetActive(true);
				
				ice_two_land_enemys[2].gameObject.SetActive(true);
				
				ice_two_land_enemys[3].gameObject.SetActive(true);
				
				ice_two_land_enemys[4].gameObject.SetActive(true);
				
			}
			else if(GlovalScripts.gv_level_Index==9)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				ice_land_two.gameObject.SetActive(true);
				
				ice_two_land_enemys[0].gameObject.SetActive(true);
				
				ice_two_land_enemys[1].gameObject.SetActive(true);
				
				ice_two_land_enemys[2].gameObject.SetActive(true);
				
				ice_two_land_enemys[3].gameObject.SetActive(true);
				
				ice_two_land_enemys[4].gameObject.SetActive(true);
				
			}
			else if(GlovalScripts.gv_level_Index==10)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
			
				ice_obj.gameObject.SetActive(true);
				
				
			}
			else if(GlovalScripts.gv_level_Index==11)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				ice_land_two.gameObject.SetActive(true);
				
				ice_two_land_enemys[0].gameObject.SetActive(true);
				
				ice_two_land_enemys[1].gameObject.SetActive(true);
				
				ice_two_land_enemys[2].gameObject.SetActive(true);
				
				ice_two_land_enemys[3].gameObject.SetActive(true);
				
				ice_two_land_enemys[4].gameObject.SetActive(true);
				
				ice_two_land_enemys[5].gameObject.SetActive(true);
				
				ice_two_land_enemys[6].gameObject.SetActive(true);
				
			}
			else if(GlovalScripts.gv_level_Index==12)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
			
				ice_obj.gameObject.SetActive(true);
				
				
			}
			else if(GlovalScripts.gv_level_Index==13)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				// Levels 13 and 16 switch on the base island with its enemy array. Levels 14, 17
				// and 18 instead keep the island and hide ice_island_base.
				ice_base_island.gameObject.SetActive(true);
				
				ice_island_Enemy_Base_Enemy[0].gameObject.SetActive(true);
				
				ice_island_Enemy_Base_Enemy[1].gameObject.SetActive(true);
				
				ice_island_Enemy_Base_Enemy[2].gameObject.SetActive(true);
				
				ice_island_Enemy_Base_Enemy[3].gameObject.SetActive(true);
				
				ice_island_Enemy_Base_Enemy[4].gameObject.SetActive(true);
				
			}
			else if(GlovalScripts.gv_level_Index==14)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				ice_base_island.gameObject.SetActive(true);
				
				// Turns the base object off after its parent island is enabled, so the island
				// appears without it.
				ice_island_base.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==15)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
			
				ice_obj.gameObject.SetActive(true);
				
				
			}
			else if(GlovalScripts.gv_level_Index==16)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				ice_base_island.gameObject.SetActive(true);
				
				ice_island_Enemy_Base_Enemy[0].gameObject.SetActive(true);
				
				ice_island_Enemy_Base_Enemy[1].gameObject.SetActive(true);
				
				ice_island_Enemy_Base_Enemy[2].gameObject.SetActive(true);
				
				ice_island_Enemy_Base_Enemy[3].gameObject.SetActive(true);
				
				ice_island_Enemy_Base_Enemy[4].gameObject.SetActive(true);
				
				ice_island_Enemy_Base_Enemy[5].gameObject.SetActive(true);
				
				ice_island_Enemy_Base_Enemy[6].gameObject.SetActive(true);
				
			}
			else if(GlovalScripts.gv_level_Index==17)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				ice_base_island.gameObject.SetActive(true);
				
				ice_island_base.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==18)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				ice_base_island.gameObject.SetActive(true);
				
				ice_island_base.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==19)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
				ice_obj.gameObject.SetActive(true);
				
				
			}
			
		}
		else if(GlovalScripts.gv_stage_val==2)
		{
			// Every stage-2 level gets the same airborne setup as stage 1 but switches on no
			// scenery or enemies here.
			if(GlovalScripts.gv_level_Index==0)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==1)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==2)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==3)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==4)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==5)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==6)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==7)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==8)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==9)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==10)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==11)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==12)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==13)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==14)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==15)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==16)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==17)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==18)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
			else if(GlovalScripts.gv_level_Index==19)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				weel_Obj.gameObject.SetActive(false);
				
			}
		}
		
		
		
		
		// Stage 0 is tested with a separate if, and gv_stage_val holds one value, so at most one
		// of the three blocks runs. Levels 1, 2, 4, 5, 7 and those above 9 start airborne and also
		// clear landing_Open_wheel_flag; only stage 0 clears that flag. Levels 0, 3 and 9 match no
		// branch, so the plane keeps its scene position and the speed flags keep their static
		// values.
		if(GlovalScripts.gv_stage_val==0)
		{
			if(GlovalScripts.gv_level_Index==2)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				GlovalScripts.landing_Open_wheel_flag=false;
			}
			else if(GlovalScripts.gv_level_Index==4)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				GlovalScripts.landing_Open_wheel_flag=false;
			}
			else if(GlovalScripts.gv_level_Index==1)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				GlovalScripts.landing_Open_wheel_flag=false;
			}
			else if(GlovalScripts.gv_level_Index==5)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				GlovalScripts.landing_Open_wheel_flag=false;
			}
			else if(GlovalScripts.gv_level_Index==6)
			{
				// Levels 6 and 8 place the plane at height 0 instead of 1589 and leave the speed,
				// slider and flight flags unchanged.
				player_plane_Obj.transform.position=new Vector3(210.7135f,0,-634.4248f);
				
			}
			else if(GlovalScripts.gv_level_Index==7)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				GlovalScripts.landing_Open_wheel_flag=false;
			}
			else if(GlovalScripts.gv_level_Index==8)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,0,-634.4248f);
				
			}
			else if(GlovalScripts.gv_level_Index>9)
			{
				player_plane_Obj.transform.position=new Vector3(210.7135f,1589.0f,-634.4248f);
				
				speedSlider.value=1.0f;
				GlovalScripts.riRuck_falg=true;
				GlovalScripts.gv_speed_val=1.0f;
				GlovalScripts.fly_Up_state_flag=true;
				
				GlovalScripts.landing_Open_wheel_flag=false;
			}
			
			
		}
		//人物血量初始化
		GlovalScripts.player_HP=100;
		
		
		//切关成功初始化
		GlovalScripts.Chang_Level_Succese_flag=false;
		
		//击中近地警告判断初始化
		GlovalScripts.plane_hit_jindong_flag=false;
		
		//zoom initialize
		GlovalScripts.gv_zoom_flag=false;
		
		
		GlovalScripts.gv_level1_out_flag=false;
		
		GlovalScripts.chang_brifing_flag=false;
		
		// Kill count starts from zero on each scene load, including replays.
		GlovalScripts.gv_enemy_killed_count=0;
		//选择飞机初始化
		 
		if(GlovalScripts.gv_plane_Index==0)
		{
			selected_planes[0].gameObject.SetActive(true);
		}
		else if(GlovalScripts.gv_plane_Index==1)
		{
			
			selected_planes[1].gameObject.SetActive(true);
		}
		else if(GlovalScripts.gv_plane_Index==2)
		{
			selected_planes[2].gameObject.SetActive(true);
		}
		
		
		else if(GlovalScripts.gv_plane_Index==3)
		{
			
			selected_planes[3].gameObject.SetActive(true);
		}
		else if(GlovalScripts.gv_plane_Index==4)
		{
			selected_planes[4].gameObject.SetActive(true);
		}
		
		
		// Only level 0 of any stage gets briefing text. For other levels the label is emptied,
		// though the countdown below only runs on level 0.
		if(GlovalScripts.gv_level_Index==0)
		{
			brifing_label.text="Take off!";
		}
		else
		{
			brifing_label.text=string.Empty;
		}

		// Arms the one-time briefing display handled in Update.
		brifing_flag=true;
		
		GlovalScripts.ChangRuck_Aular_flag=false;
		
		//自动挡  chang pai
		GlovalScripts.ChangRuck_flag=false;
		
		//声音暂停
		if(GlovalScripts.audio_stop==true)
		{
			AudioListener.pause=true;
		}
		else
		{
			AudioListener.pause=false;
		}
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		//起飞
		if(GlovalScripts.riRuck_falg==true)
		{
			
			auto_bttn.gameObject.SetActive(true);
			
		}
		else
		{
			auto_bttn.gameObject.SetActive(false);
		}
		
		
		
		// Hides the hand hint once chang_keyi_flag is set. Nothing here shows it again.
		if(GlovalScripts.chang_keyi_flag==true)
		{
			
			up_hand_sprite_Obj.gameObject.SetActive(false);
			
		}
		
		//玩家死亡时间
		
		if(GlovalScripts.gv_dead_falg==true)
		{
			dead_stop_time=dead_stop_time- Time.deltaTime;
			
			if(dead_stop_time<0)
			{
				
				//自动暂停
			Time.timeScale=0;
			}
			
			
			
		}
		
		
		
		
		
		// Level index 1 only allows the bomb. The riRuck_falg block further down decides these
		// buttons again later in the same frame.
		if(GlovalScripts.gv_level_Index==1)
		{
			bullet_bttn.gameObject.SetActive(false);
			rocket_bttn.gameObject.SetActive(false);
			bomb_bttn.gameObject.SetActive(true);
		}
		
		// The global time_dead_flag forces game-over mode on every frame it stays set.
		if(GlovalScripts.time_dead_flag==true)
		{
			Mode=1;
		}
		
		
		// Health fraction for the fill sprite. Player HP 73 becomes 0.73. Full HP of 100 gives 1.
		hp_val=Mathf.Floor(GlovalScripts.player_HP)/100;
		
		// Each case runs every frame while its Mode holds, so its side effects are reapplied
		// continuously rather than once.
		switch(Mode)
        {
            case 0://平常
				// Escape pauses only when start_brifing_flag is true. pause_func clears that flag
				// and resume_func sets it again, so the two stay in step.
				if(Input.GetKeyDown(KeyCode.Escape)&&GlovalScripts.start_brifing_flag==true)
				{
					Mode=2;
				}
				
				//显示雷达
				radar.gameObject.SetActive(true);
				// Normal play keeps the radar shown, the pause flag clear and the player active,
				// and unpauses audio unless the player muted it.
				GlovalScripts.pause_flag=false;
			 if(play)
			 
			 	{
				 	play.Active=true;
					
					if(AudioListener.pause==true)
					{
						//声音暂停
						if(GlovalScripts.audio_stop==true)
						{
							
						}
						else
						{
							AudioListener.pause=false;
						}
					
						
					}
					
					
                    }
			
             break;
            // Game over disables the player, unlocks the cursor, shows the dead panel and requests
            // one ad. Setting gv_dead_falg here starts the five-second freeze countdown above and
            // makes the success panel stay hidden.
            case 1://gameover
		
				
			 if(play)
			 {
				 play.Active=false;
				 

			 }
			
			GlovalScripts.pause_flag=false;
			Screen.lockCursor=false;
			
			
				//声音暂停
				if(GlovalScripts.audio_stop==true)
				{
					
				}
				else
				{
					AudioListener.pause=false;
				}
				
				
				dead_pannel.gameObject.SetActive(true);
				
			
				if(dead_ad_flag==false)
				{
					show_Ad_func();
					
					dead_ad_flag=true;
				}
				
				succes_pannel.gameObject.SetActive(false);
				
				//玩家死亡标识
				GlovalScripts.gv_dead_falg=true;
				
				window_pannel.gameObject.SetActive(false);
			
				//隐藏雷达
				radar.gameObject.SetActive(false);
				
            break;
            // Pause freezes time with timeScale 0, hides the HUD window and radar, and shows the
            // stop panel. resume_func undoes these steps.
            case 2://待机只是停止
			
			 if(play)
			 {
				 play.Active=false;
			 }
			   Screen.lockCursor=false;
			
			Time.timeScale=0;
			
			
				
			
				//声音暂停
				if(GlovalScripts.audio_stop==true)
				{
					
				}
				else
				{
					AudioListener.pause=true;
				}
				
				window_pannel.gameObject.SetActive(false);
			
				//隐藏雷达
				radar.gameObject.SetActive(false);
				
				stop_pannel.gameObject.SetActive(true);
				
			
			
			 break;
			 
			 
			 // Reached only from the success block, which has already frozen time.
			 case 3:
			
			 mode3_time=mode3_time- Time.deltaTime;
			
			
			 if(mode3_time<0)
			 {
				Time.timeScale=0;
			 }
			 
				
			 break;
			
			
        }
		//起飞
		if(GlovalScripts.riRuck_falg==true)
		{
			if(GlovalScripts.gv_level_Index!=1 )
			{
				bullet_bttn.gameObject.SetActive(true);
				rocket_bttn.gameObject.SetActive(true);
				bomb_bttn.gameObject.SetActive(true);
				
			}
			else
			{
				bullet_bttn.gameObject.SetActive(false);
				rocket_bttn.gameObject.SetActive(false);
				bomb_bttn.gameObject.SetActive(true);
			}
		}
		else
		{
			bullet_bttn.gameObject.SetActive(false);
			rocket_bttn.gameObject.SetActive(false);
			bomb_bttn.gameObject.SetActive(false);
		}
		
		
		
		// With the landing gear open, no weapon button is shown, whatever the block above chose.
		if(GlovalScripts.landing_Open_wheel_flag==true)
		{
			bullet_bttn.gameObject.SetActive(false);
			rocket_bttn.gameObject.SetActive(false);
			bomb_bttn.gameObject.SetActive(false);
		}
		
		
		//自动模式
		if(GlovalScripts.gv_auto_mode_flag==true)
		{
			auto_mode_time=auto_mode_time- Time.deltaTime;
			
			if(auto_mode_time>1)
			{
				auto_mode_sprite.spriteName="yoke_1";
			}
			else
			{
				auto_mode_sprite.spriteName="yoke_0";
			}
			
			if(auto_mode_time<0)
			{
				auto_mode_time=2.0f;
			}
		}
		else
		{
			auto_mode_sprite.spriteName="yoke_0";
		}
		
		
		// The count labels are refreshed every frame from the globals, so changes made by any
		// script appear on the next frame.
		missile_Count.text=GlovalScripts.gv_rocket_Count.ToString();
		
		bomb_Count.text=GlovalScripts.gv_bomb_Count.ToString();
		
		//炸弹贴
		if(GlovalScripts.gv_bomb_Count==0 && bomb_fill_flag==false)
		{
			bomb_fillamount_sprite.fillAmount=Mathf.Lerp(bomb_fillamount_sprite.fillAmount, 0, Time.deltaTime*5.0f);
			
			//重新累计
			if(bomb_fillamount_sprite.fillAmount<0.01f && bomb_fill_flag==false)
			{
				bomb_fill_flag=true;
			}
			
		}
		else if(GlovalScripts.gv_bomb_Count==1)
		{
			bomb_fillamount_sprite.fillAmount=Mathf.Lerp(bomb_fillamount_sprite.fillAmount, 1.0f, Time.deltaTime);
		}
		
		
		// Refill step at rate deltaTime. For example, Lerp(0.5, 1, 0.0167) gives about 0.508. Past
		// 0.95 the fill snaps to 1 and the bomb count is restored to 1, which ends the cycle.
		if(bomb_fill_flag==true)
		{
			bomb_fillamount_sprite.fillAmount=Mathf.Lerp(bomb_fillamount_sprite.fillAmount,1,Time.deltaTime);
			
			if(bomb_fillamount_sprite.fillAmount>0.95f)
			{
				bomb_fillamount_sprite.fillAmount=1.0f;
				GlovalScripts.gv_bomb_Count=1;
				bomb_fill_flag=false;
			}
		}
		
		
		//火箭贴图
		if(GlovalScripts.gv_rocket_Count==1)
		{
			rocket_fillamount_sprite.fillAmount=Mathf.Lerp(rocket_fillamount_sprite.fillAmount, 0.5f, Time.deltaTime*5.0f);
		}
		else if(GlovalScripts.gv_rocket_Count==0 && rocket_fill_flag==false)
		{
			rocket_fillamount_sprite.fillAmount=Mathf.Lerp(rocket_fillamount_sprite.fillAmount, 0, Time.deltaTime*5.0f);
			
			//重新累计
			if(rocket_fillamount_sprite.fillAmount<0.01f)
			{
				rocket_fill_flag=true;
			}
			
		}
		else if(GlovalScripts.gv_rocket_Count==2)
		{
		}
		
		// Same refill as for bombs, except the rocket count is restored to 2.
		if(rocket_fill_flag==true)
		{
			rocket_fillamount_sprite.fillAmount=Mathf.Lerp(rocket_fillamount_sprite.fillAmount,1,Time.deltaTime);
			
			if(rocket_fillamount_sprite.fillAmount>0.95f)
			{
				rocket_fillamount_sprite.fillAmount=1.0f;
				GlovalScripts.gv_rocket_Count=2;
				rocket_fill_flag=false;
			}
		}
		
		// These instance flags are cleared on every frame they are found set, so a set flag lasts
		// until this component's next Update.
		if(GlovalScripts.bullet_Instance_flag==true)
		{
			
			
			//抹去
			GlovalScripts.bullet_Instance_flag=false;
		}
		
		if(GlovalScripts.bomb_Instance_flag==true)
		{
			
			
			//抹去
			GlovalScripts.bomb_Instance_flag=false;
		}
		
		
		if(GlovalScripts.rocket_Instance_flag==true)
		{
			
			
			//抹去
			GlovalScripts.rocket_Instance_flag=false;
		}
		
		
		//布置关卡1天高的小红3红框1距离 第二关地狱边界 
		if(GlovalScripts.gv_stage_val==0)
		{
			
			if(GlovalScripts.player_pos.y>3000)
			{
				danger_red_sprite.gameObject.SetActive(true);
			}
			else
			{
				danger_red_sprite.gameObject.SetActive(false);
			}
			
			if(GlovalScripts.player_pos.y<-30)
			{
				danger_1.gameObject.SetActive(true);
			}
			else
			{
				danger_1.gameObject.SetActive(false);
			}
			
			
		}
		else
		{
			if(GlovalScripts.player_pos.y>3000)
			{
				danger_red_sprite.gameObject.SetActive(true);
			}
			else
			{
				danger_red_sprite.gameObject.SetActive(false);
			}
			
			
		}
		
		// Level-0 tutorial hints. The second hand appears once chang_brifing_flag is set but is
		// hidden again in the same frame while the speed slider is at 0. The first hand is hidden
		// once the slider is above 0.
		if(GlovalScripts.gv_level_Index==0)
		{
			if(GlovalScripts.chang_brifing_flag==true)
			{
				level1_hand_V_Obj_chang.gameObject.SetActive(true);
			}
			
			if(GlovalScripts.chang_brifing_flag==true && speedSlider.value==0.0f)
			{
				level1_hand_V_Obj_chang.gameObject.SetActive(false);
			}
	
			if(GlovalScripts.gv_level_Index==0 && speedSlider.value>0)
			{
				level1_hand_V_Obj.gameObject.SetActive(false);
			}
		}

		
		
		//任务情况
		
		if(GlovalScripts.gv_level1_out_flag==true && GlovalScripts.gv_level_Index==0 && brifing_flag==true)
		{
			brifing_label.gameObject.SetActive(true);
			
			brifing_show_time=brifing_show_time-Time.deltaTime;
			
			
			if(brifing_show_time<0)
			{
				brifing_label.gameObject.SetActive(false);
				brifing_flag=false;
				brifing_show_time=5.0f;
			}
			
		}
		
		//人物血量
		
		player_damage_Sprite.fillAmount=hp_val;
		
		//切关成功界面
		
		if(GlovalScripts.Chang_Level_Succese_flag==true && GlovalScripts.gv_dead_falg==false)
		{
			window_pannel.gameObject.SetActive(false);
			
			GlovalScripts.succes_flag=true;
			
			//过完所有关卡
			if(GlovalScripts.gv_level_Index>=19)
			{
				succes_pannel_end.gameObject.SetActive(true);
			}
			else
			{
				//过每个关卡
				succes_pannel.gameObject.SetActive(true);
			}
			
			
			if(succese_ad_flag==false)
			{
				show_Ad_func();
				
				succese_ad_flag=true;
			}
			
			AudioListener.pause=true;
			
			GlovalScripts.radarDontShowFlag=true;
			radar.gameObject.SetActive(false);
			
			Time.timeScale=0;
			
			
			Mode=3;
		}
		
		// Death always hides the per-level success panel, even if it was shown earlier.
		if(GlovalScripts.gv_dead_falg==true)
		{
			
			succes_pannel.gameObject.SetActive(false);
			
			
			
		}
		
		//击杀超级炮台
		if(GlovalScripts.gv_perfect_flag==true)
		{
			perfect_time=perfect_time- Time.deltaTime;
			
			if(perfect_time>2.8f)
			{
				TweenPosition.Begin(perfect_sprite_Obj.gameObject, 0.5f, new Vector3(0,138f,0));
			}
			else if(perfect_time<=0.5f)
			{
				TweenPosition.Begin(perfect_sprite_Obj.gameObject, 0.5f, new Vector3(-1500f,138f,0));
				GlovalScripts.gv_perfect_flag=false;
				perfect_time=3.0f;
				
			}
			
			
		}
		
		
		
		//zoom turned work
		if(GlovalScripts.gv_zoom_flag==true)
		{
			camera.fieldOfView=Mathf.Lerp(camera.fieldOfView, 30, Time.deltaTime*30);
			
			if(cockpit_camera.gameObject!=null)
			{
			   cockpit_camera.camera.fieldOfView=Mathf.Lerp(cockpit_camera.camera.fieldOfView, 30, Time.deltaTime*30);
			}
		}
		else
		{
			camera.fieldOfView=Mathf.Lerp(camera.fieldOfView, 60, Time.deltaTime*30);
			
			if(cockpit_camera.gameObject!=null)
			{
				cockpit_camera.camera.fieldOfView=Mathf.Lerp(cockpit_camera.camera.fieldOfView, 60, Time.deltaTime*30);
			}
		}
		
	}
	
	
	/// <summary>
	/// Goes back to level select; like main_menu_func it sets timeScale back to 1, because the
	/// pause, dead and success panels froze time.
	/// </summary>
	public void Level_selcet_return_func()
	{
		Time.timeScale=1;
		Application.LoadLevel("levelSelect");
	}
	
	/// <summary>
	/// Time is frozen and the ad requested on every call. The switch to Mode 2 happens only while
	/// start_brifing_flag is set, and clearing it makes repeat calls do nothing more until
	/// resume_func sets it again.
	/// </summary>
	public void pause_func()
	{
		Time.timeScale=0;
		
		AdmobAd.Instance().LoadInterstitialAd(false);
		
		if(GlovalScripts.start_brifing_flag==true)
		{
			Mode=2;
			 GlovalScripts.pause_flag=true;
			window_pannel.gameObject.SetActive(false);
			//隐藏雷达
			radar.gameObject.SetActive(false);
			
			GlovalScripts.g_admob_flag=true;
			GlovalScripts.start_brifing_flag=false;
		}
	}
	
	/// <summary>
	/// Passes true to LoadInterstitialAd, where the other callers pass false. It restores timeScale
	/// before leaving, like Level_selcet_return_func.
	/// </summary>
	public void main_menu_func()
	{
		AdmobAd.Instance().LoadInterstitialAd(true);
	
		Time.timeScale=1;
		
		Application.LoadLevel("levelSelect");
	}
	
	/// <summary>
	/// Undoes pause: back to Mode 0 at normal time, stop panel hidden, HUD window and radar shown,
	/// and start_brifing_flag set so Escape and pause_func work again.
	/// </summary>
	public void resume_func()
	{
		Mode=0;
		Time.timeScale=1;
		stop_pannel.gameObject.SetActive(false);
		window_pannel.gameObject.SetActive(true);
		//显示雷达
		radar.gameObject.SetActive(true);
		
		GlovalScripts.start_brifing_flag=true;
	}
	
	/// <summary>
	/// Reloads the gameplay scene without changing the level index, so Start rebuilds the same
	/// level from the unchanged globals.
	/// </summary>
	public void replay_func()
	{
		AdmobAd.Instance().LoadInterstitialAd(false);
		
		Time.timeScale=1;
		
		GlovalScripts.g_admob_flag=true;
		
		Application.LoadLevel("Jet Plane (2 Axis)");
	}
	
	
	/// <summary>
	/// Only flips the global flag and the button sprite. Update performs the actual field-of-view
	/// change on following frames.
	/// </summary>
	public void Zoom_func()
	{
		if(GlovalScripts.gv_zoom_flag==true)
		{
			GlovalScripts.gv_zoom_flag=false;
			zoom_sprite.spriteName="Zoom_1";
		}
		else
		{
			GlovalScripts.gv_zoom_flag=true;
			zoom_sprite.spriteName="Zoom_2";
		}
		
	}
	
	/// <summary>
	/// Below index 19 this moves to the next level and reloads the scene. Start then builds it from
	/// the new index. At 19 it moves on to level 0 of the next stage, up to stage 2.
	/// </summary>
	public void next_level()
	{
		AdmobAd.Instance().LoadInterstitialAd(false);
		
		// Below 19 the index is incremented. For example, 7 becomes 8 before the reload.
		if(GlovalScripts.gv_level_Index<19)
		{
			GlovalScripts.gv_level_Index++;
			
			Time.timeScale=1;
			
			GlovalScripts.g_admob_flag=true;
			Application.LoadLevel("Jet Plane (2 Axis)");
		}
		else
		{
			// Index 19 wraps to 0 of the next stage, from stage 0 to 1 and from 1 to 2. At stage 2
			// neither branch matches, so the call only requests the ad and time stays as it was.
			if(GlovalScripts.gv_level_Index==19 && GlovalScripts.gv_stage_val==0)
			{
				GlovalScripts.gv_level_Index=0;
				GlovalScripts.gv_stage_val=1;
				Time.timeScale=1;
				GlovalScripts.g_admob_flag=true;
				Application.LoadLevel("Jet Plane (2 Axis)");
			}
			else if(GlovalScripts.gv_level_Index==19 && GlovalScripts.gv_stage_val==1)
			{
				GlovalScripts.gv_level_Index=0;
				GlovalScripts.gv_stage_val=2;
				Time.timeScale=1;
				GlovalScripts.g_admob_flag=true;
				Application.LoadLevel("Jet Plane (2 Axis)");
			}
			
		}
	}
	
	/// <summary>
	/// Flips the global auto-mode flag, which Update reads to blink the yoke sprite.
	/// </summary>
	public void auto_mode_func()
	{
		if(GlovalScripts.gv_auto_mode_flag==true)
		{
			GlovalScripts.gv_auto_mode_flag=false;
			
		}
		else
		{
			GlovalScripts.gv_auto_mode_flag=true;
		}
	}
	
	

	/// <summary>
	/// Called once on game over and once on success, each guarded by its own flag in Update.
	/// </summary>
	public void show_Ad_func()
	{
		
		AdmobAd.Instance().LoadInterstitialAd(false);
	}
	
}
