/*
 * Collects a crystal: a bullet entering the trigger hides it, plays the particle and sound, and
 * adds one to the Crystal count in ZPlayerPrefs.
 */
using UnityEngine;

public class Crystal : MonoBehaviour {
	public GameObject _crys;
	public GameObject _particle;

	public AudioSource _sound;

	public static int _crystalOff;

	void Start ()
	{
		ZPlayerPrefs.Initialize("YOUR_PREFS_PASSWORD", "YOUR_PREFS_SALT");
	}

	void OnTriggerEnter (Collider Col) {
		if (Col.gameObject.CompareTag ("Bullet")) {
			_crys.SetActive(false);
			_particle.SetActive (true);
			_sound.Play ();

			ZPlayerPrefs.SetInt ("Crystal", (ZPlayerPrefs.GetInt("Crystal") + 1));
			_crystalOff = 1;
		}
	}
}
