/*
 * Checks the mission lifecycle, from the briefing and its skip through HUD set-up per level to
 * pause, death, success and the buttons that leave a mission. Each test builds a host with
 * Play.Menu, Mission or Flight, drives it with commands, and checks global flags, Time.timeScale,
 * AudioListener.pause, panels and the count of ad requests. Timings are counted from the last
 * command, and Flight has already waited 0.1 s after skipping. Tests that cross scenes compare
 * objects found before and after, to tell a reload from no change.
 */
using UnityEngine;
using Xunit;

public class MissionTests
{
	[Fact]
	public void LevelFiveClockCountsDownFromTenMinutesAndEndsTheMission()
	{
		Host host = Play.Flight(5);
		// After 0.9 s plus Flight's 0.1 s, the level 5 clock has ticked once from ten minutes.
		Play.Run(host, "wait 0.9");
		Assert.Equal("09 : 59", Play.Text("GameLogicScript.timeUILabel"));
		Assert.False(GlovalScripts.Chang_Level_Succese_flag);
		// After ten more minutes the clock reads zero and the success panel is shown, although
		// success was not flagged at the start.
		Play.Run(host, "wait 600");
		Assert.Equal("00 : 00", Play.Text("GameLogicScript.timeUILabel"));
		Assert.True(Play.On("GameUI.succes_pannel"));
	}

