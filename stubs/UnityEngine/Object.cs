// Stand-in for the Unity engine: the scene's objects and components, with only the members that
// src/ and example/ use. Unity itself cannot run here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Copies an object with its children and components into the scene. Fields that point into
		/// the original's own objects are pointed at the copy's.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<Object, Object>();
			// The cast means only GameObjects can be copied here. Unity's Instantiate also accepts
			// a component and clones its whole object.
			var copy = Copy((GameObject)original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var made in map.Values)
				for (var type = made.GetType(); type != typeof(Object); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue(made) is Object target && map.TryGetValue(target, out var moved))
							field.SetValue(made, moved);
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent, Dictionary<Object, Object> map) {
			var copy = new GameObject(original.name) { tag = original.tag };
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.rotation = original.transform.rotation;
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (var component in original.components)
				if (!(component is Transform)) {
					var made = (Component)component.MemberwiseClone();
					made.gameObject = copy;
					copy.components.Add(made);
					map[component] = made;
				}
			foreach (var child in original.transform.children)
				Copy(child.gameObject, copy.transform, map);
			return copy;
		}

		/// <summary>Deferred like Unity's: the object leaves the scene at the end of the frame.</summary>
		public static void Destroy (Object obj) {
			// Only GameObjects can be destroyed here. Unity's Destroy also removes a single
			// component or asset.
			Player.doomed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Player.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Rigidbody rigidbody { get { return GetComponent(typeof(Rigidbody)) as Rigidbody; } }

		public static GameObject Find (string name) {
			return Player.scene.Find(go => go.name == name);
		}

		public Component GetComponent (Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public Component AddComponent (Type type) {
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return GetComponent(typeof(Collider)) as Collider; } }
		public AudioSource audio { get { return GetComponent(typeof(AudioSource)) as AudioSource; } }
		public Camera camera { get { return GetComponent(typeof(Camera)) as Camera; } }

		public Component GetComponent (Type type) {
			return gameObject.GetComponent(type);
		}

		public void SendMessage (string methodName) {
			Player.Send(gameObject, methodName);
		}
	}

	public class Transform : Component {
		internal Vector3 localPosition;
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			// The parent's rotation is ignored here, unlike Unity, where a child's world position
			// follows its parent's rotation and scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting the parent keeps the world position, as Unity does.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public void DetachChildren () {
			foreach (var child in children.ToArray())
				child.parent = null;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Player.StartCoroutine(this, routine);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
	}

	public class Camera : Behaviour {
		public float nearClipPlane = 0.3f;

		public static Camera main {
			get { return Player.scene.Find(go => go.tag == "MainCamera")?.GetComponent(typeof(Camera)) as Camera; }
		}

		/// <summary>Unity's default perspective camera: 60 degrees of vertical view, looking along +z.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			// The 60-degree view is fixed here and the camera's rotation is ignored. Unity uses
			// the camera's field of view and orientation.
			float half = position.z * (float)Math.Tan(Math.PI / 6);
			return transform.position + new Vector3(
				(position.x / Screen.width - 0.5f) * 2 * half * Screen.width / Screen.height,
				(position.y / Screen.height - 0.5f) * 2 * half,
				position.z);
		}
	}

	public class ParticleSystem : Component {
		public float startSpeed;
		public float startSize;
		public float startLifetime;

		/// <summary>
		/// Emit here only prints a line and creates no particles, unlike Unity.
		/// </summary>
		public void Emit (int count) {
			Player.Print(string.Format(CultureInfo.InvariantCulture, "{0} emits {1} (speed {2}, size {3}, lifetime {4})",
				gameObject.name, count, startSpeed, startSize, startLifetime));
		}
	}

	public class ParticleEmitter : Component {
		bool emitting = true;

		public bool emit {
			get { return emitting; }
			set {
				if (value != emitting)
					Player.Print(gameObject.name + " emit " + value);
				emitting = value;
			}
		}
	}

	public class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip) {
			Player.Print(gameObject.name + " plays " + clip.name);
		}
	}

	public class AudioClip : Object {}

	public class Texture : Object {}

	public class Texture2D : Texture {}

	public class GUISkin : Object {}
}
