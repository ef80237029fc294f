/*
 * A Rocket in the trigger is destroyed, menu.cePayload particles burst from a scene system tuned
 * each frame from menu, a pop plays, then the shell removes itself.
 */
using UnityEngine;
using System.Collections;

public class Cesium : MonoBehaviour {
	public ParticleSystem cesium;
	public AudioClip pop;
	// Use this for initialization
	void Start () {
		// Found once by name, so every cesium shell drives the same system.
		cesium = GameObject.Find ("cesium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
	}
		
	void LateUpdate () {
		cesium.startSpeed = menu.ceSpeed;
		cesium.startSize = menu.ceSize;
		cesium.startLifetime= menu.ceLifetime;
	}
	
	void OnTriggerEnter (Collider col) {
		if(col.gameObject.tag == "Rocket"){
			Destroy(col.gameObject);
			cesium.Emit(menu.cePayload);
			this.collider.enabled=false;
			StartCoroutine (selfDestruct());
		}
	}
	IEnumerator selfDestruct() {
		this.audio.PlayOneShot (pop);
		yield return new WaitForSeconds(menu.ceLifetime);
		Destroy (this.gameObject);
	}
}
