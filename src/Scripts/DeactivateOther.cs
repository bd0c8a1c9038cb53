/*
 * Switches the other object off first, then the target on.
 */
using UnityEngine;

public class DeactivateOther : MonoBehaviour
{
	public GameObject mTarget;
	public GameObject mOther;
	
	public void ActivateTarget()
	{
		mOther.SetActive(false);
		mTarget.SetActive(true);
	}
}
