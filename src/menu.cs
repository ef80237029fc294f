/*
 * Draws an immediate-mode menu made of two parts. The first is a bar that slides in from the left
 * edge. The second is a centre panel that shows one of three views: per-chemical sliders, rocket
 * trail and nozzle choices, or a backdrop location. Update moves the bar toward the state in the
 * static open flag and snaps the panel in or out depending on whether a view flag is set. OnGUI
 * runs after Update each frame, draws everything from that state and sets the flags when buttons
 * are pressed. Slider values live in public static fields, trail and nozzle choices go into
 * statics on rocket and clickBoom2, and the chosen location's texture fills the screen when no
 * view is active.
 */
using System;
using UnityEngine;

/// <summary>
/// Only three view flags choose what the centre panel shows: colMenu, shapeMenu and locMenu. Inside
/// the Color view, otherMenu together with one per-chemical flag switches from the chemical list to
/// that chemical's sliders.
/// </summary>
[Serializable]
public class menu : MonoBehaviour
{
	/// <summary>
	/// Resting left edges of the bar group, set in Start as negative fractions of screen width. The
	/// bar is a full screen wide, so only its right-hand part is on screen.
	/// </summary>
	private float openPos;

	private float closedPos;

	/// <summary>
	/// Only x is used. Update moves it between closedPos and openPos, and OnGUI uses it as the bar
	/// group's left edge.
	/// </summary>
	private Vector3 menuPos;

	public GUISkin myGUI;

	public GUISkin leftButton;

	public GUISkin midButton;

	public GUISkin rightButton;

	public GUISkin chemGUI;

	private bool middle;
	
	/// <summary>
	/// Only y is used. It is the top of the panel box relative to its group, and Update switches it
	/// between openMid and closedMid.
	/// </summary>
	private Vector3 middlePos;

	/// <summary>
	/// With screen height 1000, closedMid is -900, so the 900-tall box ends exactly at the group's
	/// top edge and is clipped away. openMid is -100, so the box shows from the group top down to
	/// 800, screen y 150 to 950.
	/// </summary>
	private float openMid;

	private float closedMid;

	/// <summary>
	/// OnGUI flips this from the cog button or the Menu key, and Update slides the bar toward the
	/// matching position. It is static so other scripts can read it without a reference to this
	/// component.
	/// </summary>
	[NonSerialized]
	public static bool open;

	/// <summary>
	/// Which centre view is showing. Each bar button sets one of these flags and clears the other
	/// two, and Update clears all three while the bar slides closed.
	/// </summary>
	private bool colMenu;

	/// <summary>
	/// Set when a chemical is picked. It hides the chemical list until Back or Escape clears it
	/// together with that chemical's flag.
	/// </summary>
	private bool otherMenu;

	/// <summary>
	/// One flag per chemical detail view. The list that sets them is hidden while otherMenu is set,
	/// and Back clears the flag and otherMenu together, so at most one of these is set at a time.
	/// </summary>
	private bool stMenu;

	private bool naMenu;

	private bool mgMenu;

	private bool caMenu;

	private bool baMenu;

	private bool coMenu;

	private bool ceMenu;

	private bool kMenu;

	private bool shapeMenu;

	private bool locMenu;

	/// <summary>
	/// Symbol drawn at the top of each chemical's detail view. Its label rectangle uses screen
	/// width for both sides, so the symbol is square.
	/// </summary>
	public Texture2D stSym;

	public Texture2D naSym;

	public Texture2D mgSym;

	public Texture2D baSym;

	public Texture2D ceSym;

	public Texture2D caSym;

	public Texture2D coSym;

	public Texture2D kSym;

	/// <summary>
	/// Per-chemical settings written by the detail-view scrollbars and zeroed by Reset. Payload and
	/// Lifetime are ints, so the scrollbar's float result is truncated on every GUI call.
	/// </summary>
	[NonSerialized]
	public static int stPayload;

	[NonSerialized]
	public static float stSize;

	[NonSerialized]
	public static float stSpeed;

	[NonSerialized]
	public static int stLifetime;

	[NonSerialized]
	public static int naPayload;

	[NonSerialized]
	public static float naSize;

