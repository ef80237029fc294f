/*
 * Four panels slide in from the screen's edges, each opened and closed by its own toggle button.
 * OnGUI draws each panel at its current offset and flips its open flag when the toggle is clicked.
 * FixedUpdate then moves each offset toward an open or closed limit at 400 pixels per second.
 * Start must run first so that every panel begins closed, with only a strip showing.
 */
using UnityEngine;

[System.Serializable]
public class DropDown : MonoBehaviour {
	
	bool menuOpen;
	bool locOpen;
	bool colorOpen;
	bool shapeOpen;
	
	/// <summary>
	/// These are the panel origins in GUI pixels. The top and left values are negative, so those
	/// panels sit mostly above or left of the screen.
	/// </summary>
	float botPosY;
	float topPosY;
	float leftPosX;
	float rightPosX;
	
	public virtual void Start () {
		
		menuOpen = false;
		locOpen = false;
		colorOpen = false;
		shapeOpen = false;
		
		// At a screen height of 1000, botPosY is 880, leaving 120 pixels visible, which is enough
		// for the Menu button at y 10.
		botPosY = (Screen.height * .9f) - 20;
		topPosY = ((Screen.height * .9f) - 20) * -1;
		leftPosX = ((Screen.width * .9f) - 20) * -1;
		rightPosX = (Screen.width * .9f) - 20;
	}
	
	public virtual void FixedUpdate () {
		
		// Steps are not clamped, so a panel can pass its limit by up to one step before stopping.
		if (menuOpen == true && botPosY >= Screen.height * .65f)
			botPosY -= Time.deltaTime * 400;
		
		if (!menuOpen && botPosY <= (Screen.height * .9f - 20))
			botPosY += Time.deltaTime * 400;
		
		
		// At a height of 1000, the top panel stops near -530, showing about 470 pixels.
		if (locOpen == true && topPosY <= (Screen.height * .53f * -1))
			topPosY += Time.deltaTime * 400;
		
		if (!locOpen && topPosY >= ((Screen.height * .9f - 20) * -1))
			topPosY -= Time.deltaTime * 400;
		
		
		if (colorOpen == true && leftPosX <= (Screen.width * .2f * -1))
			leftPosX += Time.deltaTime * 400;
		
		if (!colorOpen && leftPosX >= ((Screen.width * .9f -20) * -1))
			leftPosX -= Time.deltaTime * 400;
		
		
		if (shapeOpen == true && rightPosX >= Screen.width * .2f)
			rightPosX -= Time.deltaTime * 400;
		
		if (!shapeOpen && rightPosX <= (Screen.width * .9f - 20))
			rightPosX += Time.deltaTime * 400;
	}
	
	public virtual void OnGUI () {
		
		// A group clips its contents, and the button rectangles inside it are relative to the
		// group's origin.
		GUI.BeginGroup(new Rect(Screen.width * .3f, botPosY, Screen.width * .4f, Screen.height));
			GUI.Box(new Rect(0, 0, Screen.width * .4f, Screen.height), " ");
			
			if (GUI.Button(new Rect(10, 10, Screen.width * .4f - 20, Screen.height * .05f), "Menu"))
				menuOpen = !menuOpen;
			
			if (GUI.Button(new Rect(10, Screen.height * .1f + 20, Screen.width * .4f - 20, Screen.height * .05f), "Quit"))
				Application.Quit ();
			
			if (GUI.Button(new Rect(10, Screen.height * .2f + 30, Screen.width * .4f - 20, Screen.height * .05f), "Credits"))
				Application.LoadLevel("Credits");
		GUI.EndGroup();
		
		
		GUI.BeginGroup(new Rect(Screen.width * .2f, topPosY, Screen.width * .6f, Screen.height));
			GUI.Box(new Rect(0, 0, Screen.width * .6f, Screen.height), " ");
			
			// With the panel closed at a height of 1000, this button's group y of 890 lands at
			// screen y 10.
			if (GUI.Button(new Rect(10, Screen.height * .9f - 10, Screen.width * .6f - 20, Screen.height * .1f), "Location"))
				locOpen = !locOpen;
			
			if (GUI.Button(new Rect(10, Screen.height * .8f - 20, Screen.width * .6f - 20, Screen.height * .1f), "Button1"))
				Debug.Log ("Location 1");
			
			if (GUI.Button(new Rect(10, Screen.height * .7f - 30, Screen.width * .6f - 20, Screen.height * .1f), "Button2"))
				Debug.Log ("Location2");
			
			if (GUI.Button(new Rect(10, Screen.height * .6f - 40, Screen.width * .6f - 20, Screen.height * .1f), "Button3"))
				Debug.Log ("Location3");
		GUI.EndGroup();
		
		
		GUI.BeginGroup(new Rect (leftPosX, Screen.height * .2f, Screen.width, Screen.height * .6f + 10));
			GUI.Box(new Rect (0, 0, Screen.width, Screen.height * .6f + 10), " ");	
			
			// When closed, leftPosX puts this right-edge button at screen x 10.
			if (GUI.Button(new Rect(Screen.width * .9f - 10, 10, Screen.width * .1f, Screen.height * .6f - 10), "Color"))
				colorOpen = !colorOpen;
		GUI.EndGroup();
		
		
		GUI.BeginGroup(new Rect (rightPosX, Screen.height * .2f, Screen.width, Screen.height * .6f + 10));
			GUI.Box(new Rect (0, 0, Screen.width, Screen.height * .6f + 10), " ");	
			
			if (GUI.Button(new Rect(10, 10, Screen.width * .1f, Screen.height * .6f - 10), "Shape"))
				shapeOpen = !shapeOpen;
		GUI.EndGroup();
	}
	
	public virtual void Main () {}
}
