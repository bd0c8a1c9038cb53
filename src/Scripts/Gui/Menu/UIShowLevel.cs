/*
 * Writes the player's level into a label each time the object is enabled.
 */
using UnityEngine;

public class UIShowLevel : MonoBehaviour {

	public UILabel mLevelValue;
	public GameManager mGameManager;


	public void OnEnable ()
	{
		Player lPlayer = GameManager.Instance.Player;
		mLevelValue.text = lPlayer.level.ToString();
	}
}
