using UnityEngine;
using Xunit;

public class MissionTests
{
	[Fact]
	public void LevelFiveClockCountsDownFromTenMinutesAndEndsTheMission()
	{
		Host host = Play.Flight(5);
		Play.Run(host, "wait 0.9");
		Assert.Equal("09 : 59", Play.Text("GameLogicScript.timeUILabel"));
		Assert.False(GlovalScripts.Chang_Level_Succese_flag);
		Play.Run(host, "wait 600");
		Assert.Equal("00 : 00", Play.Text("GameLogicScript.timeUILabel"));
		Assert.True(Play.On("GameUI.succes_pannel_end"));
	}

	[Fact]
	public void LevelSelectFromTheSuccessPanelLetsTheNextBriefingRun()
	{
		Host host = Play.Flight(1);
		Play.Run(host, "set Chang_Level_Succese_flag true", "wait 0.1", "click Level_selcet_return_func");
		Assert.Equal(Scenes.Menu, Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Play.Run(host, "click Level_Start", "wait 14.5");
		Assert.True(Play.On("FlightCamera"));
	}
}
