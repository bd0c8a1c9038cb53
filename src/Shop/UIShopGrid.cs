/*
 * Places the active children of this object in rows or columns of fixed-size cells, optionally
 * ordering them first by a computed worth score. Layout waits for Start; an earlier call only sets
 * a flag that Update consumes once the component is running. When sorting, each child gets a score
 * from ShowcaseWorth, and lower scores land first. After layout, an enclosing UIScrollView
 * refreshes its scrollbars and the UIShopCenterAndUpdate component on this object recentres.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lays out child clipped scroll items in a grid
/// </summary>

[AddComponentMenu("NGUI/Interaction/Grid")]
[ExecuteInEditMode]
public class UIShopGrid : MonoBehaviour
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}
	
	/// <summary>
	/// Horizontal fills cells along x and wraps to new rows downward; Vertical swaps the two axes.
	/// </summary>
	public Arrangement arrangement;
	/// <summary>
	/// Cells per line before wrapping; zero or less keeps everything on one line.
	/// </summary>
	public int maxPerLine = 0;
	public float cellWidth = 0f;
	public float cellHeight = 300f;
	public bool hideInactive = true;
	/// <summary>
	/// Set true to request a layout on the next Update.
	/// </summary>
	public bool repositionNow = false;
	public bool sorted = false;
	
	bool mStarted = false;

	void Start ()
	{
		mStarted = true;
		Reposition();
	}
	
	void Update ()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}
	
	/// <summary>
	/// The sorting callback should return -1 if 'left' item goes before the 'right' item,
	/// 1 if 'left' should go after 'right', or 0 if the order should remain as-is.
	/// </summary>
	
	static public int SortByName (Transform a, Transform b) { return string.Compare(a.name, b.name); }
	
	/// <summary>
	/// Recalculate the position of all elements within the grid, sorting them by item type if necessary.
	/// </summary>
	
	public void Reposition ()
	{
		// Before Start, defer the layout through the repositionNow flag.
		if (!mStarted)
		{
			repositionNow = true;
		}
		else
		{
			Transform myTrans = transform;
			int x = 0;
			int y = 0;
			
			List<Transform> list = new List<Transform>();
			
			if (sorted)
			{
				for (int i = 0; i < myTrans.childCount; ++i)
				{
					Transform t = myTrans.GetChild(i);
					if (t)
					{
						if (!hideInactive || NGUITools.GetActive(t.gameObject)) list.Add(t);
					}
				}
				
				// Sort the list by item type
				SortItems(list);
				
				// Re-add the children in sorted order
				for (int i = 0, imax = list.Count; i < imax; ++i)
				{
					Transform t = list[i];

					if (!NGUITools.GetActive(t.gameObject) && hideInactive) continue;
					
					// Keeps each child's own z depth; only x and y are set.
					float depth = t.localPosition.z;
					// With Horizontal, cellWidth 100, cellHeight 300 and maxPerLine 3, children 0
					// to 2 land at x 0, 100 and 200, and the fourth lands at (0, -300).
					t.localPosition = (arrangement == Arrangement.Horizontal) ?
						new Vector3(cellWidth * x, -cellHeight * y, depth) :
						new Vector3(cellWidth * y, -cellHeight * x, depth);
					
					// The maxPerLine check means zero never wraps, so the counter only grows.
					if (++x >= maxPerLine && maxPerLine > 0)
					{
						x = 0;
						++y;
					}
				}
			}
			else
			{
				// Run through all children and position each one of them
				for (int i = 0; i < myTrans.childCount; ++i)
				{
					Transform t = myTrans.GetChild(i);
					
					if (!NGUITools.GetActive(t.gameObject) && hideInactive) continue;
					
					float depth = t.localPosition.z;
					t.localPosition = (arrangement == Arrangement.Horizontal) ?
						new Vector3(cellWidth * x, -cellHeight * y, depth) :
						new Vector3(cellWidth * y, -cellHeight * x, depth);
					
					if (++x >= maxPerLine && maxPerLine > 0)
					{
						x = 0;
						++y;
					}
				}
			}
			
			// Refreshes scrollbars for the new content size, then recentres through the sibling
			// component.
			UIScrollView drag = NGUITools.FindInParents<UIScrollView>(gameObject);
			if (drag != null)
			{
				drag.UpdateScrollbars(true);
				GetComponent<UIShopCenterAndUpdate>().Recenter();
			}
		}
	}
	
	
	
	
	
	/// <summary>
	/// Sorts ascending by TransItemTypeComp, so lower worth comes first.
	/// </summary>
	private void SortItems(List <Transform> pList)
	{
		pList.Sort(TransItemTypeComp);
	}

	/// <summary>
	/// Pairwise comparer with its own order: entries with neither showcase component come first,
	/// then skill entries, then items, with Elementargeschoss skill entries ahead of other skills.
	/// Two consumables compare by effect band plus gold value; other items compare by item level.
	/// </summary>
	public int TransItemComp(Transform pContestA, Transform pContestB)
	{
		Debug.Log("JA");
		if ((!pContestA.GetComponent<ShopShowcase>() && !pContestA.GetComponent<ShowcaseSkill>()))
		{
			Debug.Log("A is insurance");
			return -1000;
		}
		if ((!pContestB.GetComponent<ShopShowcase>() && !pContestB.GetComponent<ShowcaseSkill>()))
		{
			Debug.Log("B is insurance");
			return 1000;
		}
		
		Item A = null;
		Item B = null;
		
		if (pContestA.GetComponent<ShopShowcase>()!=null)
		{
			A = pContestA.GetComponent<ShopShowcase>().Item;
		}
		if (pContestB.GetComponent<ShopShowcase>()!=null)
		{
			B = pContestB.GetComponent<ShopShowcase>().Item;
		}
		
		if (A==null)
		{
			if (B==null)
			{
				if (pContestB.GetComponent<ShowcaseSkill>().MSkill!=null
				    && pContestB.GetComponent<ShowcaseSkill>().MSkill.mSkillName.Equals("Elementargeschoss"))
				{
					return -1;
				}
				return 1;
			}
			return -1000;
		}
		if (B==null)
		{
			return 1000;
		}
		
		if(A.GetComponent<Consumable>()!=null && B.GetComponent<Consumable>()!=null)
		{
			Consumable First = A.GetComponent<Consumable>();
			Consumable Second = B.GetComponent<Consumable>();
			int lvS = 0, lvF = 0;
			if(First.mUseEffect==Consumable.UseEffect.plusHP)
				lvF += 1000;
			else if(First.mUseEffect==Consumable.UseEffect.plusAuHP)
				lvF += 2000;
			
			if(Second.mUseEffect==Consumable.UseEffect.plusHP)
				lvS += 1000;
			else if(Second.mUseEffect==Consumable.UseEffect.plusAuHP)
				lvS += 2000;
			
			// Example: a plusHP consumable worth 500 gold scores 1000 + 5 = 1005.
			lvF += First.getGoldValue()/100;
			lvS += Second.getGoldValue()/100;
			return lvF-lvS;
		}
		return A.mItemLevel-B.mItemLevel;
	}
	
	
	/// <summary>
	/// Returns the difference of the two worth scores; a negative result places A first.
	/// </summary>
	public int TransItemTypeComp(Transform pContestA, Transform pContestB)
	{
		int lNumOfA = 0, lNumOfB = 0;
		
		lNumOfA = ShowcaseWorth(pContestA);
		lNumOfB = ShowcaseWorth(pContestB);
		
		return lNumOfA-lNumOfB;
	}

	private int ShowcaseWorth(Transform pContestant)
	{
		int lReturnValue = 0;

		if (!pContestant.GetComponent<ShopShowcase>() && !pContestant.GetComponent<ShowcaseSkill>())
		{
			// Children without either showcase component get a huge score and sort last.
			return 10000000;
		}
		
		Item lShowcaseItem = null;

		if (pContestant.GetComponent<ShopShowcase>()!=null)
		{
			lShowcaseItem = pContestant.GetComponent<ShopShowcase>().Item;
		}
		if (lShowcaseItem!=null)
		{
			// Type bands are 20000 apart, which exceeds every bonus added below, so items group by
			// type.
			lReturnValue = ItemTypeWorth(lShowcaseItem.getItemType());

			// Equipped items get +10000 and follow unequipped items of the same type; an equipped
			// head item of level 5 scores 40000 + 10000 - 5 = 49995.
			if (GetComponent<ShopOrganizer>().GetPlayer().IsEpuipped(lShowcaseItem))
			{
				lReturnValue += 10000;
			}
			// Higher levels subtract more, so they sort earlier within their group.
			lReturnValue -= lShowcaseItem.mItemLevel;
			
			if (lShowcaseItem.GetComponent<Consumable>()!=null)
			{
				Consumable lShowcaseConsumable = lShowcaseItem.GetComponent<Consumable>();
				// Effect bonuses step by 1000 so consumables group by effect; unlisted effects add
				// nothing.
				switch (lShowcaseConsumable.mUseEffect)
				{
				case Consumable.UseEffect.plusHP:
					lReturnValue += 1000;
					break;
				case Consumable.UseEffect.plusAP:
					lReturnValue += 2000;
					break;
				case Consumable.UseEffect.plusXP:
					lReturnValue += 3000;
					break;
				case Consumable.UseEffect.plusAuHP:
					lReturnValue += 4000;
					break;
				default:
					break;
				}
				// Integer division, so gold values below 100 add nothing.
				lReturnValue += lShowcaseConsumable.getGoldValue()/100;
			}
		}
		else
		{
			// Skill entries and showcases without an item score 0 and sort ahead of every item
			// type; Elementargeschoss scores -1 and goes before other skills.
			lReturnValue = ItemTypeWorth(GuiList.ItemType.none);
			if (pContestant.GetComponent<ShowcaseSkill>()!=null
			    && pContestant.GetComponent<ShowcaseSkill>().MSkill.mSkillName.Equals("Elementargeschoss"))
			{
				lReturnValue --;
			}
		}
		
		return lReturnValue;
	}
	/// <summary>
	/// Maps an item type to its band; any type not listed scores 0, the same as none.
	/// </summary>
	private int ItemTypeWorth(GuiList.ItemType pItemType)
	{
		int result = 0;
		switch(pItemType)
		{
			case GuiList.ItemType.weapon:
				result = 20000;
				break;
			case GuiList.ItemType.head:
				result = 40000;
				break;
			case GuiList.ItemType.shoulder:
				result = 60000;
				break;
			case GuiList.ItemType.breast:
				result = 80000;
				break;
			case GuiList.ItemType.hands:
				result = 100000;
				break;
			case GuiList.ItemType.legs:
				result = 120000;
				break;
			case GuiList.ItemType.feet:
				result = 140000;
				break;
			case GuiList.ItemType.potion:
				result = 160000;
				break;
			case GuiList.ItemType.pet:
				result = 180000;
				break;
			case GuiList.ItemType.gold:
				result = 200000;
				break;
			case GuiList.ItemType.none:
				result = 0;
				break;
		}
		return result;
	}
}
