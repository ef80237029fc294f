/*
 * Sodium shell: each late update applies the menu's na values to a shared particle system; a
 * Rocket entering the trigger is destroyed and replaced by one burst.
 */
using UnityEngine;
using System.Collections;

public class Sodium : MonoBehaviour {
	public ParticleSystem sodium;
	public AudioClip pop;
	// Use this for initialization
	void Start () {
		sodium = GameObject.Find ("sodium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
	}
		
	void LateUpdate () {
		sodium.startSpeed = menu.naSpeed;
		sodium.startSize = menu.naSize;
		sodium.startLifetime= menu.naLifetime;
	}
	
	void OnTriggerEnter (Collider col) {
		if(col.gameObject.tag == "Rocket"){
			Destroy(col.gameObject);
			sodium.Emit(menu.naPayload);
			// Only the collider is turned off; the object stays until the coroutine removes it.
			this.collider.enabled=false;
			StartCoroutine (selfDestruct());
		}
	}
	IEnumerator selfDestruct() {
		this.audio.PlayOneShot (pop);
		yield return new WaitForSeconds(menu.naLifetime);
		Destroy (this.gameObject);
	}
}
