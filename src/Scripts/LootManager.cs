/*
 * On enable, rolls loot for the current encounter's second fighter and shows it in the showcase.
 * The loot is diamonds, gold, or else a random piece of gear. The loot item lives on a new object
 * parented under the showcase. It takes the monster's level.
 */
using UnityEngine;
using System.Collections.Generic;

public class LootManager : MonoBehaviour
{
	public InvShowcase mShowcase;

	void OnEnable()
	{
		GameManager gm = GameManager.Instance;
		Combatant monster = gm.Encounter.fighterTwo;
		LootDetails details = gm.GetComponent<LootDetails>();

		GameObject lObj = new GameObject();
		Item loot;
		int roll = Random.Range(0, 100);
		// The roll runs from 0 to 99. With 5 and 55, rolls 0 to 4 give diamonds, 5 to 59 give
		// gold, and 60 to 99 give gear.
		if (roll < details.mDiamondChance + details.mGoldChance)
		{
			loot = lObj.AddComponent<Item>();
			loot.mItemType = GuiList.ItemType.none;
			loot.mDiamond = roll < details.mDiamondChance;
			loot.mDiamondValue = details.mDiamondsPerLoot;
		}
		else
		{
			loot = CreateGear(lObj, details.DetermineQuality());
		}
		loot.mItemLevel = monster.level;
		lObj.transform.parent = mShowcase.transform;
		mShowcase.SetItem(loot);
	}

	private Gear CreateGear(GameObject pObj, int pQuality)
	{
		// Draws a type by enum order, from head to weapon inclusive.
		GuiList.ItemType lType = (GuiList.ItemType)Random.Range((int)GuiList.ItemType.head, (int)GuiList.ItemType.weapon + 1);
		Gear lGear;
		if (lType == GuiList.ItemType.weapon)
		{
			lGear = pObj.AddComponent<Weapon>();
		}
		else
		{
			lGear = pObj.AddComponent<Gear>();
		}
		lGear.mItemType = lType;

		List<GuiList.Attrib> lFree = new List<GuiList.Attrib>();
		for (GuiList.Attrib a = GuiList.Attrib.Staerke; a <= GuiList.Attrib.Resistenz; a++)
		{
			lFree.Add(a);
		}
		GuiList.Attrib[] lAttribs = new GuiList.Attrib[4];
		// Quality picks that many distinct attributes from Staerke to Resistenz. Entries left over
		// keep the enum's zero value.
		for (int i = 0; i < pQuality; i++)
		{
			int pick = Random.Range(0, lFree.Count);
			lAttribs[i] = lFree[pick];
			lFree.RemoveAt(pick);
		}
		if (lType == GuiList.ItemType.weapon)
		{
			// A weapon always carries Schaden as its first attribute, which replaces the first one
			// drawn.
			lAttribs[0] = GuiList.Attrib.Schaden;
		}
		lGear.mAttrib1 = lAttribs[0];
		lGear.mAttrib2 = lAttribs[1];
		lGear.mAttrib3 = lAttribs[2];
		lGear.mAttrib4 = lAttribs[3];
		return lGear;
	}
}
