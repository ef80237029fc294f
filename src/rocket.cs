/*
 * Limits a rocket's life to tick seconds of physics time and each step switches its smoke and
 * brilliant trails to match two static flags shared by all rockets.
 */
using UnityEngine;

public class rocket : MonoBehaviour {
	public float timer;
	public float tick;
	public ParticleEmitter smokeTrail;
	public ParticleEmitter brilliantTrail;

	public static bool smokeOn;
	public static bool brilliantOn;

	// Use this for initialization
	void Start () {
	timer =0;
	}
	void FixedUpdate () {
		bool pop=true;
		timer+=Time.deltaTime;
		if (timer >= tick) {
			Destroy(this.gameObject);
		}
		if (smokeOn == pop) {
			smokeTrail.emit = true;
		} else {
			smokeTrail.emit = false;
		}
		if (brilliantOn == pop) {
			brilliantTrail.emit = true;
		} else {
			brilliantTrail.emit = false;
		}
	}
}
