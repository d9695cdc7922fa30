using UnityEngine;

public class ForcePortal : MonoBehaviour {
	public float _force;
	private Rigidbody rb;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Velocity is overwritten every physics step, so collisions never change it.
		rb.velocity = RaycastTouch._vectorFire * _force;
	}
}
