/*
 * Sets a shared static flag when a Bullet-tagged collider leaves this trigger; PortalExit and
 * PoratlAnim read it.
 */
using UnityEngine;

public class PortalEnter : MonoBehaviour 
{
	public static bool enter;

	void Start () 
	{
	
	}

	void OnTriggerExit (Collider col)
	{
		if(col.CompareTag ("Bullet"))
		{
			enter = true;
		}
	}
}