	[NonSerialized]
	public static float naSpeed;

	[NonSerialized]
	public static int naLifetime;

	[NonSerialized]
	public static int mgPayload;

	[NonSerialized]
	public static float mgSize;

	[NonSerialized]
	public static float mgSpeed;

	[NonSerialized]
	public static int mgLifetime;

	[NonSerialized]
	public static int caPayload;

	[NonSerialized]
	public static float caSize;

	[NonSerialized]
	public static float caSpeed;

	[NonSerialized]
	public static int caLifetime;

	[NonSerialized]
	public static int baPayload;

	[NonSerialized]
	public static float baSize;

	[NonSerialized]
	public static float baSpeed;

	[NonSerialized]
	public static int baLifetime;

	[NonSerialized]
	public static int coPayload;

	[NonSerialized]
	public static float coSize;

	[NonSerialized]
	public static float coSpeed;

	[NonSerialized]
	public static int coLifetime;

	[NonSerialized]
	public static int cePayload;

	[NonSerialized]
	public static float ceSize;

	[NonSerialized]
	public static float ceSpeed;

	[NonSerialized]
	public static int ceLifetime;

	[NonSerialized]
	public static int kPayload;

	[NonSerialized]
	public static float kSize;

	[NonSerialized]
	public static float kSpeed;

	[NonSerialized]
	public static int kLifetime;

	public Texture cog;

	public Texture trail_Brilliant;

	public Texture trail_Smoke;

	public Texture trail_None;

	public Texture notched;

	public Texture vectored;

	public Texture ideal;

	/// <summary>
	/// Full-screen backdrops, drawn after both groups for whichever Loc flag is set. The _preview
	/// textures are the buttons in the location view.
	/// </summary>
	public Texture DC;

	public Texture Seoul;

	public Texture Sydney;

	public Texture Paris;

	public Texture London;

	public Texture Hawaii;

	public Texture DC_preview;

	public Texture Seoul_preview;

	public Texture Sydney_preview;

	public Texture Paris_preview;

	public Texture London_preview;

	public Texture Hawaii_preview;

	/// <summary>
	/// Each location button sets its own flag and clears the other five. These are public,
	/// serialized fields, so a starting choice can come from the Inspector. With none set, no
	/// backdrop is drawn.
	/// </summary>
	public bool LocDC;

	public bool LocSeoul;

	public bool LocSydney;

	public bool LocParis;

	public bool LocLondon;

	public bool LocHawaii;

	/// <summary>
	/// Bar and panel targets are fixed once here from the screen size. OnGUI's rectangles, by
	/// contrast, read the screen size on every call.
	/// </summary>
	public void Start()
	{
		open = false;
		// With screen width 1000, openPos is -100 and closedPos is -850, which leaves 150 px of
		// the bar on screen while it is closed.
		openPos = (float)(Screen.width) * 0.1f * -1;
		closedPos = (float)(Screen.width) * 0.85f * -1;
		menuPos.x = closedPos;
		middle = false;
		openMid = (float)(Screen.height) * 0.1f * -1;
		closedMid = (float)(Screen.height) * 0.9f * -1;
		middlePos.y = closedMid;
	}

