/*
 * Destroys its own GameObject lifeTime seconds after Start, waiting in a coroutine.
 */
using UnityEngine;
using System.Collections;

public class TimedParticle : MonoBehaviour {
	
	public float lifeTime = 5; // seconds
	
	
	// Use this for initialization
	void Start () {
		StartCoroutine(RunTimer());
	}
	
	
	IEnumerator RunTimer () {
		yield return new WaitForSeconds(lifeTime);
		Destroy(gameObject);
	}
}