	[Fact]
	public void LevelSelectFromTheSuccessPanelLetsTheNextBriefingRun()
	{
		Host host = Play.Flight(1);
		// Success freezes time, so going back to level select has to set timeScale to 1 again.
		Play.Run(host, "set Chang_Level_Succese_flag true", "wait 0.1", "click Level_selcet_return_func");
		Assert.Equal(Scenes.Menu, Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		// 14.5 s covers the 14 s briefing, so the flight camera must come on; leftover state would
		// stop it.
		Play.Run(host, "click Level_Start", "wait 14.5");
		Assert.True(Play.On("FlightCamera"));
	}

	[Fact]
	public void MissionSetUpFollowsTheChosenLevel()
	{
		Host host = Play.Menu();
		// The orientation command runs before the level starts, so set-up can apply it.
		Play.Run(host, "orient LandscapeRight", "set gv_level_Index 2", "click Level_Start", "wait 0.02");
		Assert.True(Play.On("GameLogicScript.selected_planes[0]"));
		Assert.True(Play.On("GameLogicScript.island_obj"));
		Assert.False(Play.On("GameLogicScript.mountain_Obj"));
		// Level index 2 picks the island and the day skybox and leaves the mountain off.
		Assert.Equal("GameLogicScript.begin_day_sky", RenderSettings.skybox.name);
		// The fog's red channel is expected to be 170/255, about 0.667, checked to three decimals.
		Assert.Equal(170f / 255f, RenderSettings.fogColor.r, 3);
		Assert.StartsWith("Mission 3\n", Play.Text("GameLogicScript.brifing_label"));
		Assert.True(Play.On("GameLogicScript.level3_camera"));
		AudioSource sound = (AudioSource)Play.Part("GameLogicScript.brifing_sound_source", typeof(AudioSource));
		// The briefing sound must be playing and set to loop.
		Assert.True(sound.isPlaying && sound.loop);
		// The analytics screen name ends with the level index.
		Assert.EndsWith("_2", ((GoogleAnalyticsV3)Play.Part("GameLogicScript.googleAnalytics", typeof(GoogleAnalyticsV3))).screenName);
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
	}

	[Fact]
	public void BriefingHandsOverToFlightAfterFourteenSeconds()
	{
		Host host = Play.Mission(0);
		// At 13.9 s the briefing object is still up and the flight camera is off.
		Play.Run(host, "wait 13.9");
		Assert.False(Play.On("FlightCamera"));
		Assert.True(Play.On("GameLogicScript.b_Obj"));
		// By 14.2 s control has been handed over: flight camera and window panel on, briefing
		// object off, briefing flag set.
		Play.Run(host, "wait 0.3");
		Assert.True(Play.On("FlightCamera"));
		Assert.False(Play.On("GameLogicScript.b_Obj"));
		Assert.True(Play.On("GameLogicScript.window_panel"));
		Assert.True(GlovalScripts.start_brifing_flag);
	}

	[Fact]
	public void SkipHandsOverAtOnceAndTypingSoundAfterTwoSeconds()
	{
		Host host = Play.Mission(0);
		// Skip hands over within a short wait at any point in the briefing.
		Play.Run(host, "wait 1", "click skip_func", "wait 0.02");
		Assert.True(Play.On("FlightCamera"));

		host = Play.Mission(0);
		// After typing_sound_func, the engine sound flag is set, but the flight camera stays off
		// at 1.9 s.
		Play.Run(host, "wait 1", "click typing_sound_func", "wait 1.9");
		Assert.False(Play.On("FlightCamera"));
		Assert.True(GlovalScripts.start_plane_enjin_sound_falg);
		// By 2.1 s after the click, the flight camera is on.
		Play.Run(host, "wait 0.2");
		Assert.True(Play.On("FlightCamera"));
	}

	[Fact]
	public void LevelZeroIntroClearsAndShowsTheTakeOffHint()
	{
		Host host = Play.Mission(0);
		// At 11.9 s the first intro fire is still showing and the take-off hint is hidden.
		Play.Run(host, "wait 11.9");
		Assert.True(Play.On("GameLogicScript.known_fire0"));
		Assert.False(Play.On("GameLogicScript.up_riruk_show_sprite"));
		// By 14.9 s the fires and the black sprite are gone and the take-off hint is shown.
		Play.Run(host, "wait 3");
		Assert.False(Play.On("GameLogicScript.known_fire0"));
		Assert.False(Play.On("GameLogicScript.known_fire3"));
		Assert.False(Play.On("GameLogicScript.black_sprite"));
		Assert.True(Play.On("GameLogicScript.up_riruk_show_sprite"));
	}

	[Fact]
	public void ReturnToTheCarrierShowsItsPromptFromThreeToSixSeconds()
	{
		Host host = Play.Mission(0);
		// The flag is set at 1 s, and at 2.9 s after that the prompt text and the carrier-landing
		// object are in place, but returnUI is not yet on.
		Play.Run(host, "wait 1", "set chang_keyi_flag true", "wait 2.9");
		Assert.Equal(" Now return to the Aircraft carrier!", Play.Text("GameLogicScript.brifing_label"));
		Assert.False(Play.On("GameLogicScript.ussa_riruck"));
		Assert.True(Play.On("GameLogicScript.ussa_chang"));
		Assert.False(Play.On("GameLogicScript.returnUI"));
		// returnUI shows between 3 s and 6 s after the flag.
		Play.Run(host, "wait 0.2");
		Assert.True(Play.On("GameLogicScript.returnUI"));
		Play.Run(host, "wait 3");
		Assert.False(Play.On("GameLogicScript.returnUI"));
	}

	[Fact]
	public void HudStartPlacesThePlaneAndLevelObjects()
	{
		// Stage 1, level 3 starts airborne: the plane is at height 1589, throttle is full and the
		// take-off flag is set.
		Host host = Play.Flight(3, 1);
		Assert.Equal(1589f, Host.Find("Player").transform.position.y);
		Assert.Equal(1f, ((UISlider)Play.Part("Throttle", typeof(UISlider))).value);
		Assert.True(GlovalScripts.riRuck_falg);
		Assert.False(Play.On("GameUI.weel_Obj"));
		// Only the second ice land and its enemy at index 1 are on; the enemy at index 2 stays
		// off.
		Assert.True(Play.On("GameUI.ice_land_two"));
		Assert.True(Play.On("GameUI.ice_two_land_enemys[1]"));
		Assert.False(Play.On("GameUI.ice_two_land_enemys[2]"));
		Assert.True(Play.On("GameUI.selected_planes[0]"));
	}

	[Fact]
	public void HudStartIsAirborneOnSomeLevelsAndOnTheGroundOnOthers()
	{
		Host host = Play.Mission(2);
		// The wheels flag is set before the skip, and HUD start on this airborne level clears it
		// and sets the take-off flag.
		Play.Run(host, "set landing_Open_wheel_flag true", "click skip_func", "wait 0.1");
		Assert.Equal(1589f, Host.Find("Player").transform.position.y);
		Assert.True(GlovalScripts.riRuck_falg);
		Assert.False(GlovalScripts.landing_Open_wheel_flag);

		// Level 6 starts on the ground at this exact position, without the take-off flag.
		host = Play.Flight(6);
		Assert.Equal(0f, Host.Find("Player").transform.position.y);
		Assert.Equal(210.7135f, Host.Find("Player").transform.position.x);
		Assert.False(GlovalScripts.riRuck_falg);

		// Level 0 starts 0.6 above the ground and shows the take-off prompt.
		host = Play.Flight(0);
		Assert.Equal(0.6f, Host.Find("Player").transform.position.y);
		Assert.Equal("Take off!", Play.Text("GameUI.brifing_label"));
	}

	[Fact]
	public void PauseFreezesTheGameAndResumeUndoesIt()
	{
		Host host = Play.Flight(0);
		PlayerController player = (PlayerController)Play.Part("Player", typeof(PlayerController));
		// Pausing freezes time, pauses audio, hides the radar and window panel and stops the
		// player controller.
		Play.Run(host, "click pause_func", "wait 0.02");
		Assert.True(Play.On("GameUI.stop_pannel"));
		Assert.Equal(0f, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.False(Play.On("GameUI.radar") || Play.On("GameUI.window_pannel") || player.Active);
		// Resume undoes each of these.
		Play.Run(host, "click resume_func", "wait 0.1");
		Assert.False(Play.On("GameUI.stop_pannel"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.True(Play.On("GameUI.radar") && Play.On("GameUI.window_pannel") && player.Active);
	}

	[Fact]
	public void PauseNeedsTheBriefingFlagWhetherByButtonOrEscape()
	{
		Host host = Play.Flight(0);
		int ads = AdmobAd.Instance().interstitialRequests;
		// Without the briefing flag, Escape does nothing at all.
		Play.Run(host, "set start_brifing_flag false", "key Escape");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Play.On("GameUI.stop_pannel"));
		// The pause button still freezes time and requests one interstitial ad, but without the
		// briefing flag it does not show the stop panel.
		Play.Run(host, "set start_brifing_flag false", "click pause_func", "wait 0.02");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Play.On("GameUI.stop_pannel"));
		Assert.Equal(ads + 1, AdmobAd.Instance().interstitialRequests);

		host = Play.Flight(0);
		// In a normal flight the handover has set the briefing flag, so Escape opens the stop
		// panel.
		Play.Run(host, "key Escape", "wait 0.02");
		Assert.True(Play.On("GameUI.stop_pannel"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void DeathShowsTheDeadPanelWithOneAd()
	{
		Host host = Play.Flight(0);
		int ads = AdmobAd.Instance().interstitialRequests;
		// One second after the death flag, the dead panel is up, the radar is hidden, the player
		// is stopped and exactly one ad has been requested.
		Play.Run(host, "set time_dead_flag true", "wait 1");
		Assert.True(Play.On("GameUI.dead_pannel"));
		Assert.False(Play.On("GameUI.radar"));
		Assert.True(GlovalScripts.gv_dead_falg);
		Assert.False(((PlayerController)Play.Part("Player", typeof(PlayerController))).Active);
		Assert.Equal(ads + 1, AdmobAd.Instance().interstitialRequests);
	}

	[Fact]
	public void DeathFreezesTimeAfterFiveSeconds()
	{
		Host host = Play.Flight(0);
		// Time keeps running at 4.8 s after death and is frozen by 5.2 s.
		Play.Run(host, "set time_dead_flag true", "wait 4.8");
		Assert.Equal(1f, Time.timeScale);
		Play.Run(host, "wait 0.4");
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void SuccessShowsTheSuccessPanelAndFreezesTime()
	{
		Host host = Play.Flight(4);
		int ads = AdmobAd.Instance().interstitialRequests;
		// Success shows the normal panel, pauses audio, freezes time and requests exactly one ad.
		Play.Run(host, "set Chang_Level_Succese_flag true", "wait 0.1");
		Assert.True(Play.On("GameUI.succes_pannel"));
		Assert.False(Play.On("GameUI.succes_pannel_end"));
		Assert.False(Play.On("GameUI.radar"));
		Assert.True(AudioListener.pause);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(ads + 1, AdmobAd.Instance().interstitialRequests);
	}

	[Fact]
	public void SuccessOnTheLastLevelShowsTheEndPanel()
	{
		Host host = Play.Flight(19);
		// On level index 19, success shows the end panel instead of the normal one.
		Play.Run(host, "set Chang_Level_Succese_flag true", "wait 0.1");
		Assert.True(Play.On("GameUI.succes_pannel_end"));
		Assert.False(Play.On("GameUI.succes_pannel"));
	}

	[Fact]
	public void AfterAMissionNextReplayAndMenuRunTimeAgain()
	{
		Host host = Play.Flight(1);
		// Next level moves from index 1 to 2, restarts time and shows the Mission 3 briefing.
		Play.Run(host, "set Chang_Level_Succese_flag true", "wait 0.1", "click next_level", "wait 0.02");
		Assert.Equal(2, GlovalScripts.gv_level_Index);
		Assert.Equal(1f, Time.timeScale);
		Assert.StartsWith("Mission 3\n", Play.Text("GameLogicScript.brifing_label"));

		GameObject manager = Host.Find("Manager");
		// Waiting 6 s after death lets time freeze before replay is clicked; replay must build a
		// new Manager object, keep the level and restart time.
		Play.Run(host, "click skip_func", "wait 0.1", "set time_dead_flag true", "wait 6", "click replay_func");
		Assert.NotSame(manager, Host.Find("Manager"));
		Assert.Equal(2, GlovalScripts.gv_level_Index);
		Assert.Equal(1f, Time.timeScale);

		// Going to the main menu from pause must also restart time.
		Play.Run(host, "click skip_func", "wait 0.1", "click pause_func", "click main_menu_func");
		Assert.Equal(Scenes.Menu, Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void NextLevelOnTheLastLevelStartsTheNextStageUntilTheLast()
	{
		Host host = Play.Flight(19);
		// Next level on index 19 goes back to index 0 of the next stage, and stage 1 turns on the
		// ice scenery.
		Play.Run(host, "set Chang_Level_Succese_flag true", "wait 0.1", "click next_level", "wait 0.02");
		Assert.Equal(0, GlovalScripts.gv_level_Index);
		Assert.Equal(1, GlovalScripts.gv_stage_val);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Play.On("GameLogicScript.ice_obj"));

		// At stage 2, next level on index 19 changes nothing: same level, same Manager object, and
		// time stays frozen.
		host = Play.Flight(19, 2);
		GameObject manager = Host.Find("Manager");
		Play.Run(host, "set Chang_Level_Succese_flag true", "wait 0.1", "click next_level", "wait 0.02");
		Assert.Equal(19, GlovalScripts.gv_level_Index);
		Assert.Same(manager, Host.Find("Manager"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void ScreenFollowsOnlyTheLandscapeSides()
	{
		Host host = Play.Mission(0);
		// The screen follows the device into either landscape side.
		Play.Run(host, "orient LandscapeLeft", "wait 0.02");
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		// A portrait turn is ignored, and the screen stays in the last landscape side.
		Play.Run(host, "orient Portrait", "wait 0.02");
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Play.Run(host, "orient LandscapeRight", "wait 0.02");
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
	}
}
