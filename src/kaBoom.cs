/*
 * A shell that keeps seven scene particle systems tuned from its own inspector fields every
 * physics step; a Rocket entering its trigger is destroyed, magnesium fires through SendMessage
 * and strontium through Emit, then the shell removes itself after stLifetime.
 */
using UnityEngine;
using System.Collections;

public class kaBoom : MonoBehaviour {
	public ParticleSystem Magnesium;
	public ParticleSystem Strontium;
	public ParticleSystem Calcium;
	public ParticleSystem Sodium;
	public ParticleSystem Barium;
	public ParticleSystem Copper;
	public ParticleSystem Cesium;
	public ParticleSystem Potassium;

	public float stSize;
	public float stSpeed;
	public float stLifetime;
	public int stPayload;
	
	public float caSize;
	public float caSpeed;
	public float caLifetime;
	public int caPayload;
	
	public float naSize;
	public float naSpeed;
	public float naLifetime;
	public int naPayload;
	
	public float baSize;
	public float baSpeed;
	public float baLifetime;
	public int baPayload;
	
	public float coSize;
	public float coSpeed;
	public float coLifetime;
	public int coPayload;
	
	public float ceSize;
	public float ceSpeed;
	public float ceLifetime;
	public int cePayload;


	public float poSize;
	public float poSpeed;
	public float poLifetime;
	public int poPayload;
	// Use this for initialization
	void Start () {
		// Only seven systems are found by name; Magnesium keeps the reference assigned in the
		// inspector.
		Strontium = GameObject.Find ("Strontium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
		Calcium = GameObject.Find ("Calcium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
		Sodium = GameObject.Find ("Sodium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
		Barium = GameObject.Find ("Barium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
		Copper = GameObject.Find ("Copper").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
		Cesium=GameObject.Find ("Cesium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
		Potassium=GameObject.Find ("Potassium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;

		
	}
	
	/// <summary>
	/// Runs each physics step; values set here reach particles emitted afterwards, so inspector
	/// edits show on the next emission.
	/// </summary>
	void FixedUpdate () {
		//st
		Strontium.startSpeed = stSpeed;
		Strontium.startSize = stSize;
		Strontium.startLifetime= stLifetime;
		//ca
		Calcium.startSpeed = caSpeed;
		Calcium.startSize = caSize;
		Calcium.startLifetime= caLifetime;
		//na
		Sodium.startSpeed = naSpeed;
		Sodium.startSize = naSize;
		Sodium.startLifetime= naLifetime;
		//ba
		Barium.startSpeed = baSpeed;
		Barium.startSize = baSize;
		Barium.startLifetime= baLifetime;
		//co
		Copper.startSpeed = coSpeed;
		Copper.startSize = coSize;
		Copper.startLifetime= coLifetime;
		//ce
		Cesium.startSpeed = ceSpeed;
		Cesium.startSize = ceSize;
		Cesium.startLifetime= ceLifetime;
		//pot
		Potassium.startSpeed = poSpeed;
		Potassium.startSize = poSize;
		Potassium.startLifetime= poLifetime;
		
	}
	
	void OnTriggerEnter (Collider col) {
		if(col.gameObject.tag == "Rocket"){
			Destroy(col.gameObject);
			// SendMessage calls any emitOnce on the Magnesium object's scripts; emitter's version
			// emits mgPayload, detaches children and destroys its object.
			Magnesium.SendMessage("emitOnce");
			Strontium.Emit(stPayload);
			// Disabling the trigger stops a second rocket from firing the burst again before
			// removal.
			this.collider.enabled=false;
			StartCoroutine (selfDestruct());
		}
	}
	IEnumerator selfDestruct() {
		// Unlike the per-element shells, no pop is played here.
		yield return new WaitForSeconds(stLifetime);
		Destroy (this.gameObject);
	}
}
