using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HudTests
{
	public HudTests()
	{
		Host.Reset();
		TimeScript.gameRunning = true;
	}

	[Fact]
	public void TimeScriptCountsDownIntoItsGUIText()
	{
		GameObject player = new GameObject("MyPlayer");
		TimeScript timer = player.AddComponent<TimeScript>();
		timer.time = player.AddComponent<GUIText>();
		Host.Step(0.5f, 3);
		Assert.Equal("Time left: 02:58", timer.time.text);
	}
}
