/*
 * Each frame copies the player's current and maximum mana into the inherited slider and labels; 30
 * of 120 gives a fill of 0.25.
 */
using UnityEngine;

public class BarManaLabels : UILabeledBar
{
	private Combatant mPlayer;

	public void Update()
	{
		if (mGameManager == null)
		{
			mGameManager = GameManager.Instance;
		}
		mPlayer = mGameManager.Player;
		float value = (float)mPlayer.ManaNow / (float)mPlayer.totalManaPoints();
		mSlider.value = value;
		mActLife.text = mPlayer.ManaNow.ToString();
		mMaxLife.text = mPlayer.totalManaPoints().ToString();
	}
}
