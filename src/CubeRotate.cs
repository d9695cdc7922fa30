using UnityEngine;

public class CubeRotate : MonoBehaviour {

	/// <summary>
	/// Static, so every instance writes the same value; the last one updated each frame wins.
	/// </summary>
	public static float _vecCube;

	public float _speed;

	// Update is called once per frame
	void Update () {
		// Speed is degrees per second, scaled by deltaTime to stay frame-rate independent.
		this.transform.Rotate(0f, 0f, _speed * Time.deltaTime);

		_vecCube = this.transform.rotation.eulerAngles.y;
	}
}
