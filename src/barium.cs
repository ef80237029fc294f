/*
 * Turns a spawned shell into a firework burst: the menu's barium values drive a scene particle
 * system, and a Rocket entering the trigger sets off one emission.
 */
using UnityEngine;
using System.Collections;

public class Barium : MonoBehaviour {
	public ParticleSystem barium;
	public AudioClip pop;
	// Use this for initialization
	void Start () {
		barium = GameObject.Find ("barium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
	}
		
	void LateUpdate () {
		barium.startSpeed = menu.baSpeed;
		barium.startSize = menu.baSize;
		barium.startLifetime= menu.baLifetime;
	}
	
	void OnTriggerEnter (Collider col) {
		if(col.gameObject.tag == "Rocket"){
			Destroy(col.gameObject);
			barium.Emit(menu.baPayload);
			// Disabling the collider keeps a second rocket from emitting again during the wait.
			this.collider.enabled=false;
			StartCoroutine (selfDestruct());
		}
	}
	IEnumerator selfDestruct() {
		this.audio.PlayOneShot (pop);
		yield return new WaitForSeconds(menu.baLifetime);
		Destroy (this.gameObject);
	}
}
