/*
 * Disables this object's collider once tick seconds have accumulated.
 */
using UnityEngine;

public class TimeOut : MonoBehaviour {
	public float timer;
	public float tick;
	void FixedUpdate () {
		timer+=Time.deltaTime;
		if (timer >= tick) {
			this.collider.enabled=false;
		}
	}
}
