/*
 * Keeps this object across scene loads and, when disable is set, deactivates it right away.
 */
using UnityEngine;

public class KeepAlive : MonoBehaviour {
	
	[SerializeField]
	private bool disable;
	
	void Awake() {
		DontDestroyOnLoad(this);
		if(disable) gameObject.SetActive(false);
	}
	
}
