/*
 * Once a second, shows 1 / deltaTime of a single frame with two decimals; a frame of 0.02 s reads
 * 50.00.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FPS : MonoBehaviour {

	private float fps;
	public Text fpsT;
	
	void Start () {
		StartCoroutine (RecacFps());
	}
	
	IEnumerator RecacFps () {
		while (true) {
				yield return new WaitForSeconds (1);
				fps = 1 / Time.deltaTime;
				fpsT.text = fps.ToString ("F2");
			} 
	}
}
