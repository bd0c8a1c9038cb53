using UnityEngine;

public class StayDead : MonoBehaviour {

	Animation animation;
	bool queued;
	
	// Use this for initialization
	void Start () {
		animation = GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {
		try
		{
			// Layer 2 outranks lower-layer clips, so Dead is not overridden.
			animation["Dead"].layer = 2;
			if (!queued)
			{
				animation.PlayQueued("Dead",QueueMode.CompleteOthers);
				queued = true;
			}
		}catch
		{
			
		}
	}
}
