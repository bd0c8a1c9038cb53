/*
 * Animates the XP bar after a battle, from the previously saved XP toward the current total; in
 * other post-fight states it sets the bar to the current total at once. OnEnable reads both values
 * from PlayerPrefs and saves the current total as the next old value. Update then feeds the
 * growing shownXp to the BarXPLabels bar.
 */
using UnityEngine;

public class AnimatedXP : MonoBehaviour
{
	public BarXPLabels mXPBar;

	public int oldXp;

	public int targetXp;

	public int xpDiff;

	public float shownXp;

	public UIPostfightState mPostFight;

	public UILabel xplabel;

	private void OnEnable()
	{
		xplabel.text = "+ " + GameManager.Instance.Player.lastXpInc;
		if (mPostFight.state == UIPostfightState.PostFightState.AfterBattle)
		{
			oldXp = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerOldXp");
			targetXp = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerExperience");
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerOldXp", targetXp);
			xpDiff = targetXp - oldXp;
			shownXp = oldXp;
		}
		else
		{
			mXPBar.moveBar(PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerExperience"));
		}
	}

	private void Update()
	{
		if (mPostFight.state == UIPostfightState.PostFightState.AfterBattle)
		{
			// Each frame adds one fortieth of the gain: 100 to 140 adds 1 per frame, so the fill
			// takes about 40 frames, and the clamp stops any overshoot.
			float num = (float)xpDiff / 40f;
			if (shownXp < (float)targetXp)
			{
				shownXp += num;
			}
			if (shownXp > (float)targetXp)
			{
				shownXp = targetXp;
			}
			mXPBar.moveBar(shownXp);
		}
	}
}
