using UnityEngine;
using Xunit;

public class HudTests
{
	[Fact]
	public void SpeedGaugeReachesFullThrottleSpeed()
	{
		Host host = Play.Mission(0);
		Play.Run(host, "drag Throttle 1", "wait 60");
		Assert.Contains(Play.Text("SpeedMachine.speed_label"), new[] { "299m/s", "300m/s" });
		Assert.True(Host.Find("SpeedGauge").transform.localPosition.y > 99);
	}
}
