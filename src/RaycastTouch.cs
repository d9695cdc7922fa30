/*
 * When Hit._fire is set, casts a ray of up to 150 units from the main camera through the pointer
 * and stores its direction in the static _vectorFire. The flag is cleared only on a hit. The class
 * also disables MoveCamera while Button._blur is set, using i so each change is applied once.
 */
using UnityEngine;

public class RaycastTouch : MonoBehaviour 
{
	public static Vector3 _vectorFire;

	MoveCamera _move;
	
	int i;
	
	void Awake()
	{
		_move = GetComponent<MoveCamera> ();
	}
	
	void Start () 
	{
	
	}
	
	void Update () 
	{
		if(Hit._fire)
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 150))
			{
				_vectorFire = ray.direction;
				Hit._fire = false;
			}
		}

		if (Button._blur && i == 0)
		{
			_move.enabled = false;
			i = 1;
		}
		
		if(!Button._blur && i == 1)
		{
			_move.enabled = true;
			i = 0;
		}
	}
}
