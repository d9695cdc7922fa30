/*
 * Once 4.5 seconds have passed, hides the sphere and shadow and starts the destroy particles.
 * Touching a Shield shows another particle and stores the hit position.
 */
using UnityEngine;

public class DestShere : MonoBehaviour {
	public GameObject shere;
	public GameObject particalSystemDestroy;
	public GameObject shadow;
	public GameObject pSLet;
	public Vector3 _vector;

	private float time = 4.5f;
	public static bool ps = true;

	void OnCollisionEnter (Collision col) {
		if (col.gameObject.CompareTag ("Shield")) {
			pSLet.SetActive (true);
			ps = false;
			_vector = transform.position;
		}
	}


	// Update is called once per frame
	void Update () {
		if (time > 0) {
			time -= Time.deltaTime;
		}
		// After expiry this repeats every frame.
		if (time < 0) {
			shere.SetActive(false);
			particalSystemDestroy.SetActive (true);
			shadow.SetActive(false);
		}
	}
}
