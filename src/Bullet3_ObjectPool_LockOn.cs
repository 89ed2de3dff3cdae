/*
 * Pools one prefab. Start creates pooledAmount disabled instances, and GetpooledObject returns the
 * first one inactive in the hierarchy. When all are busy, it adds a new one if willGrow is set and
 * returns null otherwise.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class Bullet3_ObjectPool_LockOn : MonoBehaviour
{
	public Bullet3_ObjectPool_LockOn current;
	public GameObject pooledObject;
	public int pooledAmount = 20;
	
	public List<GameObject> pooledObjects;
	
	public bool willGrow = true;
	
	void Awake()
	{
		// Callers reach the pool through current, which points to this instance from Awake on.
		current = this;
	}
	void Start()
	{
		pooledObjects = new List<GameObject>();
		
		for (int i = 0; i < pooledAmount; i++)
		{
			GameObject obj = Instantiate(pooledObject);
			obj.SetActive(false);
			pooledObjects.Add(obj);
		}
	}
	public GameObject GetpooledObject()
	{
		for (int i = 0; i < pooledObjects.Count; i++)
		{
			if (!pooledObjects[i].activeInHierarchy)
			{
				return pooledObjects[i];
			}
		}
		
		if (willGrow)
		{
			// A grown instance keeps the prefab's active state and stays in the list, so the pool
			// only grows.
			GameObject obj = Instantiate(pooledObject);
			pooledObjects.Add(obj);
			return obj;
		}
		
		return null;
	}
}
