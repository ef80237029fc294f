// Builds in code the scenes that Unity's editor would hold, with the objects, prefabs and
// inspector values that the scripts in src/ expect. Art and sound are blank placeholders.
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes {
	public static void Load (string name) {
		// Reset must come before any object is built, because each GameObject constructor adds
		// itself to Player.scene as soon as it is made.
		Player.Reset();
		// The tests' tap coordinates and expected rectangles assume this 800 by 1280 screen.
		Screen.SetResolution(800, 1280, true);
		switch (name) {
		case "Fireworks":
			var camera = Launcher();
			Add<menu>(camera);
			// MenuTests relies on this tick of 30 when it expects the first ad after thirty
			// seconds of play.
			Add<ads>(camera).tick = 30;
			break;
		case "Prototype":
			Prototype();
			break;
		case "DropDown":
			Add<DropDown>(new GameObject("Main Camera"));
			break;
		default:
			throw new ArgumentException("no scene " + name);
		}
		Player.Frame();
	}

	/// <summary>The camera with clickBoom2, the pad, the rocket and the eight burst points.</summary>
	static GameObject Launcher () {
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>().nearClipPlane = 0.3f;
		camera.AddComponent<AudioSource>();
		var launcher = Add<clickBoom2>(camera);
		var pad = new GameObject("LaunchPad");
		pad.transform.position = new Vector3(0, -5, 0);
		launcher.launchPad = pad.transform;
		// FireworksTests looks for emit lines under exactly these lower-case names, calcim
		// included.
		foreach (var name in new[] { "magnesium", "strontium", "calcim", "cesium", "sodium", "barium", "potassium", "copper" })
			new GameObject(name).AddComponent<ParticleSystem>();

		var rocket = new GameObject("Rocket") { tag = "Rocket" };
		rocket.AddComponent<Rigidbody>();
		rocket.AddComponent<SphereCollider>().radius = 0.5f;
		var flight = Add<rocket>(rocket);
		flight.tick = 3;
		flight.smokeTrail = Child(rocket, "SmokeTrail").AddComponent<ParticleEmitter>();
		flight.brilliantTrail = Child(rocket, "BrilliantTrail").AddComponent<ParticleEmitter>();
		// The rocket built here becomes the launcher's smoke prefab, so each launched rocket is a
		// clone named Rocket(Clone).
		launcher.smoke = Prefab(rocket);

		foreach (var type in new[] { typeof(Magnesium), typeof(Strontium), typeof(Calcium), typeof(Cesium), typeof(Sodium), typeof(Barium), typeof(Potassium), typeof(Copper) }) {
			var point = new GameObject(type.Name);
			point.AddComponent<SphereCollider>().radius = 1;
			point.AddComponent<AudioSource>();
			Add(point, type);
			// Each prefab goes into the clickBoom2 field named by the lower-cased type, e.g.
			// Magnesium into magnesium. A type with no such field makes GetField return null, and
			// the SetValue call then throws.
			typeof(clickBoom2).GetField(type.Name.ToLower()).SetValue(launcher, Prefab(point));
		}
		return camera;
	}

	/// <summary>The launcher with clickBoom's kaBoom burst point, and the boom zone with its time-out.</summary>
	static void Prototype () {
		var camera = Launcher();
		foreach (var name in new[] { "Magnesium", "Strontium", "Calcium", "Sodium", "Barium", "Copper", "Cesium", "Potassium" })
			new GameObject(name).AddComponent<ParticleSystem>();

		var boom = new GameObject("Boom");
		boom.AddComponent<SphereCollider>().radius = 1;
		var burst = Add<kaBoom>(boom);
		var prefixes = new[] { "st", "ca", "na", "ba", "co", "ce", "po" };
		// Each kaBoom prefix gets its index. So st (0) gets payload 20, speed 1, size 0.1 and
		// lifetime 1, and po (6) gets 50, 7, 0.7 and 4.
		for (int i = 0; i < prefixes.Length; i++)
			Values(burst, prefixes[i], i);
		var sparks = Child(boom, "Sparks");
		// Magnesium points at the child's system, and Instantiate remaps such fields, so a cloned
		// Boom's Magnesium points at the clone's own Sparks.
		burst.Magnesium = sparks.AddComponent<ParticleSystem>();
		// Index 7 is one past the kaBoom prefixes, so the sparks get payload 55, speed 8, size 0.8
		// and lifetime 4.5, which match no kaBoom value.
		Values(Add<emitter>(sparks), "mg", prefixes.Length);
		Add<clickBoom>(camera).boom = Prefab(boom);

		var zone = new GameObject("Zone");
		var area = new GameObject("BoomZone");
		area.transform.position = new Vector3(0, 2, 0);
		area.AddComponent<SphereCollider>().radius = 1;
		Add<boomZone>(area).zone = zone;
		Add<TimeOut>(area).tick = 10;
	}

	/// <summary>Payload, speed, size and lifetime, set in the inspector, distinct for each prefix.</summary>
	static void Values (MonoBehaviour script, string prefix, int i) {
		var type = script.GetType();
		// The payload is boxed as an int and the other three as floats, so each field must have
		// exactly that type or SetValue throws.
		type.GetField(prefix + "Payload").SetValue(script, 20 + 5 * i);
		type.GetField(prefix + "Speed").SetValue(script, 1f + i);
		type.GetField(prefix + "Size").SetValue(script, 0.1f * (i + 1));
		type.GetField(prefix + "Lifetime").SetValue(script, 1f + 0.5f * i);
	}

	static T Add<T> (GameObject go) where T : MonoBehaviour {
		return (T)Add(go, typeof(T));
	}

	/// <summary>Adds a script whose art and sound fields hold blank placeholders named after them.</summary>
	static MonoBehaviour Add (GameObject go, Type type) {
		var script = (MonoBehaviour)go.AddComponent(type);
		foreach (var field in type.GetFields())
			if (typeof(Object).IsAssignableFrom(field.FieldType) && !typeof(Component).IsAssignableFrom(field.FieldType) && field.FieldType != typeof(GameObject)) {
				var placeholder = (Object)Activator.CreateInstance(field.FieldType);
				// Naming the placeholder after its field is what makes sound lines read like "Main
				// Camera plays i_sound".
				placeholder.name = field.Name;
				field.SetValue(script, placeholder);
			}
		return script;
	}

	static GameObject Child (GameObject parent, string name) {
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	static GameObject Prefab (GameObject go) {
		Player.Prefab(go);
		return go;
	}
}
