/*
 * Reparents any collider tagged PortalField that enters this trigger under this object, so it
 * moves along with it.
 */
using UnityEngine;

public class ParentChildren : MonoBehaviour 
{
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.CompareTag("PortalField")) 
		{
			col.transform.parent = transform;
		}
	}
}
