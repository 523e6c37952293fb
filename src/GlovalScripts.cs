/*
 * Holds game-wide state as static fields that scripts read and write directly: the chosen stage,
 * level and plane, input axes, player position and mission flags. Because they are static, the
 * values survive scene loads, so each scene resets the ones it depends on, as
 * GameLogicScript.Start does.
 */
using UnityEngine;

public static class GlovalScripts {

	//gl val

	public static float gv_speed_val;

	public static float inp_X;
	public static float inp_Y;

	public static float player_height_val;

	/// <summary>
	/// Cleared while the player is inside a RiRuckFlagScript trigger and set again on leaving.
	/// CmeraSpeedZero reads it to choose the camera target.
	/// </summary>
	public static bool riRuck_falg;

	public static bool level_left_time_flag;

	public static bool start_plane_enjin_sound_falg;

	public static Vector3 player_pos;

	/// <summary>
	/// Set from the pressed button's position in Selectmanage.levelselect, so it is -1 when the
	/// button is not in that array.
	/// </summary>
	public static int gv_level_Index;

	public static int gv_enemy_killed_count;

	public static bool ChangRuck_flag;
	public static bool gv_cockpit_camera_flag; 

	public static bool chang_brifing_flag;

	public static bool ChangRuck_Aular_flag;

	public static bool Chang_Level_Succese_flag;

	public static bool gv_zoom_flag;

	public static bool gv_level1_out_flag;

	public static bool rot_skill_LR_flag;

	public static bool skid_flag;

    public static bool first_flag;

	public static bool skill_rot_start_flag;

    public static bool player_jalong_flag;

	public static int gv_plane_Index;

	public static int gv_stage_val;

	public static bool landing_Open_wheel_flag;

	public static bool mission_brifing_flag;

	public static bool gv_perfect_flag;

	public static bool plane_JinDong_flag;

	public static bool plane_Chang_JinDong_flag;

	public static bool plane_hit_jindong_flag;

	public static bool fly_Up_state_flag;

	public static bool isLeadBolt = true;

	public static bool time_dead_flag;

	public static bool pause_flag;

	public static bool brifing_end_flag;

	public static bool g_admob_flag;

	public static int player_HP = 100;


	public static bool bullet_Instance_flag;

	public static int gv_bomb_Count = 1;

	public static int gv_rocket_Count = 2;

	public static bool rocket_Instance_flag;

	public static bool bomb_Instance_flag;

	public static bool succes_flag;

	public static bool UDO_bomb_flag;

	public static bool target_change_flag;

	public static bool start_brifing_flag;

	public static bool radarDontShowFlag;

	public static bool ri_Up_flag;

	public static bool gv_dead_falg;

	public static bool chang_keyi_flag;

    /// <summary>
    /// Starts true so the menu splash plays once per run; Selectmanage clears it after the first
    /// 3.5 seconds.
    /// </summary>
    public static bool once_splash_flag = true;

	public static bool gv_auto_mode_flag;
	
	/// <summary>
	/// Toggled by Selectmanage.sound_Button and copied into AudioListener.pause.
	/// </summary>
	public static bool audio_stop;

}
