/*
 * Enlarges its GameObject to 1.25 on x and y in Start when the AspectRatio pref equals 0.75, and
 * logs an error if the pref is missing.
 */
using UnityEngine;

public class CounterScale : MonoBehaviour {
	private void Start () {
		if (PlayerPrefs.HasKey("AspectRatio")) {
			if(PlayerPrefs.GetFloat("AspectRatio") == 0.75F) {
				Vector3 tmp;
				tmp = new Vector3();
				tmp.z = 1;
				tmp.x = 1.25F;
				tmp.y = 1.25F;
				transform.localScale = tmp;
			}
		}
		else Debug.LogError("Cannot counterscale " + gameObject.name + ", because there is no AspectRatio key");
	}
}
