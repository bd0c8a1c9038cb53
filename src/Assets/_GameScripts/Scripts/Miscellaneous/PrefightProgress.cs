/*
 * Component whose Start and Update methods are empty, so it performs no work.
 */
using UnityEngine;

public class PrefightProgress : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}
}
