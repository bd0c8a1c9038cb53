/*
 * On enable, deactivates a target object if it is active; with woodBGSpecific set, the target is
 * replaced by GameManager's WoodBG each time.
 */
using UnityEngine;

public class DisableOnEnable : MonoBehaviour 
{
	[SerializeField]
	protected GameObject turnOff;
	[SerializeField]
	protected bool woodBGSpecific;

	// Use this for initialization
	void OnEnable () 
	{
		if(woodBGSpecific)
			turnOff = GameManager.Instance.WoodBG;
		if(turnOff != null && turnOff.activeSelf)
			turnOff.SetActive(false);
	}
}
