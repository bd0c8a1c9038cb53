/*
 * On Start, levels up the GameManager's player once, passing false.
 */
using UnityEngine;

public class LevelPlayer : MonoBehaviour {

	void Start () {
		GameManager gameManager = GameManager.Instance;
		gameManager.Player.LevelUp(false);

	}
}
