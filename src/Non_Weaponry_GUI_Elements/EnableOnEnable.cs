/*
 * Each time this component is enabled, activates the inherited target object, first replacing it
 * with the game manager's wood background when that flag is set.
 */
using UnityEngine;

public class EnableOnEnable : DisableOnEnable {

	void OnEnable () {
		if (woodBGSpecific) {
			turnOff = GameManager.Instance.WoodBG;
		}
		if (!turnOff.activeSelf) {
			turnOff.SetActive (true);
		}
	}

}
