/*
 * Tracks a stack of one potion type as an inventory item. Using, selling or losing pending potions
 * lowers the stack count. Once the count reaches zero or below, the GameObject is detached from
 * its parent and destroyed. UsePotion restores a percentage of the player's maximum HP, mana or
 * action points, then stores current HP and mana in PlayerPrefs under the active profile's keys.
 * getGoldValue looks up a price in GoldStats by potion kind.
 */
using UnityEngine;

public class Consumable : Item {
	public enum UseEffect {plusHP, plusAP, plusAuHP, plusXP, plusMana}
	public GUILoca.GuiContent mKindOfPotion;
	public int mAmountofConsumables=1;
	public int mAmountofLoseableConsumables; //please use this, if the potion should be used after leaving dungeon and wasn't used
	public Consumable.UseEffect mUseEffect;
	public int mAmountInPercent;

	public void LosePendingConsumables() {
		mAmountofConsumables -= mAmountofLoseableConsumables; //removes the amount of pending consumables
		mAmountofLoseableConsumables = 0; //set amount of pending cons to zero
		if(mAmountofConsumables <= 0) {
			transform.parent = null;
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Lowers the pending count by the same amount but never below zero; e.g. total 5, pending 2,
	/// sell 3 gives total 2, pending 0.
	/// </summary>
	public void Sell(int amount) {
		mAmountofConsumables -= amount;
		if(mAmountofLoseableConsumables > 0) {
			mAmountofLoseableConsumables -= amount;
			if(mAmountofLoseableConsumables < 0) {
				mAmountofLoseableConsumables = 0;
			}
		}

		if(mAmountofConsumables <= 0) {
			transform.parent = null;
			Destroy(gameObject);
		}
	}

	public void UsePotion () {
		GameManager gm = GameManager.Instance;
		Player player = gm.Player;
		switch(mUseEffect) {
			case UseEffect.plusHP:
				// Percent of the maximum, truncated, plus one, so any potion restores at least 1;
				// e.g. max 57 at 20% gives 11.4, then 11, then 12.
				player.Heal((int)((float)player.GetMaxHP()*(float)mAmountInPercent/100.0f)+1);
				break;
			case UseEffect.plusMana:
				player.RestoreMana((int)((float)player.totalManaPoints()*(float)mAmountInPercent/100.0f)+1);
				break;
			case UseEffect.plusAP:
				player.AddActionPoints((int)((float)player.maxActionPoints*(float)mAmountInPercent/100.0f)+1);
				break;
			// Restores nothing, but the potion is still consumed below.
			case UseEffect.plusXP:
			break;
			// Applies both the HP and the mana restore with the same percentage.
			case UseEffect.plusAuHP:
				player.Heal((int)((float)player.GetMaxHP()*(float)mAmountInPercent/100.0f)+1);
				player.RestoreMana((int)((float)player.totalManaPoints()*(float)mAmountInPercent/100.0f)+1);
				break;
		}
		PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerHealth", player.HPNow); //saves HP to PlayerPref after POTION USEAGE
		PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerMana", player.ManaNow); //saves Mana to PlayerPref after POTION USEAGE
		// Exactly one potion is consumed per call, whatever the effect.
		mAmountofConsumables--;
		if(mAmountofConsumables <= 0) {
			transform.parent = null;
			Destroy(gameObject);
		}
	}
	
	public override int getGoldValue () {
		GoldStats gs = GameManager.Instance.GoldStats;
		int tmp = 0;
		switch(mKindOfPotion) {
			case GUILoca.GuiContent.PotionEnergy1:
				tmp = (int) gs.PotionAP1Price();
				break;	 
			case GUILoca.GuiContent.PotionEnergy2:
				tmp = (int) gs.PotionAP2Price();
				break;	 
			case GUILoca.GuiContent.PotionEnergy3:
				tmp = (int) gs.PotionAP3Price();
				break;	 
			case GUILoca.GuiContent.PotionHeal1:
				tmp = (int) gs.PotionHP1Price();
				break;	 
			case GUILoca.GuiContent.PotionHeal2:
				tmp = (int) gs.PotionHP2Price();
				break;	 
			case GUILoca.GuiContent.PotionHeal3:
				tmp = (int) gs.PotionHP3Price();
				break;	 
			case GUILoca.GuiContent.PotionMana1:
				tmp = (int) gs.PotionMana1Price();
				break;
			case GUILoca.GuiContent.PotionMana2:
				tmp = (int) gs.PotionMana2Price();
				break;
			case GUILoca.GuiContent.PotionMana3:
				tmp = (int) gs.PotionMana3Price();
				break;
			case GUILoca.GuiContent.PotionGod:
				tmp = (int) gs.PotionGodPrice();
				break;	 
			// Kinds not listed here are worth 0 gold.
			default: 
				break;
		}
		return tmp;
	}
}
