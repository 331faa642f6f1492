using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : Play
{
	static Vector3 View() { return Camera.main.transform.position; }

	// The briefing of the loaded mission holds the game until Accept; Reject returns to the Map.
	[Fact]
	public void Briefing()
	{
		Do("load 5");
		Assert.Equal("Getaway", Text("Title"));
		Assert.Equal("The target's car is leaving.", Text("Message"));
		Assert.Equal("Take down the enemy before the car gets away.", Text("Objective"));
		Assert.Equal("Ignore the car.", Text("Tip"));
		Assert.Equal(0, Time.timeScale);
		Do("wait 2");
		Assert.Equal(10, Find("Car").transform.position.x);
		Do("click Accept", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("MissionPanel"));
		Assert.True(Find("Car").transform.position.x < 10);
		Do("load 5", "click Reject");
		Assert.Equal(1, Application.loadedLevel);
	}

	// Drag and tilt move the view inside the boundary; the breath sways it by the gun's stability.
	[Fact]
	public void AimingTheRifle()
	{
		Accept(1);
		Do("wait 3");
		Assert.InRange(View().y, 0.45f, 0.5f);
		Do("drag 40 -30");
		Assert.Equal(2, View().x, 3);
		Assert.Equal(-1, View().y, 3);
		Do("tilt 1 0", "wait 1", "tilt 0 0");
		Assert.InRange(View().x, 4.9f, 5.2f);
		Do("tilt -1 -1", "wait 10", "tilt 0 0");
		Assert.Equal(-12, View().x, 3);
		Assert.Equal(-4, View().y, 3);
	}

	// A shot spends a bullet and locks the button until the reload ends; a hit sends Die after
	// the bullet's travel, a miss sends Miss; no bullets, no shot.
	[Fact]
	public void Shooting()
	{
		Accept(1);
		Assert.Contains("miss", Log("click Shoot"));
		Assert.Equal("5", Text("Bullets"));
		Assert.False(Script<Button>("Shoot").interactable);
		Do("wait 1.65");
		Assert.False(Script<Button>("Shoot").interactable);
		Do("wait 0.1");
		Assert.True(Script<Button>("Shoot").interactable);
		Aim("Enemy");
		Do("click Shoot", "wait 0.95");
		Assert.False(Script<Animator>("Enemy").GetBool("Dead"));
		Do("wait 0.1");
		Assert.True(Script<Animator>("Enemy").GetBool("Dead"));
		Do("wait 0.7");
		for (int i = 0; i < 4; i++)
			Do("click Shoot", "wait 1.8");
		Assert.Equal("0", Text("Bullets"));
		Assert.DoesNotContain("miss", Log("click Shoot", "wait 0.1"));
		Assert.True(Script<Button>("Shoot").interactable);
		Assert.Equal(0, Script<SniperShoot>("Sniper").bulletCount);
		// With the Cyber's quick reload a second shot leaves before the first lands; each downs its own target.
		PlayerPrefs.SetInt("ActiveWeapon", 4);
		Accept(3);
		Aim("Enemy 1");
		Do("click Shoot", "wait 0.75");
		Aim("Enemy 2");
		Do("click Shoot", "wait 1");
		Assert.True(Script<Animator>("Enemy 1").GetBool("Dead"));
		Assert.True(Script<Animator>("Enemy 2").GetBool("Dead"));
	}

	// Zoom steps the camera size inside the gun's range and shows the drawn overlay; the back key
	// goes to the Map.
	[Fact]
	public void Scope()
	{
		Accept(1);
		Assert.False(Shown("Scope"));
		Do("click ZoomOut");
		Assert.Equal(5, Camera.main.orthographicSize);
		Do("click ZoomIn", "click ZoomIn");
		Assert.Equal(4, Camera.main.orthographicSize);
		Assert.True(Shown("Scope"));
		Assert.Contains("texture scope", GUI.drawn);
		Do("click ZoomOut", "click ZoomOut");
		Assert.Equal(5, Camera.main.orthographicSize);
		Do("key escape");
		Assert.Equal(1, Application.loadedLevel);
	}

	// A win records the level, adds skill and coins to the saved sums, and shows the panel a
	// second later; Next opens the next scene; a replayed older mission gives coins only.
	[Fact]
	public void Result()
	{
		PlayerPrefs.SetInt("Skill", 100);
		PlayerPrefs.SetInt("Coins", 50);
		Do("load 5", "wait 1", "click Accept", "wait 10");
		Shoot("Enemy");
		Do("wait 1.15");
		Assert.False(Shown("SuccessPanel"));
		Do("wait 0.1");
		// 5 bullets x about 48 s left / maxCredit 10, and (5 - 3) x 10 coins.
		Assert.InRange(PlayerPrefs.GetInt("Skill"), 100 + 23, 100 + 25);
		Assert.Equal(70, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(6, PlayerPrefs.GetInt("newLevel"));
		Assert.Equal("COINS  :  50\t+\t20", Text("Coins"));
		// A shot after the win changes nothing that the win recorded.
		int won = PlayerPrefs.GetInt("Skill");
		Do("click Shoot", "wait 1");
		Assert.Equal(won, PlayerPrefs.GetInt("Skill"));
		Do("click Next");
		Assert.Equal(6, Application.loadedLevel);
		int skill = PlayerPrefs.GetInt("Skill");
		Accept(1);
		Shoot("Enemy");
		Do("wait 2");
		Assert.True(Shown("SuccessPanel"));
		Assert.Equal(skill, PlayerPrefs.GetInt("Skill"));
		Assert.Equal(80, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(6, PlayerPrefs.GetInt("newLevel"));
	}

	// A win after the timer has run out adds no skill.
	[Fact]
	public void NoSkillOnceTimeIsOut()
	{
		Accept(1);
		Do("wait 70");
		Shoot("Enemy");
		Succeeds();
		Assert.Equal(0, PlayerPrefs.GetInt("Skill"));
		Assert.Equal(10, PlayerPrefs.GetInt("Coins"));
	}

	// Pause freezes time until Resume; Retry, Home, Shop, EarnFreeCoins and Exit.
	[Fact]
	public void PauseMenu()
	{
		Accept(1);
		Do("click Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("PausePanel"));
		Do("click Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("PausePanel"));
		foreach (var (button, scene) in new[] { ("Retry", 4), ("Home", 0), ("Shop", 2), ("EarnFreeCoins", 2) }) {
			Accept(1);
			Do("click Pause", "click " + button);
			Assert.Equal(scene, Application.loadedLevel);
		}
		Accept(1);
		Do("click Pause", "click Exit");
		Assert.True(Host.quit);
	}

	// Home from the pause menu opens a Start screen whose time runs again.
	[Fact]
	public void HomeFromThePauseMenu()
	{
		Accept(1);
		Do("click Pause", "click Home", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("SNIPER", Text("Title"));
	}

	// The range waits for Accept; a hit target tips over and stands again after 4 s; ammo
	// refills at 0; a miss counts for nothing; the back key goes to the Map.
	[Fact]
	public void ShootingRange()
	{
		Do("load 3");
		Assert.Equal(0, Time.timeScale);
		Do("click Accept");
		Assert.False(Shown("IntroPanel"));
		SniperShoot rifle = Script<SniperShoot>("Sniper");
		Assert.Equal(90, rifle.bulletCount);
		Shoot("Target 2");
		Assert.Equal(70, Find("Target 2").transform.eulerAngles.x, 3);
		Do("wait 3.5");
		Assert.Equal(0, Find("Target 2").transform.eulerAngles.x);
		rifle.bulletCount = 1;
		Assert.DoesNotContain("Error", Log("drag 0 60", "click Shoot"));
		Assert.Equal(90, rifle.bulletCount);
		Do("key escape");
		Assert.Equal(1, Application.loadedLevel);
	}
}
