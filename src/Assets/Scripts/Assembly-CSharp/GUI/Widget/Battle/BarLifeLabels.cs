/*
 * Each frame copies the player's hit points into the inherited slider and labels. When GameManager
 * has no NewDungeon, the bar is drawn full and shows the total as the current value.
 */
using UnityEngine;

public class BarLifeLabels : UILabeledBar
{
	private Combatant mPlayer;

	public void Update()
	{
		if (mGameManager == null)
		{
			mGameManager = GameManager.Instance;
		}
		mPlayer = mGameManager.Player;
		float num = (float)mPlayer.HPNow / (float)mPlayer.totalHitPoints();
		if (GameManager.Instance.NewDungeon == null)
		{
			mSlider.value = 1f;
			mActLife.text = mPlayer.totalHitPoints().ToString();
		}
		else
		{
			mSlider.value = num;
			mActLife.text = mPlayer.HPNow.ToString();
		}
		mMaxLife.text = mPlayer.totalHitPoints().ToString();
	}
}
