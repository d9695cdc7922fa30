/*
 * Keeps a reusable pool of copies of one prefab, reached through the static current that Awake
 * sets. Start fills the pool with pooledAmaunt inactive instances. GetPooledObject returns the
 * first inactive one; otherwise, with willGrow, it adds a new instance, and without it returns
 * null.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectsPoolManager : MonoBehaviour 
{
	public static ObjectsPoolManager current;
	public GameObject pooledObject;
	public int pooledAmaunt;
	public List<GameObject> pooledObjects;
	public bool willGrow = true;
	
	void Awake()
	{
		current = this;
	}
	
	void Start () 
	{
		pooledObjects = new List<GameObject>();
		for(int i = 0; i < pooledAmaunt; i++)
		{
			GameObject obj = (GameObject)Instantiate (pooledObject);
			obj.SetActive(false);
			pooledObjects.Add (obj);
		}
	}
	
	public GameObject GetPooledObject()
	{
		for(int i = 0; i < pooledObjects.Count; i++)
		{
			if(!pooledObjects[i].activeInHierarchy)
			{
				return pooledObjects[i];
			}
		}
		if(willGrow)
		{
			GameObject obj = (GameObject)Instantiate (pooledObject);
			pooledObjects.Add (obj);
			return obj;
		}
		return null;
	}
}
