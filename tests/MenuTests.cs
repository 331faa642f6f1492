using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	// Job 1: Play opens the Map, Shop the Shop, Exit ends the run.
	[Fact]
	public void StartScreen()
	{
		Do("load 0", "click Play");
		Assert.Equal(1, Application.loadedLevel);
		Do("load 0", "click Shop");
		Assert.Equal(2, Application.loadedLevel);
		Do("load 0", "click Exit");
		Assert.True(Host.quit);
	}
}
