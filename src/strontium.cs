/*
 * Strontium shell: the menu strontium values are re-applied to a shared scene particle system
 * every late update, so a menu change also alters particles any shell emits later.
 */
using UnityEngine;
using System.Collections;

public class Strontium : MonoBehaviour {
	public ParticleSystem strontium;
	public AudioClip pop;
	// Use this for initialization
	void Start () {
		strontium = GameObject.Find ("strontium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
	}
		
	void LateUpdate () {
		strontium.startSpeed = menu.stSpeed;
		strontium.startSize = menu.stSize;
		strontium.startLifetime= menu.stLifetime;
	}
	
	void OnTriggerEnter (Collider col) {
		if(col.gameObject.tag == "Rocket"){
			Destroy(col.gameObject);
			strontium.Emit(menu.stPayload);
			this.collider.enabled=false;
			StartCoroutine (selfDestruct());
		}
	}
	IEnumerator selfDestruct() {
		// Removal waits stLifetime seconds after the pop.
		this.audio.PlayOneShot (pop);
		yield return new WaitForSeconds(menu.stLifetime);
		Destroy (this.gameObject);
	}
}
