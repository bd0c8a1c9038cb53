using UnityEngine;

public class PlayerAnimation : MonoBehaviour {

	Animation anima;

	// Use this for initialization
	void Start () {
		anima = GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {
		if(!anima.isPlaying)
		{
			anima.Play("RealIdle");
		}
	}
}
