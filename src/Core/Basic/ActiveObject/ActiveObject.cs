/*
 * Adds itself to ActiveObjectsGui's list on enable and removes itself on disable; this needs
 * ActiveObjectsGui's Awake to have run first.
 */
using UnityEngine;

public class ActiveObject : MonoBehaviour 
{
	public string name;
	// Use this for initialization
	void Start () 
	{
		if(!gameObject.activeInHierarchy)
		{
			ActiveObjectsGui.Instance.AddToArray(this);
		}
	}

	void OnDisable () 
	{
		ActiveObjectsGui.Instance.RemoveFromArray(this);
	}
	
	void OnEnable () 
	{
		ActiveObjectsGui.Instance.AddToArray(this);
	}
}
