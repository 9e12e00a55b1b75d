// The host: plays the engine's part for the game. It starts at level 0 and reads one command a
// line from standard input until the input ends or the game quits.
using System;
using System.Globalization;
using UnityEngine;

// The menu is built and started before any input is read.
Host.Start(0);
string line;
// Quit is checked before each read, so a command that quits ends the loop without waiting for
// another line.
while (!Engine.Quit && (line = Console.ReadLine()) != null)
	Host.Command(line);

/// <summary>
/// The player's commands, as README.md lists them.
/// </summary>
public static class Host
{
	public static void Start(int level)
	{
		// Builder must be set before Load, which calls it to fill the emptied scene.
		Engine.Builder = Levels.Build;
		Engine.Load(level);
	}

	public static void Command(string line)
	{
		// Only the first space splits. The first word is the command and the trimmed rest is the
		// name, so click Some Name looks up Some Name. An empty line ends as an unknown command.
		string[] words = line.Trim().Split(' ', 2);
		string name = words.Length > 1 ? words[1].Trim() : "";
		GameObject target = GameObject.Find(name), plane = GameObject.Find("airplane");
		switch (words[0])
		{
			// A failed guard, such as frames followed by a non-integer, falls through to default
			// and prints unknown command.
			case "frames" when int.TryParse(name, out int frames):
				Run(frames);
				break;
			case "wait" when float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				// At sixty frames a second, wait 3.9 runs 234 frames and wait 0.2 runs 12.
				Run((int)Math.Round(seconds * 60));
				break;
			case "hold":
				// Held is a set, so holding twice still takes just one release.
				Engine.Held.Add("Fire1");
				break;
			case "release":
				Engine.Held.Remove("Fire1");
				break;
			case "click" when target != null:
				target.SendMessage("OnMouseDown");
				target.SendMessage("OnMouseUp");
				// The extra frame lets a level asked for by the click load, since Engine.Frame
				// loads it at the frame's end.
				Run(1);
				break;
			case "hit" when target != null && plane != null:
				// The plane gets the target's collider first, then the target gets the plane's.
				plane.SendMessage("OnCollisionEnter", new Collision(target.GetComponent<Collider>()));
				target.SendMessage("OnCollisionEnter", new Collision(plane.GetComponent<Collider>()));
				Run(1);
				break;
			case "background":
				// A copy is walked, so handlers can change the object list without breaking the
				// loop. No frame runs afterwards.
				foreach (GameObject o in Engine.Objects.ToArray())
					o.SendMessage("OnApplicationPause", true);
				break;
			case "show":
				Show();
				break;
			case "click":
			case "hit":
				// This is reached only when the click or hit guard failed. The target's name is
				// printed when it wasn't found; otherwise airplane is the one missing.
				Console.WriteLine("no object named " + (target == null ? name : "airplane") + " here");
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	static void Run(int frames)
	{
		// Each frame is 1/60 s, scaled by Time.timeScale inside Engine.Frame, and a quit skips the
		// remaining frames.
		for (int i = 0; i < frames && !Engine.Quit; i++)
			Engine.Frame(1f / 60);
	}

	static void Show()
	{
		// A value that was never stored reads 0.
		Console.WriteLine("level " + Application.loadedLevel + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume
			+ ", Score " + PlayerPrefs.GetInt("Score") + ", Coins " + PlayerPrefs.GetInt("Coins") + ", HighScore " + PlayerPrefs.GetInt("HighScore"));
		foreach (GameObject o in Engine.Objects)
		{
			string shown = "  " + o.name + " " + o.transform.position;
			Renderer renderer = o.GetComponent<Renderer>();
			if (renderer != null)
				shown += " " + (renderer.material.mainTexture != null ? renderer.material.mainTexture.name : renderer.material.color.ToString());
			TextMesh text = o.GetComponent<TextMesh>();
			if (text != null)
				shown += " \"" + text.text + "\"";
			Camera cam = o.GetComponent<Camera>();
			if (cam != null)
				shown += cam.enabled ? " camera on" : " camera off";
			Console.WriteLine(shown);
		}
	}
}
