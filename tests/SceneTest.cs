using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene of example/ with the console captured, and drives it with the example's commands.</summary>
public abstract class SceneTest {
	readonly StringWriter output = new StringWriter();

	protected SceneTest (string scene) {
		Console.SetOut(output);
		Scenes.Load(scene);
	}

	protected void Run (params string[] commands) {
		foreach (var command in commands)
			Program.Command(command);
	}

	/// <summary>The lines printed since the last call.</summary>
	protected string[] Printed () {
		var lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		output.GetStringBuilder().Clear();
		return lines;
	}

	protected static bool Shown (string kind, string text) {
		return Player.controls.Any(control => control.StartsWith(kind + " ") && control.EndsWith(") " + text));
	}

	protected static string Position (string name) {
		return GameObject.Find(name)?.transform.position.ToString();
	}

	protected static T Script<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent(typeof(T)) as T;
	}
}
