/*
 * A bullet touching this object, as a collision or as a trigger, switches off the linked field,
 * shows the particle object and plays the sound.
 */
using UnityEngine;

public class ButOffField : MonoBehaviour {
	//Our field
	public GameObject _field;
	//Particle
	public GameObject _pS;
	//Sound
	public AudioSource _sound;

	/// <summary>
	/// When set, the button also deactivates itself on that same hit.
	/// </summary>
	public bool offButton;
	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.CompareTag ("Bullet")) {
			_field.SetActive (false);
			_pS.SetActive (true);
			_sound.Play ();
			if (offButton == true) {
				gameObject.SetActive (false);
			}
		}
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.CompareTag ("Bullet")) {
			_field.SetActive (false);
			_pS.SetActive (true);
			_sound.Play ();
			if (offButton == true) {
				gameObject.SetActive (false);
			}
		}
	}
}
