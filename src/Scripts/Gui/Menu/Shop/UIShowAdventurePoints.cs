/*
 * Writes the player's adventure points into a label whenever the object is enabled, swallowing any
 * exception the lookup throws.
 */
using UnityEngine;

public class UIShowAdventurePoints : MonoBehaviour {

	public UILabel mValue;
	public UILabel mText;
	public GameManager mGameManager;

	void Awake ()
	{
	}
	
	public void OnEnable ()
	{
		try
		{
			Show();
		}
		catch
		{
			
			
		}
		
	}
	
	public void Show ()
	{
		mGameManager = GameManager.Instance;
		Player lPlayer = mGameManager.Player;
		mValue.text = lPlayer.adventurePoints.ToString();
	}
}
