/*
 * On each left mouse press, spawns the boom prefab under the cursor, ten units past this object's
 * camera near clip plane, and logs both positions.
 */
using UnityEngine;

public class clickBoom : MonoBehaviour {
	public GameObject boom;
	public Transform launchPad;
	public GameObject smoke;
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Mouse0)) {
			Vector3 temp=Input.mousePosition;
			Debug.Log(temp);
			Vector3 boomCords=Camera.main.ScreenToWorldPoint (new Vector3(temp.x,temp.y,camera.nearClipPlane+10));
			GameObject bb;
			bb=Instantiate(boom, boomCords, Quaternion.identity) as GameObject;
			Debug.Log(boomCords);
		}
	
	}
}
