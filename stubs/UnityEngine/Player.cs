// Stand-in for the Unity engine: the player loop that runs the scripts of a scene, frame by frame,
// in Unity's order. Not part of Unity's API: example/ builds the scene and drives it through this.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Player {
		/// <summary>Objects in the scene, in the order they were made; prefabs are not among them.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		/// <summary>The GUI controls of the last frame, a line each.</summary>
		public static readonly List<string> controls = new List<string>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		internal static Vector3? tap;
		internal static int frame;
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float resumeAt;
			public int frame;
		}

		public static void Reset () {
			scene.Clear();
			controls.Clear();
			doomed.Clear();
			routines.Clear();
			touching.Clear();
			frame = 0;
			Application.quitRequested = false;
		}

		/// <summary>Takes an object and its children out of the scene: it is an asset now.</summary>
		public static void Prefab (GameObject go) {
			Remove(go);
		}

		/// <summary>A tap at (x, y) in pixels from the top-left corner, then one frame.</summary>
		public static void Tap (float x, float y) {
			tap = new Vector3(x, y, 0);
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			keysDown.Add(KeyCode.Mouse0);
			Frame();
		}

		/// <summary>A key pressed and released, then one frame.</summary>
		public static void Press (KeyCode key) {
			keysDown.Add(key);
			keysUp.Add(key);
			Frame();
		}

		public static void Frame () {
			frame++;
			foreach (var script in Scripts().Where(script => !script.started).ToList()) {
				script.started = true;
				Call(script, "Start");
			}
			CallStarted("FixedUpdate");
			Physics();
			CallStarted("Update");
			foreach (var routine in routines.ToList())
				if (!scene.Contains(routine.owner.gameObject))
					routines.Remove(routine);
				else if (routine.frame < frame && Time.time >= routine.resumeAt - 0.001f) {
					routines.Remove(routine);
					StartCoroutine(routine.owner, routine.steps);
				}
			CallStarted("LateUpdate");
			// OnGUI runs once per event: a layout pass, which here also takes the frame's tap, then a repaint.
			foreach (var type in new[] { EventType.Layout, EventType.Repaint }) {
				Event.current.type = type;
				controls.Clear();
				CallStarted("OnGUI");
			}
			foreach (var go in doomed)
				Remove(go);
			doomed.Clear();
			tap = null;
			keysDown.Clear();
			keysUp.Clear();
		}

		/// <summary>Runs to the next yield; a WaitForSeconds holds the rest back until its time has run out.</summary>
		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps) {
			if (steps.MoveNext())
				routines.Add(new Routine {
					owner = owner, steps = steps, frame = frame,
					resumeAt = Time.time + ((steps.Current as WaitForSeconds)?.seconds ?? 0)
				});
		}

		/// <summary>
		/// Each rigidbody moves by its velocity, then each pair of enabled sphere colliders that
		/// begins to overlap, one of them on an object with a rigidbody, calls OnTriggerEnter on both.
		/// </summary>
		static void Physics () {
			foreach (var go in scene.ToList())
				if (go.rigidbody != null)
					go.transform.position += go.rigidbody.velocity * Time.deltaTime;
			var spheres = scene.SelectMany(go => go.components.OfType<SphereCollider>()).Where(sphere => sphere.enabled).ToList();
			var now = new HashSet<(Collider, Collider)>();
			var entered = new List<(Collider, Collider)>();
			for (int i = 0; i < spheres.Count; i++)
				for (int j = i + 1; j < spheres.Count; j++) {
					SphereCollider a = spheres[i], b = spheres[j];
					var apart = a.transform.position - b.transform.position;
					float reach = a.radius + b.radius;
					if (a.gameObject == b.gameObject || (a.gameObject.rigidbody == null && b.gameObject.rigidbody == null)
						|| apart.x * apart.x + apart.y * apart.y + apart.z * apart.z >= reach * reach)
						continue;
					now.Add((a, b));
					if (!touching.Contains((a, b)))
						entered.Add((a, b));
				}
			touching = now;
			foreach (var (a, b) in entered) {
				Send(a.gameObject, "OnTriggerEnter", b);
				Send(b.gameObject, "OnTriggerEnter", a);
			}
		}

		/// <summary>Calls the method of that name, public or private, on each script of the object.</summary>
		internal static void Send (GameObject go, string methodName, params object[] args) {
			foreach (var script in go.components.OfType<MonoBehaviour>().ToList())
				Call(script, methodName, args);
		}

		internal static void Print (string line) {
			Console.WriteLine(line);
		}

		static IEnumerable<MonoBehaviour> Scripts () {
			return scene.SelectMany(go => go.components.OfType<MonoBehaviour>());
		}

		static void CallStarted (string methodName) {
			foreach (var script in Scripts().Where(script => script.started).ToList())
				Call(script, methodName);
		}

		static void Call (MonoBehaviour script, string methodName, params object[] args) {
			var key = (script.GetType(), methodName);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = key.Item1.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(script, args);
		}

		static void Remove (GameObject go) {
			scene.Remove(go);
			foreach (var child in go.transform.children)
				Remove(child.gameObject);
		}
	}
}
