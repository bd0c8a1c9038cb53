/*
 * On enable, hides the black screen object and starts the main music.
 */
using UnityEngine;

public class KillBlackscreen : MonoBehaviour {
	[SerializeField] private GameObject blackScreen;
		
	void OnEnable(){
		blackScreen.SetActive(false);
		GameManager.Instance.MainMusicPlay();
	}
}
