// The example: does Unity's part for the game's scripts on the stand-in engine. It starts in scene 0,
// takes one command a line, runs a frame after each and prints what was said and what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	public static void Main () {
		Scenes.Register();
		Host.Load(0);
		Host.Frame();
		Print();
		string line;
		while (!Host.QuitCalled && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			try {
				Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
				Host.Frame();
			} catch (Exception e) {
				Console.WriteLine("? " + e.Message);
				continue;
			}
			Print();
		}
		// Unity writes the preferences when the game quits.
		PlayerPrefs.Save();
	}

	static void Run (string[] words) {
		float Number (int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
		switch (words[0]) {
			case "load":
				Host.Load(int.Parse(words[1]));
				break;
			case "wait":
				for (int frames = (int)Math.Round(Number(1) / Host.FrameLength); frames > 1; frames--)
					Host.Frame();
				break;
			case "click":
				var rect = Host.Drawn.Where(d => d.kind == "button").ElementAt(int.Parse(words[1]) - 1).rect;
				Host.Click(rect.x + rect.width / 2, rect.y + rect.height / 2);
				break;
			case "key":
				Host.Press(Enum.Parse<KeyCode>(words[1], true));
				break;
			case "fire":
				Host.Press(KeyCode.LeftControl);
				break;
			case "touch":
				GameObject.Find(words[1]).SendMessage("OnTriggerStay", Scenes.body.GetComponent<Collider>());
				break;
			case "move":
				Scenes.player.transform.position = Scenes.body.transform.position = new Vector3(Number(1), Number(2), Number(3));
				break;
			case "pref":
				PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
				break;
			default:
				throw new ArgumentException("unknown command " + words[0]);
		}
	}

	// Each line said once with its count; the screen's drawings in order, buttons numbered, and a
	// drawing repeated in a row folded into one line.
	static void Print () {
		foreach (var said in Host.Said.GroupBy(l => l))
			Console.WriteLine("said: " + said.Key + (said.Count() > 1 ? " (x" + said.Count() + ")" : ""));
		Host.Said.Clear();
		Console.WriteLine("screen of scene " + Application.loadedLevel + " (" + Application.loadedLevelName + "):");
		int buttons = 0;
		for (int i = 0; i < Host.Drawn.Count; i++) {
			var drawn = Host.Drawn[i];
			int count = 1;
			for (; drawn.kind != "button" && i + 1 < Host.Drawn.Count && Host.Drawn[i + 1].kind == drawn.kind && Host.Drawn[i + 1].what == drawn.what; i++)
				count++;
			var r = drawn.rect;
			Console.WriteLine((drawn.kind == "button" ? "  " + ++buttons + ". " : "  ") + drawn.kind + " \"" + drawn.what + "\" at "
				+ $"{r.x:0},{r.y:0} {r.width:0}x{r.height:0}" + (count > 1 ? " x" + count : ""));
		}
	}
}
