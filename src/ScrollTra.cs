/*
 * Copies the world positions of the first two panels into public vectors every frame, so _panel
 * needs at least two entries.
 */
using UnityEngine;

public class ScrollTra : MonoBehaviour
{

	public GameObject [] _panel;
	public Vector3 _vector1, _vector2;
	void Start ()
	{
		

	}


	void Update ()
	{
		_vector1 = _panel [0].transform.position;
		_vector2 = _panel [1].transform.position;

	}
}
