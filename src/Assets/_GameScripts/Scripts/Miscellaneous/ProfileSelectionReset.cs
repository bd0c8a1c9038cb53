/*
 * Starts the main music on Start; Reset deactivates every object in setInactive.
 */
using UnityEngine;

public class ProfileSelectionReset : MonoBehaviour {
	public GameObject[] setInactive;
	
	void Start(){
		GameManager.Instance.MainMusicPlay();
		
	}
	
	public void Reset(){
		foreach(GameObject go in setInactive){
			go.SetActive(false);
		}
	}
	
}
