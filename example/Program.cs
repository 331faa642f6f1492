using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: registers the build list, sets the screen size (WIDTH HEIGHT, else 960 x 540), opens
/// scene 0, then plays the typed commands, one a line, until quit or the end of input. Each command
/// runs at least one frame; what the game logs is printed.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Length >= 2) {
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		Scenes.Register();
		Host.Load("0");
		Console.WriteLine("commands: click NAME, drag DX DY, tilt H V, key escape, wait SECONDS, load INDEX|NAME, look, quit");
		for (string line; !Host.quit && (line = Console.ReadLine()) != null;)
			Run(line);
	}

	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		float[] n = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries)
			.Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0).Concat(new float[2]).ToArray();
		switch (words[0]) {
		case "click":
			if (!Host.Click(arg))
				Console.WriteLine("no active, interactable button " + arg);
			break;
		case "drag":
			Host.Drag(n[0], n[1]);
			break;
		case "tilt":
			Host.Tilt(n[0], n[1]);
			break;
		case "key":
			if (arg == "escape")
				Host.Escape();
			else
				Console.WriteLine("keys: escape");
			break;
		case "wait":
			Host.Wait(n[0]);
			break;
		case "load":
			if (!Host.Load(arg))
				Console.WriteLine("no scene " + arg);
			Host.Frame();
			break;
		case "look":
			Host.Frame();
			Look();
			break;
		case "quit":
			Host.Frame();
			Host.quit = true;
			break;
		case "":
			break;
		default:
			Console.WriteLine("commands: click NAME, drag DX DY, tilt H V, key escape, wait SECONDS, load INDEX|NAME, look, quit");
			break;
		}
	}

	// The scene's index and name, then each active object with what the player would see of it.
	static void Look()
	{
		Console.WriteLine("scene " + Application.loadedLevel + " " + Host.sceneName);
		foreach (GameObject g in Host.Active()) {
			string s = "  " + g.name + " [" + g.tag + "] " + (Vector2)g.transform.position;
			Text text = g.GetComponent<Text>();
			Button button = g.GetComponent<Button>();
			Image image = g.GetComponent<Image>();
			Animator anim = g.GetComponent<Animator>();
			Camera cam = g.GetComponent<Camera>();
			Vector3 r = g.transform.eulerAngles;
			if (r.x != 0 || r.y != 0 || r.z != 0)
				s += string.Format(CultureInfo.InvariantCulture, " rotation ({0:0.##}, {1:0.##}, {2:0.##})", r.x, r.y, r.z);
			if (text != null)
				s += " \"" + text.text + "\"";
			if (button != null)
				s += button.interactable ? " button" : " button, locked";
			else if (image != null)
				s += " fill " + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture);
			if (image != null && image.sprite != null)
				s += " sprite " + image.sprite.name;
			if (anim != null && anim.values.ContainsValue(true))
				s += " animator " + string.Join(", ", anim.values.Where(v => v.Value).Select(v => v.Key));
			if (cam != null)
				s += " size " + cam.orthographicSize.ToString("0.##", CultureInfo.InvariantCulture);
			Console.WriteLine(s);
		}
		foreach (string drawn in GUI.drawn)
			Console.WriteLine("  GUI " + drawn);
	}
}
