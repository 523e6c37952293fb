/*
 * Drives flight scenes through the Play helpers and checks the in-flight HUD against the game's
 * global flags and counters. Each test starts a fresh menu, mission or flight host, changes state
 * with "set", "drag", "click" or "wait" commands, and then reads labels, sprites, active flags and
 * transforms. Play.Flight skips the briefing and waits 0.1 s first, so HUD timings in these tests
 * are counted from that point. The tests share static game state, so they depend on Play.Menu
 * resetting every public GlovalScripts field before each host is built.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
	[Fact]
	public void SpeedGaugeReachesFullThrottleSpeed()
	{
		// Uses Mission, not Flight, so the briefing is never skipped.
		Host host = Play.Mission(0);
		Play.Run(host, "drag Throttle 1", "wait 60");
		// Either label is accepted, so the test passes whichever of the two ways the top speed is
		// rounded.
		Assert.Contains(Play.Text("SpeedMachine.speed_label"), new[] { "299m/s", "300m/s" });
		// The gauge marker must have moved to more than 99 on the local y axis.
		Assert.True(Host.Find("SpeedGauge").transform.localPosition.y > 99);
	}

	[Fact]
	public void WeaponButtonsShowAfterTakeOff()
	{
		Host host = Play.Flight(0);
		// Before take-off, all three weapon buttons and the auto button are hidden.
		Assert.False(Play.On("GameUI.bullet_bttn") || Play.On("GameUI.rocket_bttn") || Play.On("GameUI.bomb_bttn"));
		Assert.False(Play.On("GameUI.auto_bttn"));
		// Once the take-off flag is set, a short wait is enough for every button to appear.
		Play.Run(host, "set riRuck_falg true", "wait 0.02");
		Assert.True(Play.On("GameUI.bullet_bttn") && Play.On("GameUI.rocket_bttn") && Play.On("GameUI.bomb_bttn"));
		Assert.True(Play.On("GameUI.auto_bttn"));
	}

	[Fact]
	public void LevelOneShowsOnlyBombsAndOpenWheelsHideEveryWeapon()
	{
		Host host = Play.Flight(1);
		// Level index 1 hides bullets and rockets from the start and shows only the bomb button.
		Assert.False(Play.On("GameUI.bullet_bttn") || Play.On("GameUI.rocket_bttn"));
		Assert.True(Play.On("GameUI.bomb_bttn"));
		// Opening the landing wheels hides the bomb button as well.
		Play.Run(host, "set landing_Open_wheel_flag true", "wait 0.02");
		Assert.False(Play.On("GameUI.bomb_bttn"));

		// On level index 2, opening the wheels leaves all three weapon buttons hidden.
		host = Play.Flight(2);
		Play.Run(host, "set landing_Open_wheel_flag true", "wait 0.02");
		Assert.False(Play.On("GameUI.bullet_bttn") || Play.On("GameUI.rocket_bttn") || Play.On("GameUI.bomb_bttn"));
	}

	[Fact]
	public void EmptyRocketMeterRefillsTwoRockets()
	{
		Host host = Play.Flight(0);
		Assert.Equal("2", Play.Text("GameUI.missile_Count"));
		Assert.Equal("1", Play.Text("GameUI.bomb_Count"));
		// After 2 s with no rockets, the label shows 0 and the rocket meter is still below 0.9, so
		// it is partly filled.
		Play.Run(host, "set gv_rocket_Count 0", "wait 2");
		Assert.Equal("0", Play.Text("GameUI.missile_Count"));
		Assert.True(Play.Sprite("GameUI.rocket_fillamount_sprite").fillAmount < 0.9f);
		// After 4.5 s in total, the meter is full and the count has jumped straight back to 2
		// rockets.
		Play.Run(host, "wait 2.5");
		Assert.Equal("2", Play.Text("GameUI.missile_Count"));
		Assert.Equal(1f, Play.Sprite("GameUI.rocket_fillamount_sprite").fillAmount);
	}

	[Fact]
	public void BombMeterRefillsOneBombAndOneRocketShowsHalf()
	{
		Host host = Play.Flight(0);
		// No bombs and one rocket: the bomb meter refills, while the single rocket must not start
		// a rocket refill.
		Play.Run(host, "set gv_bomb_Count 0", "set gv_rocket_Count 1", "wait 2");
		Assert.Equal(0, GlovalScripts.gv_bomb_Count);
		// One of two rockets shows the rocket meter at half, 0.5 to two decimals.
		Assert.Equal(0.5f, Play.Sprite("GameUI.rocket_fillamount_sprite").fillAmount, 2);
		Play.Run(host, "wait 2.5");
		Assert.Equal("1", Play.Text("GameUI.bomb_Count"));
		Assert.Equal(1f, Play.Sprite("GameUI.bomb_fillamount_sprite").fillAmount);
		// The rocket count is still 1 after the bomb refill, so only an empty rocket count starts
		// a rocket refill.
		Assert.Equal(1, GlovalScripts.gv_rocket_Count);
	}

	[Fact]
	public void ZoomEasesBothCamerasBetweenThirtyAndSixty()
	{
		Host host = Play.Flight(0);
		// The first click switches the sprite to Zoom_2, and 0.2 s later both cameras have eased
		// to a 30 degree field of view (checked to one decimal).
		Play.Run(host, "click Zoom_func", "wait 0.2");
		Assert.Equal("Zoom_2", Play.Sprite("GameUI.zoom_sprite").spriteName);
		Assert.Equal(30f, Host.Find("FlightCamera").camera.fieldOfView, 1);
		Assert.Equal(30f, Host.Find("GameUI.cockpit_camera").camera.fieldOfView, 1);
		// The second click switches back to Zoom_1 and returns both cameras to 60 degrees.
		Play.Run(host, "click Zoom_func", "wait 0.2");
		Assert.Equal("Zoom_1", Play.Sprite("GameUI.zoom_sprite").spriteName);
		Assert.Equal(60f, Host.Find("FlightCamera").camera.fieldOfView, 1);
		Assert.Equal(60f, Host.Find("GameUI.cockpit_camera").camera.fieldOfView, 1);
	}

	[Fact]
	public void AutoModeBlinksTheYokeOnATwoSecondCycle()
	{
		Host host = Play.Flight(0);
		// At 0.5 s, 1.5 s and 2.5 s after auto mode is switched on, the yoke sprite reads yoke_1,
		// yoke_0 and then yoke_1 again, so it alternates each second.
		Play.Run(host, "click auto_mode_func", "wait 0.5");
		Assert.Equal("yoke_1", Play.Sprite("GameUI.auto_mode_sprite").spriteName);
		Play.Run(host, "wait 1");
		Assert.Equal("yoke_0", Play.Sprite("GameUI.auto_mode_sprite").spriteName);
		Play.Run(host, "wait 1");
		Assert.Equal("yoke_1", Play.Sprite("GameUI.auto_mode_sprite").spriteName);
		// Switching auto mode off clears the global flag and leaves the sprite at yoke_0, whatever
		// phase the blink was in.
		Play.Run(host, "click auto_mode_func", "wait 0.02");
		Assert.False(GlovalScripts.gv_auto_mode_flag);
		Assert.Equal("yoke_0", Play.Sprite("GameUI.auto_mode_sprite").spriteName);
	}

	[Fact]
	public void WarningsAndLevelZeroHints()
	{
		Host host = Play.Flight(0);
		// A height of 3001 turns the red danger sprite on.
		Play.Run(host, "set player_pos 0 3001 0", "wait 0.02");
		Assert.True(Play.On("GameUI.danger_red_sprite"));
		// At -31 the red sprite is off and the danger_1 warning is on instead.
		Play.Run(host, "set player_pos 0 -31 0", "wait 0.02");
		Assert.False(Play.On("GameUI.danger_red_sprite"));
		Assert.True(Play.On("GameUI.danger_1"));

		// With the briefing-change flag set and throttle at half, the level one hand hint switches
		// to its _chang variant.
		Play.Run(host, "set chang_brifing_flag true", "drag Throttle 0.5", "wait 0.02");
		Assert.False(Play.On("GameUI.level1_hand_V_Obj"));
		Assert.True(Play.On("GameUI.level1_hand_V_Obj_chang"));
		// Pulling the throttle back to 0 hides the _chang hint again.
		Play.Run(host, "drag Throttle 0", "wait 0.02");
		Assert.False(Play.On("GameUI.level1_hand_V_Obj_chang"));

		// The out flag shows the briefing label for about five seconds: it is still visible at 4.9
		// s and gone by 5.1 s.
		Play.Run(host, "set gv_level1_out_flag true", "wait 4.9");
		Assert.True(Play.On("GameUI.brifing_label"));
		Play.Run(host, "wait 0.2");
		Assert.False(Play.On("GameUI.brifing_label"));
	}

	[Fact]
	public void LowHeightWarningIsOnlyOnStageZero()
	{
		// Stage 1: the low warning stays off at -31, but the high warning still shows at 3001.
		Host host = Play.Flight(0, 1);
		Play.Run(host, "set player_pos 0 -31 0", "wait 0.02");
		Assert.False(Play.On("GameUI.danger_1"));
		Play.Run(host, "set player_pos 0 3001 0", "wait 0.02");
		Assert.True(Play.On("GameUI.danger_red_sprite"));
	}

	[Fact]
	public void PerfectBannerTweensInAndOut()
	{
		Host host = Play.Flight(0);
		Transform banner = Host.Find("GameUI.perfect_sprite_Obj").transform;
		// One second after the flag is set, the banner has tweened to x 0, y 138, and the flag is
		// still set.
		Play.Run(host, "set gv_perfect_flag true", "wait 1");
		Assert.Equal(138f, banner.localPosition.y);
		Assert.Equal(0f, banner.localPosition.x);
		Assert.True(GlovalScripts.gv_perfect_flag);
		// By 3.5 s the banner has moved out to x -1500 and the game has cleared the flag itself.
		Play.Run(host, "wait 2.5");
		Assert.Equal(-1500f, banner.localPosition.x);
		Assert.False(GlovalScripts.gv_perfect_flag);
	}

	[Fact]
	public void HealthBarShowsTheHealthFraction()
	{
		Host host = Play.Flight(0);
		// HP 73 should give a fill of 0.73, checked to three decimals.
		Play.Run(host, "set player_HP 73", "wait 0.02");
		Assert.Equal(0.73f, Play.Sprite("GameUI.player_damage_Sprite").fillAmount, 3);
	}

	[Fact]
	public void HeightGaugeMapsTheHeightOntoTheBar()
	{
		Host host = Play.Mission(0);
		// World height 360 puts the marker at the middle of the bar (y 0), while the label reads
		// 500.
		Play.Run(host, "set player_pos 0 360 0", "wait 0.02");
		Assert.Equal(0f, Host.Find("HeightGauge").transform.localPosition.y, 3);
		Assert.Equal("500", Play.Text("FlightHeightScript.height_label"));
	}

	[Fact]
	public void HeightMarkerIsHeldAtTheBarEnds()
	{
		Host host = Play.Mission(0);
		// At -70 the marker is held at the bottom end of the bar (-100), but the label still
		// follows the height and reads 11.
		Play.Run(host, "set player_pos 0 -70 0", "wait 0.02");
		Assert.Equal(-100f, Host.Find("HeightGauge").transform.localPosition.y);
		Assert.Equal("11", Play.Text("FlightHeightScript.height_label"));
		// At 1000 the marker is held at the top end (100) and the label reads 1227.
		Play.Run(host, "set player_pos 0 1000 0", "wait 0.02");
		Assert.Equal(100f, Host.Find("HeightGauge").transform.localPosition.y);
		Assert.Equal("1227", Play.Text("FlightHeightScript.height_label"));
	}

	[Fact]
	public void InputMarkersFollowTheInput()
	{
		Host host = Play.Mission(0);
		// Full input on both axes for 5 s should bring the centre marker and the W marker's angle
		// into these narrow ranges.
		Play.Run(host, "set inp_Y 1", "set inp_X 1", "wait 5");
		Assert.InRange(Host.Find("InputCenter").transform.localPosition.y, 245f, 250f);
		Assert.InRange(Host.Find("InputW").transform.localEulerAngles.z, -100f, -98f);
	}

	[Fact]
	public void ChaseCameraEasesByThrottleAndTakeOffFlags()
	{
		Host host = Play.Flight(0);
		Transform chase = Host.Find("FlightCamera").transform;
		// Resting on the ground, the chase camera settles at a z between -14 and -13.8 and a
		// height of exactly 7.3.
		Play.Run(host, "wait 5");
		Assert.InRange(chase.localPosition.z, -14f, -13.8f);
		Assert.Equal(7.3f, chase.localPosition.y);
		// After take-off it eases in to a z between -8 and -7.
		Play.Run(host, "set riRuck_falg true", "wait 5");
		Assert.InRange(chase.localPosition.z, -8f, -7f);
		// The ChangRuck_Aular flag sends it back out to the resting distance.
		Play.Run(host, "set ChangRuck_Aular_flag true", "wait 5");
		Assert.InRange(chase.localPosition.z, -14f, -13.8f);
	}
}
