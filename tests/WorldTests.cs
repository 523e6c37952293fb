/*
 * Sends trigger, spawn and wait commands into mission scenes and checks the world scripts: the
 * take-off and briefing zones, the missile alarm, falling missiles and bombs, and skid marks.
 */
using UnityEngine;
using Xunit;

public class WorldTests
{
	[Fact]
	public void TakeOffZoneSetsTheFlagWhenThePlayerLeaves()
	{
		Host host = Play.Mission(0);
		// Leaving the zone as Player sets the take-off flag.
		Play.Run(host, "exit TakeOffZone Player");
		Assert.True(GlovalScripts.riRuck_falg);
		// Other objects entering the zone leave the flag alone; only Player entering clears it.
		Play.Run(host, "enter TakeOffZone bullet");
		Assert.True(GlovalScripts.riRuck_falg);
		Play.Run(host, "enter TakeOffZone Player");
		Assert.False(GlovalScripts.riRuck_falg);
	}

	[Fact]
	public void BriefingZoneSetsTheFlagWhenThePlayerEnters()
	{
		Host host = Play.Mission(0);
		Play.Run(host, "enter BriefingZone Player");
		Assert.True(GlovalScripts.chang_brifing_flag);
	}

	[Fact]
	public void MissileAlarmFollowsThePlayerAndShowsForThreeThenTwoSeconds()
	{
		Host host = Play.Mission(0);
		// The alarm zone keeps the player's height, and a plain bullet does not trigger it.
		Play.Run(host, "wait 0.02", "enter MissileAlarm bullet", "wait 0.1");
		Assert.Equal(Host.Find("Player").transform.position.y, Host.Find("MissileAlarm").transform.position.y);
		Assert.False(Play.On("MissileAlamScript.Alam_Obj"));
		// The first enemy rocket shows the alarm for about three seconds.
		Play.Run(host, "enter MissileAlarm bullet_rocket_Enenmy(Clone)", "wait 2.9");
		Assert.True(Play.On("MissileAlamScript.Alam_Obj"));
		Play.Run(host, "wait 0.2");
		Assert.False(Play.On("MissileAlamScript.Alam_Obj"));
		// Another enemy rocket shows it for only about two seconds.
		Play.Run(host, "enter MissileAlarm bullet_rocket_Enenmy(Clone)", "wait 1.9");
		Assert.True(Play.On("MissileAlamScript.Alam_Obj"));
		Play.Run(host, "wait 0.2");
		Assert.False(Play.On("MissileAlamScript.Alam_Obj"));
	}

	[Fact]
	public void MissilesDropTenUnitsAndBombsFall()
	{
		Host host = Play.Mission(0);
		// Half a second after spawning at height 100, the missile is at 90 (checked to two
		// decimals) and the bomb at 50 (one decimal).
		Play.Run(host, "add MissileDownScript 5 100 5", "add bombdownscript 0 100 0", "wait 0.5");
		Assert.Equal(90f, Host.Find("MissileDownScript").transform.position.y, 2);
		Assert.Equal(50f, Host.Find("bombdownscript").transform.position.y, 1);
	}

	[Fact]
	public void SkidMarksOnlyOnTheRunway()
	{
		Host host = Play.Mission(2);
		Skidmarks marks = (Skidmarks)Play.Part("MakeskidMark.skidmarks", typeof(Skidmarks));
		Play.Run(host, "wait 1");
		// During the level 2 briefing, 180 marks are laid within one second.
		Assert.Equal(180, marks.marks.Count);
		Play.Run(host, "click skip_func", "wait 0.1");
		// After the skip, the count must stay the same for the next second.
		int landed = marks.marks.Count;
		Play.Run(host, "wait 1");
		Assert.Equal(landed, marks.marks.Count);
	}
}
