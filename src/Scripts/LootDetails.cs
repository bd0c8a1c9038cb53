using UnityEngine;

public class LootDetails : MonoBehaviour
{
	public int mDiamondChance = 5;
	public int mGoldChance = 55;
	public int mSpecialDiamondBonus = 10;
	public int mDiamondsPerLoot = 1;
	public int mMinQuality = 1;
	public int mMaxQuality = 2;
	public int mMaxSpecialQuality = 4;

	public int DiamondChance(bool pSpecial)
	{
		if (pSpecial)
		{
			return mDiamondChance + mSpecialDiamondBonus;
		}
		return mDiamondChance;
	}

	public int DetermineQuality(bool pSpecial)
	{
		if (pSpecial)
		{
			return Random.Range(mMinQuality + 1, mMaxSpecialQuality + 1);
		}
		return Random.Range(mMinQuality, mMaxQuality + 1);
	}
}
