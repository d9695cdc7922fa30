/*
 * Moves this object onto a target position every frame. When vectorOff is set, it reads
 * DestShere.ps once at Start: true follows the target's position, and false uses the _vector field
 * of the target's DestShere component. When vectorOff is clear, it always follows the target
 * position.
 */
using UnityEngine;

public class PartSysTarget : MonoBehaviour 
{  
	public Transform target;
	bool trans;
	public bool vectorOff;

	Transform myTransform;
	
	void Awake()
	{
		myTransform = transform;
	}
	
	void Start () 
	{
		trans = DestShere.ps;
	}
	
	void Update () 
	{
		if(vectorOff)
		{
			if(trans)
			{
				myTransform.position = new Vector3 (target.transform.position.x ,target.transform.position.y ,target.transform.position.z);
			}
			if(!trans)
			{
				myTransform.position = target.GetComponent<DestShere> ()._vector;
			}
		}
		if(!vectorOff)
		{
			myTransform.position = new Vector3 (target.transform.position.x ,target.transform.position.y ,target.transform.position.z);
		}
	}
}
