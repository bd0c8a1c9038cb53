using UnityEngine;

public class ManagerLoader : MonoBehaviour 
{
	
	[SerializeField]
	private GameManager manager;
	
	// Use this for initialization
	void Start () 
	{
		
		LoadManager.Instance.Manager = manager;
		
	}
}
