/*
 * Each class plays one mission through the helpers of Play. Accept(n) loads scene n + 3 and clicks
 * Accept. Shoot aims at each named actor, fires, and waits 1.8 s for the reload. Succeeds, Fails
 * and StaysWon then run the game for the given seconds and check the panels. A second Accept
 * inside a test reloads the scene, so the same test can check a second way to lose. Every wait
 * counts from the end of the previous command.
 */
using UnityEngine;
using Xunit;

// Each mission won and lost by play, as its script says.
public class Mission3Tests : Play
{
	/// <summary>
	/// Shoot already waited 1.8 s after the shot, so the success panel is checked 3.3 s after
	/// firing.
	/// </summary>
	[Fact] public void Won() { Accept(2); Shoot("Enemy"); Succeeds("1.5"); }
	/// <summary>
	/// With no shot, Fails checks that no fail panel shows right after acceptance and that one
	/// shows 20.2 s later.
	/// </summary>
	[Fact] public void LostWhenTheCarGetsAway() { Accept(2); Fails("20.2"); }
}

public class Mission5Tests : Play
{
	[Fact] public void Won() { Accept(3); Shoot("Enemy 1", "Enemy 2"); Succeeds(); }

	[Fact]
	public void LostWhenTheOtherRunsAway()
	{
		Accept(3);
		Shoot("Enemy 1");
		Fails("5");
		// Once one enemy is down, the other has run past x 11 by the time the mission fails.
		Assert.True(Find("Enemy 2").transform.position.x > 11);
		// This is a fresh load of the same mission, and the other enemy is spared this time; he
		// runs to the left instead.
		Accept(3);
		Shoot("Enemy 2");
		Fails("5");
		Assert.True(Find("Enemy 1").transform.position.x < -11);
	}
}

public class Mission6Tests : Play
{
	[Fact] public void Won() { Accept(4); Do("wait 3"); Shoot("Enemy"); Succeeds(); }

	[Fact]
	public void Lost()
	{
		Accept(4);
		// With no shot the mission fails at 12.5 s; downing a civilian fails it within half a
		// second.
		Fails("12.5");
		Accept(4);
		Shoot("Civilian 1");
		Fails("0.5");
	}
}

public class Mission7Tests : Play
{
	[Fact] public void Won() { Accept(5); Shoot("Enemy"); Succeeds(); }
	[Fact] public void LostWhenTheInnocentDies() { Accept(5); Shoot("Newspaper man"); Fails("1"); }
}

public class Mission8Tests : Play
{
	[Fact]
	public void Won()
	{
		Accept(6);
		// The first click, taken without aiming, logs a miss; the 1.8 s wait covers its reload.
		Assert.Contains("miss", Log("click Shoot", "wait 1.8"));
		Shoot("Civilian");
		Do("wait 0.3");
		// The tag is checked 0.3 s after the civilian falls, before the enemy is shot.
		Assert.Equal("Enemy", Find("Enemy").tag);
		Shoot("Enemy");
		Succeeds();
	}

	[Fact] public void LostWhenTheEnemyRunsAway() { Accept(6); Shoot("Civilian"); Fails("4"); }
}

public class Mission9Tests : Play
{
	[Fact] public void Won() { Accept(7); Shoot("Enemy"); Succeeds(); }

	[Fact]
	public void LostWhenTheEnemyReachesTheHostage()
	{
		Accept(7);
		Do("wait 5.1");
		// At 5.1 s the enemy's Animator has Shoot set; 2 s later the mission fails and the Hostage
		// object no longer exists.
		Assert.True(Script<Animator>("Enemy").GetBool("Shoot"));
		Fails("2");
		Assert.False(Shown("Hostage"));
	}
}

public class Mission10Tests : Play
{
	[Fact] public void Won() { Accept(8); Shoot("Police 1", "Police 2"); Succeeds(); StaysWon("14"); }

	[Fact]
	public void Lost()
	{
		Accept(8);
		Shoot("Newspaper man");
		Fails("1");
		Accept(8);
		Fails("18");
	}
}

public class Mission11Tests : Play
{
	[Fact]
	public void Won()
	{
		Accept(9);
		// The expected text includes its trailing space.
		Assert.Equal("Wind->1 ", Text("Wind"));
		Shoot("Enemy 1", "Enemy 2");
		Succeeds();
	}

	/// <summary>
	/// An unaimed click at the start view must fail the mission 1.1 s later.
	/// </summary>
	[Fact] public void LostByAMiss() { Accept(9); Do("click Shoot"); Fails("1.1"); }
}

public class Mission12Tests : Play
{
	[Fact]
	public void WonWhileTheGuardIsAway()
	{
		Accept(10);
		Assert.Equal("Wind->3", Text("Wind"));
		Assert.Equal("Distance->300", Text("Distance"));
		Do("wait 4.5");
		Shoot("Enemy 1", "Enemy 2");
		Succeeds();
	}

	[Fact]
	public void Lost()
	{
		Accept(10);
		Shoot("Enemy 1");
		Fails("2");
		Accept(10);
		// This uses a bare click instead of Shoot, so the 1.1 s in Fails counts from the shot
		// itself.
		Aim("Guard");
		Do("click Shoot");
		Fails("1.1");
	}
}

public class Mission13Tests : Play
{
	[Fact] public void Won() { Accept(11); Shoot("Police 1", "Enemy", "Police 2"); Succeeds(); StaysWon("25"); }
	[Fact] public void LostAt30Seconds() { Accept(11); Fails("30"); }
}

