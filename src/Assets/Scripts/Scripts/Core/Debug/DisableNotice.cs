/*
 * Logs the object's name whenever it is disabled or destroyed.
 */
using UnityEngine;

public class DisableNotice : MonoBehaviour {
	private void OnDisable () {
		Debug.Log (name + " is being disabled!");
	}

	private void OnDestroy () {
		Debug.Log (name + " has been destroyed");
	}
}