	/// <summary>
	/// Moves the bar toward its target at 800 pixels per second, then chooses the panel position.
	/// </summary>
	public void Update()
	{
		bool flag = true;
		if (!open)
		{
			// This branch runs only while the bar is still moving. A view set after the bar has
			// come to rest therefore stays set. Overshoot past closedPos is clamped. With width
			// 1000, the 750 px trip takes about 0.94 s.
			if (menuPos.x > closedPos)
			{
				menuPos.x = menuPos.x - (Time.deltaTime) * 800f;
				colMenu = false;
				locMenu = false;
				shapeMenu = false;
				if (menuPos.x < closedPos)
				{
					menuPos.x = closedPos;
				}
			}
			// Escape quits only while the bar is closed or closing. With the bar open, Escape here
			// does nothing, and OnGUI uses it as Back in a chemical view.
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				Application.Quit();
			}
		}
		// Opening mirrors closing, clamped at openPos.
		if (open == flag && menuPos.x < openPos)
		{
			menuPos.x = menuPos.x + (Time.deltaTime) * 800f;
			if (menuPos.x > openPos)
			{
				menuPos.x = openPos;
			}
		}
		// Any active view snaps the panel box to openMid at once, so the panel does not slide as
		// the bar does. The return skips the closing branch.
		if (colMenu == flag || shapeMenu == flag || locMenu == flag)
		{
			middlePos.y = openMid;
			return;
		}
		// This is reached only with all three flags false, so the condition holds and the box goes
		// to closedMid.
		if (!(colMenu) || !(shapeMenu) || !(locMenu))
		{
			middlePos.y = closedMid;
		}
	}

	/// <summary>
	/// Unity calls this once per GUI event, several times a frame, so button clicks are handled in
	/// whichever event they arrive. It draws the bar group, then the centre group, then the
	/// backdrop in screen coordinates.
	/// </summary>
	public void OnGUI()
	{
		bool flag = true;
		GUI.skin = myGUI;
		// Child rectangles are relative to menuPos.x and clipped to a strip 0.1h tall. Buttons use
		// 0.1w for height, so any part below 0.1h is cut off.
		GUI.BeginGroup(new Rect(menuPos.x, (float)(Screen.height) * 0.05f, (float)(Screen.width), (float)(Screen.height) * 0.1f));
		GUI.Box(new Rect(0f, 0f, (float)(Screen.width), (float)(Screen.height) * 0.1f), " ");
		// The cog sits 10 px from the group's right edge, at x = 0.9w - 10. With w = 1000 and the
		// bar closed at -850, it lands at screen x 40. The square uses the width for both sides.
		// The Menu key toggles the bar the same way, read on the repaint event alone so that it
		// flips once a frame.
		if (GUI.Button(new Rect((float)(Screen.width) * 0.9f - 10f, 10f, (float)(Screen.width) * 0.1f, (float)(Screen.width) * 0.1f), cog) || (Input.GetKeyUp(KeyCode.Menu) && Event.current.type == EventType.Repaint))
		{
			open = !open;
		}
		GUI.skin = leftButton;
		// The three view buttons sit edge to edge, 0.25w wide. With width 1000 and the bar open at
		// -100, Rocket spans 30–280, Color 280–530 and location 530–780 on screen.
		if (GUI.Button(new Rect((float)(Screen.width) * 0.65f - 20f, 10f, (float)(Screen.width) * 0.25f, (float)(Screen.width) * 0.1f), "location"))
		{
			locMenu = true;
			colMenu = false;
			shapeMenu = false;
		}
		GUI.skin = midButton;
		if (GUI.Button(new Rect((float)(Screen.width) * 0.4f - 20f, 10f, (float)(Screen.width) * 0.25f, (float)(Screen.width) * 0.1f), "Color"))
		{
			colMenu = true;
			locMenu = false;
			shapeMenu = false;
		}
		GUI.skin = rightButton;
		if (GUI.Button(new Rect((float)(Screen.width) * 0.15f - 20f, 10f, (float)(Screen.width) * 0.25f, (float)(Screen.width) * 0.1f), "Rocket"))
		{
			shapeMenu = true;
			colMenu = false;
			locMenu = false;
		}
		GUI.EndGroup();
		GUI.skin = myGUI;
		// The centre group starts 0.1w across and 0.15h down. The box inside it moves with
		// middlePos.y, while each view's contents are drawn at fixed places and only when their
		// flag is set.
		GUI.BeginGroup(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.15f, (float)(Screen.width) * 0.8f, (float)(Screen.height)));
		GUI.Box(new Rect(0f, middlePos.y, (float)(Screen.width) * 0.8f, (float)(Screen.height) * 0.9f), " ");
		if (colMenu == flag && !otherMenu)
		{
			GUI.Label(new Rect((float)(Screen.width) * 0.005f, (float)(Screen.height) * 0.005f, (float)(Screen.width) * 0.8f, (float)(Screen.height)), "Select a chemical to customize");
			GUI.skin = chemGUI;
			// GUI.backgroundColor tints every control drawn after it until it is changed again.
			// That is why it is set back to white before Reset.
			GUI.backgroundColor = Color.red;
			// Each row's top is a fraction of height minus a fraction of width, so rows step by
			// 0.1h + 0.08w. On a 600 by 1000 portrait screen the rows start at 158, 306, 454 and
			// 602 and are 120 tall, and Reset starts at 750.
			if (GUI.Button(new Rect((float)(Screen.width) * 0.05f, (float)(Screen.height) * 0.38f - (float)(Screen.width) * 0.37f, (float)(Screen.width) * 0.325f, (float)(Screen.height) * 0.12f), "Strontium"))
			{
				otherMenu = true;
				stMenu = true;
			}
			GUI.backgroundColor = Color.white;
			if (GUI.Button(new Rect((float)(Screen.width) * 0.05f, (float)(Screen.height) * 0.48f - (float)(Screen.width) * 0.29f, (float)(Screen.width) * 0.325f, (float)(Screen.height) * 0.12f), "Magnesium"))
			{
				otherMenu = true;
				mgMenu = true;
			}
			GUI.backgroundColor = Color.yellow;
			if (GUI.Button(new Rect((float)(Screen.width) * 0.05f, (float)(Screen.height) * 0.58f - (float)(Screen.width) * 0.21f, (float)(Screen.width) * 0.325f, (float)(Screen.height) * 0.12f), "Sodium"))
			{
				otherMenu = true;
				naMenu = true;
			}
			GUI.backgroundColor = new Color(1f, 0.6f, 0.1f);
			if (GUI.Button(new Rect((float)(Screen.width) * 0.05f, (float)(Screen.height) * 0.68f - (float)(Screen.width) * 0.13f, (float)(Screen.width) * 0.325f, (float)(Screen.height) * 0.12f), "Calcium"))
			{
				otherMenu = true;
				caMenu = true;
			}
			GUI.backgroundColor = Color.green;
			// The right column at 0.425w uses the same row tops as the left column, leaving a
			// 0.05w gap between the two.
			if (GUI.Button(new Rect((float)(Screen.width) * 0.425f, (float)(Screen.height) * 0.38f - (float)(Screen.width) * 0.37f, (float)(Screen.width) * 0.325f, (float)(Screen.height) * 0.12f), "Barium"))
			{
				otherMenu = true;
				baMenu = true;
			}
			GUI.backgroundColor = Color.cyan;
			if (GUI.Button(new Rect((float)(Screen.width) * 0.425f, (float)(Screen.height) * 0.48f - (float)(Screen.width) * 0.29f, (float)(Screen.width) * 0.325f, (float)(Screen.height) * 0.12f), "Copper"))
			{
				otherMenu = true;
				coMenu = true;
			}
			GUI.backgroundColor = Color.blue;
			if (GUI.Button(new Rect((float)(Screen.width) * 0.425f, (float)(Screen.height) * 0.58f - (float)(Screen.width) * 0.21f, (float)(Screen.width) * 0.325f, (float)(Screen.height) * 0.12f), "Cesium"))
			{
				otherMenu = true;
				ceMenu = true;
			}
			GUI.backgroundColor = Color.magenta;
			if (GUI.Button(new Rect((float)(Screen.width) * 0.425f, (float)(Screen.height) * 0.68f - (float)(Screen.width) * 0.13f, (float)(Screen.width) * 0.325f, (float)(Screen.height) * 0.12f), "Potassium"))
			{
				otherMenu = true;
				kMenu = true;
			}
			GUI.skin = myGUI;
			GUI.backgroundColor = Color.white;
			// Zeroes all four settings for all eight chemicals. Zero lies below the low end of the
			// Speed (0.1), Size (0.05) and Lifetime (0.5) scrollbars.
			if (GUI.Button(new Rect((float)(Screen.width) * 0.05f, (float)(Screen.height) * 0.78f - (float)(Screen.width) * 0.05f, (float)(Screen.width) * 0.7f, (float)(Screen.height) * 0.03f), "Reset"))
			{
				stPayload = 0;
				stSpeed = 0f;
				stSize = 0f;
				stLifetime = 0;
				baPayload = 0;
				baSpeed = 0f;
				baSize = 0f;
				baLifetime = 0;
				mgPayload = 0;
				mgSpeed = 0f;
				mgSize = 0f;
				mgLifetime = 0;
				coPayload = 0;
				coSpeed = 0f;
				coSize = 0f;
				coLifetime = 0;
				naPayload = 0;
				naSpeed = 0f;
				naSize = 0f;
				naLifetime = 0;
				cePayload = 0;
				ceSpeed = 0f;
				ceSize = 0f;
				ceLifetime = 0;
				caPayload = 0;
				caSpeed = 0f;
				caSize = 0f;
				caLifetime = 0;
				kPayload = 0;
				kSpeed = 0f;
				kSize = 0f;
				kLifetime = 0;
			}
		}
		// Closing the bar clears colMenu but not otherMenu or the chemical flag. Reopening Color
		// therefore returns straight to the last chemical's sliders. The eight blocks below differ
		// only in which symbol and statics they use, so a layout or range change must be made in
		// all eight.
		if (colMenu == flag && otherMenu == flag)
		{
			if (stMenu == flag)
			{
				GUI.Label(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.025f, (float)(Screen.width) * 0.35f, (float)(Screen.width) * 0.35f), stSym);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.23f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Payload");
				// HorizontalScrollbar takes value, thumb size, left end and right end, and its
				// value reaches at most right end minus thumb size. Payload runs 0 to 200.5 and
				// truncates to 0–200. A drag to 57.8 is stored as 57 and fed back as 57 on the
				// next call.
				stPayload = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.3f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)stPayload, 0.5f, 0f, 201f));
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.33f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Speed");
				// Speed keeps its float value, from 0.1 up to 9.95 (10 minus the 0.05 thumb).
				stSpeed = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.4f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), stSpeed, 0.05f, 0.1f, 10f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.43f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Size");
				// Size runs from 0.05 up to 1.0 because the thumb is 0.1.
				stSize = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.5f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), stSize, 0.1f, 0.05f, 1.1f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.53f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Lifetime");
				// Lifetime runs 0.5 to 14.5 before truncation, so the stored int is 0 to 14.
				stLifetime = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.6f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)stLifetime, 0.5f, 0.5f, 15f));
				// Input.GetKeyUp stays true for every GUI event in the frame the key is released.
				// That is harmless here because the branch only clears flags.
				if (GUI.Button(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.67f, (float)(Screen.width) * 0.35f, (float)(Screen.height) * 0.1f), "Back") || Input.GetKeyUp(KeyCode.Escape))
				{
					stMenu = false;
					otherMenu = false;
				}
			}
			// Same layout and ranges as the Strontium view, bound to the Barium statics.
			if (baMenu == flag)
			{
				GUI.Label(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.025f, (float)(Screen.width) * 0.35f, (float)(Screen.width) * 0.35f), baSym);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.23f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Payload");
				baPayload = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.3f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)baPayload, 0.5f, 0f, 201f));
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.33f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Speed");
				baSpeed = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.4f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), baSpeed, 0.05f, 0.1f, 10f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.43f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Size");
				baSize = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.5f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), baSize, 0.1f, 0.05f, 1.1f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.53f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Lifetime");
				baLifetime = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.6f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)baLifetime, 0.5f, 0.5f, 15f));
				if (GUI.Button(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.67f, (float)(Screen.width) * 0.35f, (float)(Screen.height) * 0.1f), "Back") || Input.GetKeyUp(KeyCode.Escape))
				{
					baMenu = false;
					otherMenu = false;
				}
			}
			if (mgMenu == flag)
			{
				GUI.Label(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.025f, (float)(Screen.width) * 0.35f, (float)(Screen.width) * 0.35f), mgSym);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.23f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Payload");
				mgPayload = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.3f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)mgPayload, 0.5f, 0f, 201f));
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.33f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Speed");
				mgSpeed = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.4f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), mgSpeed, 0.05f, 0.1f, 10f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.43f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Size");
				mgSize = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.5f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), mgSize, 0.1f, 0.05f, 1.1f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.53f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Lifetime");
				mgLifetime = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.6f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)mgLifetime, 0.5f, 0.5f, 15f));
				if (GUI.Button(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.67f, (float)(Screen.width) * 0.35f, (float)(Screen.height) * 0.1f), "Back") || Input.GetKeyUp(KeyCode.Escape))
				{
					mgMenu = false;
					otherMenu = false;
				}
			}
			if (coMenu == flag)
			{
				GUI.Label(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.025f, (float)(Screen.width) * 0.35f, (float)(Screen.width) * 0.35f), coSym);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.23f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Payload");
				coPayload = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.3f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)coPayload, 0.5f, 0f, 201f));
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.33f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Speed");
				coSpeed = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.4f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), coSpeed, 0.05f, 0.1f, 10f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.43f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Size");
				coSize = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.5f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), coSize, 0.1f, 0.05f, 1.1f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.53f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Lifetime");
				coLifetime = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.6f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)coLifetime, 0.5f, 0.5f, 15f));
				if (GUI.Button(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.67f, (float)(Screen.width) * 0.35f, (float)(Screen.height) * 0.1f), "Back") || Input.GetKeyUp(KeyCode.Escape))
				{
					coMenu = false;
					otherMenu = false;
				}
			}
			if (naMenu == flag)
			{
				GUI.Label(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.025f, (float)(Screen.width) * 0.35f, (float)(Screen.width) * 0.35f), naSym);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.23f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Payload");
				naPayload = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.3f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)naPayload, 0.5f, 0f, 201f));
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.33f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Speed");
				naSpeed = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.4f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), naSpeed, 0.05f, 0.1f, 10f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.43f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Size");
				naSize = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.5f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), naSize, 0.1f, 0.05f, 1.1f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.53f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Lifetime");
				naLifetime = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.6f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)naLifetime, 0.5f, 0.5f, 15f));
				if (GUI.Button(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.67f, (float)(Screen.width) * 0.35f, (float)(Screen.height) * 0.1f), "Back") || Input.GetKeyUp(KeyCode.Escape))
				{
					naMenu = false;
					otherMenu = false;
				}
			}
			if (ceMenu == flag)
			{
				GUI.Label(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.025f, (float)(Screen.width) * 0.35f, (float)(Screen.width) * 0.35f), ceSym);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.23f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Payload");
				cePayload = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.3f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)cePayload, 0.5f, 0f, 201f));
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.33f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Speed");
				ceSpeed = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.4f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), ceSpeed, 0.05f, 0.1f, 10f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.43f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Size");
				ceSize = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.5f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), ceSize, 0.1f, 0.05f, 1.1f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.53f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Lifetime");
				ceLifetime = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.6f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)ceLifetime, 0.5f, 0.5f, 15f));
				if (GUI.Button(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.67f, (float)(Screen.width) * 0.35f, (float)(Screen.height) * 0.1f), "Back") || Input.GetKeyUp(KeyCode.Escape))
				{
					ceMenu = false;
					otherMenu = false;
				}
			}
			if (caMenu == flag)
			{
				GUI.Label(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.025f, (float)(Screen.width) * 0.35f, (float)(Screen.width) * 0.35f), caSym);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.23f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Payload");
				caPayload = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.3f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)caPayload, 0.5f, 0f, 201f));
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.33f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Speed");
				caSpeed = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.4f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), caSpeed, 0.05f, 0.1f, 10f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.43f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Size");
				caSize = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.5f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), caSize, 0.1f, 0.05f, 1.1f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.53f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Lifetime");
				caLifetime = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.6f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)caLifetime, 0.5f, 0.5f, 15f));
				if (GUI.Button(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.67f, (float)(Screen.width) * 0.35f, (float)(Screen.height) * 0.1f), "Back") || Input.GetKeyUp(KeyCode.Escape))
				{
					caMenu = false;
					otherMenu = false;
				}
			}
			if (kMenu == flag)
			{
				GUI.Label(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.025f, (float)(Screen.width) * 0.35f, (float)(Screen.width) * 0.35f), kSym);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.23f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Payload");
				kPayload = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.3f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)kPayload, 0.5f, 0f, 201f));
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.33f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Speed");
				kSpeed = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.4f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), kSpeed, 0.05f, 0.1f, 10f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.43f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Size");
				kSize = GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.5f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), kSize, 0.1f, 0.05f, 1.1f);
				GUI.Label(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.53f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.1f), "Lifetime");
				kLifetime = (int)(GUI.HorizontalScrollbar(new Rect((float)(Screen.width) * 0.1f, (float)(Screen.height) * 0.6f, (float)(Screen.width) * 0.6f, (float)(Screen.height) * 0.05f), (float)kLifetime, 0.5f, 0.5f, 15f));
				if (GUI.Button(new Rect((float)(Screen.width) * 0.23f, (float)(Screen.height) * 0.67f, (float)(Screen.width) * 0.35f, (float)(Screen.height) * 0.1f), "Back") || Input.GetKeyUp(KeyCode.Escape))
				{
					kMenu = false;
					otherMenu = false;
				}
			}
		}
		// Trail choice is kept as two static flags on rocket. Each button writes both flags,
		// giving brilliant, smoke, or neither, and never both from here.
		if (shapeMenu == flag)
		{
			GUI.Label(new Rect((float)(Screen.width) * 0.05f, (float)(Screen.height) * 0.05f, (float)(Screen.width) * 0.7f, (float)(Screen.height) * 0.1f), "Fuel Mixture");
			if (GUI.Button(new Rect((float)(Screen.width) * 0.05f, (float)(Screen.height) * 0.15f, (float)(Screen.width) * 0.2f, (float)(Screen.height) * 0.2f), trail_Brilliant))
			{
				rocket.brilliantOn = true;
				rocket.smokeOn = false;
			}
			if (GUI.Button(new Rect((float)(Screen.width) * 0.3f, (float)(Screen.height) * 0.15f, (float)(Screen.width) * 0.2f, (float)(Screen.height) * 0.2f), trail_Smoke))
			{
				rocket.brilliantOn = false;
				rocket.smokeOn = true;
			}
			if (GUI.Button(new Rect((float)(Screen.width) * 0.55f, (float)(Screen.height) * 0.15f, (float)(Screen.width) * 0.2f, (float)(Screen.height) * 0.2f), trail_None))
			{
				rocket.brilliantOn = false;
				rocket.smokeOn = false;
			}
			GUI.Label(new Rect((float)(Screen.width) * 0.05f, (float)(Screen.height) * 0.4f, (float)(Screen.width) * 0.7f, (float)(Screen.height) * 0.1f), "Nozzle Type");
			// Each nozzle button sets exactly one of the three static flags on clickBoom2 and
			// clears the other two.
			if (GUI.Button(new Rect((float)(Screen.width) * 0.05f, (float)(Screen.height) * 0.5f, (float)(Screen.width) * 0.2f, (float)(Screen.height) * 0.2f), notched))
			{
				clickBoom2.nSound_on = true;
				clickBoom2.vSound_on = false;
				clickBoom2.iSound_on = false;
			}
			if (GUI.Button(new Rect((float)(Screen.width) * 0.3f, (float)(Screen.height) * 0.5f, (float)(Screen.width) * 0.2f, (float)(Screen.height) * 0.2f), vectored))
			{
				clickBoom2.nSound_on = false;
				clickBoom2.vSound_on = true;
				clickBoom2.iSound_on = false;
			}
			if (GUI.Button(new Rect((float)(Screen.width) * 0.55f, (float)(Screen.height) * 0.5f, (float)(Screen.width) * 0.2f, (float)(Screen.height) * 0.2f), ideal))
			{
				clickBoom2.nSound_on = false;
				clickBoom2.vSound_on = false;
				clickBoom2.iSound_on = true;
			}
		}
		// Preview buttons form a 3 by 2 grid: DC, Sydney and Paris on top, with London, Seoul and
		// Hawaii below.
		if (locMenu == flag)
		{
			if (GUI.Button(new Rect((float)(Screen.width) * 0.05f, (float)(Screen.height) * 0.01f, (float)(Screen.width) * 0.2f, (float)(Screen.height) * 0.35f), DC_preview))
			{
				LocDC = true;
				LocSeoul = false;
				LocSydney = false;
				LocParis = false;
				LocLondon = false;
				LocHawaii = false;
			}
			if (GUI.Button(new Rect((float)(Screen.width) * 0.3f, (float)(Screen.height) * 0.01f, (float)(Screen.width) * 0.2f, (float)(Screen.height) * 0.35f), Sydney_preview))
			{
				LocDC = false;
				LocSeoul = false;
				LocSydney = true;
				LocParis = false;
				LocLondon = false;
				LocHawaii = false;
			}
			if (GUI.Button(new Rect((float)(Screen.width) * 0.55f, (float)(Screen.height) * 0.01f, (float)(Screen.width) * 0.2f, (float)(Screen.height) * 0.35f), Paris_preview))
			{
				LocDC = false;
				LocSeoul = false;
				LocSydney = false;
				LocParis = true;
				LocLondon = false;
				LocHawaii = false;
			}
			if (GUI.Button(new Rect((float)(Screen.width) * 0.05f, (float)(Screen.height) * 0.4f, (float)(Screen.width) * 0.2f, (float)(Screen.height) * 0.35f), London_preview))
			{
				LocDC = false;
				LocSeoul = false;
				LocSydney = false;
				LocParis = false;
				LocLondon = true;
				LocHawaii = false;
			}
			if (GUI.Button(new Rect((float)(Screen.width) * 0.3f, (float)(Screen.height) * 0.4f, (float)(Screen.width) * 0.2f, (float)(Screen.height) * 0.35f), Seoul_preview))
			{
				LocDC = false;
				LocSeoul = true;
				LocSydney = false;
				LocParis = false;
				LocLondon = false;
				LocHawaii = false;
			}
			if (GUI.Button(new Rect((float)(Screen.width) * 0.55f, (float)(Screen.height) * 0.4f, (float)(Screen.width) * 0.2f, (float)(Screen.height) * 0.35f), Hawaii_preview))
			{
				LocDC = false;
				LocSeoul = false;
				LocSydney = false;
				LocParis = false;
				LocLondon = false;
				LocHawaii = true;
			}
		}
		// Rectangles after this point are in screen coordinates again.
		GUI.EndGroup();
		// The backdrop depends on the view flags rather than the panel's position, so it vanishes
		// as soon as a view button is pressed. DC starts at 0.6h and is a screen height tall.
		if (LocDC == flag && !(colMenu) && !(locMenu) && !(shapeMenu))
		{
			GUI.Label(new Rect(0f, (float)(Screen.height) * 0.6f, (float)(Screen.width), (float)(Screen.height)), DC);
		}
		if (LocSeoul == flag && !(colMenu) && !(locMenu) && !(shapeMenu))
		{
			// Seoul, Sydney, Paris and Hawaii use width for height, so each is a w by w square.
			// They start at 0.4h, 0.5h, 0.4h and 0.7h down.
			GUI.Label(new Rect(0f, (float)(Screen.height) * 0.4f, (float)(Screen.width), (float)(Screen.width)), Seoul);
		}
		if (LocSydney == flag && !(colMenu) && !(locMenu) && !(shapeMenu))
		{
			GUI.Label(new Rect(0f, (float)(Screen.height) * 0.5f, (float)(Screen.width), (float)(Screen.width)), Sydney);
		}
		if (LocParis == flag && !(colMenu) && !(locMenu) && !(shapeMenu))
		{
			GUI.Label(new Rect(0f, (float)(Screen.height) * 0.4f, (float)(Screen.width), (float)(Screen.width)), Paris);
		}
		if (LocLondon == flag && !(colMenu) && !(locMenu) && !(shapeMenu))
		{
			// London starts above the screen at -0.1h and is 1.5h tall, so it covers the whole
			// screen height plus overflow at both ends.
			GUI.Label(new Rect(0f, (float)(Screen.height) * -0.1f, (float)(Screen.width), (float)(Screen.height) * 1.5f), London);
		}
		if (LocHawaii == flag && !(colMenu) && !(locMenu) && !(shapeMenu))
		{
			GUI.Label(new Rect(0f, (float)(Screen.height) * 0.7f, (float)(Screen.width), (float)(Screen.width)), Hawaii);
		}
	}
}