public class Mission14Tests : Play
{
	[Fact]
	public void WonWithTheCaptainFirst()
	{
		Accept(12);
		Shoot("Enemy captain", "Enemy 1", "Enemy 2");
		Succeeds();
		// Our captain's Run flag is read after the win, and then 6 more seconds must pass with no
		// fail panel.
		Assert.True(Script<Animator>("Our captain").GetBool("Run"));
		StaysWon("6");
	}

	[Fact]
	public void LostWhenOurCaptainDies()
	{
		Accept(12);
		Fails("8.1");
		Assert.True(Shown("Our captain body(Clone)"));
		Assert.False(Shown("Villager 1"));
	}
}

public class Mission15Tests : Play
{
	[Fact] public void Won() { Accept(13); Shoot("Enemy"); Succeeds(); }

	[Fact]
	public void Lost()
	{
		Accept(13);
		Do("click Shoot");
		Fails("2.1");
		Assert.True(Script<Animator>("Enemy").GetBool("Shoot"));
		Assert.True(Script<Animator>("Captain").GetBool("Dead"));
		Accept(13);
		Do("wait 7.9");
		Fails("0.2");
	}
}

public class Mission16Tests : Play
{
	[Fact] public void Won() { Accept(14); Shoot("Enemy"); Succeeds(); StaysWon("11"); }

	[Fact]
	public void LostAfterTheHeatFlash()
	{
		Accept(14);
		Do("wait 5");
		// No camera fade exists at 5 s, one does by 11.5 s, and the fail panel follows 1.6 s after
		// that.
		Assert.True(iTween.cameraFade == null);
		Do("wait 6.5");
		Assert.True(iTween.cameraFade != null);
		Fails("1.6");
		Accept(14);
		Do("click Shoot");
		Fails("3.1");
	}
}

public class Mission17Tests : Play
{
	[Fact] public void Won() { Accept(15); Shoot("Enemy"); Succeeds(); }

	[Fact]
	public void Lost()
	{
		Accept(15);
		Fails("11.5");
		Accept(15);
		Do("click Shoot");
		Fails("2.1");
	}
}

public class Mission18Tests : Play
{
	[Fact] public void Won() { Accept(16); Shoot("Enemy"); Succeeds(); }

	[Fact]
	public void LostToTheExplosion()
	{
		Accept(16);
		Fails("8.1");
		Assert.True(Shown("Explosion"));
		Assert.True(Script<Animator>("Pedestrian 2").GetBool("Dead"));
		// The explosion downs the enemy too, and that is no win.
		Do("wait 1");
		Assert.False(Shown("SuccessPanel"));
		// A zero sum means the enemy's death in the explosion recorded no level, skill or coins.
		Assert.Equal(0, PlayerPrefs.GetInt("newLevel") + PlayerPrefs.GetInt("Skill") + PlayerPrefs.GetInt("Coins"));
		Accept(16);
		Do("click Shoot");
		Fails("2.1");
	}
}

public class Mission19Tests : Play
{
	/// <summary>
	/// 1.9 s after the shot there is still no success panel; it must appear within 1.2 s more.
	/// </summary>
	[Fact] public void Won() { Accept(17); Aim("Drone"); Do("click Shoot", "wait 1.9"); Assert.False(Shown("SuccessPanel")); Succeeds("1.2"); }
	[Fact] public void LostWhenTheDroneGetsAway() { Accept(17); Fails("23.6"); }
}

public class Mission20Tests : Play
{
	[Fact]
	public void WonByDowningTheBodyguard()
	{
		Accept(18);
		// The bodyguard object comes from the Mission20 script, and its tag is checked before it
		// is shot by its own name.
		GameObject guard = Script<Mission20>("LevelBasedMission").bodyGuard;
		Assert.Equal("Enemy", guard.tag);
		Shoot(guard.name);
		Succeeds();
	}

	[Fact]
	public void Lost()
	{
		Accept(18);
		Fails("10.1");
		Assert.False(Shown("President"));
		Accept(18);
		Shoot("President");
		Fails("2.3");
	}
}

public class Mission21Tests : Play
{
	[Fact] public void Won() { Accept(19); Shoot("Enemy"); Succeeds(); }
	[Fact] public void LostByAMiss() { Accept(19); Do("click Shoot"); Fails("2.1"); }
}

public class Mission22Tests : Play
{
	/// <summary>
	/// The Helicopter is hit three times in a row, each with its own reload wait.
	/// </summary>
	[Fact] public void Won() { Accept(20); Shoot("Enemy", "Helicopter", "Helicopter", "Helicopter"); Succeeds("1"); StaysWon("12"); }

	[Fact]
	public void Lost()
	{
		Accept(20);
		Shoot("Newspaper man");
		Fails("1");
		Accept(20);
		Fails("18");
	}
}

public class Mission24Tests : Play
{
	[Fact]
	public void Won()
	{
		Accept(21);
		Shoot("Enemy 1", "Enemy 2");
		Succeeds();
		// The survivor shot as he runs falls where the bullet finds him.
		Accept(21);
		Shoot("Enemy 1");
		// Enemy 2 is shot 2.8 s after the first reload, while he is running.
		Do("wait 2.8");
		Shoot("Enemy 2");
		Succeeds();
	}

	[Fact]
	public void LostWhenTheSurvivorEscapes()
	{
		Accept(21);
		Shoot("Enemy 1");
		Fails("6");
		// When the mission fails at 6 s, the survivor is past x -10.
		Assert.True(Find("Enemy 2").transform.position.x < -10);
	}
}
