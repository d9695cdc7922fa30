/*
 * Spawns bulletUp at this object's position once for each PortalEnter.enter signal and destroys it
 * after _destroyTime seconds.
 */
using UnityEngine;

public class PortalExit : MonoBehaviour 
{
	public GameObject bulletUp;
	public float _destroyTime;

	void Start () 
	{
	
	}
		
	void Update () 
	{
		if(PortalEnter.enter)
		{
			GameObject bulUp = Instantiate(bulletUp, gameObject.transform.position, Quaternion.identity) as GameObject;
			Destroy (bulUp,_destroyTime);
			// Resetting the flag limits each signal to one spawn, and PoratlAnim's EnBul goes
			// false on its next read.
			PortalEnter.enter = false;
		}
	}
}
