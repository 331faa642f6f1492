using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// A new run of the game for each test, with its own saved data, driven by the example's commands.
/// </summary>
public abstract class Play : IDisposable
{
	readonly string data = Path.Combine(Path.GetTempPath(), "sniper-tests", Guid.NewGuid().ToString());

	protected Play()
	{
		Application.persistentDataPath = data;
		NewRun();
	}

	public void Dispose()
	{
		UnityPurchasing.approvePurchases = false;
		if (Directory.Exists(data))
			Directory.Delete(data, true);
	}

	protected static void NewRun()
	{
		Host.Reset();
		Scenes.Register();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string c in commands)
			Program.Run(c);
	}

	// What the game printed while it ran the commands.
	protected static string Log(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try {
			Do(commands);
		} finally {
			Console.SetOut(console);
		}
		return log.ToString();
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static bool Shown(string name) { return Find(name) != null; }
	protected static string Text(string name) { return Find(name).GetComponent<Text>().text; }
	protected static T Script<T>(string name) { return Find(name).GetComponent<T>(); }

	// Drags the view so that the rifle's aim point, moved by the mission's wind and distance, lies on (x, y).
	protected static void Aim(float x, float y)
	{
		SniperShoot rifle = Script<SniperShoot>("Sniper");
		Vector3 aim = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * rifle.windFactor, Screen.height * rifle.distanceFactor, 0));
		Do(string.Format(CultureInfo.InvariantCulture, "drag {0} {1}", (x - aim.x) * 20, (y - aim.y) * 20));
	}

	protected static void Aim(string actor)
	{
		Vector3 p = Find(actor).transform.position;
		Aim(p.x, p.y);
	}

	// Opens the mission of a map button and accepts its briefing.
	protected static void Accept(int map)
	{
		Do("load " + (map + 3), "click Accept");
	}

	// The success panel, and no fail panel, after the game has run for that long.
	protected static void Succeeds(string seconds = "2")
	{
		Do("wait " + seconds);
		Assert.True(Shown("SuccessPanel"));
		Assert.False(Shown("FailPanel"));
	}

	// Still no fail panel after the game has run for that long more.
	protected static void StaysWon(string seconds)
	{
		Do("wait " + seconds);
		Assert.False(Shown("FailPanel"));
	}

	// No fail panel yet, and the fail panel after the game has run for that long.
	protected static void Fails(string seconds)
	{
		Assert.False(Shown("FailPanel"));
		Do("wait " + seconds);
		Assert.True(Shown("FailPanel"));
	}

	// Shoots each actor in turn, waiting out the reload after each shot.
	protected static void Shoot(params string[] actors)
	{
		foreach (string actor in actors) {
			Aim(actor);
			Do("click Shoot", "wait 1.8");
		}
	}
}
