/*
 * Sets the player's current HP to a fixed value each time this object is enabled.
 */
using UnityEngine;

public class SetPlayersHP : MonoBehaviour {

	public int toHP;

	void OnEnable(){
		GameManager managerScript = GameManager.Instance;
		managerScript.Player.HPNow = toHP;
	}
}
