/*
 * Draws the player's XP against the XP needed. OnEnable sets the whole display through BarUpdate,
 * and moveBar sets only the fill, for any XP value, such as AnimatedXP's animated one. moveBar
 * does nothing until BarUpdate has set mPlayer.
 */
using UnityEngine;

public class BarXPLabels : MonoBehaviour
{
	public UILabel mActLife;

	public UILabel mMaxLife;

	public UISlider mSlider;

	[HideInInspector]
	public Player mPlayer;

	public GameManager mGameManager;

	public void OnEnable()
	{
		mGameManager = GameManager.Instance;
		BarUpdate();
	}

	public void BarUpdate()
	{
		mPlayer = mGameManager.Player;
		float num = (float)mPlayer.PlayerXP / (float)mPlayer.NeededXP();
		mSlider.value = num;
		mActLife.text = mPlayer.PlayerXP.ToString();
		mMaxLife.text = mPlayer.NeededXP().ToString();
	}

	public void moveBar(float pXp)
	{
		if (mPlayer != null)
		{
			mSlider.value = pXp / (float)mPlayer.NeededXP();
		}
	}
}
