/*
 * Activates the target object, for example to open a popup.
 */
using UnityEngine;

public class PopupActivator : MonoBehaviour
{
	public GameObject mTarget;
	
	public void ActivateTarget()
	{
		mTarget.SetActive(true);
	}
}
