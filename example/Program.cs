// Plays Unity's part for the scripts in src/: loads the scene named by the argument (Fireworks,
// DropDown or Prototype), then reads commands until their end or Application.Quit:
// tap X Y (pixels from the top-left), key NAME (a KeyCode), wait S (seconds), look.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main (string[] args) {
		Scenes.Load(args.Length > 0 ? args[0] : "Fireworks");
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null) {
			try {
				Command(line);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
				Console.WriteLine("commands: tap X Y, key NAME, wait S, look");
			}
		}
	}

	public static void Command (string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words[0]) {
		case "tap":
			Player.Tap(Number(words[1]), Number(words[2]));
			break;
		case "key":
			Player.Press(Enum.Parse<KeyCode>(words[1]));
			break;
		case "wait":
			for (int frames = (int)Math.Round(Number(words[1]) / Time.deltaTime); frames > 0; frames--)
				Player.Frame();
			break;
		case "look":
			foreach (var control in Player.controls)
				Console.WriteLine(control);
			foreach (var go in Player.scene)
				Console.WriteLine(go.name + " " + go.transform.position);
			break;
		default:
			throw new FormatException();
		}
	}

	static float Number (string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
