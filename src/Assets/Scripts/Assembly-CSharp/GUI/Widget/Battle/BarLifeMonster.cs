/*
 * Shows the hit points of the encounter's second fighter once, 0.1 seconds after the bar is
 * enabled, and only if an encounter exists at enable time.
 */
using System.Collections;
using UnityEngine;

public class BarLifeMonster : UILabeledBar
{
	private Combatant mMonster;

	public void OnEnable()
	{
		if (mGameManager == null)
		{
			mGameManager = GameManager.Instance;
		}
		if (mGameManager.Encounter != null)
		{
			StartCoroutine(ShowMonsterHP());
		}
	}

	private IEnumerator ShowMonsterHP()
	{
		yield return new WaitForSeconds(0.1f);
		mMonster = mGameManager.Encounter.fighterTwo;
		// The relative hit points are updated before the values are read for display.
		mMonster.UpdateHitPointsRelative();
		float lHPcentMonster = 0f;
		// A zero total leaves the fill at 0 instead of dividing by zero.
		if (mMonster.totalHitPoints() != 0)
		{
			lHPcentMonster = (float)mMonster.HPNow / (float)mMonster.totalHitPoints();
		}
		mSlider.value = lHPcentMonster;
		mActLife.text = mMonster.HPNow.ToString();
		mMaxLife.text = mMonster.totalHitPoints().ToString();
	}
}
