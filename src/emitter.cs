using UnityEngine;

/// <summary>
/// Magnesium burst driven by local fields. emitOnce is reached by message.
/// </summary>
public class emitter : MonoBehaviour {
	public ParticleSystem Magnesium;
	public float mgSize;
	public float mgSpeed;
	public float mgLifetime;
	public int mgPayload;
	// Use this for initialization
	void Start () {
		Magnesium=GameObject.Find("Magnesium").GetComponent(typeof(ParticleSystem)) as ParticleSystem;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		Magnesium.startSpeed = mgSpeed;
		Magnesium.startSize = mgSize;
		Magnesium.startLifetime = mgLifetime;
	}
	//emits explosion
	void emitOnce () {
		Magnesium.Emit(mgPayload);
		// Children are detached before destruction so they outlive this object.
		transform.DetachChildren();
		Destroy(this.gameObject);
	}
}
