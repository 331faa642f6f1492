using UnityEngine;
using Xunit;

public class Mission1Tests : Play
{
	// From the Start screen through the map to a shot that downs the one enemy.
	[Fact]
	public void WonByAShot()
	{
		Do("load 0", "click Play", "click 1", "click Accept");
		Aim("Enemy");
		Do("click Shoot", "wait 4");
		Assert.True(Shown("SuccessPanel"));
		Assert.Equal(5, PlayerPrefs.GetInt("newLevel"));
	}
}
