using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashShowsTheMenuAfterThreeAndAHalfSecondsTheFirstTime()
	{
		Host host = Play.Menu();
		Play.Run(host, "wait 3.4");
		Assert.False(Play.On("Selectmanage.ngui_Obj"));
		Play.Run(host, "wait 0.2");
		Assert.True(Play.On("Selectmanage.ngui_Obj"));

		Play.Run(host, "click Level_Start", "click skip_func", "wait 0.1", "click main_menu_func", "wait 0.02");
		Assert.Equal(Scenes.Menu, Application.loadedLevelName);
		Assert.True(Play.On("Selectmanage.ngui_Obj"));
	}
}
