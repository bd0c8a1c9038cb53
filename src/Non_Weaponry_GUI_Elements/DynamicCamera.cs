/*
 * Matches the attached camera's aspect ratio to the screen's width-to-height ratio once, at
 * startup.
 */
using UnityEngine;

public class DynamicCamera : MonoBehaviour {
	
	void Start () {
		
		gameObject.GetComponent<Camera>().aspect = (float)Screen.width/(float)Screen.height;
		
	
	}
}
