/*
 * Base item data: type, level, a diamond flag with its value, and a pending flag. By default the
 * name is "Diamant" or "Gold" depending on mDiamond, and the gold value comes from
 * GoldStats.LootGold at the item's level. ItemTypeName supplies the base noun used in Gear names,
 * and Gear overrides the name and price methods.
 */
using UnityEngine;

public class Item : MonoBehaviour
{
	public GuiList.ItemType mItemType;
	public int mItemLevel;
	public bool mDiamond;
	public int mDiamondValue = 1;
	public bool pending;

	public virtual string getName()
	{
		string result = string.Empty;
		if (this.mDiamond)
		{
			result = "Diamant";
		}
		else
		{
			result = "Gold";
		}
		return result;
	}
	
	public GuiList.ItemType getItemType()
	{
		return this.mItemType;
	}

	public virtual int getGoldValue()
	{
		GoldStats goldst = GameManager.Instance.GoldStats;
		return (int)goldst.LootGold(mItemLevel);
	}

	public int getDiamondValue()
	{
		return this.mDiamondValue;
	}

	/// <summary>
	/// Types not listed here return an empty string.
	/// </summary>
	public string ItemTypeName(GuiList.ItemType pItemType)
	{
		string result = string.Empty;
		switch (pItemType)
		{
		case GuiList.ItemType.hands:
			result = "Handschuh";
			break;
		case GuiList.ItemType.legs:
			result = "Hose";
			break;
		case GuiList.ItemType.feet:
			result = "Schuh";
			break;
		case GuiList.ItemType.weapon:
			result = "Schwert";
			break;
		case GuiList.ItemType.shoulder:
			result = "Schulter";
			break;
		case GuiList.ItemType.breast:
			result = "Brust";
			break;
		case GuiList.ItemType.head:
			// A head item with a Gear component below quality 2 gets "Kappe", so quality 1 gives
			// "Kappe"; a head item without Gear gets "Helm".
			if (GetComponent<Gear>() != null && GetComponent<Gear>().GetQuality() < 2)
			{
				result = "Kappe";
			}
			else
			{
				result = "Helm";
			}
			break;
		case GuiList.ItemType.gold:
			result = "Gold";
			break;
		case GuiList.ItemType.diamond1:
			result = "Diamant1";
			break;
		case GuiList.ItemType.diamond2:
			result = "Diamant2";
			break;
		case GuiList.ItemType.diamond3:
			result = "Diamant3";
			break;
		}
		return result;
	}
}
