/*
 * Orbits the camera around a target, driven by touch drags or a held left mouse button, and flags
 * when the camera enters a trigger tagged NoBullet. Update turns input deltas into yaw x and pitch
 * y through Rotate. LateUpdate then puts the camera at the target, copies the target's rotation,
 * applies the yaw and pitch, and backs off by distance. Both input paths require
 * TouchManager.moved.
 */
using UnityEngine;

public class MoveCamera : MonoBehaviour 
{
	public Transform target;
	public bool autoRotate;
	public GameObject _area;
	public float x;

	int Count;
	Transform myTransform;
	AudioListener listener;
	bool _mouse;

	public float y = 2.0f;
	public float distance = 3.0f;
	public float distanceMin = 1;
	public float distanceMax = 25;
	public float offsetY = 0.5f;
	public float xSpeed = 0.1f; 
	public float ySpeed = 0.25f; 
	public float rotAngleX = 180.0f; 
	public float rotAngleY = 180.0f; 
	public float rotAngleYMin = 5.0f; 
	public float rotAngleYMax = 45.0f; 
	private Vector3 targetPos = Vector3.zero;
	
	/// <summary>
	/// Static so other code can tell whether the camera is inside a NoBullet trigger; it is cleared
	/// on exit.
	/// </summary>
	public static bool _offBulletZone = false;

	void Start() 
	{
		myTransform = transform;
		listener = GetComponent<AudioListener> ();
		
		// A stored 1 pauses all audio globally and 0 resumes it; any other value leaves the pause
		// state untouched.
		if(PlayerPrefs.GetInt ("Sound") == 0)
		{
			AudioListener.pause = false;
		}
		
		if(PlayerPrefs.GetInt ("Sound") == 1)
		{
			AudioListener.pause = true;
		}
	}

	/// <summary>
	/// Adds zoom to distance and clamps the result to distanceMin through distanceMax; does nothing
	/// without a target.
	/// </summary>
	public void Zoom(float zoom)
	{
		if (target && zoom != 0)
		{
			distance += zoom;
			if (distance < distanceMin) distance = distanceMin;
			if (distance > distanceMax) distance = distanceMax;
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.CompareTag ("NoBullet"))
		{
			_offBulletZone = true;
			_area.SetActive (true);
		}
	}
	
	void OnTriggerExit(Collider col)
	{
		if(col.CompareTag ("NoBullet"))
		{
			_offBulletZone = false;
			_area.SetActive (false);
		}
	}

	public void Rotate(float x1, float y1)
	{
		x += x1 * xSpeed ;
		y -= y1 * ySpeed ;
		y = ClampAngle(y, rotAngleYMin, rotAngleYMax);
	}

	void LateUpdate()
	{			
		if(TouchManager.moved)
		{
			if (target)
			{	
				if (autoRotate)
				{
					x += Time.deltaTime * xSpeed;
				}
				else if(x != 0 && targetPos != target.position)
				{
					// With auto-rotate off and a moving target, yaw eases back toward 0 by 2
					// degrees per frame. For example, 5 becomes 3, then 1, which snaps to 0.
					x = x > 0 ? x-2 : x+2;
					x = (x > -2 && x < 2) ? 0 : x;
				}
				myTransform.position = target.position; 
				myTransform.rotation = target.transform.rotation;
				myTransform.Rotate(y, x, 0);

				// Steps back by distance along the rotated forward axis and up by offsetY, so the
				// target stays in front of the camera.
				myTransform.position = transform.position - transform.forward * distance + transform.up * offsetY;
				targetPos = target.position;
			}
		}
		
		if(_mouse)
		{
			if (target)
			{	
				if (autoRotate)
				{
					x += Time.deltaTime * xSpeed;
				}
				else if(x != 0 && targetPos != target.position)
				{
					x = x > 0 ? x-2 : x+2;
					x = (x > -2 && x < 2) ? 0 : x;
				}
				myTransform.position = target.position; 
				myTransform.rotation = target.transform.rotation;
				myTransform.Rotate(y, x, 0);

				myTransform.position = transform.position - transform.forward * distance + transform.up * offsetY;
				targetPos = target.position;
			}
		}
	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			_mouse = true;
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			_mouse = false;
		}
		
		if(TouchManager.moved)
		{
			// Only the first moving touch in a frame drives rotation.
			foreach (Touch touch in Input.touches) 
			{
				if(touch.phase == TouchPhase.Moved)
				{
					Rotate(touch.deltaPosition.x,touch.deltaPosition.y);
					break;
				} 
			}
		}
		
		if(TouchManager.moved && _mouse)
		{
			Rotate (Input.GetAxis ("Mouse X"), Input.GetAxis ("Mouse Y"));
		}
	}

	/// <summary>
	/// Wraps by at most one full turn, then clamps; with the defaults, pitch stays between 5 and
	/// 45.
	/// </summary>
	static float ClampAngle(float angle, float min, float max)
	{
		if(angle < -360)
		{
			angle += 360;
		}
		
		if (angle > 360) 
		{
			angle -= 360;
		}

		return Mathf.Clamp (angle, min, max);
	}
}
