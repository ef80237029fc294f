/*
 * Each late update pushes the menu calcium speed, size and lifetime into one scene particle
 * system, so every shell follows the menu.
 */
using UnityEngine;
using System.Collections;

public class Calcium : MonoBehaviour {
	public ParticleSystem calcium;
	public AudioClip pop;
	// Use this for initialization
	void Start () {
		calcium = GameObject.Find ("calcim").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
	}
		
	void LateUpdate () {
		calcium.startSpeed = menu.caSpeed;
		calcium.startSize = menu.caSize;
		calcium.startLifetime= menu.caLifetime;
	}
	
	void OnTriggerEnter (Collider col) {
		if(col.gameObject.tag == "Rocket"){
			Destroy(col.gameObject);
			calcium.Emit(menu.caPayload);
			this.collider.enabled=false;
			StartCoroutine (selfDestruct());

		}
	}
	IEnumerator selfDestruct() {
		this.audio.PlayOneShot (pop);
		// Destroy waits caLifetime seconds, keeping this object's audio source alive for the pop.
		yield return new WaitForSeconds(menu.caLifetime);
		Destroy (this.gameObject);
	}
}
