/*
 * Potassium shell driven by the menu's k-prefixed settings, copied to a shared scene particle
 * system each late update; a Rocket trigger emits menu.kPayload particles once.
 */
using UnityEngine;
using System.Collections;

public class Potassium : MonoBehaviour {
	public ParticleSystem potassium;
	public AudioClip pop;
	// Use this for initialization
	void Start () {
		potassium = GameObject.Find ("potassium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
	}
		
	void LateUpdate () {
		potassium.startSpeed = menu.kSpeed;
		potassium.startSize = menu.kSize;
		potassium.startLifetime= menu.kLifetime;
	}
	
	void OnTriggerEnter (Collider col) {
		if(col.gameObject.tag == "Rocket"){
			Destroy(col.gameObject);
			potassium.Emit(menu.kPayload);
			this.collider.enabled=false;
			StartCoroutine (selfDestruct());
		}
	}
	IEnumerator selfDestruct() {
		// The pop plays before the wait, sounding at the moment of the burst.
		this.audio.PlayOneShot (pop);
		yield return new WaitForSeconds(menu.kLifetime);
		Destroy (this.gameObject);
	}
}
