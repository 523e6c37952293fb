/*
 * Plays the menu scene through the Play helpers and checks the splash timing, the panel switching,
 * level choice, the sound toggle, scene loading, quitting and the store buttons against scene
 * names, global flags and engine state.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashShowsTheMenuAfterThreeAndAHalfSecondsTheFirstTime()
	{
		Host host = Play.Menu();
		// The menu UI is still hidden at 3.4 s and shown by 3.6 s.
		Play.Run(host, "wait 3.4");
		Assert.False(Play.On("Selectmanage.ngui_Obj"));
		Play.Run(host, "wait 0.2");
		Assert.True(Play.On("Selectmanage.ngui_Obj"));

		// Coming back from a mission, the menu UI is active straight after the scene loads, with
		// no second splash delay.
		Play.Run(host, "click Level_Start", "click skip_func", "wait 0.1", "click main_menu_func", "wait 0.02");
		Assert.Equal(Scenes.Menu, Application.loadedLevelName);
		Assert.True(Play.On("Selectmanage.ngui_Obj"));
	}

	[Fact]
	public void ChoosingALevelButtonPlaysThatMission()
	{
		Host host = Play.Menu();
		// Button index 2 sets level index 2, and the briefing reads Mission 3 because missions are
		// counted from one.
		Play.Run(host, "click Play_Button", "click levelselect Selectmanage.ubtt[2]", "click Level_Start", "wait 1");
		Assert.Equal(2, GlovalScripts.gv_level_Index);
		Assert.StartsWith("Mission 3\n", Play.Text("GameLogicScript.brifing_label"));
	}

	[Fact]
	public void SoundButtonTogglesSoundAndTheMissionKeepsItOff()
	{
		Host host = Play.Menu();
		Play.Run(host, "click sound_Button");
		Assert.True(GlovalScripts.audio_stop);
		Assert.True(AudioListener.pause);
		Play.Run(host, "click sound_Button");
		Assert.False(AudioListener.pause);

		// With sound turned off in the menu, pausing and resuming a mission must leave the audio
		// listener paused.
		Play.Run(host, "click sound_Button", "click Level_Start", "click skip_func", "wait 0.1", "click pause_func", "click resume_func", "wait 0.1");
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void MenuButtonsSwitchThePanels()
	{
		Host host = Play.Menu();
		Play.Run(host, "click Play_Button");
		Assert.True(Play.On("Selectmanage.panel2"));
		Assert.False(Play.On("Selectmanage.panel1"));
		Play.Run(host, "click Back_Button");
		Assert.False(Play.On("Selectmanage.panel2"));
		Assert.True(Play.On("Selectmanage.panel1"));
		Play.Run(host, "click Exit_Button");
		Assert.True(Play.On("Selectmanage.panelExit"));
		Assert.False(Play.On("Selectmanage.panel1"));
		Play.Run(host, "click Really_Exit_No");
		Assert.False(Play.On("Selectmanage.panelExit"));
		Assert.True(Play.On("Selectmanage.panel1"));
	}

	[Fact]
	public void LevelStartShowsLoadingAndLoadsTheMission()
	{
		Host host = Play.Menu();
		Play.Run(host, "click Play_Button");
		((Selectmanage)Play.Part("Menu", typeof(Selectmanage))).Level_Start();
		// Calling Level_Start directly hides the level panel and shows the loading label at once.
		Assert.False(Play.On("Selectmanage.panel2"));
		Assert.True(Play.On("Selectmanage.loading_Label"));
		// The mission scene becomes the loaded level only when the frame ends.
		Engine.EndFrame();
		Assert.Equal(Scenes.Mission, Application.loadedLevelName);
	}

	[Fact]
	public void ReallyExitQuitsTheGame()
	{
		Host host = Play.Menu();
		// Run returns the host's output for the commands, and the quit request must appear in it.
		Assert.Contains("quit: yes", Play.Run(host, "click Exit_Button", "click Really_Exit"));
		Assert.True(host.Ended);
	}

	[Fact]
	public void MoreAndRateOpenTheStorePages()
	{
		Host host = Play.Menu();
		Play.Run(host, "click More_Button");
		// More opens a store developer page, and Rate opens a store app details page.
		Assert.StartsWith("https://play.google.com/store/apps/developer?id=", Engine.openedURL);
		Play.Run(host, "click Rate_Button");
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", Engine.openedURL);
	}
}
