/*
 * Gear whose damage range follows its item level; Start sets the range from the current level.
 */
using UnityEngine;

public class Weapon : Gear
{
	public int minDamage;
	public int maxDamage;
	public int mBaseDamage = 2;
	public float mDamagePerLevel = 1f;
	public float mDamageSpread = 0.5f;

	void Start()
	{
		GearStart();
		SetDamageRange(mItemLevel);
	}

	public void SetDamageRange(int pLevel)
	{
		mItemLevel = pLevel;
		minDamage = mBaseDamage + (int)(pLevel * mDamagePerLevel);
		// At level 4 with the defaults, min = 2 + 4 = 6 and max = (int)(6 * 1.5) = 9.
		maxDamage = (int)(minDamage * (1f + mDamageSpread));
	}

	public int Damage()
	{
		// The int overload of Random.Range excludes its upper bound, so the +1 lets maxDamage be
		// rolled.
		return Random.Range(minDamage, maxDamage + 1);
	}
}
