/*
 * Shows the player's action points as a slider fill with current and maximum labels. The values
 * are refreshed every frame because Update calls OnEnable, and the time label is always set to an
 * empty string.
 */
using UnityEngine;

public class BarActionLabels : MonoBehaviour
{
	public UILabel mActLife;

	public UILabel mMaxLife;

	public UISlider mSlider;

	private Player mPlayer;

	public UILabel mTimeTillNextAP;

	public GameManager mGameManager;

	public void OnEnable()
	{
		if (mGameManager == null)
		{
			mGameManager = GameManager.Instance;
		}
		if (mPlayer == null)
		{
			mPlayer = mGameManager.Player;
		}
		// The fill is current over maximum, so 3 of 12 gives 0.25; casting to float keeps integer
		// division from truncating it to zero.
		float num = (float)mPlayer.actionPoints / (float)mPlayer.maxActionPoints;
		mSlider.value = num;
		mActLife.text = mPlayer.actionPoints.ToString();
		mMaxLife.text = mPlayer.maxActionPoints.ToString();
	}

	public void Update()
	{
		OnEnable();
		string text = string.Empty;
		if (mGameManager == null)
		{
			mGameManager = GameManager.Instance;
		}
		if (mPlayer == null)
		{
			mPlayer = mGameManager.Player;
		}
		mTimeTillNextAP.text = text;
	}
}
