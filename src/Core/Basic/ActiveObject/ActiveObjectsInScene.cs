/*
 * Holds the list of ActiveObject components that register and unregister through Instance; Add
 * keeps duplicates, and Remove drops only the first match and does nothing if the object is
 * absent.
 */
using UnityEngine;
using System.Collections;


public class ActiveObjectsGui : MonoBehaviour {

	private static ActiveObjectsGui instance;
	private ArrayList objects;
	
	public static ActiveObjectsGui Instance
	{
		get {return instance;}
	}
	void Awake ()
	{
		instance = this;
		objects = new ArrayList();
	}

	public void AddToArray(ActiveObject pObject)
	{
		objects.Add (pObject);
	}

	public void RemoveFromArray(ActiveObject pObject)
	{
		objects.Remove(pObject);
	}
}
