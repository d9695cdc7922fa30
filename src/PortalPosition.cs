using UnityEngine;

/// <summary>
/// Keeps the bullet's position in _vector, from Awake on and each frame, for EnterActive.
/// </summary>
public class PortalPosition : MonoBehaviour {
	public Vector3 _vector;

	void Awake ()
	{
		_vector = transform.position;
	}

	void Update ()
	{
		_vector = transform.position;
	}
}
