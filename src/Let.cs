/*
 * Copies the inspector value _vectorY into both statics x and x1 when the scene starts.
 */
using UnityEngine;

public class Let : MonoBehaviour {
	
	public static float x;
	public static float x1;
	public float _vectorY;

	void Start ()
	{
		x = _vectorY;
		x1 = _vectorY;
	}
}
