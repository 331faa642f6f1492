using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	// Play opens the Map, Shop the Shop, Exit ends the run.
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

	// Mute toggles the listener and the sprite, and a new run remembers it.
	[Fact]
	public void Mute()
	{
		Do("load 0", "click Mute");
		Assert.True(AudioListener.pause);
		Assert.Equal("mute", Script<Button>("Mute").image.sprite.name);
		NewRun();
		Do("load 0");
		Assert.True(AudioListener.pause);
		Assert.Equal("mute", Script<Button>("Mute").image.sprite.name);
		Do("click Mute");
		Assert.False(AudioListener.pause);
		Assert.Equal("true", PlayerPrefs.GetString("audiostate"));
	}

	// One MusicManager through scenes 0-3; a mission drops it and Home brings a new one.
	[Fact]
	public void MenuMusic()
	{
		Do("load 0");
		GameObject music = Find("MusicManager");
		Do("click Play", "load 0", "load 2", "load 3");
		Assert.Same(music, Find("MusicManager"));
		Assert.Single(Host.Active(), g => g.name == "MusicManager");
		Do("load 4", "click Accept");
		Assert.False(Shown("MusicManager"));
		Do("click Pause", "click Home", "wait 0.1");
		Assert.True(Shown("MusicManager"));
		Assert.NotSame(music, Find("MusicManager"));
	}

	// Menu, shop and pause buttons tap.
	[Fact]
	public void TapSound()
	{
		foreach (string[] scene in new[] { new[] { "load 0", "click Mute" }, new[] { "load 2", "click Next" }, new[] { "load 4", "click Accept", "click Pause" } }) {
			Do(scene[0]);
			Assert.False(Script<AudioSource>("TapSound").isPlaying);
			Do(scene.Skip(1).ToArray());
			Assert.True(Script<AudioSource>("TapSound").isPlaying);
		}
	}

	// The title types out a letter per letterPause, with a tick.
	[Fact]
	public void Typewriter()
	{
		Do("load 0");
		Assert.Equal("S", Text("Title"));
		Assert.True(Script<AudioSource>("Title").isPlaying);
		Do("wait 0.1");
		Assert.Equal("SN", Text("Title"));
		Do("wait 1");
		Assert.Equal("SNIPER", Text("Title"));
	}

	// 960x540 gives size 4.5, 800x600 gives 6.
	[Fact]
	public void CameraFitsTheScreen()
	{
		Do("load 0");
		Assert.Equal(4.5f, Camera.main.orthographicSize);
		try {
			Screen.width = 800;
			Screen.height = 600;
			Do("load 1");
			Assert.Equal(6f, Camera.main.orthographicSize, 3);
		} finally {
			Screen.width = 960;
			Screen.height = 540;
		}
	}

	// Skill is posted and achievements unlock by cleared levels, skill and the cyber weapon.
	[Fact]
	public void Leaderboards()
	{
		PlayGamesPlatform.achievements.Clear();
		PlayerPrefs.SetInt("newLevel", 14);
		PlayerPrefs.SetInt("Skill", 301);
		PlayerPrefs.SetInt("ActiveWeapon", 4);
		Do("load 0");
		Assert.Equal(301, PlayGamesPlatform.scores["LEADERBOARD_SKILLRATING_ID"]);
		Assert.Equal(new[] { "ACHIEVEMENT_BRONZEWEAPON_ID", "ACHIEVEMENT_SILVERWEAPON_ID", "ACHIEVEMENT_SKILL_300_ID", "ACHIEVEMENT_CYBERWEAPON_ID" },
			PlayGamesPlatform.achievements.Keys);
		string boards = Log("click Leaderboard", "click Achievements");
		Assert.Contains("Leaderboard LEADERBOARD_SKILLRATING_ID: 301", boards);
		Assert.Contains("Achievement ACHIEVEMENT_SILVERWEAPON_ID: 100", boards);
	}

	// "newLevel" unlocks the buttons up to it and puts the marker on the newest; a click loads its mission.
	[Fact]
	public void Map()
	{
		Do("load 1");
		Assert.True(Script<Button>("1").interactable);
		Assert.False(Script<Button>("2").interactable);
		Assert.Equal(Find("1").transform.position, Find("Marker").transform.position);
		Do("click 1");
		Assert.Equal(4, Application.loadedLevel);
		PlayerPrefs.SetInt("newLevel", 6);
		Do("load 1", "click 4");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Script<Button>("3").interactable);
		Assert.Equal(Find("3").transform.position, Find("Marker").transform.position);
		Do("click 3");
		Assert.Equal(6, Application.loadedLevel);
		Do("load 1", "click ShootingRange");
		Assert.Equal(3, Application.loadedLevel);
		Do("load 1", "click Home");
		Assert.Equal(0, Application.loadedLevel);
		Do("load 1", "key escape");
		Assert.Equal(0, Application.loadedLevel);
	}

	// After the last mission ("newLevel" 25) all 21 buttons open and the marker sits on the last.
	[Fact]
	public void MapAfterTheLastMission()
	{
		PlayerPrefs.SetInt("newLevel", 25);
		Assert.DoesNotContain("Error", Log("load 1"));
		Assert.All(Enumerable.Range(1, 21), i => Assert.True(Script<Button>(i.ToString()).interactable));
		Assert.Equal(Find("21").transform.position, Find("Marker").transform.position);
	}
}
