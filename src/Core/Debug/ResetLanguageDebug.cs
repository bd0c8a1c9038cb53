/*
 * Deletes the GameLanguage pref, calls BlankMusic and reloads the PreLoad1 scene.
 */
using UnityEngine;

public class ResetLanguageDebug : MonoBehaviour {
	private void ResetLanguage () {
		if(PlayerPrefs.HasKey("GameLanguage")) {
			PlayerPrefs.DeleteKey("GameLanguage");
		}
		GameManager.Instance.BlankMusic();
		Application.LoadLevel("PreLoad1");
	}
}
