/*
 * A Rocket hitting the trigger bursts copper particles from a scene system whose settings follow
 * the menu copper values every late update; the shell then pops and waits coLifetime before
 * removal.
 */
using UnityEngine;
using System.Collections;

public class Copper : MonoBehaviour {
	public ParticleSystem copper;
	public AudioClip pop;
	// Use this for initialization
	void Start () {
		copper = GameObject.Find ("copper").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
	}
		
	void LateUpdate () {
		copper.startSpeed = menu.coSpeed;
		copper.startSize = menu.coSize;
		copper.startLifetime= menu.coLifetime;
	}
	
	void OnTriggerEnter (Collider col) {
		if(col.gameObject.tag == "Rocket"){
			Destroy(col.gameObject);
			copper.Emit(menu.coPayload);
			this.collider.enabled=false;
			StartCoroutine (selfDestruct());
		}
	}
	IEnumerator selfDestruct() {
		this.audio.PlayOneShot (pop);
		yield return new WaitForSeconds(menu.coLifetime);
		Destroy (this.gameObject);
	}
}
