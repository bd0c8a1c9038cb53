/*
 * Holds tunable price constants and turns them into gold and diamond prices for gear, loot,
 * selling, insurance, skills and potions. Most prices are linear in a level. Potion prices instead
 * grow by a factor for each tier.
 */
using UnityEngine;

public class GoldStats : MonoBehaviour
{
	public float mDiamondPriceInvSlot = 10f;
	public float mDiamondPriceSkillSlot = 15f;
	public float mGearBasePrice = 20f;
	public float mGearPricePerLevel = 10f;
	public float mLootGoldBase = 10f;
	public float mLootGoldPerLevel = 5f;
	public float mSellFactor = 0.25f;
	public float mGoldPerDiamond = 125f;
	public float mInsuranceBasePrice = 100f;
	public float mInsurancePricePerLevel = 25f;
	public float mStandardSkillGold = 250f;
	public float mDiamondPriceSkill = 10f;
	public float mPotionHPPrice = 125f;
	public float mPotionAPPrice = 125f;
	public float mPotionManaPrice = 125f;
	public float mPotionGodPrice = 1250f;
	public float mPotionTierFactor = 2f;

	public float GearPrice(int pQuality, int pItemLevel)
	{
		// Quality 2 at item level 3 costs (20 + 10*3) * 3 = 150.
		return (mGearBasePrice + mGearPricePerLevel * pItemLevel) * (pQuality + 1);
	}

	public float LootGold(int pLevel)
	{
		return mLootGoldBase + mLootGoldPerLevel * pLevel;
	}

	public float GetSellPrice(int pGoldValue)
	{
		// With the 0.25 factor, an item worth 150 gold sells for 37.5.
		return pGoldValue * mSellFactor;
	}

	public float PrizeToDiamond(int pGoldValue)
	{
		// Gold is converted with float division and rounded up: 130 / 125 = 1.04 gives 2 diamonds.
		return Mathf.CeilToInt(pGoldValue / mGoldPerDiamond);
	}

	public float GetInsurancePrice()
	{
		// This depends on the player's current level; level 4 gives 100 + 25*4 = 200.
		return mInsuranceBasePrice + mInsurancePricePerLevel * GameManager.Instance.Player.level;
	}

	public float StandardSkillGold()
	{
		return mStandardSkillGold;
	}

	public float DiamondPriceSkill()
	{
		return mDiamondPriceSkill;
	}

	public float PotionHP1Price()
	{
		return PotionPrice(mPotionHPPrice, 1);
	}

	public float PotionHP2Price()
	{
		return PotionPrice(mPotionHPPrice, 2);
	}

	public float PotionHP3Price()
	{
		return PotionPrice(mPotionHPPrice, 3);
	}

	public float PotionAP1Price()
	{
		return PotionPrice(mPotionAPPrice, 1);
	}

	public float PotionAP2Price()
	{
		return PotionPrice(mPotionAPPrice, 2);
	}

	public float PotionAP3Price()
	{
		return PotionPrice(mPotionAPPrice, 3);
	}

	public float PotionMana1Price()
	{
		return PotionPrice(mPotionManaPrice, 1);
	}

	public float PotionMana2Price()
	{
		return PotionPrice(mPotionManaPrice, 2);
	}

	public float PotionMana3Price()
	{
		return PotionPrice(mPotionManaPrice, 3);
	}

	public float PotionGodPrice()
	{
		return mPotionGodPrice;
	}

	private float PotionPrice(float pBasePrice, int pTier)
	{
		// Tier 1 costs the base price; tier 3 HP costs 125 * 2^2 = 500.
		return pBasePrice * Mathf.Pow(mPotionTierFactor, pTier - 1);
	}
}
