using UnityEngine;
using Xunit;

public class CharacterTests : Play
{
	static float X(string actor) { return Find(actor).transform.position.x; }
	static bool Anim(string actor, string name) { return Script<Animator>(actor).GetBool(name); }

	// Faces left on each of a few physics steps in a row.
	static void Turned(string actor)
	{
		for (int i = 0; i < 5; i++) {
			Do("wait 0.02");
			Assert.Equal(-1, Find(actor).transform.localScale.x);
		}
	}

	// Walks at its speed, and dies leaving blood, then a spreading pool and a body.
	[Fact]
	public void EnemyScript()
	{
		Accept(4);
		Do("wait 1");
		Assert.Equal(-3, X("Enemy"), 1);
		Assert.True(Anim("Enemy", "Walk"));
		Shoot("Enemy");
		Assert.True(Shown("Enemy blood"));
		Assert.False(Shown("Enemy pool"));
		float fell = X("Enemy");
		Do("wait 0.3");
		Assert.False(Shown("Enemy"));
		Assert.True(Shown("Enemy pool"));
		Assert.Equal(fell, X("Enemy body(Clone)"));
	}

	// Walks, stops past x -2.5 (Mission7), turns when running (Mission14), and its body keeps its sorting order.
	[Fact]
	public void EnemyTwinBridge()
	{
		Accept(5);
		Do("wait 1");
		Assert.Equal(4, X("Enemy"), 1);
		Do("wait 4");
		Assert.InRange(X("Enemy"), -2.6f, -2.5f);
		Assert.False(Anim("Enemy", "Walk"));
		Script<SpriteRenderer>("Enemy").sortingOrder = 7;
		Shoot("Enemy");
		Do("wait 1");
		Assert.Equal(7, Script<SpriteRenderer>("Enemy body(Clone)").sortingOrder);
		Accept(12);
		Shoot("Enemy captain");
		Do("wait 5");
		Assert.True(Anim("Our captain", "Run"));
		Assert.Equal(-1, Find("Our captain").transform.localScale.x);
		Assert.True(X("Our captain") > 7.5f);
		// Set to keep running, it has turned once and stays turned.
		Script<EnemyTwinBridge>("Our captain").isRun = true;
		Turned("Our captain");
	}

	// Dies into the body already in the scene.
	[Fact]
	public void SMnewspaper()
	{
		Accept(5);
		Assert.False(Shown("Newspaper man body"));
		Script<SMnewspaper>("Newspaper man").isRun = true;
		Turned("Newspaper man");
		Shoot("Newspaper man");
		Assert.True(Shown("Newspaper man blood"));
		Do("wait 1");
		Assert.False(Shown("Newspaper man"));
		Assert.True(Shown("Newspaper man body"));
	}

	// Patrols between its boundaries, turning at each.
	[Fact]
	public void GuardingEnemy()
	{
		Accept(10);
		Do("wait 3");
		Assert.Equal(5, X("Guard"), 1);
		Assert.False(Script<GuardingEnemy>("Guard").facingright);
		Do("wait 4");
		Assert.Equal(3, X("Guard"), 1);
		Assert.True(Script<GuardingEnemy>("Guard").facingright);
		Assert.Equal(1, Find("Guard").transform.localScale.x);
		Do("wait 7");
		Assert.InRange(X("Guard"), 5.9f, 6.2f);
		Assert.False(Script<GuardingEnemy>("Guard").facingright);
		// Placed between its boundaries it walks the way it faces; placed far past one, it turns once.
		Do("load 13");
		Find("Guard").transform.position = new Vector3(5, -1, 0);
		Do("click Accept", "wait 1");
		Assert.Equal(6, X("Guard"), 1);
		Do("load 13");
		Find("Guard").transform.position = new Vector3(9, -1, 0);
		Do("click Accept");
		Turned("Guard");
	}

	// Fires its pistol on a random beat of 1-2 s, and stops when it dies.
	[Fact]
	public void PoliceEnemy()
	{
		Accept(8);
		Assert.False(Script<AudioSource>("Police 1").isPlaying);
		Do("wait 2.1");
		Assert.True(Script<AudioSource>("Police 1").isPlaying);
		Shoot("Police 1");
		Assert.False(Script<PoliceEnemy>("Police 1").isAlive);
		Assert.True(Anim("Police 1", "Dead"));
		Do("wait 0.3");
		Assert.False(Shown("Police 1"));
		Assert.True(Shown("Police 1 pool"));
	}

	// Falls with blood and stays in place.
	[Fact]
	public void Pedestrian()
	{
		Accept(16);
		Shoot("Pedestrian 1");
		Assert.True(Anim("Pedestrian 1", "Dead"));
		Assert.True(Shown("Pedestrian 1 blood"));
		Assert.Equal(-3, X("Pedestrian 1"));
	}

	// Flies to its destination shaking, and explodes when hit.
	[Fact]
	public void Drone()
	{
		Accept(17);
		Do("wait 2.5");
		Assert.InRange(X("Drone"), 7.5f, 7.7f);
		Assert.InRange(Find("Drone").transform.eulerAngles.z, 0.1f, 3);
		Aim("Drone");
		Do("click Shoot", "wait 1.1");
		Assert.False(Shown("Drone"));
		Assert.True(Shown("Drone explosion(Clone)"));
	}

	// Explodes on the third hit.
	[Fact]
	public void Helicopter()
	{
		Accept(20);
		Shoot("Helicopter", "Helicopter");
		Assert.True(Shown("Helicopter"));
		Shoot("Helicopter");
		Assert.False(Shown("Helicopter"));
		Assert.True(Shown("Helicopter explosion(Clone)"));
	}

	// Drives to stopPos in timeToComplete.
	[Fact]
	public void Car()
	{
		Accept(2);
		Do("wait 10");
		Assert.Equal(0, X("Car"), 1);
		Do("wait 10");
		Assert.Equal(-10, X("Car"));
	}
}
