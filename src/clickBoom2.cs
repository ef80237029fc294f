/*
 * Fires a rocket from the launch pad toward each left click made while the menu is closed, and
 * places all eight element shells at the clicked point to catch it; static flags choose the launch
 * sounds.
 */
using UnityEngine;

public class clickBoom2 : MonoBehaviour {
	public GameObject magnesium;
	public GameObject strontium;
	public GameObject calcium;
	public GameObject cesium;
	public GameObject sodium;
	public GameObject barium;
	public GameObject potassium;
	public GameObject copper;
	public Transform launchPad;
	public GameObject smoke;
	public Vector3 objectPos;
	public AudioClip n_sound;
	public AudioClip v_sound;
	public AudioClip i_sound;

	/// <summary>
	/// Static, so shared across instances and reachable by class name; Start leaves only iSound_on
	/// set.
	/// </summary>
	public static bool nSound_on;
	public static bool vSound_on;
	public static bool iSound_on;
	// Use this for initialization
	void Start(){
		nSound_on = false;
		vSound_on = false;
		iSound_on = true;

	}
	void Update () {
		if ( (!menu.open) && Input.GetKeyDown(KeyCode.Mouse0)) {
			Vector3 temp=Input.mousePosition;
			// Example: with nearClipPlane 0.3 the point lies 10.3 units in front of the main
			// camera, under the cursor.
			objectPos=Camera.main.ScreenToWorldPoint (new Vector3(temp.x,temp.y,camera.nearClipPlane+10));
			shotFired();
		}
	
	}
	public void shotFired(){
		if (nSound_on == true) {
			this.audio.PlayOneShot(n_sound);
		}
		if (vSound_on == true) {
			this.audio.PlayOneShot(v_sound);
		}
		if (iSound_on == true) {
			this.audio.PlayOneShot(i_sound);
		}
		GameObject rocket = Instantiate (smoke, launchPad.position, launchPad.rotation) as GameObject;
		// The velocity is the raw offset, so with no other forces the rocket covers the distance
		// in one second.
		Vector3 velocity = objectPos - launchPad.position;
		rocket.rigidbody.velocity = velocity;


		// z is forced to 0 so the shells sit in the z=0 plane whatever depth objectPos had.
		Instantiate(magnesium,new Vector3(objectPos.x,objectPos.y,0),Quaternion.identity);
		Instantiate(strontium,new Vector3(objectPos.x,objectPos.y,0),Quaternion.identity);
		Instantiate(calcium,new Vector3(objectPos.x,objectPos.y,0),Quaternion.identity);
		Instantiate(cesium,new Vector3(objectPos.x,objectPos.y,0),Quaternion.identity);
		Instantiate(sodium,new Vector3(objectPos.x,objectPos.y,0),Quaternion.identity);
		Instantiate(barium,new Vector3(objectPos.x,objectPos.y,0),Quaternion.identity);
		Instantiate(potassium,new Vector3(objectPos.x,objectPos.y,0),Quaternion.identity);
		Instantiate(copper,new Vector3(objectPos.x,objectPos.y,0),Quaternion.identity);
		
	}
}
