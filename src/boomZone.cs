/*
 * Moves zone here whenever a Rocket-tagged collider enters.
 */
using UnityEngine;

public class boomZone : MonoBehaviour {
	public GameObject zone;
	void OnTriggerEnter (Collider col) {
		if(col.gameObject.tag == "Rocket"){
			zone.transform.position=transform.position;
		}
	}
}
