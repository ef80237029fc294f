// Stand-in for the Unity engine: screen, time, input, application, log and immediate-mode GUI, with
// only the members that src/ and example/ use. What a screen or speaker would show is printed.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public static class Screen {
		public static int width { get; private set; }
		public static int height { get; private set; }

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Time {
		/// <summary>One step of 0.02 s is both the frame and the physics step.</summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get { return Player.frame * deltaTime; } }
	}

	public enum KeyCode { Escape, Menu, Mouse0 }

	public static class Input {
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown (KeyCode key) {
			return Player.keysDown.Contains(key);
		}

		public static bool GetKeyUp (KeyCode key) {
			return Player.keysUp.Contains(key);
		}
	}

	public enum EventType { Layout, Repaint }

	/// <summary>The GUI event that the current OnGUI call handles.</summary>
	public class Event {
		public static Event current { get; } = new Event();
		public EventType type;
	}

	public static class Application {
		/// <summary>Set by Quit; the program that drives the frames stops when it sees it.</summary>
		public static bool quitRequested { get; internal set; }

		public static void Quit () {
			quitRequested = true;
			Player.Print("Application.Quit");
		}

		public static void LoadLevel (string name) {
			Player.Print("Application.LoadLevel " + name);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Player.Print(message.ToString());
		}
	}

	/// <summary>
	/// Draws nothing: each control of the frame is kept with its rect on screen, and a tap inside
	/// a button or scrollbar is handed to the first one drawn there.
	/// </summary>
	public static class GUI {
		public static GUISkin skin;
		public static Color backgroundColor;
		static readonly Stack<Vector3> groups = new Stack<Vector3>();
		static Vector3 origin;

		public static void BeginGroup (Rect position) {
			groups.Push(origin);
			origin += new Vector3(position.x, position.y, 0);
		}

		public static void EndGroup () {
			origin = groups.Pop();
		}

		public static void Box (Rect position, string text) {
			Add("Box", OnScreen(position), text);
		}

		public static void Label (Rect position, string text) {
			Add("Label", OnScreen(position), text);
		}

		public static void Label (Rect position, Texture image) {
			Label(position, image?.name);
		}

		public static bool Button (Rect position, string text) {
			var onScreen = OnScreen(position);
			Add("Button", onScreen, text);
			return Hit(onScreen);
		}

		public static bool Button (Rect position, Texture image) {
			return Button(position, image?.name);
		}

		/// <summary>A tap on the bar sets the value where it falls; either way it stays within left to right less size.</summary>
		public static float HorizontalScrollbar (Rect position, float value, float size, float leftValue, float rightValue) {
			var onScreen = OnScreen(position);
			if (Player.tap is Vector3 tap && Hit(onScreen))
				value = leftValue + (rightValue - leftValue) * (tap.x - onScreen.x) / onScreen.width;
			value = Math.Clamp(value, leftValue, rightValue - size);
			Add("Scrollbar", onScreen, value.ToString(CultureInfo.InvariantCulture));
			return value;
		}

		static Rect OnScreen (Rect position) {
			return new Rect(position.x + origin.x, position.y + origin.y, position.width, position.height);
		}

		static void Add (string kind, Rect onScreen, string text) {
			Player.controls.Add(kind + " " + onScreen + " " + text);
		}

		static bool Hit (Rect onScreen) {
			if (Player.tap == null || Event.current.type == EventType.Repaint || !onScreen.Contains(Player.tap.Value))
				return false;
			Player.tap = null;
			return true;
		}
	}
}
