using UnityEngine;

public class DemoLanguage : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetString("Profile" + GameManager.Profile + "Language", "Deutsch");
	}
}
