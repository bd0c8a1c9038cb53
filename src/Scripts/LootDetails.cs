/*
 * Loot odds and quality bounds. DetermineQuality draws inclusively between min and max, 1 to 2 by
 * default.
 */
using UnityEngine;

public class LootDetails : MonoBehaviour
{
	public int mDiamondChance = 5;
	public int mGoldChance = 55;
	public int mDiamondsPerLoot = 1;
	public int mMinQuality = 1;
	public int mMaxQuality = 2;

	public int DetermineQuality()
	{
		return Random.Range(mMinQuality, mMaxQuality + 1);
	}
}
