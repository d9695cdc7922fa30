using UnityEngine;

/// <summary>
/// Sets moved when a touch, or the held left mouse button, goes more than a few pixels from where it
/// went down: the player is turning the camera, so the gesture neither fires nor places a portal.
/// </summary>
public class TouchManager : MonoBehaviour {
	public static bool moved;
	public float _minMove = 10;

	Vector2 _start;

	void Update ()
	{
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch (0);
			if (touch.phase == TouchPhase.Began) {
				Down (touch.position);
			} else {
				Move (touch.position);
			}
		} else if (Input.GetMouseButtonDown (0)) {
			Down (Input.mousePosition);
		} else if (Input.GetMouseButton (0)) {
			Move (Input.mousePosition);
		}
	}

	void Down (Vector2 position)
	{
		_start = position;
		moved = false;
	}

	void Move (Vector2 position)
	{
		if (!moved && (position - _start).magnitude > _minMove) {
			moved = true;
			// Tutorial flag: Lesson hides the rotate hint once it is saved.
			PlayerPrefs.SetInt ("TapRotate", 1);
		}
	}
}
