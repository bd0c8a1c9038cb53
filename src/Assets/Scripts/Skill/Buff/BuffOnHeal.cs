using UnityEngine;

public class BuffOnHeal : MonoBehaviour {
    public bool mDenyHeal;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
    {	
	}
	
	public bool OnHeal()
    {
        return (mDenyHeal == false);
	}
	
}
