/*
 * Magnesium shell: settings flow from menu into a shared particle system each late update, and the
 * first Rocket through the trigger fires menu.mgPayload particles.
 */
using UnityEngine;
using System.Collections;

public class Magnesium : MonoBehaviour {
	public ParticleSystem magnesium;
	public AudioClip pop;
	// Use this for initialization
	void Start () {
		magnesium = GameObject.Find ("magnesium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
	}
		
	void LateUpdate () {
		magnesium.startSpeed = menu.mgSpeed;
		magnesium.startSize = menu.mgSize;
		magnesium.startLifetime= menu.mgLifetime;
	}
	
	void OnTriggerEnter (Collider col) {
		if(col.gameObject.tag == "Rocket"){
			Destroy(col.gameObject);
			// A payload of zero adds no particles, yet the pop and removal still follow.
			magnesium.Emit(menu.mgPayload);
			this.collider.enabled=false;
			StartCoroutine (selfDestruct());
		}
	}
	IEnumerator selfDestruct() {
		this.audio.PlayOneShot (pop);
		yield return new WaitForSeconds(menu.mgLifetime);
		Destroy (this.gameObject);
	}
}
