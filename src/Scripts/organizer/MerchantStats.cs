/*
 * Merchant stock counts and quality bounds. Both draws are inclusive: 1 to 3 for gold items and 3
 * to 4 for diamond items by default.
 */
using UnityEngine;

public class MerchantStats : MonoBehaviour
{
	public int mAmountOfGoldItems = 6;
	public int mAmountOfDiamondItems = 2;
	public int mMinGoldQuality = 1;
	public int mMaxGoldQuality = 3;
	public int mMinDiamondQuality = 3;
	public int mMaxDiamondQuality = 4;

	public int DetermineGoldQuality()
	{
		return Random.Range(mMinGoldQuality, mMaxGoldQuality + 1);
	}

	public int DetermineDiamondQuality()
	{
		return Random.Range(mMinDiamondQuality, mMaxDiamondQuality + 1);
	}
}
