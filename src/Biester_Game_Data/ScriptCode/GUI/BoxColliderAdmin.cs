/*
 * Each enable turns on the colliders in activate and then turns off those in deactivate, so a
 * collider in both ends up disabled.
 */
using UnityEngine;

public class BoxColliderAdmin : MonoBehaviour
{
	public BoxCollider[] activate;

	public BoxCollider[] deactivate;

	private void OnEnable()
	{
		foreach (BoxCollider col in activate)
		{
			col.enabled = true;
		}
		foreach (BoxCollider col in deactivate)
		{
			col.enabled = false;
		}
	}
}
