/*
 * Deactivates its game object once timeDestroy seconds have passed after Start.
 */
using UnityEngine;
using System.Collections;

public class DesActiv : MonoBehaviour {

	public float timeDestroy;

	// Use this for initialization
	void Start () {
		StartCoroutine (WaitForMe ());	
	}

	IEnumerator WaitForMe(){
		yield return new WaitForSeconds (timeDestroy);
		// Only deactivates the object rather than destroying it, so it can be reactivated.
		gameObject.SetActive (false);
	}
}
