using UnityEngine;

public class StayDead : MonoBehaviour {

	Animation animation;
	
	// Use this for initialization
	void Start () {
		animation = GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {
		try
		{
			animation["Dead"].layer = 2;
			animation.PlayQueued("Dead",QueueMode.CompleteOthers);
		}catch
		{
			
		}
	}
}
